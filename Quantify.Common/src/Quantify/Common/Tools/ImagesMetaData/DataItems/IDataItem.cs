/*
 * Typed read access to a data item's value, implemented by both the string and binary items.
 */
namespace Quantify.Common.Tools.ImagesMetaData.DataItems
{
    interface IDataItem<T>
    {
        T Data { get; }
    }
}
