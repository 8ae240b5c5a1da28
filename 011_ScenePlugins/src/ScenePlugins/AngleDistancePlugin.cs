/*
 * Wraps a native angle-distance plugin pointer for the scene plugin manager. It hands out the
 * pointer's address and frees the pointer through DisposeNativePlugin on both disposal paths.
 */
using System;

namespace ScenePlugins
{
	public partial class AngleDistancePlugin : ScenePlugin, IDisposable
	{
		private unsafe AngleDistancePluginNative* _nativePlugin;

		private void Dispose_Ex()
		{
			this.DisposeNativePlugin();
		}

		public override unsafe IntPtr GetNativePlugin()
		{
			IntPtr result = new IntPtr(this._nativePlugin);
			// Keeps this wrapper reachable until the address is read.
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
