using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Xpo;
using Quantify.Framework;
using Quantify.Framework.Domain;
using Calsaria.Quantify.Common;
using Quantify.Framework.Properties;


namespace Calsaria.Quantify.Framework
{
    /// <summary>
    /// Summary description for QMeasurement.
    /// </summary>
    [Serializable()]
    public class QMeasurement : QXpoPersistent, INotifyPropertyChanged, IEditableObject
	{
        #region public event DataChangedEventHandler<QMeasurement, DataChangedEventArgs> ItemChanged;

        /// <summary>
        /// The handler list is excluded from binary serialization, so subscribers are not copied
        /// along with a serialized measurement.
        /// </summary>
        [field: NonSerializedAttribute()]
        public event DataChangedEventHandler<QMeasurement, DataChangedEventArgs> ItemChanged;

        #endregion

        #region Fields (23)

        private MeasurementType m_MeasurementType;
        protected QProjectItem m_ProjectItem;
        protected string m_Name;
        protected string m_Title;
        protected string m_Description;
        protected double m_Area;
        protected double m_Length;
        protected double m_Angle;
        protected double m_Width;
        protected double m_Height;

        /// <summary>
        /// A result box position of -1 on either axis means it has not been placed; CopyMembers
        /// then leaves the figure's own location untouched.
        /// </summary>
        protected int m_resultboxX = -1;
        protected int m_resultboxY = -1;

        protected byte[] m_FigurePoints;
        protected double m_FigurePointCount;
        protected byte[] m_NativeFigure;
        protected string m_NativeFigureDataFormat;
        protected QImage m_Image;
        protected Unit m_Unit;
        protected int m_FigureColor;
        protected int m_FigureLineWidth;

        protected int m_resultboxBackColor;
        protected int m_resultboxFontColor;
        protected float m_resultboxFontSize;
        protected string m_resultboxFontName;
        private List<Point> m_Points;
       
        #endregion Fields

        #region Constructors (4)

        /// <summary>
        /// Constructor for design time
        /// </summary>
        public QMeasurement(Session session) : base(session) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="QMeasurement"/> class.
        /// </summary>
        /// <param name="projectItem">The project item.</param>
        /// <param name="name">The name.</param>
        /// <param name="description">The description.</param>
        /// <param name="area">The area.</param>
        /// <param name="length">The length.</param>
        /// <param name="figurePoints">The figure points.</param>
        /// <param name="figurePointCount">The figure point count.</param>
        /// <param name="nativeFigure">The native figure.</param>
        /// <param name="nativeFigureDataFormat">The native figure data format.</param>
        /// <param name="image">The image.</param>
        public QMeasurement(QProjectItem projectItem, string name,
            string description, double area, double length,
            byte[] figurePoints, double figurePointCount, byte[] nativeFigure,
            string nativeFigureDataFormat, QImage image)
        {
			m_ProjectItem = projectItem;

			m_Name = name;
			m_Description = description;
			m_Area = area;
			m_Length = length;
			m_FigurePoints = figurePoints;
			m_FigurePointCount = figurePointCount;
			m_NativeFigure = nativeFigure;
			m_NativeFigureDataFormat = nativeFigureDataFormat;

			this.m_Image = image;
        }


        public QMeasurement(QProjectItem projectItem)
        {
            m_ProjectItem = projectItem;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="QMeasurement"/> class.
        /// </summary>
        /// <param name="type">The type of the measurement.</param>
        /// <param name="projectItem">The project item.</param>
        public QMeasurement(MeasurementType type, QProjectItem projectItem) : this(projectItem)
        {
            m_MeasurementType = type;
        }

        #endregion Constructors

        #region Properties (26)

        /// <summary>
        /// Gets or sets the resultbox X.
        /// </summary>
        /// <value>The resultbox X.</value>
        public int ResultboxX
        {
            get
            {
                return m_resultboxX;
            }
            set
            {
                SetMemberValue("m_resultboxX", value);
                OnChanged("ResultboxX");
            }
        }

        /// <summary>
        /// Gets or sets the resultbox Y.
        /// </summary>
        /// <value>The resultbox Y.</value>
        public int ResultboxY
        {
            get
            {
                return m_resultboxY;
            }
            set
            {
                SetMemberValue("m_resultboxY", value);
                OnChanged("ResultboxY");
            }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get { return m_Name; }
            set
			{
                SetMemberValue("m_Name", value);
                OnChanged("Name");
			}
        }
        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>The title.</value>
        public string Title
        {
            get
            {
                // A ruler always shows the localized ruler text, whatever name or title is stored.
                if (MeasurementType == MeasurementType.Ruler)
                {
                    return Strings.Ruler;
                }
                // A name starting with "Figure" is shown with that word localized every time, so a
                // stored title never hides it.
                if (m_Name != null && m_Name.StartsWith("Figure"))
                {
                    return m_Name.Replace("Figure", Strings.Figure);
                }
                // The stored title is used only when it holds text; otherwise a fallback is
                // derived from the name, and a null name gives null.
                if (string.IsNullOrWhiteSpace(m_Title))
                {
                    if (m_Name == "Ruler")
                    {
                        m_Title = Strings.Ruler;
                    }
                    else if (m_Name != null && m_Name.StartsWith("Figure"))
                    {
                        m_Title = m_Name.Replace("Figure", Strings.Figure);
                    }
                    else
                        return m_Name;
                }

                return m_Title;
            }
            set
            {
                // A ruler's title cannot be changed; the new value is silently dropped.
                if (MeasurementType == MeasurementType.Ruler)
                    return;
                SetMemberValue("m_Title", value);
                OnChanged("Title");
            }
        }
        /// <summary>
        /// Gets or sets the unit.
        /// </summary>
        /// <value>The unit.</value>
        public Unit Unit
        {
            get { return m_Unit; }
            set 
			{ 
				 SetMemberValue("m_Unit", value);
                 OnChanged("Unit");				
			}
        }
        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description
        {
            get { return m_Description; }
            set 
			{ 
				SetMemberValue("m_Description", value); 
				OnChanged("Description");
			}
        }
        /// <summary>
        /// Gets or sets the area.
        /// </summary>
        /// <value>The area.</value>
        public double Area
        {
            get { return m_Area; }
            set 
			{
                SetMemberValue("m_Area", value); 
			    OnChanged("Area");	
			}
        }
        /// <summary>
        /// Gets or sets the length.
        /// </summary>
        /// <value>The length.</value>
        public double Length
        {
            get { return m_Length; }
            set 
			{ 
				SetMemberValue("m_Length", value);
				OnChanged("Length");			
			}
        }
        /// <summary>
        /// Gets or sets the angle.
        /// </summary>
        /// <value>The angle.</value>
        public double Angle
        {
            get { return m_Angle; }
            set
			{ 
				SetMemberValue("m_Angle", value); 
				OnChanged("Angle");
			}
        }
        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        /// <value>The width.</value>
        public double Width
        {
            get { return m_Width; }
            set
            {
                SetMemberValue("m_Width", value);
                OnChanged("Width");
            }
        }
        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        /// <value>The height.</value>
        public double Height
        {
            get { return m_Height; }
            set
            {
                SetMemberValue("m_Height", value);
                OnChanged("Height");
            }
        }
        /// <summary>
        /// Gets or sets the figure points bytes.
        /// </summary>
        /// <value>The figure points bytes.</value>
        public byte[] FigurePointsBytes
        {
            get
			{ 
				return m_FigurePoints; 
			}
			set
			{
				SetMemberValue("m_FigurePoints", value);
				OnChanged("FigurePointsBytes");
			}
        }
        /// <summary>
        /// Gets or sets the figure point count.
        /// </summary>
        /// <value>The figure point count.</value>
        public double FigurePointCount
        {
            get { return m_FigurePointCount; }
            set
			{
				SetMemberValue("m_FigurePointCount", value);
				// The change notice names the property, so bindings to FigurePointCount refresh.
				OnChanged("FigurePointCount");
			}
        }
        /// <summary>
        /// Gets or sets the native figure data format.
        /// </summary>
        /// <value>The native figure data format.</value>
        public string NativeFigureDataFormat
        {
            get { return m_NativeFigureDataFormat; }
            set 
			{
				// This setter raises no change notice, unlike most other setters here.
				SetMemberValue("m_NativeFigureDataFormat", value); 
			}
        }
        /// <summary>
        /// Gets or sets the image.
        /// </summary>
        /// <value>The image.</value>
        [Association("Measurements")]
        public QImage Image
        {
            get 
			{
				return m_Image;
            }
            set 
			{
				// The image is one end of the "Measurements" association, so setting it ties this
				// measurement to that image's collection.
				SetMemberValue("m_Image", value);  
			}
        }
        /// <summary>
        /// Gets or sets the type of the measurement.
        /// </summary>
        /// <value>The type of the measurement.</value>
        public MeasurementType MeasurementType
        {
            get { return m_MeasurementType; }
            // The type is written straight to the field, not through SetMemberValue, so XPO is not
            // told of a change and no change notice is raised.
            set { m_MeasurementType = value; }
        }

        /// <summary>
        /// Gets or sets the figure points.
        /// </summary>
        /// <value>The figure points.</value>
        public List<Point> FigurePoints
        {
            get
            {
                // When stored bytes exist they are deserialized on every read, so each call
                // returns a new list and edits to it are lost unless the list is assigned back.
                if (FigurePointsBytes != null)
                {
                    m_Points =
                        Converter.ByteArrayToObject<List<Point>>(FigurePointsBytes);
                }
                else
                {
                    // With no stored bytes, one cached empty list is kept and returned on later
                    // reads.
                    if (m_Points == null)
                        m_Points = new List<Point>();
                }
                return m_Points;
            }
            set
            {
                // Assigning the list also rewrites the serialized bytes and the point count, which
                // keeps the three in step. A null list throws on Count.
                m_Points = value;
                FigurePointsBytes = Converter.ObjectToByteArray(m_Points);
                FigurePointCount = m_Points.Count;
            }
        }

        /// <summary>
        /// Gets or sets the color of the figure.
        /// </summary>
        /// <value>The color of the figure.</value>
        public int FigureColorArgb
        {
            get { return m_FigureColor; }
            set
			{
				SetMemberValue("m_FigureColor", value);
			}
        }

        /// <summary>
        /// Gets or sets the color of the figure.
        /// </summary>
        /// <value>The color of the figure.</value>
        public Color FigureColor
        {
            get
            {
                // The stored value is a packed ARGB integer. Zero becomes a fully transparent
                // black, not Color.Empty.
                return Color.FromArgb(m_FigureColor);
            }
            set
            {
                FigureColorArgb = value.ToArgb();
            }
        }

        /// <summary>
        /// Gets or sets the color of the result box back.
        /// </summary>
        /// <value>The color of the result box back.</value>
        public int ResultBoxBackColorArgb
        {
            get { return m_resultboxBackColor; }
            set
            {
                SetMemberValue("m_resultboxBackColor", value);
                OnChanged("ResultBoxBackColorArgb");
            }
        }

        /// <summary>
        /// Gets or sets the color of the result box back.
        /// </summary>
        /// <value>The color of the result box back.</value>
        public Color ResultBoxBackColor
        {
            get
            {
                // Zero stands for "no colour chosen" and is read back as Color.Empty. Any colour
                // whose ARGB value is exactly 0 also reads back as Empty.
                if (m_resultboxBackColor == 0)
                    return Color.Empty;
                return Color.FromArgb(m_resultboxBackColor);
            }
            set
            {
                ResultBoxBackColorArgb = value.ToArgb();
            }
        }

        /// <summary>
        /// Gets or sets the color of the result box font.
        /// </summary>
        /// <value>The color of the result box font.</value>
        public int ResultBoxFontColorArgb
        {
            get { return m_resultboxFontColor; }
            set
            {
                SetMemberValue("m_resultboxFontColor", value);
                OnChanged("ResultBoxFontColorArgb");
            }
        }

        /// <summary>
        /// Gets or sets the color of the result box font.
        /// </summary>
        /// <value>The color of the result box font.</value>
        public Color ResultBoxFontColor
        {
            get
            {
                // Zero is read back as Color.Empty, in the same way as the result box back colour.
                if (m_resultboxFontColor == 0)
                    return Color.Empty;
                return Color.FromArgb(m_resultboxFontColor);
            }
            set
            {
                ResultBoxFontColorArgb = value.ToArgb();
            }
        }

        /// <summary>
        /// Gets or sets the size of the result box font.
        /// </summary>
        /// <value>The size of the result box font.</value>
        public float ResultBoxFontSize
        {
            get { return m_resultboxFontSize; }
            set
            {
                SetMemberValue("m_resultboxFontSize", value);
                OnChanged("ResultBoxFontSize");
            }
        }

        /// <summary>
        /// Gets or sets the name of the result box font.
        /// </summary>
        /// <value>The name of the result box font.</value>
        public string ResultBoxFontName
        {
            get { return m_resultboxFontName; }
            set
            {
                SetMemberValue("m_resultboxFontName", value);
                OnChanged("ResultBoxFontName");
            }
        }
        /// <summary>
        /// Gets or sets the width of the figure line.
        /// </summary>
        /// <value>The width of the figure line.</value>
        public int FigureLineWidth
        {
            get
            {
                return m_FigureLineWidth;
            }
            set
            {
                SetMemberValue("m_FigureLineWidth", value);
            }
        }
        #endregion Properties

        #region Methods (1)

        /// <summary>
        /// Copies the members of this measurement to the given figure.
        /// </summary>
        /// <param name="figure">The figure.</param>
        public void CopyMembers(QFigure figure)
        {
            // Copies name, title, points, type, styling and, when placed, the result box location
            // onto the figure. The title is taken from Title, so ruler and "Figure" localization
            // applies.
            if (figure == null)
                throw new ArgumentNullException("figure");
			figure.Name = Name;
			figure.Title = Title;
			figure.Points = FigurePoints;
            figure.FigureType = this.MeasurementType;
			figure.FigureLineWidth = this.FigureLineWidth;
			figure.FigureColor = this.FigureColor;

            figure.ResultBoxBackColor = ResultBoxBackColor;
            figure.ResultBoxFontColor = ResultBoxFontColor;
            figure.ResultBoxFontSize = ResultBoxFontSize;
			figure.ResultBoxFontName = ResultBoxFontName;

            // The location is copied only when both coordinates have been set away from the -1
            // default.
            if (ResultboxX != -1 && ResultboxY != -1)
            {
				figure.ResultBoxLocation = new Point(ResultboxX, ResultboxY);
            }
		}

        #endregion Methods
	}
}
