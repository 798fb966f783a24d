/*
 * Runs the measuring board on an IEvolution viewer whose annotation objects are the figures, each
 * with a result box and an optional stored style. Calibration comes either from a ruler object
 * with a calibration length or from a map distance per pixel. Scale turns either one into the
 * divisor that MakeFigure and the result boxes apply to converted lengths. Changes to figures or
 * calibration go through ChangeCalibration or FiguresChanged, which report the affected figures
 * through events, redraw the result boxes, derive the board state and push an undo snapshot.
 * Viewer events feed drawn, selected and dragged objects into that path, and Undo and Redo restore
 * snapshots and report the difference.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Calsaria.Quantify.Framework;
using Quantify.Framework.CalculateHelpers;
using Quantify.Framework.DelegatesAndArguments;
using Quantify.IEvolutionImplementation.ChangesTrackers;
using Quantify.IEvolutionImplementation.Controls;
using Quantify.IEvolutionImplementation.MeasurementResultBox;
using RenviTra.IEvolution;

namespace Quantify.IEvolutionImplementation
{
    /// <summary>
    /// The drawing board on the IEvolution viewer: the image, its figures with their result boxes,
    /// the calibration and the mouse tools. Created by InterfaceFactory.GetDrawingBoard() from the
    /// InterfaceConfiguration/IDrawingBoard section.
    /// </summary>
    public partial class DrawingBoard : IDrawingBoard
    {
        /// <summary>
        /// Default ruler name. The board keeps at most one ruler, because AddObject removes any
        /// other.
        /// </summary>
        private const string RulerName = "Ruler";
        /// <summary>
        /// Prefix for generated names: Figure1, Figure2 and so on.
        /// </summary>
        private const string FigureName = "Figure";
        /// <summary>
        /// Names of the metadata items that hold the format name and the figure block in saved
        /// images.
        /// </summary>
        private const string ImageFormatItemName = "NativeImageFormat";
        private const string FiguresItemName = "NativeFigure";
        /// <summary>
        /// Factor applied per ZoomIn or ZoomOut step.
        /// </summary>
        private const double ZoomStep = 1.25;

        #region Fields

        private IEViewer m_Viewer;
        private DrawingBoardMode m_Mode = DrawingBoardMode.None;
        private DrawingBoardState m_State = DrawingBoardState.Empty;
        /// <summary>
        /// Holds the calibration length and the IEvolution unit. The setters, CreateCalibration and
        /// ReadFigures keep it in step with m_CalibrationUnit.
        /// </summary>
        private readonly CalibrationProperties m_Calibration = new CalibrationProperties();
        private Unit m_CalibrationUnit = Unit.Millimeters;
        /// <summary>
        /// Map calibration in calibration units per pixel, where 0 means none. Scale uses it only
        /// when there is no ruler with a positive length.
        /// </summary>
        private double m_DistancePerPixel;
        private readonly ChangesTracker m_ChangesTracker = new ChangesTracker();
        /// <summary>
        /// Holds the objects' state from the last selection or release, which Viewer_MouseUp
        /// compares against.
        /// </summary>
        private readonly SelectedObjectsChangesTracker m_SelectionTracker = new SelectedObjectsChangesTracker();
        /// <summary>
        /// The result box of each figure, keyed by the viewer object. A box is disposed when its
        /// figure is removed or the board is reset.
        /// </summary>
        private readonly Dictionary<IEObject, BalloonResultBox> m_ResultBoxes = new Dictionary<IEObject, BalloonResultBox>();
        /// <summary>
        /// The QFigure a figure was added with, used for its result-box colors and font. Figures
        /// drawn with the mouse have none.
        /// </summary>
        private readonly Dictionary<IEObject, QFigure> m_Styles = new Dictionary<IEObject, QFigure>();
        /// <summary>
        /// The undo stack holds the current state on top. The redo stack holds states undone since
        /// the last change.
        /// </summary>
        private readonly Stack<Snapshot> m_Undo = new Stack<Snapshot>();
        private readonly Stack<Snapshot> m_Redo = new Stack<Snapshot>();
        private Dictionary<Unit, string> m_ShortForms = new Dictionary<Unit, string>();
        private string m_MeasurementsFormat;
        private int m_Decimals = 2;
        private Color m_DrawingColor = Color.Red;
        private int m_DrawingWidth = 2;
        private bool m_ResultBoxVisible = true;
        private string m_ImageType = "png";
        /// <summary>
        /// In megapixels. A value of 0 or less means no scaling.
        /// </summary>
        private double m_MaxSize;
        /// <summary>
        /// The image before the last stamp and the stamped image now shown, so that a stamp can be
        /// replaced or removed.
        /// </summary>
        private Bitmap m_Unstamped;
        private Bitmap m_Stamped;
        /// <summary>
        /// The last added or selected object. It may have been removed since, which ActiveFigure
        /// checks.
        /// </summary>
        private IEObject m_Active;

        /// <summary>
        /// One undo step: the image reference, clones of the objects and the calibration values.
        /// Styles are not kept here and are matched by name on restore.
        /// </summary>
        private class Snapshot
        {
            public Bitmap Image;
            public List<IEObject> Objects;
            public double Length;
            public Unit Unit;
            public double DistancePerPixel;
        }

        #endregion

        public DrawingBoard()
        {
            // Setting the component hooks the viewer events before Initialize uses the viewer.
            DrawingBoardComponent = new IEViewer();
            Initialize();
        }

        #region Events

        public event EventHandler<ZoomChangedEventArgs> ZoomChanged;
        public event EventHandler<MouseEventArgs> MouseUp;
        public event EventHandler<QFigureEventArgs> FigureDeleted;
        public event EventHandler<QFigureEventArgs> ActiveFigureChanged;
        public event EventHandler<QFigureEventArgs> FigureCreated;
        public event EventHandler<BoardStateChangedEventArgs> BoardStateChanged;
        public event EventHandler<QFigureEventArgs> FigureChanged;
        public event EventHandler<QFigureEventArgs> ResultBoxMoved;
        public event EventHandler<ImageEventArgs> ImageChanged;
        public event EventHandler<ImageEventArgs> ImageAdded;
        public event EventHandler StatrLoadImageAndFiguresFromFile;
        public event EventHandler EndLoadImageAndFiguresFromFile;

        /// <summary>
        /// Skips both a missing handler and a null object. The figure is built in the calibration
        /// unit.
        /// </summary>
        private void Raise(EventHandler<QFigureEventArgs> handler, IEObject obj)
        {
            if (handler != null && obj != null)
            {
                handler(this, new QFigureEventArgs(MakeFigure(obj, m_CalibrationUnit)));
            }
        }

        #endregion

        #region Properties

        public DrawingBoardMode DrawingBoardMode
        {
            get { return m_Mode; }
        }

        public DrawingBoardState CurrentDrawingBoardState
        {
            get { return m_State; }
        }

        /// <summary>
        /// Largest image in megapixels; a larger image is scaled down when loaded. 0 for no limit.
        /// </summary>
        public double MaxSize
        {
            set { m_MaxSize = value; }
        }

        public Dictionary<Unit, string> ShortFormOfUnits
        {
            set { m_ShortForms = value ?? new Dictionary<Unit, string>(); }
        }

        public string MeasurementsFormat
        {
            set { m_MeasurementsFormat = value; }
        }

        public int Tolerance
        {
            get { return m_Viewer.MagicWandTolerance; }
            set { m_Viewer.MagicWandTolerance = value; }
        }

        public double CalibrationLenght
        {
            get { return m_Calibration.CalibrationLenght; }
            // Other figures whose values change are reported first. Then an undo step is kept if
            // the length differs from the top snapshot.
            set
            {
                ChangeCalibration(() => m_Calibration.CalibrationLenght = value);
                SaveCalibrationUndo();
            }
        }

        public Unit CalibrationUnit
        {
            get { return m_CalibrationUnit; }
            set
            {
                ChangeCalibration(() =>
                {
                    m_CalibrationUnit = value;
                    // Cast by numeric value, so Unit and IEMeasureUnits must list their units in
                    // the same order.
                    m_Calibration.CalibrationMeasureUnit = (IEMeasureUnits)value;
                });
                SaveCalibrationUndo();
            }
        }

        public int MaxPoints
        {
            get { return m_Viewer.MagicWandMaxPoints; }
            set { m_Viewer.MagicWandMaxPoints = value; }
        }

        public QFigure ActiveFigure
        {
            // Null when nothing is active or when the active object is no longer on the board.
            get { return m_Active != null && Objects.Contains(m_Active) ? MakeFigure(m_Active, m_CalibrationUnit) : null; }
        }

        public bool ResultBoxVisible
        {
            get { return m_ResultBoxVisible; }
            set
            {
                m_ResultBoxVisible = value;
                // Existing boxes change now. Boxes made later take the field in AddResultBox.
                foreach (BalloonResultBox box in m_ResultBoxes.Values)
                {
                    box.Visible = value;
                }
            }
        }

        public bool ShowGrid
        {
            get { return m_Viewer.GridVisible; }
            set
            {
                m_Viewer.GridVisible = value;
                m_Viewer.Invalidate();
            }
        }

        public Control DrawingBoardComponent
        {
            get { return m_Viewer; }
            // The old viewer's handlers are removed before the new one is hooked, so events do not
            // reach the board twice. A control that is not an IEViewer throws InvalidCastException
            // at the cast, and Initialize is not called here.
            set
            {
                if (m_Viewer != null)
                {
                    m_Viewer.ObjectCreated -= Viewer_ObjectCreated;
                    m_Viewer.SelectionChanged -= Viewer_SelectionChanged;
                    m_Viewer.ZoomChanged -= Viewer_ZoomChanged;
                    m_Viewer.MouseUp -= Viewer_MouseUp;
                    m_Viewer.Scroll -= Viewer_Scroll;
                    m_Viewer.ControlAdded -= Viewer_ControlAdded;
                }
                m_Viewer = (IEViewer)value;
                m_Viewer.ObjectCreated += Viewer_ObjectCreated;
                m_Viewer.SelectionChanged += Viewer_SelectionChanged;
                m_Viewer.ZoomChanged += Viewer_ZoomChanged;
                m_Viewer.MouseUp += Viewer_MouseUp;
                m_Viewer.Scroll += Viewer_Scroll;
                m_Viewer.ControlAdded += Viewer_ControlAdded;
            }
        }

        /// <summary>
        /// Calibrated by a ruler with a calibration length, or by a map's distance per pixel.
        /// </summary>
        public bool IsCalibrated
        {
            get { return (Ruler != null && CalibrationLenght > 0) || m_DistancePerPixel > 0; }
        }

        /// <summary>
        /// In percent (100 = one image pixel per screen pixel).
        /// </summary>
        public double Zoom
        {
            get { return m_Viewer.ZoomX; }
        }

        private bool HasImage
        {
            get { return m_Viewer.Image.Bitmap != null; }
        }

        private IEAnnotations Annotations
        {
            get { return m_Viewer.Image.Annotations; }
        }

        private List<IEObject> Objects
        {
            // Builds a new list on each read, walking all annotations, so callers may remove
            // objects while iterating it.
            get { return Enumerable.Range(0, Annotations.ObjectsCount).Select(i => Annotations.GetObjectFromIndex(i)).ToList(); }
        }

        private IEObjectRuler Ruler
        {
            // The first ruler among the objects, or null.
            get { return Objects.OfType<IEObjectRuler>().FirstOrDefault(); }
        }

        private float Dpi
        {
            // Returns 96 without an image. Otherwise it returns the horizontal dpi of a Graphics
            // from the viewer's image, which MakeFigure and Scale pass to the converter.
            get
            {
                if (!HasImage)
                {
                    return 96;
                }
                using (Graphics g = m_Viewer.Image.GetGraphics())
                {
                    return g.DpiX;
                }
            }
        }

        /// <summary>
        /// What a length converted to the calibration unit through the image's dpi is divided by, as the
        /// result boxes do: the ruler's converted length over the calibration length, or one pixel's
        /// converted length over the map's distance per pixel; 1 when not calibrated.
        /// </summary>
        private double Scale
        {
            get
            {
                IEObjectRuler ruler = Ruler;
                // The ruler counts only with exactly two points, a positive length and a non-zero
                // pixel distance. Otherwise the map calibration is used, then 1.
                if (ruler != null && CalibrationLenght > 0 && ruler.Points.Count == 2)
                {
                    double pixels = Calculator.GetDistance(ruler.Points[0], ruler.Points[1]);
                    if (pixels > 0)
                    {
                        // Example: if the converter gives 52.9 for the ruler's pixels and the
                        // length is 10, Scale is 5.29. A line the converter gives as 105.8 then
                        // measures 20.
                        return Converter.ConvertLengthToMeasureUnit(m_CalibrationUnit, Dpi, pixels) / CalibrationLenght;
                    }
                }
                if (m_DistancePerPixel > 0)
                {
                    // Example: if one pixel converts to 0.26 and the map gives 0.5 per pixel,
                    // Scale is 0.52, so lengths come out about 1.92 times their converted value.
                    return Converter.ConvertLengthToMeasureUnit(m_CalibrationUnit, Dpi, 1) / m_DistancePerPixel;
                }
                return 1;
            }
        }

        #endregion

        #region Initialization

        public void Initialize()
        {
            // Syncs the calibration unit into m_Calibration, allows selecting several objects and
            // scrolling with the mouse, empties the board and leaves no tool active.
            m_Calibration.CalibrationMeasureUnit = (IEMeasureUnits)m_CalibrationUnit;
            m_Viewer.LayerOptions.AllowMultiSelect = true;
            m_Viewer.MouseInteract.Scroll = true;
            InitializeAnnotations();
            SetDrawingMode(DrawingBoardMode.None);
        }

        public void InitializeAnnotations()
        {
            // Empties the board without FigureDeleted events or an undo step. Result boxes are
            // disposed before the dictionary is cleared.
            foreach (BalloonResultBox box in m_ResultBoxes.Values)
            {
                box.Dispose();
            }
            m_ResultBoxes.Clear();
            m_Styles.Clear();
            Annotations.RemoveAllObjects();
            m_SelectionTracker.Reset();
            m_ChangesTracker.Reset();
            m_Active = null;
        }

        #endregion

        #region Figures

        private IEObject Find(string name)
        {
            // Returns the first object whose name matches exactly, or null.
            return Objects.FirstOrDefault(o => o.Name == name);
        }

        private string NextFigureName()
        {
            // Takes the first free number: with Figure1 and Figure3 on the board, this returns
            // Figure2.
            int n = 1;
            while (Find(FigureName + n) != null)
            {
                n++;
            }
            return FigureName + n;
        }

        private static MeasurementType TypeOf(IEObject obj)
        {
            if (obj is IEObjectRuler)
            {
                return MeasurementType.Ruler;
            }
            if (obj is IEObjectAngle)
            {
                return MeasurementType.Angle;
            }
            // Any object that is neither a ruler nor an angle is taken as a polyline. Other types
            // throw InvalidCastException at this cast.
            return ((IEObjectPolyLine)obj).Closed ? MeasurementType.ContinuousArea : MeasurementType.ContinuousLine;
        }

        /// <summary>
        /// The figure's values in unit: lengths through the dpi and the calibration scale, areas
        /// through the scale squared, angles in degrees, width and height of its bounds.
        /// </summary>
        private QFigure MakeFigure(IEObject obj, Unit unit)
        {
            QFigure figure = new QFigure(obj);
            QFigure style;
            // Only the result-box look comes from the stored style. Geometry, color and width come
            // from the object.
            if (m_Styles.TryGetValue(obj, out style))
            {
                figure.ResultBoxBackColor = style.ResultBoxBackColor;
                figure.ResultBoxFontColor = style.ResultBoxFontColor;
                figure.ResultBoxFontSize = style.ResultBoxFontSize;
                figure.ResultBoxFontName = style.ResultBoxFontName;
            }
            figure.Name = obj.Name;
            figure.FigureType = TypeOf(obj);
            figure.Points = new List<Point>(obj.Points);
            figure.FigureUnit = unit;
            figure.FigureColor = obj.LineColor;
            figure.FigureLineWidth = obj.LineWidth;
            BalloonResultBox box;
            // A location is set only while the figure has a result box. RemoveObject disposes the
            // box first, so a deleted figure carries none.
            if (m_ResultBoxes.TryGetValue(obj, out box))
            {
                figure.ResultBoxLocation = box.Location;
            }
            // Dpi and Scale are read once for all values of this figure.
            float dpi = Dpi;
            double scale = Scale;
            // The bounding rectangle's width and height are converted and divided like lengths.
            figure.Width = Converter.ConvertLengthToMeasureUnit(unit, dpi, obj.Rect.Width) / scale;
            figure.Height = Converter.ConvertLengthToMeasureUnit(unit, dpi, obj.Rect.Height) / scale;
            // Angles come in degrees straight from the object and get no length. Their degrees do
            // not depend on the calibration.
            if (obj is IEObjectAngle)
            {
                figure.Angle = ((IEObjectAngle)obj).Angle;
            }
            else
            {
                figure.Length = obj.ConvertLengthToMeasureUnit(unit, dpi) / scale;
                if (obj is IEObjectPolyLine && ((IEObjectPolyLine)obj).Closed)
                {
                    // Area is divided by the scale squared: with Scale 2, a converted area of 40
                    // becomes 10.
                    figure.Area = ((IEObjectPolyLine)obj).ConvertAreaToMeasureUnit(unit, dpi) / (scale * scale);
                }
            }
            return figure;
        }

        /// <summary>
        /// The object of a figure: a ruler, an angle (vertex first), or a polyline closed for areas.
        /// </summary>
        private static IEObject MakeObject(QFigure figure)
        {
            // Wrong point counts for rulers and angles give null, which AddFigure and LoadFigures
            // skip. Discrete types become polylines and read back as their continuous types.
            Point[] points = figure.Points.ToArray();
            switch (figure.FigureType)
            {
                case MeasurementType.Ruler:
                    return points.Length == 2 ? new IEObjectRuler(points[0], points[1]) : null;
                case MeasurementType.Angle:
                    return points.Length == 3 ? new IEObjectAngle(points[0], points[1], points[2]) : null;
                case MeasurementType.ContinuousArea:
                case MeasurementType.DiscreteArea:
                    return new IEObjectPolyLine(true, points);
                case MeasurementType.ContinuousLine:
                case MeasurementType.DiscreteLine:
                case MeasurementType.ContinuousPoint:
                    return new IEObjectPolyLine(false, points);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Puts an object on the board with its name, style and result box; a new ruler replaces the old.
        /// </summary>
        private void AddObject(IEObject obj, string name, QFigure style)
        {
            if (obj is IEObjectRuler)
            {
                // Only another ruler is removed, and its removal raises FigureDeleted. Adding the
                // same ruler object again keeps it.
                IEObjectRuler old = Objects.OfType<IEObjectRuler>().FirstOrDefault(r => r != obj);
                if (old != null)
                {
                    RemoveObject(old);
                }
                name = name ?? RulerName;
            }
            // A given name is kept as it is. A null name gets the next free FigureN, which is
            // computed after the old ruler has gone.
            obj.Name = name ?? NextFigureName();
            // An empty color, or a width of 0 or less in the style, falls back to the drawing
            // defaults.
            obj.LineColor = style == null || style.FigureColor.IsEmpty ? m_DrawingColor : style.FigureColor;
            obj.LineWidth = style == null || style.FigureLineWidth <= 0 ? m_DrawingWidth : style.FigureLineWidth;
            // Viewer_ObjectCreated removes the drawn object first, so this adds it back. Objects
            // from MakeObject are new and are added here.
            if (!Objects.Contains(obj))
            {
                Annotations.AddObject(obj);
            }
            if (style != null)
            {
                m_Styles[obj] = style;
            }
            AddResultBox(obj, style);
            // The object just added becomes active.
            m_Active = obj;
        }

        private void RemoveObject(IEObject obj)
        {
            BalloonResultBox box;
            // The result box is disposed first, so the figure reported below carries no result box
            // location.
            if (m_ResultBoxes.TryGetValue(obj, out box))
            {
                box.Dispose();
                m_ResultBoxes.Remove(obj);
            }
            // Built before the removal, so its values still use the ruler even when the ruler
            // itself is being removed.
            QFigure figure = MakeFigure(obj, m_CalibrationUnit);
            Annotations.RemoveObject(obj);
            m_Styles.Remove(obj);
            if (m_Active == obj)
            {
                m_Active = null;
            }
            FigureDeleted?.Invoke(this, new QFigureEventArgs(figure));
        }

        private void AddResultBox(IEObject obj, QFigure style)
        {
            QFigure figure = MakeFigure(obj, m_CalibrationUnit);
            // Without a style the box gets empty colors, size 0 and no font name. With a style it
            // gets the style's look and location.
            BalloonResultBox box = style == null
                ? new BalloonResultBox(m_Viewer, obj, figure.Title, Color.Empty, Color.Empty, 0, null)
                : new BalloonResultBox(m_Viewer, obj, figure.Title, style.ResultBoxBackColor, style.ResultBoxFontColor, style.ResultBoxFontSize, style.ResultBoxFontName);
            if (style != null)
            {
                box.Location = style.ResultBoxLocation;
            }
            box.Visible = m_ResultBoxVisible;
            m_ResultBoxes[obj] = box;
            RedrawResultBox(obj, box);
        }

        private void RedrawResultBox(IEObject obj, BalloonResultBox box)
        {
            // The box shows the calibration length and the unit's short form, and redraws with the
            // current scale and decimals.
            box.RulerLength = CalibrationLenght;
            box.RulerUnit = GetShortForm(m_CalibrationUnit);
            box.Redraw(m_CalibrationUnit, Scale, m_Decimals);
        }

        private void RefreshResultBoxes()
        {
            // Every box is redrawn and then the viewer is repainted. This runs after zoom, scroll,
            // resize and calibration changes.
            foreach (KeyValuePair<IEObject, BalloonResultBox> pair in m_ResultBoxes)
            {
                RedrawResultBox(pair.Key, pair.Value);
            }
            m_Viewer.Invalidate();
        }

        private string GetShortForm(Unit unit)
        {
            string shortForm;
            // Falls back to the enum name, such as "Millimeters", when no short form was set.
            return m_ShortForms.TryGetValue(unit, out shortForm) ? shortForm : unit.ToString();
        }

        private void CalibrationChanged()
        {
            RefreshResultBoxes();
            SetCurrentDrawingBordeState();
        }

        /// <summary>
        /// Applies a new calibration (or a new ruler); each figure kept on the board whose values it
        /// changes is reported through FigureChanged, so the measurements stored for the figures follow.
        /// </summary>
        private void ChangeCalibration(Action change)
        {
            // The object list and the values are taken before the change. The change may add a
            // ruler and remove the old one.
            List<IEObject> objects = Objects;
            List<QFigure> before = objects.Select(o => MakeFigure(o, m_CalibrationUnit)).ToList();
            change();
            CalibrationChanged();
            for (int i = 0; i < objects.Count; i++)
            {
                QFigure now = MakeFigure(objects[i], m_CalibrationUnit);
                // Only objects still on the board are reported. Objects the change adds are not in
                // the list, and their callers raise FigureCreated. Length, area and the width and
                // height of the bounds are compared, but angle degrees are not.
                if (Objects.Contains(objects[i]) && (now.Length != before[i].Length || now.Area != before[i].Area || now.Width != before[i].Width || now.Height != before[i].Height))
                {
                    FigureChanged?.Invoke(this, new QFigureEventArgs(now));
                }
            }
        }

        public QFigure GetFigure(string name, Unit unit)
        {
            IEObject obj = Find(name);
            // Returns null when no figure has the name. Values come in the requested unit, which
            // may differ from the calibration unit.
            return obj == null ? null : MakeFigure(obj, unit);
        }

        public void RenameFigure(string oldName, string newName)
        {
            IEObject obj = Find(oldName);
            // An unknown old name does nothing. Otherwise the box title is rebuilt from the
            // renamed figure.
            if (obj == null)
            {
                return;
            }
            obj.Name = newName;
            BalloonResultBox box;
            if (m_ResultBoxes.TryGetValue(obj, out box))
            {
                box.Title = MakeFigure(obj, m_CalibrationUnit).Title;
                RedrawResultBox(obj, box);
            }
        }

        public void RemoveFigure(string figureName)
        {
            IEObject obj = Find(figureName);
            if (obj != null)
            {
                RemoveObject(obj);
                FiguresChanged();
            }
        }

        public void SelectFigure(string figureName)
        {
            // Every other figure is deselected. The state is saved so the next mouse release
            // compares against it.
            foreach (IEObject obj in Objects)
            {
                obj.Selected = obj.Name == figureName;
                if (obj.Selected)
                {
                    m_Active = obj;
                }
            }
            m_SelectionTracker.SaveObjectsState(Annotations);
            m_Viewer.Invalidate();
        }

        public void SelectAllFigures()
        {
            foreach (IEObject obj in Objects)
            {
                obj.Selected = true;
            }
            m_SelectionTracker.SaveObjectsState(Annotations);
            m_Viewer.Invalidate();
        }

        public void ClearSelectedVector(bool skipRuler = false)
        {
            // Collected into a list first, because RemoveObject changes the annotations. skipRuler
            // keeps the ruler on the board.
            List<IEObject> selected = Objects.Where(o => o.Selected && !(skipRuler && o is IEObjectRuler)).ToList();
            foreach (IEObject obj in selected)
            {
                RemoveObject(obj);
            }
            // An undo step is pushed only when something was removed.
            if (selected.Count > 0)
            {
                FiguresChanged();
            }
        }

        public void AddFigure(QFigure figure)
        {
            // Point counts that do not fit the type add nothing and raise nothing.
            IEObject obj = MakeObject(figure);
            if (obj != null)
            {
                AddObject(obj, figure.Name, figure);
                Raise(FigureCreated, obj);
                FiguresChanged();
            }
        }

        public void LoadFigures(IEnumerable<QFigure> figures)
        {
            // Adds without FigureCreated events. FiguresChanged runs once at the end, also for an
            // empty list.
            foreach (QFigure figure in figures)
            {
                IEObject obj = MakeObject(figure);
                if (obj != null)
                {
                    AddObject(obj, figure.Name, figure);
                }
            }
            FiguresChanged();
        }

        public void RemoveRuler()
        {
            IEObjectRuler ruler = Ruler;
            if (ruler != null)
            {
                RemoveObject(ruler);
                FiguresChanged();
            }
        }

        public Point[] GetRulerPoints()
        {
            IEObjectRuler ruler = Ruler;
            // Returns an empty array when there is no ruler.
            return ruler == null ? new Point[0] : ruler.Points.ToArray();
        }

        /// <summary>
        /// The ruler of a fixed calibration: its points, calibration length and unit.
        /// </summary>
        public void CreateCalibration(QMeasurement ruler)
        {
            List<Point> points = ruler.FigurePoints;
            // Anything other than two points leaves the calibration as it is.
            if (points == null || points.Count != 2)
            {
                return;
            }
            // The style carries only color and width, so the ruler's result box gets the default
            // look.
            QFigure style = new QFigure(null) { FigureType = MeasurementType.Ruler, FigureColor = ruler.FigureColor, FigureLineWidth = ruler.FigureLineWidth };
            IEObject obj = new IEObjectRuler(points[0], points[1]);
            // Unit, length and ruler change together inside ChangeCalibration, so each other
            // figure is compared once across the whole change. AddObject removes the old ruler.
            ChangeCalibration(() =>
            {
                m_CalibrationUnit = ruler.Unit;
                m_Calibration.CalibrationMeasureUnit = (IEMeasureUnits)ruler.Unit;
                m_Calibration.CalibrationLenght = ruler.Length;
                AddObject(obj, string.IsNullOrEmpty(ruler.Name) ? RulerName : ruler.Name, style);
            });
            Raise(FigureCreated, obj);
            FiguresChanged();
        }

        /// <summary>
        /// A map's scale bar of calibrationBarLength pixels stands for the calibration length.
        /// </summary>
        public void CreateMapcalibration(double calibrationBarLength)
        {
            if (calibrationBarLength > 0)
            {
                // Example: a calibration length of 500 over a bar of 250 pixels gives 2 units per
                // pixel. A bar of 0 or less changes nothing.
                ChangeCalibration(() => m_DistancePerPixel = CalibrationLenght / calibrationBarLength);
            }
        }

        public void ChangeLineColor(Color color)
        {
            // Only selected figures change, and each one is reported. No undo step is pushed.
            foreach (IEObject obj in Objects.Where(o => o.Selected))
            {
                obj.LineColor = color;
                Raise(FigureChanged, obj);
            }
            m_Viewer.Invalidate();
        }

        public void ChangeLineThikness(int thikness)
        {
            foreach (IEObject obj in Objects.Where(o => o.Selected))
            {
                obj.LineWidth = thikness;
                Raise(FigureChanged, obj);
            }
            m_Viewer.Invalidate();
        }

        public void SetDrawingColor(Color color)
        {
            // Used for figures added later without a color of their own. Existing figures keep
            // theirs.
            m_DrawingColor = color;
        }

        public void SetDrawingWidth(int width)
        {
            m_DrawingWidth = width;
        }

        public void SetNumberOfViewDecimals(int numberOfViewDecimals)
        {
            // Also the fallback precision of PrintResults.
            m_Decimals = numberOfViewDecimals;
            RefreshResultBoxes();
        }

        /// <summary>
        /// After figures were added, moved or removed: result boxes, state and an undo step.
        /// </summary>
        private void FiguresChanged()
        {
            // The state follows the new figures before the snapshot is pushed, and the push clears
            // Redo.
            RefreshResultBoxes();
            SetCurrentDrawingBordeState();
            SaveUndo();
        }

        #endregion

        #region Viewer events

        /// <summary>
        /// A drawn figure is reported created; a new ruler also changes the other figures' values,
        /// which are taken before the viewer's new object counts.
        /// </summary>
        private void Viewer_ObjectCreated(object sender, IEObjectEventArgs e)
        {
            // AddObject then adds it back with a name and the drawing color and width, removing an
            // older ruler. FigureCreated is raised inside the change, so it comes before the
            // FigureChanged of other figures.
            Annotations.RemoveObject(e.Object);
            ChangeCalibration(() =>
            {
                AddObject(e.Object, null, null);
                Raise(FigureCreated, e.Object);
            });
            FiguresChanged();
        }

        private void Viewer_SelectionChanged(object sender, IEObjectEventArgs e)
        {
            m_SelectionTracker.SaveObjectsState(Annotations);
            // A deselection, with a null object, keeps the last active figure.
            if (e.Object != null)
            {
                m_Active = e.Object;
                Raise(ActiveFigureChanged, e.Object);
            }
        }

        /// <summary>
        /// Figures dragged or edited with the mouse are reported when the button is released.
        /// </summary>
        private void Viewer_MouseUp(object sender, MouseEventArgs e)
        {
            // Objects whose state differs from the one saved at the last selection or release.
            List<IEObject> changes = m_SelectionTracker.GetChanges(Annotations).ToList();
            foreach (IEObject obj in changes)
            {
                Raise(FigureChanged, obj);
            }
            if (changes.Count > 0)
            {
                FiguresChanged();
                // Saved again, so the next release compares from here.
                m_SelectionTracker.SaveObjectsState(Annotations);
            }
            // Forwarded on every release, with or without changes.
            MouseUp?.Invoke(this, e);
        }

        private void Viewer_ZoomChanged(object sender, EventArgs e)
        {
            RefreshResultBoxes();
            ZoomChanged?.Invoke(this, new ZoomChangedEventArgs(Zoom));
        }

        private void Viewer_Scroll(object sender, ScrollEventArgs e)
        {
            RefreshResultBoxes();
        }

        /// <summary>
        /// Dragging a result box moves its figure; on release the figure is reported moved.
        /// </summary>
        private void Viewer_ControlAdded(object sender, ControlEventArgs e)
        {
            // Each result box control added to the viewer gets its own MouseUp handler. Other
            // controls are ignored.
            BalloonResultBoxControl control = e.Control as BalloonResultBoxControl;
            if (control != null)
            {
                control.MouseUp += (s, args) =>
                {
                    IEObject obj = control.Parent.Parent;
                    // Only a left-button release over a figure still on the board reports the
                    // figure and pushes an undo step.
                    if (args.Button == MouseButtons.Left && Objects.Contains(obj))
                    {
                        Raise(ResultBoxMoved, obj);
                        Raise(FigureChanged, obj);
                        FiguresChanged();
                    }
                };
            }
        }

        #endregion

        #region Modes and state

        public DrawingBoardMode SetDrawingMode(DrawingBoardMode mode, params object[] arguments)
        {
            IEMouseInteract tools = m_Viewer.MouseInteract;
            // Any drawing in progress is cancelled and every tool is switched off before the new
            // one is set.
            m_Viewer.CancelDrawing();
            tools.Zoom = tools.SelectZoom = tools.SelectMagicWand = tools.CropTool = false;
            tools.PutRuler = tools.PutPolyline = tools.MeasureLength = tools.MeasureArea = tools.PutAngle = tools.ObjectSelect = tools.EditPolyline = false;
            // The crop frame survives only a switch between Crop and Perspective.
            if (mode != DrawingBoardMode.Crop && mode != DrawingBoardMode.Perspective)
            {
                m_Viewer.CropTool.Cancel();
            }
            switch (mode)
            {
                case DrawingBoardMode.Calibrate:
                    tools.PutRuler = true;
                    break;
                case DrawingBoardMode.Line:
                case DrawingBoardMode.PolyLine:
                    tools.PutPolyline = true;
                    break;
                case DrawingBoardMode.ClosedPolyLine:
                    tools.MeasureArea = true;
                    break;
                case DrawingBoardMode.Angle:
                    tools.PutAngle = true;
                    break;
                case DrawingBoardMode.MagicWand:
                    tools.SelectMagicWand = true;
                    break;
                case DrawingBoardMode.EditPolyLine:
                    tools.EditPolyline = true;
                    break;
                case DrawingBoardMode.Select:
                case DrawingBoardMode.MoveFigure:
                    tools.ObjectSelect = true;
                    break;
                case DrawingBoardMode.Zoom:
                    tools.Zoom = true;
                    break;
                case DrawingBoardMode.ZoomSquare:
                    tools.SelectZoom = true;
                    break;
                case DrawingBoardMode.Crop:
                    m_Viewer.CropTool.Mode = CropToolInteraction.CropMode.Rectangle;
                    tools.CropTool = true;
                    break;
                case DrawingBoardMode.Perspective:
                    m_Viewer.CropTool.Mode = CropToolInteraction.CropMode.Perspective;
                    tools.CropTool = true;
                    break;
                case DrawingBoardMode.Stamp:
                    // The arguments are the color, the font (a Font or a font string) and the
                    // text. The stamp is applied at once and no tool is set.
                    Stamp((Color)arguments[0], arguments[1], (string)arguments[2]);
                    break;
                case DrawingBoardMode.MapAutoCalibrate:
                    // arguments[0] is the distance per pixel. Figures whose values change are
                    // reported before the polyline tool starts.
                    ChangeCalibration(() => m_DistancePerPixel = Convert.ToDouble(arguments[0]));
                    tools.PutPolyline = true;
                    break;
            }
            // Recorded for any mode, Stamp included.
            m_Mode = mode;
            return mode;
        }

        /// <summary>
        /// No image: NoLoadedObject; not calibrated: ImageLoaded; calibrated: Calibrated, or Measured
        /// once there are figures besides the ruler. Raises BoardStateChanged on a change.
        /// </summary>
        public void SetCurrentDrawingBordeState()
        {
            // Checked in this order. For example, an image with a ruler of length 10 and one line
            // is Measured, while the same image with neither a length nor a map value is Imported.
            DrawingBoardState state = !HasImage ? DrawingBoardState.Empty
                : !IsCalibrated ? DrawingBoardState.Imported
                : Objects.Any(o => !(o is IEObjectRuler)) ? DrawingBoardState.Measured
                : DrawingBoardState.Calibrated;
            // Raised here only on a change, although SetState itself raises every time.
            if (state != m_State)
            {
                SetState(state);
            }
        }

        private void SetState(DrawingBoardState state)
        {
            m_State = state;
            BoardStateChanged?.Invoke(this, new BoardStateChangedEventArgs(state));
        }

        #endregion

        #region Undo and change tracking

        public void SaveFiguresAndCalibrationParamsState()
        {
            // Stores the object and calibration state for a later
            // IsChangedFiguresAndCalibrationParamsState.
            m_ChangesTracker.SaveObjectsAndCalibrationParamsState(Annotations, CalibrationLenght, m_Calibration.CalibrationMeasureUnit);
        }

        public bool IsChangedFiguresAndCalibrationParamsState()
        {
            return m_ChangesTracker.IsChangedObjectsAndCalibrationParamsState(Annotations, CalibrationLenght, m_Calibration.CalibrationMeasureUnit);
        }

        private Snapshot TakeSnapshot()
        {
            // Objects are cloned, so later edits on the board do not alter the kept step. The
            // bitmap is kept by reference.
            return new Snapshot
            {
                Image = m_Viewer.Image.Bitmap,
                Objects = Objects.Select(o => o.Clone()).ToList(),
                Length = CalibrationLenght,
                Unit = m_CalibrationUnit,
                DistancePerPixel = m_DistancePerPixel
            };
        }

        /// <summary>
        /// Keeps the state after a change; the top of the undo stack is always the current state.
        /// </summary>
        private void SaveUndo()
        {
            m_Undo.Push(TakeSnapshot());
            m_Redo.Clear();
        }

        /// <summary>
        /// A calibration typed for a loaded image is an undo step; the values it already has are none,
        /// so setting them again after an Undo keeps the Redo steps.
        /// </summary>
        private void SaveCalibrationUndo()
        {
            // Without any undo entry, as before an image is loaded, nothing is kept. The map
            // distance per pixel is not compared.
            if (m_Undo.Count > 0 && (m_Undo.Peek().Length != CalibrationLenght || m_Undo.Peek().Unit != m_CalibrationUnit))
            {
                SaveUndo();
            }
        }

        private void ResetUndo()
        {
            // Afterwards the stack holds exactly the current state, which is the base for Undo.
            m_Undo.Clear();
            m_Redo.Clear();
            SaveUndo();
        }

        public void Undo()
        {
            // The base entry stays, because Undo needs two entries. For example, after load, draw
            // and draw, the stack is A, B, C. Undo moves C to Redo and restores B, and Redo pushes
            // C back and restores it.
            if (m_Undo.Count > 1)
            {
                m_Redo.Push(m_Undo.Pop());
                Restore(m_Undo.Peek());
            }
        }

        public void Redo()
        {
            if (m_Redo.Count > 0)
            {
                Snapshot snapshot = m_Redo.Pop();
                m_Undo.Push(snapshot);
                Restore(snapshot);
            }
        }

        /// <summary>
        /// Puts a kept state back and reports the figures it brings back, removes or changes, also
        /// those whose values change with the calibration it puts back.
        /// </summary>
        private void Restore(Snapshot snapshot)
        {
            List<IEObject> before = Objects;
            // The values of the current figures before anything changes, for comparison after the
            // restore.
            Dictionary<IEObject, QFigure> values = before.ToDictionary(o => o, o => MakeFigure(o, m_CalibrationUnit));
            Bitmap image = m_Viewer.Image.Bitmap;
            foreach (BalloonResultBox box in m_ResultBoxes.Values)
            {
                box.Dispose();
            }
            m_ResultBoxes.Clear();
            Annotations.RemoveAllObjects();
            // The image is set only when the snapshot holds another bitmap, so figure-only steps
            // keep the viewer's image.
            if (image != snapshot.Image)
            {
                m_Viewer.Image.Bitmap = snapshot.Image;
            }
            m_Calibration.CalibrationLenght = snapshot.Length;
            m_CalibrationUnit = snapshot.Unit;
            m_DistancePerPixel = snapshot.DistancePerPixel;
            foreach (IEObject copy in snapshot.Objects)
            {
                // Cloned again, so the snapshot's objects stay untouched for later undo and redo.
                IEObject obj = copy.Clone();
                // Styles are matched by name against the figures on the board before the restore.
                QFigure style = before.Where(o => o.Name == obj.Name).Select(o => m_Styles.ContainsKey(o) ? m_Styles[o] : null).FirstOrDefault();
                Annotations.AddObject(obj);
                if (style != null)
                {
                    m_Styles[obj] = style;
                }
                AddResultBox(obj, style);
            }
            RefreshResultBoxes();
            foreach (IEObject old in before)
            {
                // Figures are matched by name. A name that is gone is deleted, a name whose
                // geometry or calibrated values differ is changed, and names new to the board are
                // created below.
                IEObject now = Find(old.Name);
                QFigure was = values[old], figure = now == null ? null : MakeFigure(now, m_CalibrationUnit);
                if (now == null)
                {
                    // The object is gone, so the deleted figure is built only from the old
                    // object's name, type and points.
                    FigureDeleted?.Invoke(this, new QFigureEventArgs(new QFigure(null) { Name = old.Name, FigureType = TypeOf(old), Points = new List<Point>(old.Points) }));
                }
                else if (!now.IsEquals(old) || figure.Length != was.Length || figure.Area != was.Area || figure.Width != was.Width || figure.Height != was.Height)
                {
                    Raise(FigureChanged, now);
                }
                // Styles of the replaced objects are dropped, since the new clones hold them now.
                m_Styles.Remove(old);
            }
            foreach (IEObject now in Objects.Where(o => !before.Any(b => b.Name == o.Name)))
            {
                Raise(FigureCreated, now);
            }
            // ImageChanged is raised only when the bitmap was swapped, for example when undoing a
            // rotation.
            if (image != snapshot.Image)
            {
                RaiseImageChanged();
            }
            // No figure is active after a restore, and the state is derived from the restored
            // board.
            m_Active = null;
            SetCurrentDrawingBordeState();
        }

        #endregion
    }
}
