/*
 * TIFF variant of ImageMetaData. XMP and EXIF are reached through the TIFF IFD, so every query
 * path starts at /ifd. The parameterless constructor backs the default handler returned by
 * ImageMetaDataHelper.
 */
using System.IO;
using System.Windows.Media.Imaging;
using Quantify.Common.Tools.ImagesMetaData.DataItems;

namespace Quantify.Common.Tools.ImagesMetaData
{
    internal class TiffMetaData : ImageMetaData
    {
        internal TiffMetaData()
        {
        }

        internal TiffMetaData(string filePath)
        {
            m_filePath = filePath;
        }

        protected override string IfdPadding
        {
            // Query path the base class sets to the computed padding size when it has to re-encode
            // the file.
            get { return "/ifd/PaddingSchema:padding"; }
        }

        protected override string ExifPadding
        {
            get { return "/ifd/exif/PaddingSchema:padding"; }
        }

        protected override string XmpPadding
        {
            get { return "/ifd/xmp/PaddingSchema:padding"; }
        }

        protected override BitmapEncoder GetBitmapEncoder()
        {
            // Re-encoding writes the pixel data with no compression.
            return new TiffBitmapEncoder {Compression = TiffCompressOption.None};
        }

        protected override BitmapDecoder GetBitmapDecoder(Stream imageStream, BitmapCreateOptions createOptions)
        {
            return new TiffBitmapDecoder(imageStream, createOptions, BitmapCacheOption.Default);
        }

        protected override string GetItemPath(DataItem dataItem)
        {
            // XMP sits inside the TIFF IFD, so an item named Foo maps to /ifd/xmp/xmp:Foo.
            return string.Format("/ifd/xmp/xmp:{0}", dataItem.ItemName);
        }
    }
}
