/*
 * Keeps the texture a screen-facing element shows; construction and later changes both go through
 * SetTexture.
 */
namespace Kernel.dotnet.SceneGraph
{
	/// <summary>A screen-facing image.</summary>
	public class ImageLabel : GraphElement
	{
		public ImageLabel(Texture texture)
		{
			SetTexture(texture);
		}

		public Texture Texture { get; private set; }

		public void SetTexture(Texture texture)
		{
			Texture = texture;
		}
	}
}
