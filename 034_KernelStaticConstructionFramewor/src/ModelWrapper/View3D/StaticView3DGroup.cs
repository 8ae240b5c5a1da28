using Kernel.dotnet.SceneGraph;

namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D
{
	/// <summary>
	/// Scene group that holds the drawn wireframe of the static 3D framework. The framework
	/// rebuilds its children on every update, so the group lets the scene release it only once the
	/// framework itself is cleaned up.
	/// </summary>
	public class StaticView3DGroup : GraphElement
	{
		private bool _canBeReleased;

		public StaticView3DGroup(bool canBeReleased)
		{
			_canBeReleased = canBeReleased;
		}

		public void SetCanBeReleased(bool canBeReleased)
		{
			_canBeReleased = canBeReleased;
		}

		public override void Release()
		{
			if (_canBeReleased)
				base.Release();
		}
	}
}
