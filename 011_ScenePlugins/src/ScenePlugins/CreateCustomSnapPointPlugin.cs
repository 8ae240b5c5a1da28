/*
 * Wraps a native plugin for creating custom snap points. It can take over from a
 * MoveWithSnapPointsPlugin in the shared manager and frees its native pointer on both disposal
 * paths.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ScenePlugins
{

	public partial class CreateCustomSnapPointPlugin : global::ScenePlugins.ScenePlugin, IDisposable
	{
		private unsafe global::CreateCustomSnapPointPluginNative* _nativePlugin;

		private void Dispose_Ex()
		{
			this.DisposeNativePlugin();
		}

		public void InsertCustomSnapPoint(global::ScenePlugins.MoveWithSnapPointsPlugin moveWithSnapPointsPlugin)
		{
			global::ScenePlugins.ScenePluginManager scenePluginManager = this._manager;
			if (scenePluginManager != null)
			{
				// The order is remove, then add, then set the enable order. The manager then holds
				// this plugin in place of the move plugin and enables it only after the move
				// plugin is disabled. With no manager attached, nothing happens.
				scenePluginManager.Remove(moveWithSnapPointsPlugin);
				this._manager.Add(this);
				this._manager.SetPluginEnabledAfterPluginDisabled(this, moveWithSnapPointsPlugin);
			}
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
