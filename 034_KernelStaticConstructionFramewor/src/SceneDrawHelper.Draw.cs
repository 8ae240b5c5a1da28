using Kernel.dotnet;

namespace Kernel.StaticConstruction.FrameworkHelper
{
	public partial class SceneDrawHelper
	{
		/// <summary>
		/// Draws into the native scene behind the given viewer scene.
		/// </summary>
		public SceneDrawHelper(HN_Scene scene)
		{
			_scene = scene;
		}

		/// <summary>
		/// Hands the nodes, beams and panels of the statics object to the native scene, which the
		/// native renderer draws; the scene is made on first use.
		/// </summary>
		private unsafe void DrawGeometry(H_StaticsObject* staticsObject)
		{
			if (_nativeScene == null)
				_nativeScene = global::StaticCalcModule.Geometry.NewScene();
			global::StaticCalcModule.Geometry.DrawStatics(_nativeScene, staticsObject);
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// Shows the profile of the length article with the given id in the native scene.
		/// </summary>
		public unsafe void UpdateSceneByLengthArticle(string articleId)
		{
			if (_nativeScene == null)
				_nativeScene = global::StaticCalcModule.Geometry.NewScene();
			global::StaticCalcModule.Geometry.DrawArticle(_nativeScene, articleId);
			System.GC.KeepAlive(this);
		}
	}
}
