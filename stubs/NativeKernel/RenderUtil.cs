// Stand-in for the native renderer of the CAD kernel (not in the commit, not rebuilt) that the report
// wrappers ask for pictures of a scene: a picture comes back blank, in the asked size.
namespace Kernel.dotnet.SceneGraph
{
	using System;
	using System.Drawing;
	using Presentation.Winforms.GraphicPanel;

	/// <summary>
	/// Pictures of a scene for reports. Drawing is the native renderer's work, which is not
	/// rebuilt: the picture comes back blank, in the asked size.
	/// </summary>
	public static class RenderUtil
	{
		public static Bitmap RenderToBitmapGL(Scene scene, IntPtr hdc, IntPtr hglrc, int width, int height, int maxTriangles = int.MaxValue)
		{
			return new Bitmap(width, height);
		}

		public static Bitmap RenderToBitmapDX(Scene scene, DxContext context, int width, int height)
		{
			return new Bitmap(width, height);
		}
	}
}
