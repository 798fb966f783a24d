/*
 * Handles the board's image: decoding, scaling and loading image bytes, saving and exporting the
 * image with its figures and calibration in metadata, view commands, image tools, clipboard,
 * printing and acquisition from scanners, cameras and video. Each way an image arrives ends in
 * LoadImage, which resets the annotations, the stamp and the undo history before the state becomes
 * Imported. Acquired and pasted images are first re-encoded to PNG so they take that same path.
 * Image tools change the viewer's bitmap and then call ImageProcessed, which needs the top of the
 * undo stack to still hold the state from before the tool, so it can find the figures that moved.
 * Figures travel as one byte block: the calibration record followed by the serialized figure list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Calsaria.Quantify.Framework;
using DevExpress.XtraPrinting;
using Quantify.Common.Enums;
using Quantify.Common.Tools.ImagesMetaData;
using Quantify.Common.Tools.ImagesMetaData.DataItems;
using Quantify.Framework.DelegatesAndArguments;
using Quantify.IEvolutionImplementation.MeasurementResultBox;
using RenviTra.IEvolution;

namespace Quantify.IEvolutionImplementation
{
    /// <summary>
    /// The drawing board's image: loading, saving and exporting with figures, view, adjusting,
    /// clipboard, printing and acquiring.
    /// </summary>
    public partial class DrawingBoard
    {
        #region Loading and saving

        /// <summary>
        /// Decodes the bytes, scales the result down to at most m_MaxSize megapixels, and makes it
        /// the viewer's image with no figures, a fresh undo history and the Imported state.
        /// Image.FromStream throws on bytes it cannot decode, and it does so before any board state
        /// is touched.
        /// </summary>
        public void LoadImage(byte[] imageBytes, string imageType)
        {
            Bitmap bitmap;
            using (MemoryStream stream = new MemoryStream(imageBytes))
            using (Image image = Image.FromStream(stream))
            {
                // The pixel count is computed in double, so a large width times height cannot
                // overflow int.
                double pixels = (double)image.Width * image.Height;
                // Example: m_MaxSize 2 and a 4000 by 3000 image give 12,000,000 pixels, more than
                // 2,000,000, so factor = sqrt(2/12) ≈ 0.408. The new size is then 1632 by 1224. A
                // limit of 0 or less gives factor 1.
                double factor = m_MaxSize > 0 && pixels > m_MaxSize * 1000000 ? Math.Sqrt(m_MaxSize * 1000000 / pixels) : 1;
                // Math.Max keeps each side at least one pixel. For example, a 1 by 10,000,000
                // strip at a 1 megapixel limit would otherwise get width 0.
                bitmap = new Bitmap(image, Math.Max(1, (int)(image.Width * factor)), Math.Max(1, (int)(image.Height * factor)));
                // The resolution is scaled by the same factor, so pixels divided by dpi, the size
                // in inches, stays the same. An image without resolution keeps the new Bitmap's
                // own.
                if (image.HorizontalResolution > 0 && image.VerticalResolution > 0)
                    bitmap.SetResolution(image.HorizontalResolution * (float)factor, image.VerticalResolution * (float)factor);
            }
            // Figures, result boxes and styles of the previous image go without FigureDeleted
            // events.
            InitializeAnnotations();
            m_Viewer.Image.Bitmap = bitmap;
            // Example: ".JPG" becomes "jpg". A null or empty type becomes "png".
            m_ImageType = string.IsNullOrEmpty(imageType) ? "png" : imageType.TrimStart('.').ToLowerInvariant();
            // A stamp belongs to the previous image, so RemoveText has nothing to take back after
            // this.
            m_Unstamped = m_Stamped = null;
            // The loaded image becomes the only undo entry, the base that Undo cannot go below.
            ResetUndo();
            // SetState raises BoardStateChanged even when the state was already Imported.
            SetState(DrawingBoardState.Imported);
        }

        /// <summary>
        /// LoadFigures pushes an undo step, so the history is reset again afterwards. The loaded
        /// figures become part of the base, and Undo cannot remove them.
        /// </summary>
        public void LoadImageAndFigures(byte[] imageBytes, string imageType, IEnumerable<QFigure> figures)
        {
            LoadImage(imageBytes, imageType);
            LoadFigures(figures);
            ResetUndo();
        }

        public void LoadImageAndFigures(ExportedImageInfo imagedata)
        {
            // Takes the image and figure block as Export produced them. A missing format item
            // loads the image as png.
            LoadImage(imagedata.imageData, imagedata.formatItem == null ? null : imagedata.formatItem.Data);
            if (imagedata.binaryItem != null)
            {
                ReadFigures(imagedata.binaryItem.Data);
            }
            ResetUndo();
            // A kept state other than Empty replaces the one derived while loading.
            if (imagedata.BoardState != DrawingBoardState.Empty)
            {
                SetState(imagedata.BoardState);
            }
        }

        /// <summary>
        /// An image file; its figures and calibration come from the file's metadata when it has them.
        /// </summary>
        public void LoadImageAndFigures(string filePath)
        {
            // The start and end events bracket the load. The finally raises the end event even
            // when reading or decoding throws, and the exception still propagates.
            StatrLoadImageAndFiguresFromFile?.Invoke(this, EventArgs.Empty);
            try
            {
                LoadImage(File.ReadAllBytes(filePath), Path.GetExtension(filePath));
                BinaryDataItem figures = new BinaryDataItem(FiguresItemName);
                // When the file's metadata has no figure block, the image loads alone and the undo
                // base from LoadImage stays.
                if (ReadMetaData(filePath, figures))
                {
                    ReadFigures(figures.Data);
                    ResetUndo();
                }
            }
            finally
            {
                EndLoadImageAndFiguresFromFile?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Returns false when the file has no readable metadata, when the item cannot be loaded, or
        /// when the reader throws.
        /// </summary>
        private static bool ReadMetaData(string filePath, DataItem item)
        {
            try
            {
                ImageMetaData metaData = ImageMetaDataHelper.GetImageMetaData(filePath);
                return metaData != null && metaData.TryLoad(new[] { item });
            }
            catch (Exception)
            {
                // The metadata reader needs WPF's imaging, which is not everywhere.
                return false;
            }
        }

        public void SaveImageAndFigures(string filePath)
        {
            SaveImageAndFigures(filePath, m_Viewer);
        }

        /// <summary>
        /// Writes the viewer's image to the file in the format of its extension, with the figures and
        /// calibration in its metadata where the format keeps them.
        /// </summary>
        public void SaveImageAndFigures(string filePath, IEViewer viewer)
        {
            // The extension picks the encoder: ".JPG" gives JPEG and an unknown extension gives
            // PNG. The pixels are written first, and the metadata is then added to the written
            // file by its path.
            ExportedImageInfo info = Export(viewer, FormatOf(Path.GetExtension(filePath)));
            File.WriteAllBytes(filePath, info.imageData);
            try
            {
                // A format the helper does not support keeps only the pixels, so such a file loads
                // later without figures or calibration.
                if (ImageMetaDataHelper.IsSupported(filePath))
                {
                    ImageMetaDataHelper.GetImageMetaData(filePath).TrySave(new DataItem[] { info.formatItem, info.binaryItem });
                }
            }
            catch (Exception)
            {
                // As in ReadMetaData: without WPF's imaging the file keeps the image only.
            }
        }

        public ExportedImageInfo ExportImageAndFigures()
        {
            // PNG whatever type the image was loaded as.
            return Export(m_Viewer, ImageFormat.Png);
        }

        /// <summary>
        /// Packs the encoded image, the format name, the figure block and the current board state
        /// into one ExportedImageInfo, which LoadImageAndFigures(ExportedImageInfo) takes back.
        /// </summary>
        private ExportedImageInfo Export(IEViewer viewer, ImageFormat format)
        {
            ExportedImageInfo info = new ExportedImageInfo();
            info.imageData = Encode(viewer.Image.Bitmap, format);
            // ImageFormat.ToString gives names such as "Jpeg", lowercased to "jpeg", which
            // FormatOf maps back when loading.
            info.formatItem = new StringDataItem(ImageFormatItemName, format == ImageFormat.Png ? "png" : format.ToString().ToLowerInvariant());
            info.binaryItem = new BinaryDataItem(FiguresItemName, WriteFigures(viewer));
            info.BoardState = m_State;
            return info;
        }

        /// <summary>
        /// The calibration (CalibrationProperties' 28 bytes) followed by the figures.
        /// </summary>
        private byte[] WriteFigures(IEViewer viewer)
        {
            // Scale and ScaleFactor are refreshed from the current ruler or map calibration before
            // the record is written, so the block carries the calibration in force now.
            m_Calibration.Scale = Scale;
            IEObjectRuler ruler = Ruler;
            double rulerPixels = ruler == null ? 0 : Quantify.Framework.CalculateHelpers.Calculator.GetDistance(ruler.Points[0], ruler.Points[1]);
            // Example: a ruler 200 pixels long with length 10 gives 0.05 per pixel. Without a
            // ruler of positive length, the map's distance per pixel is written instead, which is
            // 0 when the board is uncalibrated.
            m_Calibration.ScaleFactor = rulerPixels > 0 && CalibrationLenght > 0 ? CalibrationLenght / rulerPixels : m_DistancePerPixel;
            List<QFigure> figures = new List<QFigure>();
            for (int i = 0; i < viewer.Image.Annotations.ObjectsCount; i++)
            {
                // Values are made in the calibration unit, the same unit the board's events report
                // in.
                QFigure figure = MakeFigure(viewer.Image.Annotations.GetObjectFromIndex(i), m_CalibrationUnit);
                figure.NativeFigure = null;
                figures.Add(figure);
            }
            // The fixed-size calibration record comes first, so ReadFigures can split the block at
            // its Size.
            return m_Calibration.ToBytes().Concat(Calsaria.Quantify.Common.Converter.ObjectToByteArray(figures)).ToArray();
        }

        private void ReadFigures(byte[] data)
        {
            // A null block, or one too short for the calibration record, loads no figures and
            // leaves the calibration as it is.
            if (data == null || data.Length < m_Calibration.Size)
            {
                return;
            }
            CalibrationProperties calibration = new CalibrationProperties();
            // The unit and length are taken only when the record reads back. The figure list after
            // it is read either way.
            if (calibration.ReadFromBytes(data.Take(calibration.Size).ToArray()))
            {
                m_CalibrationUnit = (Unit)calibration.CalibrationMeasureUnit;
                m_Calibration.CalibrationMeasureUnit = calibration.CalibrationMeasureUnit;
                m_Calibration.CalibrationLenght = calibration.CalibrationLenght;
            }
            List<QFigure> figures = Calsaria.Quantify.Common.Converter.ByteArrayToObject<List<QFigure>>(data.Skip(calibration.Size).ToArray());
            if (figures != null)
            {
                // LoadFigures adds the figures without FigureCreated events and pushes an undo
                // step, which the callers then reset.
                LoadFigures(figures);
            }
            // With no ruler among the loaded figures, a positive ScaleFactor becomes the map
            // calibration, for example 0.05 per pixel. With a ruler, the ruler and its length
            // calibrate instead.
            if (Ruler == null && calibration.ScaleFactor > 0)
            {
                m_DistancePerPixel = calibration.ScaleFactor;
                CalibrationChanged();
            }
        }

        /// <summary>
        /// Maps a type name or extension, with or without a leading dot and in any case, to an
        /// encoder. Null, empty or unknown names give PNG.
        /// </summary>
        private static ImageFormat FormatOf(string type)
        {
            switch ((type ?? "").TrimStart('.').ToLowerInvariant())
            {
                case "jpg":
                case "jpeg":
                    return ImageFormat.Jpeg;
                case "bmp":
                    return ImageFormat.Bmp;
                case "gif":
                    return ImageFormat.Gif;
                case "tif":
                case "tiff":
                    return ImageFormat.Tiff;
                default:
                    return ImageFormat.Png;
            }
        }

        /// <summary>
        /// Encodes into memory. The caller keeps ownership of image.
        /// </summary>
        private static byte[] Encode(Image image, ImageFormat format)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, format);
                return stream.ToArray();
            }
        }

        private byte[] ImageBytes
        {
            // Re-encoded on each read, in the format the image was loaded as, for the ImageAdded
            // and ImageChanged arguments.
            get { return Encode(m_Viewer.Image.Bitmap, FormatOf(m_ImageType)); }
        }

        public void ClearBoard(bool isClearImage)
        {
            // Objects builds a new list, so removing inside the loop is allowed. Each removal
            // raises FigureDeleted before the annotations are reset.
            foreach (IEObject obj in Objects)
            {
                RemoveObject(obj);
            }
            InitializeAnnotations();
            // Clearing the image also drops the map calibration and the whole undo history.
            // SaveCalibrationUndo then records nothing until a new image is loaded.
            if (isClearImage)
            {
                m_Viewer.Image.Bitmap = null;
                m_Unstamped = m_Stamped = null;
                m_DistancePerPixel = 0;
                m_Undo.Clear();
                m_Redo.Clear();
                SetState(DrawingBoardState.Empty);
            }
            else
            {
                // With the image kept, the emptied board becomes an undo step that Undo can
                // reverse.
                FiguresChanged();
            }
        }

        /// <summary>
        /// Clears the image of its figures; the image stays.
        /// </summary>
        public void ClearImage()
        {
            ClearBoard(false);
        }

        /// <summary>
        /// The image with its figures, and their result boxes when shown, drawn on it.
        /// </summary>
        public byte[] GetImageWithResults()
        {
            return GetImageWithResults(IEFileFormats.Png);
        }

        /// <summary>
        /// Returns null without an image. The format's name goes through FormatOf, so a name it
        /// does not know gives PNG.
        /// </summary>
        public byte[] GetImageWithResults(IEFileFormats format)
        {
            if (!HasImage)
            {
                return null;
            }
            using (Bitmap bitmap = ImageWithResults())
            {
                return Encode(bitmap, FormatOf(format.ToString()));
            }
        }

        /// <summary>
        /// Draws on a copy with the source resolution, so the viewer's bitmap is untouched. The
        /// caller owns the returned bitmap.
        /// </summary>
        private Bitmap ImageWithResults()
        {
            Bitmap bitmap = new Bitmap(m_Viewer.Image.Bitmap);
            bitmap.SetResolution(m_Viewer.Image.Bitmap.HorizontalResolution, m_Viewer.Image.Bitmap.VerticalResolution);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                Annotations.DrawOnImage(g);
                if (m_ResultBoxVisible)
                {
                    foreach (BalloonResultBox box in m_ResultBoxes.Values)
                    {
                        // Zoom / 100 turns the percentage into a factor, so 200 gives 2.
                        box.DrawOnImage(g, Zoom / 100, bitmap.Width, bitmap.Height);
                    }
                }
            }
            return bitmap;
        }

        /// <summary>
        /// Returns false without an image or when the clipboard call throws.
        /// </summary>
        public bool CopyToClipboard()
        {
            if (!HasImage)
            {
                return false;
            }
            try
            {
                Clipboard.SetImage(ImageWithResults());
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool TryPasteFromClipboard()
        {
            try
            {
                if (!Clipboard.ContainsImage())
                {
                    return false;
                }
                // The clipboard image goes through PNG bytes into LoadImage, so it is scaled to
                // MaxSize and resets figures and undo like a file load.
                LoadImage(Encode(Clipboard.GetImage(), ImageFormat.Png), "png");
            }
            catch (Exception)
            {
                return false;
            }
            // Raised outside the try, so exceptions from ImageAdded handlers are not turned into
            // false.
            RaiseImageAdded();
            return true;
        }

        private void RaiseImageAdded()
        {
            ImageAdded?.Invoke(this, new ImageEventArgs(ImageBytes, m_ImageType));
        }

        private void RaiseImageChanged()
        {
            // Null bytes once the image has been cleared.
            ImageChanged?.Invoke(this, new ImageEventArgs(HasImage ? ImageBytes : null, m_ImageType));
        }

        /// <summary>
        /// Returns null when the dialog is cancelled. Any file type other than image, video or pdf
        /// offers all three together, plus all files.
        /// </summary>
        public string GetFilePath(string initPath, FileType fileType)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.InitialDirectory = initPath;
                switch (fileType)
                {
                    case FileType.image:
                        dialog.Filter = "Images|*.bmp;*.jpg;*.jpeg;*.png;*.tif;*.tiff;*.gif";
                        break;
                    case FileType.video:
                        dialog.Filter = "Video|*.avi;*.mpg;*.mpeg;*.mp4;*.wmv";
                        break;
                    case FileType.pdf:
                        dialog.Filter = "PDF|*.pdf";
                        break;
                    default:
                        dialog.Filter = "Images, video and PDF|*.bmp;*.jpg;*.jpeg;*.png;*.tif;*.tiff;*.gif;*.avi;*.mpg;*.mp4;*.wmv;*.pdf|All|*.*";
                        break;
                }
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        #endregion

        #region View

        public void FitImageToDrawingBoard()
        {
            m_Viewer.Fit(true);
            // Called directly after the fit, so the result boxes follow and ZoomChanged is raised
            // with the new zoom.
            Viewer_ZoomChanged(m_Viewer, EventArgs.Empty);
        }

        public void EffectiveImageOnDrawingBoard()
        {
            m_Viewer.SetZoom(100);
        }

        public void ZoomIn()
        {
            // Multiplies by ZoomStep: 100 becomes 125, and ZoomOut takes 125 back to 100.
            m_Viewer.SetZoom(Zoom * ZoomStep);
        }

        public void ZoomOut()
        {
            m_Viewer.SetZoom(Zoom / ZoomStep);
        }

        public void SetZoom(double zoom)
        {
            m_Viewer.SetZoom(zoom);
        }

        public void RotateRight()
        {
            Rotate(true);
        }

        public void RotateLeft()
        {
            Rotate(false);
        }

        private void Rotate(bool right)
        {
            // Without an image nothing rotates. ImageProcessed finds and reports the figures the
            // rotation moved.
            if (HasImage)
            {
                m_Viewer.Image.Rotate90(right);
                ImageProcessed();
            }
        }

        /// <summary>
        /// Pair with ResizeEnd, which resumes layout and redraws the result boxes at their new
        /// positions.
        /// </summary>
        public void ResizeBegin()
        {
            m_Viewer.SuspendLayout();
        }

        public void ResizeEnd()
        {
            m_Viewer.ResumeLayout();
            RefreshResultBoxes();
        }

        public void Update()
        {
            m_Viewer.Update();
            RefreshResultBoxes();
        }

        #endregion

        #region Adjusting

        /// <summary>
        /// After the image was changed by a tool: the figures it moved (rotate, crop) reported through
        /// FigureChanged against the kept state on top of the undo stack, undo step, result boxes,
        /// state and ImageChanged.
        /// </summary>
        private void ImageProcessed()
        {
            // m_Undo.Peek throws on an empty stack. LoadImage's ResetUndo leaves one entry, and
            // that top still holds the state before this tool ran, because FiguresChanged below
            // pushes only afterwards.
            m_Viewer.UpdateImage();
            List<IEObject> before = m_Undo.Peek().Objects;
            // An object is reported when no object of the previous snapshot IsEquals it, for
            // example figures moved by a rotation or a crop.
            foreach (IEObject obj in Objects.Where(o => !before.Any(b => b.IsEquals(o))))
            {
                Raise(FigureChanged, obj);
            }
            FiguresChanged();
            RaiseImageChanged();
        }

        public void EnableFilterDialog()
        {
            // ShowFilterDialog returning false applies nothing and records no undo step.
            if (HasImage && m_Viewer.ShowFilterDialog())
            {
                ImageProcessed();
            }
        }

        /// <summary>
        /// Applies the rectangle crop frame; the figures keep their place on the image.
        /// </summary>
        public bool CropSelection()
        {
            // The corners come from the container state of the current view handle, and are null
            // when no frame is drawn.
            PointF[] corners = TImageEnViewContainer.GetState(m_Viewer.ViewHandle).CropCorners;
            if (!HasImage || !m_Viewer.CropTool.Selected || corners == null)
            {
                return false;
            }
            // Example: corners with a smallest X of 120.4 and a smallest Y of 80.6 give the offset
            // (120, 81).
            Point offset = Point.Round(new PointF(corners.Min(p => p.X), corners.Min(p => p.Y)));
            m_Viewer.CropTool.Crop();
            foreach (IEObject obj in Objects)
            {
                // Figures shift by the frame's top left, so they stay over the same pixels. A
                // frame corner left of or above the image gives 0 on that axis.
                obj.Offset(-Math.Max(0, offset.X), -Math.Max(0, offset.Y));
            }
            ImageProcessed();
            return true;
        }

        /// <summary>
        /// Applies the perspective frame: its four corners become the corners of the image.
        /// </summary>
        public bool ApplyCrop()
        {
            if (!HasImage || !m_Viewer.CropTool.Selected)
            {
                return false;
            }
            // Figures are not moved here, so they keep their coordinates after the perspective
            // crop.
            m_Viewer.CropTool.Crop();
            ImageProcessed();
            return true;
        }

        public bool SkewSelection()
        {
            // A Deskew result of 0 returns false, with no undo step and no events.
            if (!HasImage || m_Viewer.Image.Deskew() == 0)
            {
                return false;
            }
            ImageProcessed();
            return true;
        }

        public bool EdgeDetectionLight()
        {
            return EdgeDetection(false);
        }

        public bool EdgeDetectionDark()
        {
            return EdgeDetection(true);
        }

        private bool EdgeDetection(bool dark)
        {
            if (!HasImage)
            {
                return false;
            }
            // dark picks the variant passed to EdgeDetect. The figures stay, and the change
            // becomes an undo step.
            m_Viewer.Image.EdgeDetect(dark);
            ImageProcessed();
            return true;
        }

        /// <summary>
        /// Writes the text in the bottom right corner of the image; a new stamp replaces the last.
        /// </summary>
        private void Stamp(Color color, object font, string text)
        {
            if (!HasImage)
            {
                return;
            }
            // The current bitmap becomes the unstamped base unless it is still the last stamp. A
            // second stamp is therefore drawn on the clean image and replaces the first instead of
            // adding to it.
            if (m_Stamped == null || m_Viewer.Image.Bitmap != m_Stamped)
            {
                m_Unstamped = m_Viewer.Image.Bitmap;
            }
            Bitmap bitmap = new Bitmap(m_Unstamped);
            bitmap.SetResolution(m_Unstamped.HorizontalResolution, m_Unstamped.VerticalResolution);
            // font is either a Font or a string read by FontConverter in invariant culture, as
            // SetDrawingMode passes it in arguments[1].
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Font stampFont = font as Font ?? (Font)new FontConverter().ConvertFromInvariantString((string)font))
            using (Brush brush = new SolidBrush(color))
            {
                SizeF size = g.MeasureString(text, stampFont);
                // Bottom right with a 5 pixel margin, measured with the stamp font. For example,
                // on a 1000 by 800 image a 200 by 30 text starts at (795, 765).
                g.DrawString(text, stampFont, brush, bitmap.Width - size.Width - 5, bitmap.Height - size.Height - 5);
            }
            m_Viewer.Image.Bitmap = m_Stamped = bitmap;
            ImageProcessed();
        }

        public void RemoveText()
        {
            // Acts only while the stamped bitmap is still shown. After another tool has changed
            // the image, the stamp stays.
            if (m_Stamped != null && m_Viewer.Image.Bitmap == m_Stamped)
            {
                m_Viewer.Image.Bitmap = m_Unstamped;
                m_Unstamped = m_Stamped = null;
                ImageProcessed();
            }
        }

        #endregion

        #region Printing

        public void Print()
        {
            if (HasImage)
            {
                PrintPreview.ShowDialog(ImageWithResults(), null);
            }
        }

        /// <summary>
        /// A print preview of the figures' results, one line each.
        /// </summary>
        public void PrintResults()
        {
            // Without a format string, the view decimals give a fixed-point format: 2 decimals
            // give "F2", and 3.14159 prints as 3.14.
            string format = string.IsNullOrEmpty(m_MeasurementsFormat) ? "F" + m_Decimals : m_MeasurementsFormat;
            string unit = GetShortForm(m_CalibrationUnit);
            StringBuilder text = new StringBuilder();
            foreach (IEObject obj in Objects)
            {
                // Values are in the calibration unit, which matches the unit suffix printed after
                // them.
                QFigure f = MakeFigure(obj, m_CalibrationUnit);
                text.Append(f.Title).Append('\t').Append(f.FigureType).Append('\t');
                // Angles print in degrees and other types print a length. Closed figures, which
                // TypeOf reports as ContinuousArea, add their area in the squared unit.
                if (f.FigureType == MeasurementType.Angle)
                {
                    text.Append(f.Angle.ToString(format)).Append(" °");
                }
                else
                {
                    text.Append(f.Length.ToString(format)).Append(' ').Append(unit);
                    if (f.FigureType == MeasurementType.ContinuousArea)
                    {
                        text.Append('\t').Append(f.Area.ToString(format)).Append(' ').Append(unit).Append('²');
                    }
                }
                text.AppendLine();
            }
            PrintPreview.ShowDialog((s, e) =>
            {
                using (Font font = new Font(FontFamily.GenericSansSerif, 10))
                {
                    // The whole list is drawn as one block inside the page margins.
                    e.Graphics.DrawString(text.ToString(), font, Brushes.Black, e.MarginBounds);
                }
            }, null);
        }

        #endregion

        #region Acquiring

        /// <summary>
        /// On success, the bitmap the viewer just acquired is reloaded through PNG bytes, so it
        /// passes through LoadImage's scaling and resets and then raises ImageAdded. The flag is
        /// passed through.
        /// </summary>
        private bool Acquired(bool acquired)
        {
            if (acquired)
            {
                LoadImage(Encode(m_Viewer.Image.Bitmap, ImageFormat.Png), "png");
                RaiseImageAdded();
            }
            return acquired;
        }

        public bool SelectTwainSource()
        {
            return m_Viewer.SelectAcquireSource(IEAcquireApi.Twain);
        }

        public bool AcquireFromTwainSource()
        {
            // Acquires only after a source was chosen in the selection dialog.
            // AcquireDirectlyFromTwainSource skips the dialog.
            return SelectTwainSource() && Acquired(m_Viewer.Acquire(IEAcquireApi.Twain));
        }

        public bool AcquireDirectlyFromTwainSource()
        {
            return Acquired(m_Viewer.Acquire(IEAcquireApi.Twain));
        }

        public bool SelectWIASource()
        {
            return m_Viewer.SelectAcquireSource(IEAcquireApi.Wia);
        }

        public bool AcquireFromWIASource()
        {
            return Acquired(m_Viewer.Acquire(IEAcquireApi.Wia));
        }

        /// <summary>
        /// The first frame of a video clip becomes the image.
        /// </summary>
        public bool AquireFromVideo(string Path)
        {
            IEDirectShow video = m_Viewer.DirectShow;
            // Success is judged by the viewer's bitmap reference changing after GetSample.
            Bitmap old = m_Viewer.Image.Bitmap;
            try
            {
                video.FileInput = Path;
                video.Connect();
                video.Position = 0;
                video.GetSample();
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // Runs after both success and an exception, so the DirectShow input is
                // disconnected and cleared either way.
                video.Disconnect();
                video.FileInput = string.Empty;
            }
            return Acquired(m_Viewer.Image.Bitmap != old);
        }

        public void SetVideoMode(bool enabled)
        {
            IEDirectShow video = m_Viewer.DirectShow;
            m_Viewer.VideoCaptureShowVideo = enabled;
            video.EnableSampleGrabber = enabled;
            // Connects or disconnects only when the connection differs from enabled, so repeated
            // calls do nothing more.
            if (enabled && !video.Connected)
            {
                video.Connect();
            }
            else if (!enabled && video.Connected)
            {
                video.Disconnect();
            }
        }

        /// <summary>
        /// Shows the camera, also after a recording left its clip as the input.
        /// </summary>
        public void StartVideoShow()
        {
            IEDirectShow video = m_Viewer.DirectShow;
            // Disconnected before the input is cleared. SetVideoMode then connects again to the
            // camera.
            video.Disconnect();
            video.FileInput = string.Empty;
            SetVideoMode(true);
            video.Run();
        }

        public void StopVideoShow()
        {
            m_Viewer.DirectShow.Stop();
        }

        /// <summary>
        /// Records the camera into a clip in the temporary folder.
        /// </summary>
        public void StartVideoRecord()
        {
            IEDirectShow video = m_Viewer.DirectShow;
            video.Disconnect();
            video.FileInput = string.Empty;
            // The same file name in the temporary folder is used for every recording.
            video.FileOutput = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ZenvoDexVideo.avi");
            SetVideoMode(true);
            video.Run();
        }

        /// <summary>
        /// Ends the recording and connects to the recorded clip, so that it can be played back.
        /// </summary>
        public void StopVideoRecord()
        {
            IEDirectShow video = m_Viewer.DirectShow;
            // The output path is read before it is cleared. It becomes the input once the
            // recording is stopped and disconnected.
            string recorded = video.FileOutput;
            video.Stop();
            video.Disconnect();
            video.FileOutput = string.Empty;
            video.FileInput = recorded;
            video.Connect();
        }

        public void PauseVideo()
        {
            m_Viewer.DirectShow.Pause();
        }

        public void PlayVideo()
        {
            m_Viewer.DirectShow.Run();
        }

        /// <summary>
        /// Position on a scale of 0 to 1000 of the clip's duration.
        /// </summary>
        public void SetVideoPosition(int position)
        {
            // Example: a Duration of 60000 and position 250 give 15000, a quarter of the clip.
            m_Viewer.DirectShow.Position = m_Viewer.DirectShow.Duration * position / 1000;
        }

        /// <summary>
        /// Position on a scale of 0 to 1000; -1 at the end (a playback may end past the duration).
        /// </summary>
        public int GetVideoPosition()
        {
            IEDirectShow video = m_Viewer.DirectShow;
            // This also catches a zero duration before the division, since position 0 is then at
            // the end.
            if (video.Position >= video.Duration)
            {
                return -1;
            }
            // Example: Position 15000 of Duration 60000 gives 250.
            return (int)(video.Position * 1000 / video.Duration);
        }

        public void OpenVideo()
        {
            string path = GetFilePath(null, FileType.video);
            // A cancelled dialog leaves the video as it is.
            if (path != null)
            {
                IEDirectShow video = m_Viewer.DirectShow;
                video.Disconnect();
                video.FileInput = path;
                SetVideoMode(true);
                video.Run();
            }
        }

        #endregion
    }
}
