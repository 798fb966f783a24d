/*
 * Lists two formats; with implicit numbering, Binary is 0 and Xml is 1.
 */
namespace Calsaria.Quantify.Framework
{
    public enum Format
    {
        Binary,
        Xml
    }
}
