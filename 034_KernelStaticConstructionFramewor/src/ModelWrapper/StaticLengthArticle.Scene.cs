using Kernel.dotnet;

namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper
{
	public partial class StaticLengthArticle
	{
		/// <summary>
		/// Replaces the native scene with a new one that shows the article's profile, and makes the
		/// viewer scene on first use.
		/// </summary>
		private unsafe void RefreshScene()
		{
			DisposeScene();
			_nativeScene = global::StaticCalcModule.Geometry.NewScene();
			global::StaticCalcModule.Geometry.DrawArticle(_nativeScene, (HP_Article*)(void*)_lengthArticle);
			if (_scene == null)
				_scene = new HN_Scene();
			System.GC.KeepAlive(this);
		}
	}
}
