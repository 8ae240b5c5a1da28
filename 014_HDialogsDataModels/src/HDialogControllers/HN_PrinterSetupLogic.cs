/*
 * Reads and writes the print-in-color flag on the user group's printer setups, reached through the
 * profile handler's user configuration on every call. Disposal releases nothing of its own.
 */
#region

using System;

#endregion

namespace HDialogControllers
{
    public class HN_PrinterSetupLogic : BRANEREN_PrinterSetupLogic, IDisposable
    {
        private unsafe H_PrinterSetupConfiguration* _printerSetupConf;

        public unsafe HN_PrinterSetupLogic()
        {
            var printerConf = HProfileHandler.GetProfileHandler().GetUserConfiguration();
            // Cached once. GetPrintInColor looks up the current setups from the profile instead.
            _printerSetupConf = printerConf->GetUserGroup()->GetPrinterSetups();
        }

        /// <summary>
        /// Writes into the setups the profile handler returns, the same chain GetPrintInColor
        /// reads, so a later get sees this value.
        /// </summary>
        public virtual unsafe void SetPrintInColorInUserConfig(bool inColor)
        {
            var printerConf = HProfileHandler.GetProfileHandler().GetUserConfiguration();
            printerConf->GetUserGroup()->GetPrinterSetups()->SetPrintColor(inColor);
        }

        public virtual unsafe bool GetPrintInColor()
        {
            var printerConf = HProfileHandler.GetProfileHandler().GetUserConfiguration();
            return printerConf->GetUserGroup()->GetPrinterSetups()->GetPrintColor();
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        #region IDisposable Members

        /// <summary>
        /// Dispose(bool) is empty here; subclasses can override it to add cleanup.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
