using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Calsaria.Quantify.Framework;
using Quantify.Framework.DelegatesAndArguments;
using Xunit;

namespace ZenvoDex.Tests.DrawingBoard
{
    public class DrawingBoardTests
    {
        // A board from the configuration (tests/App.config) holding a w x h image, zoom 100 %.
        private static IDrawingBoard Board(int w = 400, int h = 300)
        {
            IDrawingBoard board = InterfaceFactory.GetDrawingBoard();
            board.LoadImage(Png(w, h), "png");
            return board;
        }

        private static byte[] Png(int w, int h)
        {
            using (var bitmap = new Bitmap(w, h))
            using (var stream = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    g.FillRectangle(Brushes.Navy, 0, 0, w / 2, h / 2);
                }
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        private static Size SizeOf(byte[] image)
        {
            using (var bitmap = new Bitmap(new MemoryStream(image)))
            {
                return bitmap.Size;
            }
        }

        // The user's mouse on the viewer (zoom 100 %: viewer points are image pixels).
        internal static void Mouse(IDrawingBoard board, string what, int x, int y, int clicks = 1)
        {
            // The OnMouse handlers of Control are protected, so they are called by reflection and
            // no window has to be shown. what must complete a handler name, such as Down, Up or
            // Move.
            typeof(Control).GetMethod("OnMouse" + what, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(board.DrawingBoardComponent, new object[] { new MouseEventArgs(MouseButtons.Left, clicks, x, y, 0) });
        }

        internal static void Clicks(IDrawingBoard board, params int[] xy)
        {
            // xy holds x, y pairs. An odd count throws at the last x.
            for (int i = 0; i < xy.Length; i += 2)
            {
                Mouse(board, "Down", xy[i], xy[i + 1]);
                Mouse(board, "Up", xy[i], xy[i + 1]);
            }
        }

        // A 100 px ruler of 10 mm, then a line of 110 px, a 50 x 50 px square and a right angle, drawn with the mouse.
        private static List<QFigure> DrawCalibratedFigures(IDrawingBoard board)
        {
            var created = new List<QFigure>();
            board.FigureCreated += (s, e) => created.Add(e.Figure);
            board.CalibrationUnit = Unit.Millimeters;
            board.CalibrationLenght = 10;
            board.SetDrawingMode(DrawingBoardMode.Calibrate);
            // 100 px from (100, 200) to (200, 200) are set to 10 mm, which gives 10 px per mm.
            Clicks(board, 100, 200, 200, 200);
            board.SetDrawingMode(DrawingBoardMode.Line);
            // The segments are 50 px (30 across, 40 down) and 60 px. That makes 110 px, so 11 mm.
            Clicks(board, 20, 20, 50, 60, 50, 120);
            // A double click at the last point ends the line before the next mode is set.
            Mouse(board, "Down", 50, 120, 2);
            board.SetDrawingMode(DrawingBoardMode.ClosedPolyLine);
            // A 50 px square is 5 mm wide, 20 mm around and 25 mm².
            Clicks(board, 210, 10, 260, 10, 260, 60, 210, 60);
            Mouse(board, "Down", 210, 60, 2);
            board.SetDrawingMode(DrawingBoardMode.Angle);
            // From the vertex (250, 150) one arm runs along x and the other along y, so the angle
            // is 90 degrees.
            Clicks(board, 350, 150, 250, 150, 250, 250);
            return created;
        }

        [Fact]
        public void LoadingAnImageSetsTheStateAndRaisesBoardStateChanged()
        {
            IDrawingBoard board = InterfaceFactory.GetDrawingBoard();
            Assert.Equal("Quantify.IEvolutionImplementation.DrawingBoard", board.GetType().FullName);
            var states = new List<DrawingBoardState>();
            board.BoardStateChanged += (s, e) => states.Add(e.CurrentDrawingBoardState);

            board.LoadImage(Png(40, 30), "png");

            Assert.Equal(new List<DrawingBoardState> { DrawingBoardState.Imported }, states);
            Assert.Equal(DrawingBoardState.Imported, board.CurrentDrawingBoardState);
            Assert.False(board.IsCalibrated);
        }

        [Fact]
        public void ARulerCalibratesAndLineAreaAndAngleCarryValuesInTheUnit()
        {
            IDrawingBoard board = Board();
            List<QFigure> created = DrawCalibratedFigures(board);

            Assert.True(board.IsCalibrated);
            Assert.Equal(DrawingBoardState.Measured, board.CurrentDrawingBoardState);
            // The calibration figure is named Ruler and takes no number. The other figures are
            // numbered in the order they were drawn.
            Assert.Equal(new[] { "Ruler", "Figure1", "Figure2", "Figure3" }, created.ConvertAll(f => f.Name));
            Assert.Equal(new List<MeasurementType> { MeasurementType.Ruler, MeasurementType.ContinuousLine, MeasurementType.ContinuousArea, MeasurementType.Angle }, created.ConvertAll(f => f.FigureType));
            Assert.Equal(10, created[0].Length, 6);
            Assert.Equal(11, created[1].Length, 6);
            Assert.Equal(25, created[2].Area, 6);
            Assert.Equal(20, created[2].Length, 6);
            Assert.Equal(5, created[2].Width, 6);
            Assert.Equal(90, created[3].Angle, 6);
            Assert.Equal(Unit.Millimeters, created[1].FigureUnit);

            // A new calibration length rescales the figures.
            board.CalibrationLenght = 20;
            Assert.Equal(22, board.GetFigure("Figure1", Unit.Millimeters).Length, 6);
            Assert.Equal(100, board.GetFigure("Figure2", Unit.Millimeters).Area, 6);
        }

        [Fact]
        public void RotatingSwapsWidthAndHeightAndACropGivesTheSelectedSize()
        {
            IDrawingBoard board = Board(40, 20);
            board.RotateRight();
            Assert.Equal(new Size(20, 40), SizeOf(board.ExportImageAndFigures().imageData));

            board.SetDrawingMode(DrawingBoardMode.Crop);
            // The drag from (2, 5) to (14, 35) selects 12 x 30 pixels of the rotated 20 x 40
            // image.
            Mouse(board, "Down", 2, 5);
            Mouse(board, "Move", 14, 35);
            Mouse(board, "Up", 14, 35);
            Assert.True(board.CropSelection());
            Assert.Equal(new Size(12, 30), SizeOf(board.ExportImageAndFigures().imageData));
            // The first crop used up the selection, so a second crop has nothing to cut and
            // returns false.
            Assert.False(board.CropSelection());
        }

        [Fact]
        public void ExportedImageAndFiguresLoadBackIntoAnotherBoard()
        {
            IDrawingBoard board = Board();
            DrawCalibratedFigures(board);
            ExportedImageInfo info = board.ExportImageAndFigures();
            // The board state travels in the exported info, and the other board takes it as given.
            info.BoardState = DrawingBoardState.ImageContainsUnsavedChangesCalibrated;

            IDrawingBoard other = InterfaceFactory.GetDrawingBoard();
            other.LoadImageAndFigures(info);

            Assert.Equal(DrawingBoardState.ImageContainsUnsavedChangesCalibrated, other.CurrentDrawingBoardState);
            Assert.Equal(new Size(400, 300), SizeOf(other.ExportImageAndFigures().imageData));
            Assert.Equal(Unit.Millimeters, other.CalibrationUnit);
            Assert.Equal(10, other.CalibrationLenght);
            Assert.Equal(new[] { new Point(100, 200), new Point(200, 200) }, other.GetRulerPoints());
            Assert.Equal(11, other.GetFigure("Figure1", Unit.Millimeters).Length, 6);
            Assert.Equal(25, other.GetFigure("Figure2", Unit.Millimeters).Area, 6);
            Assert.Equal(90, other.GetFigure("Figure3", Unit.Millimeters).Angle, 6);
        }

        [Fact]
        public void UndoBringsBackARemovedFigureRedoRemovesItAgainAndARenamedFigureIsFoundByItsNewNameOnly()
        {
            IDrawingBoard board = Board();
            DrawCalibratedFigures(board);
            var deleted = new List<string>();
            board.FigureDeleted += (s, e) => deleted.Add(e.Figure.Name);

            board.RemoveFigure("Figure2");
            Assert.Null(board.GetFigure("Figure2", Unit.Millimeters));
            board.Undo();
            Assert.Equal(25, board.GetFigure("Figure2", Unit.Millimeters).Area, 6);
            board.Redo();
            Assert.Null(board.GetFigure("Figure2", Unit.Millimeters));
            // FigureDeleted fires for the removal and again for Redo. It does not fire when Undo
            // brings the figure back.
            Assert.Equal(new[] { "Figure2", "Figure2" }, deleted);

            board.RenameFigure("Figure1", "Crack");
            Assert.Null(board.GetFigure("Figure1", Unit.Millimeters));
            Assert.Equal(11, board.GetFigure("Crack", Unit.Millimeters).Length, 6);
        }
    }
}
