/*
 * Named metadata item whose value is plain text, stored and loaded unchanged.
 */
namespace Quantify.Common.Tools.ImagesMetaData.DataItems
{
    public class StringDataItem : DataItem, IDataItem<string>
    {
        public StringDataItem(string itemName)
        {
            ItemName = itemName;
        }

        public StringDataItem(string itemName, string itemData)
        {
            SetItemNameAndItemData(itemName, itemData);
        }

        internal override int GetDataSize()
        {
            // Character count, used by ImageMetaData to size padding; throws if the item was built
            // with a name only and never loaded.
            return ((string)ItemData).Length;
        }

        internal override string GetData()
        {
            return (string)ItemData;
        }

        internal override void SetData(string data)
        {
            ItemData = data;
        }

        public string Data
        {
            // The as cast returns null until a value has been set.
            get { return ItemData as string; }
        }
    }
}
