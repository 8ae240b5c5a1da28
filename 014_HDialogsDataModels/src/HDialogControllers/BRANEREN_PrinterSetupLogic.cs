namespace HDialogControllers
{
    /// <summary>
    /// Reads and writes whether drawings are printed in colour in the user configuration.
    /// </summary>
    public interface BRANEREN_PrinterSetupLogic
    {
        void SetPrintInColorInUserConfig(bool inColor);

        bool GetPrintInColor();
    }
}
