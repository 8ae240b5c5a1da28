/*
 * Wraps a native distance-measuring plugin. It forwards dimension deletion and the distance-mode
 * setting to it, and it tells the manager that it takes part in undo/redo.
 */
using System;
using System.Windows.Forms;

namespace ScenePlugins
{

	public partial class DistancePlugin : global::ScenePlugins.ScenePlugin, IDisposable
	{
		private unsafe global::DistancePluginNative* _nativePlugin;

		private void Dispose_Ex()
		{
			this.DisposeNativePlugin();
		}

		public unsafe void DeleteDimensions()
		{
			global::DistancePluginNative.DeleteDimensions(this._nativePlugin);
			GC.KeepAlive(this);
		}

		public unsafe void SetDistanceMode(int distanceMode)
		{
			// The integer is cast straight to the native DIMENSION_STYLE enum, so callers pass
			// that enum's numeric values. GetDistanceMode returns the same numbering.
			global::DistancePluginNative.SetDistanceMode(this._nativePlugin, (global::DistancePluginNative.DIMENSION_STYLE)distanceMode);
			GC.KeepAlive(this);
		}

		public unsafe int GetDistanceMode()
		{
			global::DistancePluginNative.DIMENSION_STYLE result = global::DistancePluginNative.GetDistanceMode(this._nativePlugin);
			GC.KeepAlive(this);
			return (int)result;
		}

		public override unsafe IntPtr GetNativePlugin()
		{
			IntPtr result = new IntPtr(_nativePlugin);
			GC.KeepAlive(this);
			return result;
		}

		public override bool UsesUndoRedo()
		{
			// Returning true tells the manager that this plugin's edits take part in undo/redo.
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
