/*
 * Re-raises the map view's region click to subscribers of RegionClick, after the dialog has
 * already closed itself.
 */
using System.Windows.Forms;
using windload_custom_settings;

namespace WindLoad {
	partial class DLG_NetherlandsMap : System.Windows.Forms.Form {
		public event MapControlEventHandler RegionClick;
		protected void raise_RegionClick(object value0, MapControlEventArgs value1) {
			// A local copy keeps the null check and the call on the same delegate.
			MapControlEventHandler handler = RegionClick;
			if (handler != null) {
				handler(value0, value1);
			}
		}
	}
}
