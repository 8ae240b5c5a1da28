/*
 * Reports the world coordinates under the mouse at a limited rate. A mouse move only stores the
 * position and starts the timer if it is idle and CoordsChanged has a subscriber. The tick casts a
 * ray from the last stored position, intersects it with the axis plane it meets most directly,
 * reports the point and stops the timer. So at most one report is sent per interval, and it always
 * uses the latest position. Leaving the panel stops the timer and raises MouseLeft.
 */
using SolraVio.Controler;
using GlmSharp;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.SceneGraph.Picking;
using Presentation.Winforms.GraphicPanel;
using System;
using System.Windows.Forms;

namespace SolraVio.Tools
{
	public class MouseCoordTool : Tool
	{
		private readonly Timer updateTimer = new Timer();

		/// <summary>
		/// Write-only; sets the Windows Forms timer delay in milliseconds, which starts at 150.
		/// </summary>
		public int UpdateInterval
		{
			set { updateTimer.Interval = value; }
		}

		private Camera camera;
		private System.Drawing.Point mousePos;

		public Action<float, float, float> CoordsChanged;
		public Action MouseLeft;

		public MouseCoordTool(Camera camera)
		{
			this.camera = camera;

			updateTimer.Interval = 150;
			updateTimer.Tick += handleTimerTimeout;
		}

		public override bool OnMouseMove(object sender, MouseEventArgs e)
		{
			mousePos = e.Location;
			if (updateTimer.Enabled == false && CoordsChanged != null)
				updateTimer.Start();
			return false;
		}

		public override bool OnMouseLeave(object sender, EventArgs e)
		{
			updateTimer.Stop();
			MouseLeft?.Invoke();
			return false;
		}

		private void handleTimerTimeout(object sender, EventArgs e)
		{
			Timer t = sender as Timer;
			if (t == null || CoordsChanged == null)
				return;

			Ray ray = camera.Cast(mousePos);
			var d = ray.Direction;
			// The plane normal is the axis of the largest absolute direction component. For
			// example, (0.2, -0.9, 0.3) selects y. On ties, x is kept.
			vec3 absDir = new vec3(Math.Abs(d.x), Math.Abs(d.y), Math.Abs(d.z));
			vec3 planeNormal = new vec3(1, 0, 0);
			if (absDir.y > absDir.x && absDir.y > absDir.z)
				planeNormal = new vec3(0, 1, 0);
			else if (absDir.z > absDir.x && absDir.z > absDir.y)
				planeNormal = new vec3(0, 0, 1);
			vec3 intersectPoint = new vec3();
			// The chosen normal is passed with 0 as the fourth component, and the boolean result
			// isn't checked.
			ray.IntersectPlane(new vec4(planeNormal, 0), ref intersectPoint);

			CoordsChanged?.Invoke(intersectPoint.x, intersectPoint.y, intersectPoint.z);
			// Stopping after one report lets the next mouse move start a fresh interval.
			t.Stop();
		}
	}
}
