// Stands in for the enumerations of the RenviTra.IEvolution imaging component.
namespace RenviTra.IEvolution
{
    /// <summary>
    /// Image file formats a viewer image is written in.
    /// </summary>
    public enum IEFileFormats
    {
        Bmp,
        Jpeg,
        Png,
        Tiff,
        Gif
    }

    /// <summary>
    /// Smoothing used when the crop tool resamples the image; numbered as the engine state keeps it.
    /// </summary>
    public enum AntialiasMode
    {
        None,
        Fast,
        HighQuality
    }

    /// <summary>
    /// Unit a calibration is expressed in; stored as a 32-bit value.
    /// </summary>
    public enum IEMeasureUnits : int
    {
        Pixels,
        Inches,
        Millimetres,
        Centimetres,
        Metres
    }
}
