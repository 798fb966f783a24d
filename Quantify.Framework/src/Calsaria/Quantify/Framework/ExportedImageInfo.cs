/*
 * Holds the raw image bytes together with a string item, a binary item and a drawing board state.
 * It has no behavior of its own; it only carries these values.
 */
using Quantify.Common.Tools.ImagesMetaData.DataItems;

namespace Calsaria.Quantify.Framework
{
    public class ExportedImageInfo
    {
        public byte[] imageData
        {
            get;
            set;
        }
        public StringDataItem formatItem
        {
            get;
            set;
        }
        public BinaryDataItem binaryItem
        {
            get;
            set;
        }
        public DrawingBoardState BoardState
        {
            get;
            set;
        }
    }
}
