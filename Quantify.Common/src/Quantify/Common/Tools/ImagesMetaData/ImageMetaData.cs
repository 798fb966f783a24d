/*
 * Reads and writes named text values in the XMP metadata of a JPEG or TIFF file through WPF
 * imaging. Subclasses supply the decoder, the encoder, each item's query path and the padding
 * query paths, while this base class holds the file path and does the work. Saving first tries an
 * in-place metadata write on the first frame. Only when that write fails does it re-encode the
 * frame with enlarged padding into a temporary file, which then replaces the original. Loading
 * reads each item's path and passes the text to the item's SetData.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Media.Imaging;
using Quantify.Common.Tools.ImagesMetaData.DataItems;

namespace Quantify.Common.Tools.ImagesMetaData
{
    public abstract class ImageMetaData
    {
        /// <summary>
        /// Set only by the subclass path constructors; the parameterless ones leave it null, so the
        /// path-based TrySave and TryLoad throw inside their try and return false.
        /// </summary>
        protected string m_filePath;
        /// <summary>
        /// Padding is rounded up to a whole multiple of this many bytes before a re-encode.
        /// </summary>
        protected const ushort PaddingMultiple = 1024;

        protected abstract string IfdPadding { get; }
        protected abstract string ExifPadding { get; }
        protected abstract string XmpPadding { get; }

        protected abstract BitmapEncoder GetBitmapEncoder();
        protected abstract BitmapDecoder GetBitmapDecoder(Stream imageStream, BitmapCreateOptions createOptions);
        protected abstract string GetItemPath(DataItem dataItem);

        public bool TrySave(IEnumerable<DataItem> dataItems)
        {
            var writed = false;
            // An empty or null set counts as failure and never touches the file.
            if (dataItems == null || dataItems.Count() == 0)
            {
                return false;
            }
            try
            {
                using (Stream imageStreamSource = new FileStream(m_filePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    const BitmapCreateOptions createOptions = BitmapCreateOptions.PreservePixelFormat;

                    var bitmapDecoder = GetBitmapDecoder(imageStreamSource, createOptions);
                    if (bitmapDecoder == null)
                    {
                        return false;
                    }

                    // Only the first frame's metadata is read or written.
                    var inPlaceBitmapMetadataWriter = bitmapDecoder.Frames[0].CreateInPlaceBitmapMetadataWriter();

                    SetData(inPlaceBitmapMetadataWriter, dataItems);

                    // The in-place save writes through the open stream and leaves writed false.
                    // When it succeeds the method returns true without creating a temporary file.
                    if (!inPlaceBitmapMetadataWriter.TrySave())
                    {
                        var bitmapEncoder = GetBitmapEncoder();
                        if (bitmapEncoder == null)
                        {
                            return false;
                        }

                        if (bitmapDecoder.Frames[0] != null && bitmapDecoder.Frames[0].Metadata != null)
                        {
                            // Total item size rounded up to the next multiple of PaddingMultiple,
                            // always adding at least one block. A total of 1500 gives 1500 / 1024
                            // = 1, plus 1, times 1024 = 2048; a total of 0 gives 1024; exactly
                            // 1024 gives 2048.
                            var MetadataPadding = (uint)((dataItems.Sum(item => item.GetDataSize()) / PaddingMultiple + 1) * PaddingMultiple);
                            // Metadata from a decoded frame is frozen, so a clone is needed before
                            // queries can be set on it.
                            var clonedMetadata = bitmapDecoder.Frames[0].Metadata.Clone() as BitmapMetadata;
                            if (clonedMetadata != null)
                            {
                                // Padding reserves room in each metadata block so that later
                                // writes can fit in place.
                                clonedMetadata.SetQuery(IfdPadding, MetadataPadding);
                                clonedMetadata.SetQuery(ExifPadding, MetadataPadding);
                                clonedMetadata.SetQuery(XmpPadding, MetadataPadding);

                                SetData(clonedMetadata, dataItems);

                                // The new frame keeps the original pixels, thumbnail and color
                                // contexts and carries the cloned, updated metadata.
                                bitmapEncoder.Frames.Add(BitmapFrame.Create(bitmapDecoder.Frames[0], bitmapDecoder.Frames[0].Thumbnail, clonedMetadata
                                    , bitmapDecoder.Frames[0].ColorContexts));
                            }
                            else
                            {
                                return false;
                            }
                        }

                        // The encoder writes to a separate .tmp file because the source file is
                        // still open and being read through the decoder.
                        using (Stream imageStreamDestination = File.Open(m_filePath + ".tmp", FileMode.Create, FileAccess.ReadWrite))
                        {
                            bitmapEncoder.Save(imageStreamDestination);
                            imageStreamDestination.Flush();
                            writed = true;
                        }
                    }
                }

                if (writed)
                {
                    // Runs only after the source stream is closed; the original is overwritten and
                    // the temporary file is then removed.
                    File.Copy(m_filePath + ".tmp", m_filePath, true);
                    File.Delete(m_filePath + ".tmp");
                }

                return true;
            }
            catch (Exception) { }

            // Any exception from opening, decoding, encoding or copying ends here as false.
            return false;
        }

        public bool TryLoad(IEnumerable<DataItem> dataItems)
        {
            try
            {
                using (Stream imageStream = new FileStream(m_filePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    // The in-place writer is a BitmapMetadata over the first frame, used here only
                    // for GetQuery reads.
                    var writer = GetBitmapDecoder(imageStream, BitmapCreateOptions.None).Frames[0].CreateInPlaceBitmapMetadataWriter();
                    return GetData(writer, dataItems);
                }
            }
            catch (Exception) { }

            return false;
        }

        public bool TryLoad(Stream imageStream, IEnumerable<DataItem> dataItems)
        {
            try
            {
                // The caller owns imageStream: it is not disposed here, and it must be positioned
                // where the decoder can read the image.
                var writer = GetBitmapDecoder(imageStream, BitmapCreateOptions.None).Frames[0].CreateInPlaceBitmapMetadataWriter();
                return GetData(writer, dataItems);
            }
            catch (Exception) { }

            return false;
        }

        private void SetData(BitmapMetadata metadata, IEnumerable<DataItem> dataItems)
        {
            foreach (DataItem dataItem in dataItems)
            {
                // Items are written in order, so a later item with the same name overwrites an
                // earlier one at the same path.
                metadata.SetQuery(GetItemPath(dataItem), dataItem.GetData());
            }
        }

        private bool GetData(BitmapMetadata metadata, IEnumerable<DataItem> dataItems)
        {
            var loadingResult = true;
            foreach (DataItem dataItem in dataItems)
            {
                // A value stored as something other than a string reads as null here and counts as
                // missing.
                var data = metadata.GetQuery(GetItemPath(dataItem)) as string;
                if (!string.IsNullOrEmpty(data))
                {
                    dataItem.SetData(data);
                }
                else
                {
                    // A missing item makes the whole load report false, but the loop continues so
                    // the items that were found are still filled.
                    loadingResult = false;
                }
            }
            return loadingResult;
        }
    }
}
