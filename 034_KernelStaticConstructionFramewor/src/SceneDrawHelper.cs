/*
 * Turns a ShapeModel into viewer geometry and owns a native scene that is released on disposal.
 * UpdateScene creates a short-lived ShapeGeometryHelper, generates a statics object from the
 * model, draws it, and disposes the helper even if a step throws. DestroyScene frees the native
 * scene once and clears the pointer, so later calls do nothing more.
 */
using System;
using System.Runtime.InteropServices;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;

namespace Kernel.StaticConstruction.FrameworkHelper
{
	/// <summary>
	/// Helper Class to generate a Scene for the viewer.
	/// </summary>
	public partial class SceneDrawHelper : IDisposable
	{
		private Kernel.dotnet.HN_Scene _scene;

		/// <summary>
		/// Null until set, and set back to null after release.
		/// </summary>
		private unsafe NativeScene* _nativeScene;

		private void FinalizeScene()
		{
			((IDisposable)this).Dispose();
		}

		private unsafe void DestroyScene()
		{
			NativeScene* nativeScene = _nativeScene;
			if (nativeScene != null)
			{
				// Runs nze on the scene before its memory is deleted.
				Module1.nze((NativeSceneBase*)nativeScene);
				Module1.delete((void*)nativeScene, 16uL);
				// Clearing the pointer makes a second DestroyScene skip the release.
				_nativeScene = null;
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Update the Scene.
		/// </summary>
		/// <param name="shapeModel">Shape model.</param>
		public unsafe void UpdateScene(ShapeModel shapeModel)
		{
			ShapeGeometryHelper shapeGeometryHelper = null;
			H_StaticsObject* staticsObject;

			// The helper is disposed in the finally block, so it is released whether generation or
			// drawing fails.
			shapeGeometryHelper = new ShapeGeometryHelper();
			try
			{
				staticsObject = shapeGeometryHelper.GenerateGeometry(shapeModel);
				this.DrawGeometry(staticsObject);
			}
			finally
			{
				((IDisposable)shapeGeometryHelper).Dispose();
			}
		}
		
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		{

			if (disposing)
			{
				DestroyScene();
			}
			else
			{
				// The non-disposing path goes through FinalizeScene.
				FinalizeScene();
			}
		}

		/// <summary>
		/// Dispose the memory allocated in the native code.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
