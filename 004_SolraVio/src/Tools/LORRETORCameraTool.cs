/*
 * Turns mouse input in a 3D panel into camera control: right-drag rotates, middle-drag pans, the
 * wheel zooms and a left click reports the selection ID of a picked drainage element through
 * TreatmentSelected. OnMouseMove keeps the last pointer position in mousePosPanel3D. The first
 * move after entering the panel only records the position, and OnMouseLeave clears the flag again,
 * so a drag never starts from a stale point outside the panel.
 */
using GlmSharp;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.SceneGraph.Picking;
using Presentation.Winforms.GraphicPanel;
using System;
using System.Windows.Forms;

namespace SolraVio.Tools
{
	internal class LORRETORCameraTool : Tool
	{
		private Camera camera;
		private readonly Scene scene;
		private bool mouseMovedInPanel3D;
		private vec2 mousePosPanel3D;
		public bool allowRotation = true;
		public bool unlockedXRotation = false;
		public Action<uint> TreatmentSelected;

		public LORRETORCameraTool(Camera cam, Scene scn)
		{
			camera = cam;
			scene = scn;
		}

		public override void Detach()
		{
			// Drops every subscriber so the detached tool no longer calls into whoever listened.
			TreatmentSelected = null;
			base.Detach();
		}

		public override bool OnMouseMove(object sender, MouseEventArgs e)
		{
			if (mouseMovedInPanel3D)
			{
				vec2 newMousePos = new vec2(e.X, e.Y);
				switch (e.Button)
				{
					case MouseButtons.Right:
						if (allowRotation)
						{
							// With unlockedXRotation false the new x is swapped for the old one,
							// so only vertical mouse motion reaches Rotate.
							camera.Rotate(mousePosPanel3D, new vec2(unlockedXRotation ? newMousePos.x : mousePosPanel3D.x, newMousePos.y));
							mousePosPanel3D = newMousePos;
							return true;
						}
						return false;

					case MouseButtons.Middle:
						// Saves the centre's height so that, when x rotation is unlocked, the pan
						// is put back to its original y after Pan has run.
						var yCentreSauve = camera.VisionCenter.y;
						camera.Pan(mousePosPanel3D, newMousePos);
						if (unlockedXRotation)
						{
							camera.VisionCenter = new vec3(camera.VisionCenter.x, yCentreSauve, camera.VisionCenter.z);
						}
						mousePosPanel3D = newMousePos;
						return true;
				}
			}
			else
				mouseMovedInPanel3D = true;
			// Reached on the first move, for any other button, or when rotation is off; refreshing
			// the position keeps the next drag from jumping.
			mousePosPanel3D = new vec2(e.X, e.Y);
			return false;
		}

		public override bool OnMouseLeave(object sender, EventArgs e)
		{
			mouseMovedInPanel3D = false;
			return false;
		}

		public override bool OnMouseWheel(object sender, MouseEventArgs e)
		{
			const float zoomValue = 1.2f;
			// A negative delta zooms by 1.2; a positive one zooms by 1/1.2 (about 0.833).
			if (e.Delta < 0)
				camera.Zoom(zoomValue);
			else
				camera.Zoom(1.0f / zoomValue);

			return true;
		}

		public override bool OnMouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				Ray ray = camera.Cast(e.Location);

				var results = scene.DistPick(ray);
				
				// Results are scanned in the order DistPick returns them, and only the first
				// TESTDRAINAGE hit is reported; every path returns false.
				foreach (var r in results)
				{
					if (r.Item1.Tag == SelectionTag.TESTDRAINAGE)
					{
						TreatmentSelected?.Invoke(r.Item1.SelectionID);
						return false;
					}
				}
			}
			return false;
		}
	}
}
