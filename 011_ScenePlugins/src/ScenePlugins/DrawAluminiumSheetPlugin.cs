/*
 * Wraps a native plugin that draws aluminium sheets and takes part in undo/redo. Once a manager is
 * attached, it registers a companion DrawingPropertiesEditPlugin and passes thickness, maximum
 * angle and radius to native code.
 */
using System;
using System.Windows.Forms;

namespace ScenePlugins
{

	public partial class DrawAluminiumSheetPlugin : global::ScenePlugins.ScenePlugin, IDisposable
	{
		private unsafe global::DrawAluminiumSheetPluginNative* _nativePlugin;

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

		public override bool UsesUndoRedo()
		{
			return true;
		}

		public override void OnManagerSet()
		{
			// The companion editor is bound to this plugin and added to the same manager, so this
			// call depends on _manager already being set.
			DrawingPropertiesEditPlugin item = new DrawingPropertiesEditPlugin(this);
			this._manager.Add(item);
			GC.KeepAlive(this);
		}

		public unsafe void SetThickness(double thickness)
		{
			// The double is narrowed to float for native code, so 0.1 reaches it as about
			// 0.100000001.
			global::DrawAluminiumSheetPluginNative.SetThickness(this._nativePlugin, (float)thickness);
			GC.KeepAlive(this);
		}

		public unsafe void SetMaxAngle(double angle)
		{
			global::DrawAluminiumSheetPluginNative.SetMaxAngle(this._nativePlugin, (float)angle);
			GC.KeepAlive(this);
		}

		public unsafe void setRadius(double radius)
		{
			global::DrawAluminiumSheetPluginNative.SetRadius(this._nativePlugin, (float)radius);
			GC.KeepAlive(this);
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
