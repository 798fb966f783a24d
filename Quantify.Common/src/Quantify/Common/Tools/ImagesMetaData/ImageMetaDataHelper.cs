/*
 * Picks the metadata handler for an image file by decoding it with System.Drawing and checking its
 * raw format. JPEG maps to JpegMetaData and TIFF to TiffMetaData. Any other format, or a file that
 * cannot be opened or decoded, gives null; IsSupported applies the same test as a yes or no.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System;

namespace Quantify.Common.Tools.ImagesMetaData
{
    public class ImageMetaDataHelper
    {
        /// <summary>
        /// Only these formats have handlers in GetImageMetaData.
        /// </summary>
        private static ImageFormat[] SupportedFormats = new ImageFormat[] { ImageFormat.Jpeg, ImageFormat.Tiff };
        public static ImageMetaData GetImageMetaData(string filePath)
        {
            ImageFormat rawFormat = GetImageFormat(filePath);
            if (rawFormat != null)
            {
                // ImageFormat equality compares the format Guid, not the instance.
                if (rawFormat.Equals(ImageFormat.Jpeg))
                {
                    return new JpegMetaData(filePath);
                }
                else if (rawFormat.Equals(ImageFormat.Tiff))
                {
                    return new TiffMetaData(filePath);
                }
            }

            return null;
        }

        public static ImageMetaData GetDefImageMetaData()
        {
            // Has no file path, so only the stream overload of TryLoad works on the result.
            return new TiffMetaData();
        }

        public static bool IsSupported(string filePath)
        {
            ImageFormat rawFormat = GetImageFormat(filePath);
            return (rawFormat != null && SupportedFormats.Contains(rawFormat));
        }

        private static ImageFormat GetImageFormat(string filePath)
        {
            ImageFormat result;
            try
            {
                using (Stream stream = File.OpenRead(filePath))
                {
                    // The whole image is decoded just to read RawFormat; any failure, including a
                    // missing file, falls to the catch and yields null.
                    Image image = Image.FromStream(stream);
                    result = image.RawFormat;
                    image.Dispose();
                }
            }
            catch (Exception)
            {
                result = null;
            }

            return result;
        }
    }
}
