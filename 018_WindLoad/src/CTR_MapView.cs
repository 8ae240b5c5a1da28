/*
 * Shows a map bitmap in a zoomable, draggable picture box and turns single clicks into region ids.
 * The paint handler works out the visible source rectangle from baseScale, userScale and the pan
 * offsets, and clamps the offsets on every redraw. The zoom buttons and mouse drags only change
 * userScale or the offsets and then invalidate. A click that is released where it was pressed is
 * mapped into map pixels with the same formula, rescaled onto the mask bitmap, and its mask colour
 * is compared with each key of the mapping table to raise RegionClick.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace WindLoad
{
	public class CTR_MapView : global::System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Map pixels per control pixel at zoom 1, taken as the larger of the width and height
		/// ratios so that the whole map fits in the box.
		/// </summary>
		private float baseScale;

		/// <summary>
		/// Zoom factor applied on top of baseScale; each zoom step multiplies or divides it by 1.2,
		/// so the visible map area shrinks as it grows.
		/// </summary>
		private float userScale;

		/// <summary>
		/// Pan offsets in map pixels from the centred position, set by dragging and clamped in
		/// imgMap_Paint.
		/// </summary>
		private float offsetX;

		private float offsetY;

		/// <summary>
		/// True between MouseDown and MouseUp; MouseMove pans only while it is set.
		/// </summary>
		private bool isDrugging;

		private int lastMouseX;

		private int lastMouseY;

		/// <summary>
		/// Where the button went down; MouseUp treats the release as a click only if it lands on
		/// this exact pixel.
		/// </summary>
		private int clickX;

		private int clickY;

		private Rectangle srcRec;

		private Bitmap bmpMap;

		private Bitmap bmpMask;

		private PictureBox imgMap;

		private Button btnZoomIn;

		private Button btnZoomOut;

		/// <summary>
		/// Keys are read as 0xRRGGBB colours of mask regions; values are the ids raised by
		/// RegionClick after a cast to uint.
		/// </summary>
		private Dictionary<uint, double> mappingTable;

		private Container components;

		public event MapControlEventHandler RegionClick;

		public Bitmap Map
		{
			set
			{
				// baseScale is recomputed for the new bitmap size before the repaint, because
				// painting divides by it.
				this.bmpMap = value;
				this.updateBaseScale();
				this.imgMap.Invalidate();
			}
		}

		public Bitmap Mask
		{
			set
			{
				// Read only by the click handler, together with the mapping table, so both should
				// be set before the user clicks. Because click points are rescaled by proportion,
				// the mask may have a different resolution from Map.
				this.bmpMask = value;
			}
		}

		public Dictionary<uint, double> Mapping
		{
			set
			{
				this.mappingTable = value;
			}
		}

		public CTR_MapView()
		{
			bool initialized = false;
			try
			{
				// A 2×2 placeholder lets updateBaseScale and the paint handler work before a real
				// Map is assigned.
				this.bmpMap = new Bitmap(2, 2);
				this.InitializeComponent();
				this.updateBaseScale();
				this.userScale = 1f;
				this.isDrugging = false;
				initialized = true;
			}
			finally
			{
				// If construction threw partway through, the base control is disposed.
				if (!initialized)
				{
					base.Dispose(true);
				}
			}
		}

		protected void raise_RegionClick(object value0, MapControlEventArgs value1)
		{
			// Copying the delegate first means a handler removed in between cannot leave a null
			// call.
			MapControlEventHandler regionClick = this.RegionClick;
			if (regionClick != null)
			{
				regionClick(value0, value1);
			}
		}

		public void ZoomOut()
		{
			this.userScale /= 1.2f;
			this.imgMap.Invalidate();
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(CTR_MapView));
			this.imgMap = new PictureBox();
			this.btnZoomIn = new Button();
			this.btnZoomOut = new Button();
			((ISupportInitialize)this.imgMap).BeginInit();
			this.SuspendLayout();
			this.imgMap.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
			this.imgMap.BackColor = SystemColors.Window;
			this.imgMap.Cursor = Cursors.Hand;
			this.imgMap.Location = new Point(0, 0);
			this.imgMap.Name = "imgMap";
			this.imgMap.Size = new Size(456, 393);
			this.imgMap.TabIndex = 0;
			this.imgMap.TabStop = false;
			this.imgMap.Paint += new PaintEventHandler(this.imgMap_Paint);
			this.imgMap.MouseDown += new MouseEventHandler(this.imgMap_MouseDown);
			this.imgMap.MouseMove += new MouseEventHandler(this.imgMap_MouseMove);
			this.imgMap.MouseUp += new MouseEventHandler(this.imgMap_MouseUp);
			this.btnZoomIn.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.btnZoomIn.BackColor = Color.Transparent;
			this.btnZoomIn.BackgroundImage = (Image)componentResourceManager.GetObject("btnZoomIn.BackgroundImage");
			this.btnZoomIn.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnZoomIn.FlatAppearance.BorderSize = 0;
			this.btnZoomIn.FlatStyle = FlatStyle.Flat;
			this.btnZoomIn.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.btnZoomIn.Location = new Point(0, 361);
			this.btnZoomIn.Name = "btnZoomIn";
			this.btnZoomIn.Size = new Size(32, 32);
			this.btnZoomIn.TabIndex = 1;
			this.btnZoomIn.UseVisualStyleBackColor = false;
			this.btnZoomIn.Click += new EventHandler(this.btnZoomIn_Click);
			this.btnZoomOut.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.btnZoomOut.BackColor = Color.Transparent;
			this.btnZoomOut.BackgroundImage = (Image)componentResourceManager.GetObject("btnZoomOut.BackgroundImage");
			this.btnZoomOut.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnZoomOut.FlatAppearance.BorderSize = 0;
			this.btnZoomOut.FlatStyle = FlatStyle.Flat;
			this.btnZoomOut.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.btnZoomOut.Location = new Point(32, 361);
			this.btnZoomOut.Name = "btnZoomOut";
			this.btnZoomOut.Size = new Size(32, 32);
			this.btnZoomOut.TabIndex = 2;
			this.btnZoomOut.UseVisualStyleBackColor = false;
			this.btnZoomOut.Click += new EventHandler(this.btnZoomOut_Click);
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Window;
			this.Controls.Add(this.btnZoomOut);
			this.Controls.Add(this.btnZoomIn);
			this.Controls.Add(this.imgMap);
			this.ForeColor = SystemColors.WindowText;
			this.Name = "CTR_MapView";
			this.Size = new Size(456, 393);
			this.Resize += new EventHandler(this.CTR_MapView_Resize);
			((ISupportInitialize)this.imgMap).EndInit();
			this.ResumeLayout(false);
		}

		protected void updateBaseScale()
		{
			if (this.bmpMap != null && this.imgMap != null)
			{
				// Example: an 800×600 map in a 456×393 box gives a width ratio of 1.754 and a
				// height ratio of 1.527, so baseScale stays 1.754 and the map's width fills the
				// box.
				this.baseScale = bmpMap.Width / (float)this.imgMap.Width;
				float heightRatio = bmpMap.Height / (float)this.imgMap.Height;
				if (heightRatio > this.baseScale)
				{
					this.baseScale = bmpMap.Height / (float)this.imgMap.Height;
				}
			}
		}

		private void imgMap_Paint(object sender, PaintEventArgs e)
		{
			Rectangle rect = new Rectangle(0, 0, this.imgMap.Width, this.imgMap.Height);
			float num = imgMap.Width;
			// Map pixels across the box at the current zoom. excessWidth is negative when the map
			// is wider than this and has to be panned.
			float visibleWidth = this.baseScale * num / this.userScale;
			float excessWidth = visibleWidth - bmpMap.Width;
			float num4 = imgMap.Width;
			float num5 = this.baseScale * num4 / this.userScale;
			// When the whole map width fits, panning has nothing to move and the map is centred.
			if (num5 > bmpMap.Width)
			{
				this.offsetX = 0f;
			}
			else
			{
				// excessWidth is negative here. The offset is clamped to plus or minus half the hidden
				// width: with a 912 map and 760 visible, that is ±76.
				float num6 = this.offsetX;
				double num7 = (double)excessWidth * 0.5;
				if ((double)num6 < num7)
				{
					this.offsetX = excessWidth * 0.5f;
				}
				else if ((double)(-(double)num6) < num7)
				{
					this.offsetX = -excessWidth * 0.5f;
				}
			}
			float num8 = imgMap.Height;
			float visibleHeight = this.baseScale * num8 / this.userScale;
			float excessHeight = visibleHeight - bmpMap.Height;
			float num11 = imgMap.Height;
			float num12 = this.baseScale * num11 / this.userScale;
			if (num12 > bmpMap.Height)
			{
				this.offsetY = 0f;
			}
			else
			{
				float num13 = this.offsetY;
				double num14 = (double)excessHeight * 0.5;
				if ((double)num13 < num14)
				{
					this.offsetY = excessHeight * 0.5f;
				}
				else if ((double)(-(double)num13) < num14)
				{
					this.offsetY = -excessHeight * 0.5f;
				}
			}
			float num15 = imgMap.Height;
			float num16 = imgMap.Width;
			float num17 = this.offsetY;
			float num18 = imgMap.Height;
			float num19 = this.baseScale * num18 / this.userScale;
			float num20 = this.offsetX;
			float num21 = imgMap.Width;
			float num22 = this.baseScale * num21 / this.userScale;
			// Subtracting half the excess centres the map. A 912-pixel map with 1094.4 pixels
			// visible (userScale 1/1.2) gives X = offsetX − 91 = −91.
			this.srcRec.X = (int)((double)num20 - ((double)num22 - bmpMap.Width) * 0.5);
			this.srcRec.Y = (int)((double)num17 - ((double)num19 - bmpMap.Height) * 0.5);
			this.srcRec.Width = (int)(baseScale * (double)num16 / userScale);
			this.srcRec.Height = (int)(baseScale * (double)num15 / userScale);
			e.Graphics.DrawImage(this.bmpMap, rect, this.srcRec, GraphicsUnit.Pixel);
		}

		private void CTR_MapView_Resize(object sender, EventArgs e)
		{
			this.updateBaseScale();
		}

		private void btnZoomIn_Click(object sender, EventArgs e)
		{
			this.userScale *= 1.2f;
			this.imgMap.Invalidate();
		}

		private void btnZoomOut_Click(object sender, EventArgs e)
		{
			this.userScale /= 1.2f;
			this.imgMap.Invalidate();
		}

		private void imgMap_MouseDown(object sender, MouseEventArgs e)
		{
			this.isDrugging = true;
			this.clickX = e.X;
			this.clickY = e.Y;
		}

		private void imgMap_MouseUp(object sender, MouseEventArgs e)
		{
			this.isDrugging = false;
			this.imgMap.Cursor = Cursors.Hand;
			// Any movement between press and release counts as a drag, not a click.
			if (this.clickX == e.X && this.clickY == e.Y)
			{
				float num = e.X;
				// This inverts the paint mapping: the screen X times map pixels per screen pixel,
				// plus the left edge of the source rectangle.
				double num2 = baseScale / (double)this.userScale * (double)num + offsetX;
				float num3 = imgMap.Width;
				float num4 = this.baseScale * num3 / this.userScale;
				float pixelX = (float)((double)num2 - ((double)num4 - bmpMap.Width) * 0.5);
				float num6 = e.Y;
				double num7 = baseScale / (double)this.userScale * (double)num6 + offsetY;
				float num8 = imgMap.Height;
				float num9 = this.baseScale * num8 / this.userScale;
				float pixelY = (float)((double)num7 - ((double)num9 - bmpMap.Height) * 0.5);
				// Normalising to 0–1 and then multiplying by the mask size lets the mask use its
				// own resolution; map X 456 of 912 lands at mask X 100 of 200.
				pixelX /= bmpMap.Width;
				pixelY /= bmpMap.Height;
				pixelX *= bmpMask.Width;
				pixelY *= bmpMask.Height;
				// Points outside the mask, such as a click in a blank band, raise nothing.
				if (!(pixelX <= 0f || (double)pixelX > bmpMask.Width || pixelY <= 0f || (double)pixelY > bmpMask.Height))
				{
					Color pixel = this.bmpMask.GetPixel((int)((double)pixelX), (int)((double)pixelY));
					foreach (KeyValuePair<uint, double> current in this.mappingTable)
					{
						uint key = current.Key;
						KeyValuePair<uint, double> keyValuePair = current;
						double value = keyValuePair.Value;
						// Key 0x00FF8000 splits into R 255, G 128 and B 0.
						int keyRed = ((int)key & 16711680) >> 16;
						int keyGreen = ((int)key & 65280) >> 8;
						int keyBlue = (int)(key & 255L);
						int greenDiff = keyGreen - pixel.G;
						int num15 = (keyGreen - pixel.G) * greenDiff;
						int redDiff = keyRed - pixel.R;
						int num17 = (keyRed - pixel.R) * redDiff + num15;
						int blueDiff = keyBlue - pixel.B;
						int squaredDistance = (keyBlue - pixel.B) * blueDiff + num17;
						float colorDistance = Module1.sqrtf(squaredDistance);
						// Colours within a Euclidean distance of 5 match, which tolerates slight
						// shading; every matching key raises its own event.
						if ((double)colorDistance < 5.0)
						{
							this.raise_RegionClick(this, new MapControlEventArgs((uint)value));
						}
					}
				}
			}
		}

		private void imgMap_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.isDrugging)
			{
				// Dragging right gives a negative delta and lowers offsetX, so the map follows the
				// cursor; the delta is converted to map pixels at the current zoom.
				float deltaX = this.lastMouseX - e.X;
				this.offsetX = (float)(baseScale / (double)this.userScale * (double)deltaX + offsetX);
				float deltaY = this.lastMouseY - e.Y;
				this.offsetY = (float)(baseScale / (double)this.userScale * (double)deltaY + offsetY);
				this.imgMap.Invalidate();
				this.imgMap.Cursor = Cursors.Hand;
			}
			// Recorded on every move, dragging or not, so each step's delta is measured from the
			// previous mouse event.
			this.lastMouseX = e.X;
			this.lastMouseY = e.Y;
		}
	}
}
