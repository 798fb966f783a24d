namespace Calsaria.Quantify.Framework
{
    /// <summary>
    /// No explicit values, so Empty is 0 and is the state of an unassigned field.
    /// </summary>
    public enum DrawingBoardState
    {
        Empty,
        Imported,
        Calibrated,
        Measured,
        // Names used by the wizard (ProcessWizard).
        ImageContainsUnsavedChangesCalibrated = Measured + 1
    }
}
