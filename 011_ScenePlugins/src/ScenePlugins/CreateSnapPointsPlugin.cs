/*
 * Wraps a native snap-point creation plugin, exposing its pointer and freeing it on either
 * disposal path.
 */
using System;
using System.Windows.Forms;

namespace ScenePlugins
{

	public partial class CreateSnapPointsPlugin : global::ScenePlugins.ScenePlugin, IDisposable
	{
		private unsafe global::CreateSnapPointsPluginNative* _nativePlugin;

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

		public bool AddingSnapPointFinish()
		{
			// Always reports that adding snap points has finished, without checking any state.
			return true;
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
