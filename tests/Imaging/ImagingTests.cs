/*
 * Tests the imaging layer's measurement result boxes, its change tracker and the byte form of
 * calibration properties, all in memory. MakeViewer gives a viewer whose image has a known
 * resolution. Objects are added to its annotations before a BalloonResultBox is built for each,
 * and the boxes then report results for a unit and scale passed on every call. The tracker and
 * CalibrationProperties tests compare saved state with later state and with bytes read back.
 */
using System;
using System.Drawing;
using System.Linq;
using Calsaria.Quantify.Framework;
using Quantify.IEvolutionImplementation;
using Quantify.IEvolutionImplementation.ChangesTrackers;
using Quantify.IEvolutionImplementation.Controls;
using Quantify.IEvolutionImplementation.MeasurementResultBox;
using RenviTra.IEvolution;
using Xunit;

namespace ZenvoDex.Tests.Imaging
{
    public class ImagingTests
    {
        // A viewer holding a 600 x 400 image at 254 dpi, so that one pixel is 0.1 mm.
        private static IEViewer MakeViewer()
        {
            var bitmap = new Bitmap(600, 400);
            bitmap.SetResolution(254, 254);
            var viewer = new IEViewer();
            viewer.Image.Bitmap = bitmap;
            return viewer;
        }

        private static string F(double value)
        {
            // Two decimals in the current culture, so expected box text built here writes numbers
            // as the test's locale does.
            return value.ToString("F02");
        }

        [Fact]
        public void ResultBoxesShowRulerLengthAndAngleAndLineAndAreaInPixelsAndScaledMillimetres()
        {
            var viewer = MakeViewer();
            var ruler = new IEObjectRuler(new Point(10, 10), new Point(264, 10));
            var line = new IEObjectPolyLine(false, new Point(0, 0), new Point(254, 0), new Point(254, 254));
            var area = new IEObjectPolyLine(true, new Point(100, 100), new Point(354, 100), new Point(354, 354), new Point(100, 354));
            var angle = new IEObjectAngle(new Point(300, 300), new Point(400, 300), new Point(300, 200));
            // Each object goes into the viewer's annotations before its box is made, and every box
            // gets a ruler length of 25.4.
            var boxes = new[] { ruler, line, area, (IEObject)angle }.Select(o =>
            {
                viewer.Image.Annotations.AddObject(o);
                return new BalloonResultBox(viewer, o, "", Color.Empty, Color.Empty, 0, null) { RulerLength = 25.4 };
            }).ToArray();

            // Uncalibrated: pixels, scale 1. The ruler shows its calibration length, the angle its degrees.
            Assert.Equal(25.4, boxes[0].GetMeasureResult(Unit.Pixels, 1));
            // The open line runs 254 + 254 = 508 px. The 254 px square encloses 254² = 64516 px²
            // with a rim of 4 × 254 = 1016 px, and the angle's arms meet at a right angle.
            Assert.Equal(508, boxes[1].GetMeasureResult(Unit.Pixels, 1), 6);
            Assert.Equal(64516, boxes[2].GetMeasureResult(Unit.Pixels, 1), 6);
            Assert.Equal(1016, boxes[2].GetCircumference(Unit.Pixels, 1), 6);
            Assert.Equal(90, boxes[3].GetMeasureResult(Unit.Pixels, 1), 6);

            // With a scale of 2 in millimetres: lengths halve, the area quarters, the angle stays.
            Assert.Equal(25.4, boxes[0].GetMeasureResult(Unit.Millimeters, 2));
            // At 0.1 mm per pixel and a scale of 2, the line is 508 × 0.1 / 2 = 25.4 mm, the area
            // is 64516 × 0.01 / 4 = 161.29 mm² and the rim is 1016 × 0.1 / 2 = 50.8 mm.
            Assert.Equal(25.4, boxes[1].GetMeasureResult(Unit.Millimeters, 2), 6);
            Assert.Equal(161.29, boxes[2].GetMeasureResult(Unit.Millimeters, 2), 6);
            Assert.Equal(50.8, boxes[2].GetCircumference(Unit.Millimeters, 2), 6);
            Assert.Equal(90, boxes[3].GetMeasureResult(Unit.Millimeters, 2), 6);

            boxes[2].Redraw(Unit.Millimeters, 2, 2);
            // The control drawn for the area box is found among the viewer's controls by its
            // Parent.
            var control = viewer.Controls.OfType<BalloonResultBoxControl>().Single(c => c.Parent == boxes[2]);
            Assert.Equal("Area: " + F(161.29) + " mm²" + Environment.NewLine + "Perimeter: " + F(50.8) + " mm", control.Text);

            // A box too small for its text at 8 points gets a smaller font that fits, and drawn at
            // a point of another surface twice it is at that point both times.
            control.Size = new Size(60, 40);
            Func<Bitmap> draw = () =>
            {
                var bitmap = new Bitmap(200, 200);
                using (var graphics = Graphics.FromImage(bitmap))
                    control.Draw(graphics, new Point(30, 30));
                return bitmap;
            };
            // The first drawing is thrown away and only the second is checked, so a draw that
            // changed the control's position or font would show in it.
            draw().Dispose();
            using (var again = draw())
            using (var graphics = Graphics.FromImage(again))
            {
                SizeF size = graphics.MeasureString(control.Title + Environment.NewLine + control.Text, control.Font);
                Assert.True(size.Width <= 60 && size.Height <= 40, size.ToString());
                // The 60 x 40 box drawn at (30, 30) reaches (90, 70), so the pixel at (100, 80)
                // lies outside it and must stay transparent.
                Assert.Equal(0, again.GetPixel(100, 80).A);
            }
        }

        [Fact]
        public void ChangesTrackerSeesAMovedRulerAndANewCalibrationLengthButNothingAfterSaving()
        {
            var viewer = MakeViewer();
            var annotations = viewer.Image.Annotations;
            var ruler = new IEObjectRuler(new Point(10, 10), new Point(110, 10));
            annotations.AddObject(ruler);
            annotations.AddObject(new IEObjectPolyLine(true, new Point(0, 0), new Point(50, 0), new Point(50, 50)));
            var tracker = new ChangesTracker();
            var unit = (IEMeasureUnits)0;

            // Before any save the tracker reports no change. After a save it reports one only when
            // an object moves or the calibration length differs from the saved one.
            Assert.False(tracker.IsChangedObjectsAndCalibrationParamsState(annotations, 10, unit));
            tracker.SaveObjectsAndCalibrationParamsState(annotations, 10, unit);
            Assert.False(tracker.IsChangedObjectsAndCalibrationParamsState(annotations, 10, unit));

            // Moving the ruler 5 px counts as a change until the state is saved again. The saved
            // state then still differs from a length of 12.5 instead of 10.
            ruler.Left += 5;
            Assert.True(tracker.IsChangedObjectsAndCalibrationParamsState(annotations, 10, unit));
            tracker.SaveObjectsAndCalibrationParamsState(annotations, 10, unit);
            Assert.False(tracker.IsChangedObjectsAndCalibrationParamsState(annotations, 10, unit));
            Assert.True(tracker.IsChangedObjectsAndCalibrationParamsState(annotations, 12.5, unit));
        }

        [Fact]
        public void CalibrationPropertiesGoToBytesAndBackAndRefuseAnotherLength()
        {
            var properties = new CalibrationProperties { CalibrationMeasureUnit = (IEMeasureUnits)2, CalibrationLenght = 12.5, ScaleFactor = 0.25, Scale = 4 };
            var bytes = properties.ToBytes();
            Assert.Equal(28, bytes.Length);

            var read = new CalibrationProperties();
            Assert.True(read.ReadFromBytes(bytes));
            Assert.Equal(new object[] { (IEMeasureUnits)2, 12.5, 0.25, 4.0 }, new object[] { read.CalibrationMeasureUnit, read.CalibrationLenght, read.ScaleFactor, read.Scale });

            // A buffer one byte short or one byte long is refused, and the refused reads leave the
            // values from the good read in place.
            Assert.False(read.ReadFromBytes(bytes.Take(27).ToArray()));
            Assert.False(read.ReadFromBytes(bytes.Concat(new byte[1]).ToArray()));
            Assert.Equal(12.5, read.CalibrationLenght);
        }
    }
}
