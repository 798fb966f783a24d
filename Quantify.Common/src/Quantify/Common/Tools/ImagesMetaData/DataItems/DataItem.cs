/*
 * Base for named metadata values. ImageMetaData uses ItemName to build a query path, writes the
 * text from GetData, sizes padding with GetDataSize and hands loaded text back through SetData.
 * Each subclass therefore decides how its value maps to a string.
 */
namespace Quantify.Common.Tools.ImagesMetaData.DataItems
{
    public abstract class DataItem
    {
        public string ItemName { get; protected set; }

        protected object ItemData { get; set; }

        internal abstract int GetDataSize();

        internal abstract string GetData();

        internal abstract void SetData(string data);

        protected void SetItemNameAndItemData(string itemName, object itemData)
        {
            ItemName = itemName;
            ItemData = itemData;
        }
    }
}
