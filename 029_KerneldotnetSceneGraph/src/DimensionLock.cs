namespace Kernel.dotnet.SceneGraph
{
	/// <summary>
	/// The lock (or open padlock) picture shown beside a dimension; a click on it locks or frees
	/// its TargetDim, and the dimension knows it as its TargetDimensionLock.
	/// </summary>
	public class DimensionLock : ImageLabel
	{
		private Dimension targetDim;

		public DimensionLock(Texture texture) : base(texture)
		{
		}

		public Dimension TargetDim
		{
			get { return targetDim; }
			set
			{
				targetDim = value;
				if (value != null)
					value.TargetDimensionLock = this;
			}
		}
	}
}
