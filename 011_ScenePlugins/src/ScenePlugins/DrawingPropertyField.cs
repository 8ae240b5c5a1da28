/*
 * Holds one editable drawing property: its ID, a native 3D point on the scene, label placement,
 * rounding, visibility, value, and the text box and labels that show it. Disposing frees the
 * native point.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ScenePlugins
{
	using System.Runtime;
	using HGraphicsViewer;
	using System;

	internal class DrawingPropertyField : IDisposable
	{
		public byte ID;

		public unsafe global::JALDENOR_Point3D* PointOnScene;

		public LABEL_POSITION LabelPosition;

		public int Round;

		public bool Show;

		public double Value;

		public DevComponents.DotNetBar.Controls.TextBoxX TextBox;

		public Label Label;

		public Label Units;

		private unsafe void Dispose_Ex()
		{
			// Both disposal branches reach this same delete of PointOnScene, so the point is
			// released whichever path runs.
			global::Module1.delete((void*)this.PointOnScene, 24uL);
			GC.KeepAlive(this);
		}

		protected virtual unsafe void Dispose(bool disposing)
		{
			if (disposing)
			{
				global::Module1.delete((void*)this.PointOnScene, 24uL);
				GC.KeepAlive(this);
				return;
			}
			this.Dispose_Ex();
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
