/*
 * Wraps a native plugin for moving with snap points. It frees the pointer on disposal and can ask
 * the user, through Dlg_InfoSelectSnapPoint, whether to connect to a snap point.
 */
using HCadModulePlugins;
using System;
using System.Windows.Forms;

namespace ScenePlugins
{

	public partial class MoveWithSnapPointsPlugin : global::ScenePlugins.ScenePlugin, IDisposable
	{
		private unsafe global::MoveWithSnapPointsPluginNative* _nativePlugin;

		private void Dispose_Ex()
		{
			this.DisposeNativePlugin();
		}

		public override unsafe IntPtr GetNativePlugin()
		{
			IntPtr result = new IntPtr(_nativePlugin);
			GC.KeepAlive(this);
			return result;
		}

		public bool AskForConnectToSnapPoint()
		{
			// Shows the dialog modally and blocks until it closes. Only the Yes button gives true;
			// the No button or the window's close box gives false.
			bool result = new Dlg_InfoSelectSnapPoint().ShowDialog() == System.Windows.Forms.DialogResult.Yes;
			GC.KeepAlive(this);
			return result;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.Dispose_Ex();
				return;
			}
			this.DisposeNativePlugin();
		}

		public sealed override void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
