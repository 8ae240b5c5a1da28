namespace HClipboard
{
	/// <summary>
	/// Holds no state, and its constructor does no work.
	/// </summary>
	internal class CadClipboardHelper
	{
		public CadClipboardHelper()
		{
		}

		/// <summary>
		/// The kernel puts a copy of the clipboard's drawing objects into the scene, at the mouse
		/// position (a boxed point of the scene; none: where they were copied from).
		/// </summary>
		internal static unsafe void PasteObjects(HN_ClipboardDrawingItems clipboardDrawingItems, Kernel.dotnet.HN_Scene scene, System.ValueType mousePosition)
		{
			if (scene == null)
				return;
			double x = 0, y = 0;
			bool atMouse = mousePosition is System.Drawing.PointF;
			if (atMouse)
			{
				var point = (System.Drawing.PointF)mousePosition;
				x = point.X;
				y = point.Y;
			}
			NativeApi.Scene_PasteDrawing(scene.GetNativeScene(), clipboardDrawingItems.GetDrawing(), atMouse, x, y);
		}
	}
}
