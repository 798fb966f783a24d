/*
 * JPEG variant of ImageMetaData. Items live in the XMP block, and the padding queries target the
 * APP1 IFD, EXIF and XMP blocks that the base class enlarges before a re-encode.
 */
using System.IO;
using System.Windows.Media.Imaging;
using Quantify.Common.Tools.ImagesMetaData.DataItems;

namespace Quantify.Common.Tools.ImagesMetaData
{
    internal class JpegMetaData : ImageMetaData
    {
        internal JpegMetaData()
        {
        }

        internal JpegMetaData(string filePath)
        {
            m_filePath = filePath;
        }

        protected override string IfdPadding
        {
            // Query path the base class sets to the computed padding size when it has to re-encode
            // the file.
            get { return "/app1/ifd/PaddingSchema:Padding"; }
        }

        protected override string ExifPadding
        {
            get { return "/app1/ifd/exif/PaddingSchema:Padding"; }
        }

        protected override string XmpPadding
        {
            get { return "/xmp/PaddingSchema:Padding"; }
        }

        protected override BitmapEncoder GetBitmapEncoder()
        {
            // Used only when the in-place write fails, re-encoding the first frame as JPEG.
            return new JpegBitmapEncoder();
        }

        protected override BitmapDecoder GetBitmapDecoder(Stream imageStream, BitmapCreateOptions createOptions)
        {
            return new JpegBitmapDecoder(imageStream, createOptions, BitmapCacheOption.Default);
        }

        protected override string GetItemPath(DataItem dataItem)
        {
            // An item named Foo is stored at /xmp/xmp:Foo, so item names must be valid in that
            // query syntax.
            return string.Format("/xmp/xmp:{0}", dataItem.ItemName);
        }
    }
}
