/*
 * Owns a native drawing handle and a native scene, and hands out a managed scene.
 * ReleaseObjects_native frees the drawing first and then the scene, and sets each field to null. A
 * repeated Dispose therefore finds null fields and does nothing.
 */
using System;
using Kernel.dotnet.SceneGraph;

namespace Kernel.dotnet.Trims
{
	#region namespace member HN_TrimsPreview

	public partial class HN_TrimsPreview : IDisposable
	{
		#region members
		private HN_Scene _scene;
		private unsafe H_Drawing* _drawing;
		private unsafe std.NativeScene* _nativeScene;

		#endregion

		#region internal interface
		private void ReleaseObjects()
		{
			ReleaseObjects_native();
		}
		private unsafe void ReleaseObjects_native()
		{
			// unmanaged object
			H_Drawing* localPtr2 = _drawing;
			if (localPtr2 != null)
			{
				// The handle is destroyed before delete frees its 416-byte block; a sized delete
				// must get the allocation's size.
				Module1.destroyDrawingHandle_native(localPtr2);
				Module1.delete(localPtr2, 416ul);
				_drawing = null;
			}

			// unmanaged object
			std.NativeScene* localPtr1 = _nativeScene;
			if (localPtr1 != null)
			{
				// The destructor runs before the 16-byte block is freed, the same order as for the
				// drawing.
				Module1.std_scene_destructor(localPtr1);
				Module1.delete(localPtr1, 16ul);
				_nativeScene = null;
			}

			GC.KeepAlive(this);
		}
		#endregion
		#region public interface
		public HN_Scene GetScene()
		{
			return _scene;
		}
		protected virtual void Dispose(bool disposing)
		{
			ReleaseObjects_native();
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		#endregion
	}

	#endregion
}
