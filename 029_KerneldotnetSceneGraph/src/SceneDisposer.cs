namespace Kernel.dotnet.SceneGraph
{
	/// <summary>
	/// What an owner of a scene calls to free it (020's saved picture list casts its scene to it).
	/// </summary>
	public interface SceneDisposer
	{
		void Release();
	}
}
