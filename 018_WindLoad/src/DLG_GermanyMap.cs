/*
 * Shows a map dialog that works in one of two modes, wind or snow. The constructor only builds the
 * layout and adds a CTR_MapView to the group box. Map, Mask and Mapping are assigned only in Init,
 * which also sets the caption and the close-button label and picks the images from four hidden
 * picture boxes according to the mode. A region click on the view closes the dialog and is
 * re-raised through the dialog's own RegionClick event, and GetMapMode reports the mode that Init
 * stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Windows.Forms;
using static WindLoad.DLG_GermanyMap;

namespace WindLoad
{
	internal class DLG_GermanyMap : Form
	{
		/// <summary>
		/// Decides which pair of resource images Init passes to the map view, and whether the fifth
		/// mapping entry is added.
		/// </summary>
		public enum GermanyMapMode
		{
			GMM_Wind,
			GMM_Snow
		}

		private MapControlEventHandler regionClickHandler;

		public event MapControlEventHandler RegionClick
		{
			// Add and remove lock on the instance, so concurrent subscriptions do not lose each
			// other's combined delegate.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				regionClickHandler = (MapControlEventHandler)Delegate.Combine(regionClickHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				regionClickHandler = (MapControlEventHandler)Delegate.Remove(regionClickHandler, value);
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		protected void raise_RegionClick(object value0, MapControlEventArgs value1)
		{
			// The local copy keeps a handler removed on another thread, after the null check, from
			// leaving a null delegate to call.
			MapControlEventHandler eventHandler = regionClickHandler;
			if ((object)eventHandler != null)
			{
				eventHandler(value0, value1);
			}
		}

		private CTR_MapView mapView;

		/// <summary>
		/// Written by Init and read by GetMapMode; it stays GMM_Wind, the enum's zero value, until
		/// Init runs.
		/// </summary>
		private GermanyMapMode _mode;

		private Panel ccsPanelMain;
		private Button ccsButtonClose;
		private GroupBox ccsGroupBoxMap;
		private PictureBox pbWindMask;
		private PictureBox pbWindMap;
		private PictureBox pbSnowMask;
		private PictureBox pbSnowMap;
		private Container components;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DLG_GermanyMap()
		{
			// Becomes true only when construction finishes; on any exception, the finally block
			// disposes the partly built form.
			bool initialized = false;
			try
			{
				InitializeComponent();
				ccsGroupBoxMap.Text = "";
				CTR_MapView cTR_MapView = new CTR_MapView();
				mapView = cTR_MapView;
				ccsGroupBoxMap.Controls.Add(cTR_MapView);
				Size size;
				Point location = new Point(9, 3);
				mapView.Location = location;
				mapView.Name = "mapView";
				size = new Size(449, 557);
				mapView.Size = size;
				mapView.TabIndex = 2;
				mapView.TabStop = false;
				mapView.RegionClick += onRegionClick;

				GC.KeepAlive(this);

				initialized = true;
			}
			finally
			{
				if (!initialized)
				{
					base.Dispose(true);
				}
			}
		}


		/// <summary>
		/// Each call builds a new dictionary and reassigns Map, Mask and Mapping, replacing
		/// whatever an earlier call set.
		/// </summary>
		public void Init(string caption, string close_name, GermanyMapMode mode)
		{
			_mode = mode;
			ccsButtonClose.Text = close_name;
			base.Text = caption;
			// These four keys, with values 1.0 through 4.0, are shared by both modes.
			Dictionary<uint, double> dictionary = new Dictionary<uint, double>();
			dictionary.Add(4278294508u, 1.0);
			dictionary.Add(4278299941u, 2.0);
			dictionary.Add(4294892544u, 3.0);
			dictionary.Add(4294836224u, 4.0);
			// Any mode other than GMM_Snow, including an out-of-range cast value, gets the wind
			// images and only the four shared entries; snow adds a fifth key valued 5.0.
			if (mode != GermanyMapMode.GMM_Snow)
			{
				mapView.Map = (Bitmap)pbWindMap.InitialImage;
				mapView.Mask = (Bitmap)pbWindMask.InitialImage;
			}
			else
			{
				dictionary.Add(16685569u, 5.0);
				mapView.Map = (Bitmap)pbSnowMap.InitialImage;
				mapView.Mask = (Bitmap)pbSnowMask.InitialImage;
			}
			mapView.Mapping = dictionary;
			GC.KeepAlive(this);
		}

		public GermanyMapMode GetMapMode()
		{
			return _mode;
		}

		/// <summary>
		/// Releases the components container when present; it is called only from Dispose(true).
		/// </summary>
		private void Dispose0()
		{
			IContainer container = components;
			if (container != null)
			{
				container.Dispose();
			}
			GC.KeepAlive(this);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DLG_GermanyMap));
			ccsPanelMain = new Panel();
			pbWindMask = new PictureBox();
			pbWindMap = new PictureBox();
			ccsGroupBoxMap = new GroupBox();
			ccsButtonClose = new Button();
			pbSnowMap = new PictureBox();
			pbSnowMask = new PictureBox();
			ccsPanelMain.SuspendLayout();
			((ISupportInitialize)pbWindMask).BeginInit();
			((ISupportInitialize)pbWindMap).BeginInit();
			((ISupportInitialize)pbSnowMap).BeginInit();
			((ISupportInitialize)pbSnowMask).BeginInit();
			SuspendLayout();
			ccsPanelMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			Color backColor = SystemColors.Control;
			ccsPanelMain.BackColor = backColor;
			ccsPanelMain.Controls.Add(pbSnowMask);
			ccsPanelMain.Controls.Add(pbSnowMap);
			ccsPanelMain.Controls.Add(pbWindMask);
			ccsPanelMain.Controls.Add(pbWindMap);
			ccsPanelMain.Controls.Add(ccsGroupBoxMap);
			ccsPanelMain.Controls.Add(ccsButtonClose);
			ccsPanelMain.Dock = DockStyle.Fill;
			Point location = new Point(0, 0);
			ccsPanelMain.Location = location;
			ccsPanelMain.Name = "ccsPanelMain";
			Size size = new Size(469, 637);
			ccsPanelMain.Size = size;
			ccsPanelMain.TabIndex = 4;
			pbWindMask.InitialImage = (Image)resources.GetObject("pbWindMask.InitialImage");
			Point location2 = new Point(37, 599);
			pbWindMask.Location = location2;
			pbWindMask.Name = "pbWindMask";
			size = new Size(18, 24);
			pbWindMask.Size = size;
			pbWindMask.TabIndex = 5;
			pbWindMask.TabStop = false;
			pbWindMask.Visible = false;
			pbWindMap.InitialImage = (Image)resources.GetObject("pbWindMap.InitialImage");
			Point location3 = new Point(12, 599);
			pbWindMap.Location = location3;
			pbWindMap.Name = "pbWindMap";
			size = new Size(19, 25);
			pbWindMap.Size = size;
			pbWindMap.TabIndex = 4;
			pbWindMap.TabStop = false;
			pbWindMap.Visible = false;
			Color backColor2 = SystemColors.Window;
			ccsGroupBoxMap.BackColor = backColor2;
			ccsGroupBoxMap.Dock = DockStyle.Top;
			Point location4 = new Point(0, 0);
			ccsGroupBoxMap.Location = location4;
			ccsGroupBoxMap.Name = "ccsGroupBoxMap";
			size = new Size(469, 593);
			ccsGroupBoxMap.Size = size;
			ccsGroupBoxMap.TabIndex = 3;
			ccsGroupBoxMap.TabStop = false;
			ccsGroupBoxMap.Text = "__Map";
			ccsButtonClose.AccessibleRole = AccessibleRole.PushButton;
			Color backColor3 = Color.Transparent;
			ccsButtonClose.BackColor = backColor3;
			Point location5 = new Point(385, 605);
			ccsButtonClose.Location = location5;
			Size minimumSize = new Size(0, 20);
			ccsButtonClose.MinimumSize = minimumSize;
			ccsButtonClose.Name = "ccsButtonClose";
			size = new Size(75, 23);
			ccsButtonClose.Size = size;
			ccsButtonClose.TabIndex = 2;
			ccsButtonClose.Text = "Close";
			ccsButtonClose.UseVisualStyleBackColor = false;
			ccsButtonClose.Click += ccsButtonClose_Click;
			pbSnowMap.InitialImage = (Image)resources.GetObject("pbSnowMap.InitialImage");
			Point location6 = new Point(61, 599);
			pbSnowMap.Location = location6;
			pbSnowMap.Name = "pbSnowMap";
			size = new Size(18, 24);
			pbSnowMap.Size = size;
			pbSnowMap.TabIndex = 6;
			pbSnowMap.TabStop = false;
			pbSnowMap.Visible = false;
			pbSnowMask.InitialImage = (Image)resources.GetObject("pbSnowMask.InitialImage");
			Point location7 = new Point(85, 600);
			pbSnowMask.Location = location7;
			pbSnowMask.Name = "pbSnowMask";
			size = new Size(18, 24);
			pbSnowMask.Size = size;
			pbSnowMask.TabIndex = 7;
			pbSnowMask.TabStop = false;
			pbSnowMask.Visible = false;
			SizeF autoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleDimensions = autoScaleDimensions;
			AutoScaleMode = AutoScaleMode.Font;
			Color backColor4 = SystemColors.Window;
			BackColor = backColor4;
			size = new Size(469, 637);
			ClientSize = size;
			base.Controls.Add(ccsPanelMain);
			Color foreColor = SystemColors.WindowText;
			ForeColor = foreColor;
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "DLG_GermanyMap";
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterScreen;
			ccsPanelMain.ResumeLayout(false);
			((ISupportInitialize)pbWindMask).EndInit();
			((ISupportInitialize)pbWindMap).EndInit();
			((ISupportInitialize)pbSnowMap).EndInit();
			((ISupportInitialize)pbSnowMask).EndInit();
			ResumeLayout(false);
		}

		private void ccsButtonClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void onRegionClick(object sender, MapControlEventArgs me)
		{
			// Closes first, then forwards the view's sender and arguments unchanged, so a
			// subscriber can call GetMapMode to tell wind clicks from snow clicks.
			Close();
			raise_RegionClick(sender, me);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Components are released first, and the finally block guarantees base.Dispose(true)
			// runs even if that throws; the finalizer path skips them.
			if (disposing)
			{
				try
				{
					Dispose0();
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
	}
}
