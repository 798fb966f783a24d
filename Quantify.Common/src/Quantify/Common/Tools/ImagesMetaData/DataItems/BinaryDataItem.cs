/*
 * Named metadata item holding raw bytes, written to image metadata as a base64 string and decoded
 * back to bytes on load.
 */
using System;

namespace Quantify.Common.Tools.ImagesMetaData.DataItems
{
    public class BinaryDataItem : DataItem, IDataItem<byte[]>
    {
        public BinaryDataItem(string itemName)
        {
            ItemName = itemName;
        }

        public BinaryDataItem(string itemName, byte[] itemData)
        {
            SetItemNameAndItemData(itemName, itemData);
        }

        internal override int GetDataSize()
        {
            // Counts raw bytes, not the longer base64 text actually written; throws if no data has
            // been set.
            return ((byte[])ItemData).Length;
        }

        internal override string GetData()
        {
            return Convert.ToBase64String((byte[])ItemData);
        }

        internal override void SetData(string data)
        {
            // Invalid base64 throws FormatException, which the TryLoad methods in ImageMetaData
            // catch and report as a failed load.
            ItemData = Convert.FromBase64String(data);
        }

        public byte[] Data
        {
            get { return ItemData as byte[]; }
        }
    }
}
