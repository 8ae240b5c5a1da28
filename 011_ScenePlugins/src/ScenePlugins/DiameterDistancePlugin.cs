/*
 * Wraps a native diameter-distance plugin for the manager. It returns the raw pointer as an IntPtr
 * and frees it through DisposeNativePlugin whether or not disposal is explicit.
 */
using System;
using System.Windows.Forms;

namespace ScenePlugins
{

	public partial class DiameterDistancePlugin : global::ScenePlugins.ScenePlugin, IDisposable
	{
		private unsafe global::DiameterDistancePluginNative* _nativePlugin;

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
