namespace Quantify.Common.Enums
{
    public enum FileType
    {
        unknown,
        image,
        video,
        pdf,
        // Names used by the wizard (AcquireModule, DirectVideoModule).
        Unknown = unknown,
        Image = image
    }
}
