/*
 * Pushes edits from the description and customer-ID boxes into the current job and its CCS object.
 * Disposal is split into a managed path and an unmanaged path, and each path ends in the base
 * control's Dispose.
 */
using System;
using System.Web;

using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.WpfRibbon;
using GlmSharp;

using _Tellaria;
using _Tellaria.Controls;
using _Tellaria.Dialogs;
using _Tellaria.Dialogs.Controllers;
using _Tellaria.Dialogs.Margins;
using _TellariaF3DF;

using TXTextControl;

using KernelTellaria;
using System.Runtime;
using System.Runtime.ExceptionServices;

namespace Ccs
{
    public partial class Dlg_WU_Job : UserControl, IDlg_WU_ManagedAncestorEdit, IDlg_WU_ManagedAncestor
    {
        private void tbDescription_Leave(object sender, System.EventArgs e)
        {
            // Edits are committed here only while the control is enabled, so a Leave on a disabled
            // dialog writes nothing.
            if (Enabled)
            {
                // The controls are copied into the job objects first so the following write sends
                // the values just edited, and the change notice goes out last.
                this.SaveControlsToObjects();
                fCurrentJob.WritePropertyToCCSObject();
                this.NotifyDefaultSettingsChange();                
            }
        }

        private void tbJobCustomerID_Validated(object sender, EventArgs e)
        {
            // The job's property is set before the write call so that the call sees the new text.
            this.fCurrentJob.JobCustomerID = tbJobCustomerID.Text;
            this.fCurrentJob.WriteJobCustomerIDToCCSObject();
            // Keeps this control reachable until both calls have returned.
            GC.KeepAlive(this);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseManagedResources();
                }
                finally
                {
                    // Sits in finally so the base control is disposed even if releasing managed
                    // resources throws.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    ReleaseUnmanagedResources();
                }
                finally
                {
                    // Runs even if ReleaseUnmanagedResources throws.
                    base.Dispose(false);
                }

            }
        }
	}
}
