/*
 * Disposal of the order control: a disposing call runs DisposeNotifierTracer and a finalizer call
 * runs DisposeNotifierTracerUnmanaged. Base disposal follows in either case, even if that step
 * throws.
 */
namespace Ccs {
	using System.Runtime.ExceptionServices;
	using System.Windows.Forms;

	public partial class Dlg_WU_Order : System.Windows.Forms.UserControl, IDlg_WU_ManagedAncestorEdit, IDlg_WU_ManagedAncestor {
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if (disposing) {
				try {
					DisposeNotifierTracer();
				} finally {
					base.Dispose(true);
				}
            } else {
				try {
					DisposeNotifierTracerUnmanaged();
				} finally {
					base.Dispose(false);
				}
            }
        }
    }
}
