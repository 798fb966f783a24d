/*
 * Kinds of file the program distinguishes, with unknown as the default value zero.
 */
namespace Quantify.Common.Enums
{
    public enum FileType
    {
        unknown,
        image,
        video,
        pdf
    }
}
