namespace Kernel.dotnet.SceneGraph
{
	/// <summary>An image for labels and buttons: its pixels, channels per pixel, width and height.</summary>
	public class Texture
	{
		public Texture(byte[] data, int channels, int width, int height)
		{
			Data = data;
			Channels = channels;
			Width = width;
			Height = height;
		}

		public byte[] Data { get; }

		public int Channels { get; }

		public int Width { get; }

		public int Height { get; }
	}
}
