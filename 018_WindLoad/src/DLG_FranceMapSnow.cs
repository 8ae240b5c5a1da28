/*
 * Shows a fixed-size dialog that holds a CTR_MapView. The view is created in code after
 * InitializeComponent and is given bitmaps from two picture boxes' InitialImage resources, plus a
 * mapping from uint keys to doubles. Everything is set up in the constructor from the caption and
 * close-button label. When the view raises RegionClick, the dialog closes itself and re-raises the
 * same sender and arguments through its own RegionClick event, so callers subscribe to the dialog
 * rather than the view.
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

namespace WindLoad
{
	/// <summary>
	/// フランスの地図ダイアログ
	/// </summary>
	internal class DLG_FranceMapSnow : Form
	{
		private MapControlEventHandler regionClickHandler;

		public event MapControlEventHandler RegionClick
		{
			// Add and remove lock on the instance, so two threads subscribing at once cannot
			// overwrite each other's Delegate.Combine result.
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
			// Copying to a local first means a handler removed on another thread after the null
			// check cannot leave a null delegate to be invoked.
			MapControlEventHandler eventHandler = regionClickHandler;
			if ((object)eventHandler != null)
			{
				eventHandler(value0, value1);
			}
		}

		private Panel ccsPanelMain;
		private Button ccsButtonClose;
		private GroupBox ccsGroupBoxMap;
		private CTR_MapView mapView;
		private PictureBox pictureBoxMap;
		private PictureBox pictureBoxMask;
		private TableLayoutPanel tableLayoutPanel1;
		private Container components;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="caption">ダイアログのタイトル</param>
		/// <param name="close_name">閉じるボタンのラベル</param>
		public DLG_FranceMapSnow(string caption, string close_name)
		{
			// Becomes true only after every step succeeds; if anything throws, the finally block
			// disposes the partly built form before the exception leaves the constructor.
			bool initialized = false;
			try
			{
				InitializeComponent();
				// Clears the design-time placeholder "__Map", so the group box shows no caption
				// around the view.
				ccsGroupBoxMap.Text = "";
				base.Text = caption;
				ccsButtonClose.Text = close_name;
				CTR_MapView cTR_MapView = new CTR_MapView();
				mapView = cTR_MapView;
				ccsGroupBoxMap.Controls.Add(cTR_MapView);
				Size size;
				Point location = new Point(9, -10);
				mapView.Location = location;
				mapView.Name = "mapView";
				size = new Size(600, 558);
				mapView.Size = size;
				mapView.TabIndex = 2;
				mapView.TabStop = false;
				// Both casts assume the resource images are bitmaps; any other Image type throws
				// InvalidCastException here, and the form is then disposed by the finally block.
				mapView.Map = (Bitmap)pictureBoxMap.InitialImage;
				mapView.Mask = (Bitmap)pictureBoxMask.InitialImage;
				// Holds eight keys with values 1.0 through 8.0; Add throws on a duplicate key, so
				// every key must stay distinct.
				Dictionary<uint, double> dictionary = new Dictionary<uint, double>();
				dictionary.Add(9983u, 1.0);
				dictionary.Add(16711680u, 2.0);
				dictionary.Add(65535u, 3.0);
				dictionary.Add(11665663u, 4.0);
				dictionary.Add(38143u, 5.0);
				dictionary.Add(16775680u, 6.0);
				dictionary.Add(65313u, 7.0);
				dictionary.Add(16711900u, 8.0);
				mapView.Mapping = dictionary;
				mapView.RegionClick += onRegionClick;
				mapView.ZoomOut();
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
		/// Releases the components container when one exists; it is called only from Dispose(true).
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DLG_FranceMapSnow));
			ccsPanelMain = new Panel();
			tableLayoutPanel1 = new TableLayoutPanel();
			ccsGroupBoxMap = new GroupBox();
			ccsButtonClose = new Button();
			pictureBoxMask = new PictureBox();
			pictureBoxMap = new PictureBox();
			ccsPanelMain.SuspendLayout();
			tableLayoutPanel1.SuspendLayout();
			((ISupportInitialize)pictureBoxMask).BeginInit();
			((ISupportInitialize)pictureBoxMap).BeginInit();
			SuspendLayout();
			ccsPanelMain.AutoSize = true;
			ccsPanelMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			ccsPanelMain.Controls.Add(tableLayoutPanel1);
			ccsPanelMain.Controls.Add(pictureBoxMask);
			ccsPanelMain.Controls.Add(pictureBoxMap);
			ccsPanelMain.Dock = DockStyle.Fill;
			Point location = new Point(0, 0);
			ccsPanelMain.Location = location;
			ccsPanelMain.Name = "ccsPanelMain";
			Size size = new Size(617, 630);
			ccsPanelMain.Size = size;
			ccsPanelMain.TabIndex = 4;
			tableLayoutPanel1.AutoSize = true;
			tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanel1.ColumnCount = 1;
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel1.Controls.Add(ccsGroupBoxMap, 0, 0);
			tableLayoutPanel1.Controls.Add(ccsButtonClose, 0, 1);
			Point location2 = new Point(2, 2);
			tableLayoutPanel1.Location = location2;
			Padding margin = new Padding(2, 2, 2, 2);
			tableLayoutPanel1.Margin = margin;
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 2;
			tableLayoutPanel1.RowStyles.Add(new RowStyle());
			tableLayoutPanel1.RowStyles.Add(new RowStyle());
			size = new Size(81, 40);
			tableLayoutPanel1.Size = size;
			tableLayoutPanel1.TabIndex = 6;
			ccsGroupBoxMap.AutoSize = true;
			ccsGroupBoxMap.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			Point location3 = new Point(3, 3);
			ccsGroupBoxMap.Location = location3;
			ccsGroupBoxMap.Name = "ccsGroupBoxMap";
			size = new Size(6, 5);
			ccsGroupBoxMap.Size = size;
			ccsGroupBoxMap.TabIndex = 3;
			ccsGroupBoxMap.TabStop = false;
			ccsGroupBoxMap.Text = "__Map";
			ccsButtonClose.AccessibleRole = AccessibleRole.PushButton;
			ccsButtonClose.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			Color backColor = Color.Transparent;
			ccsButtonClose.BackColor = backColor;
			Point location4 = new Point(3, 14);
			ccsButtonClose.Location = location4;
			Size minimumSize = new Size(0, 13);
			ccsButtonClose.MinimumSize = minimumSize;
			ccsButtonClose.Name = "ccsButtonClose";
			size = new Size(75, 23);
			ccsButtonClose.Size = size;
			ccsButtonClose.TabIndex = 2;
			ccsButtonClose.Text = "__Close";
			ccsButtonClose.UseVisualStyleBackColor = false;
			ccsButtonClose.Click += ccsButtonClose_Click;
			pictureBoxMask.InitialImage = (Image)resources.GetObject("pictureBoxMask.InitialImage");
			Point location5 = new Point(0, 0);
			pictureBoxMask.Location = location5;
			pictureBoxMask.Name = "pictureBoxMask";
			size = new Size(100, 31);
			pictureBoxMask.Size = size;
			pictureBoxMask.TabIndex = 5;
			pictureBoxMask.TabStop = false;
			pictureBoxMap.InitialImage = (Image)resources.GetObject("pictureBoxMap.InitialImage");
			Point location6 = new Point(0, 0);
			pictureBoxMap.Location = location6;
			pictureBoxMap.Name = "pictureBoxMap";
			size = new Size(100, 36);
			pictureBoxMap.Size = size;
			pictureBoxMap.TabIndex = 4;
			pictureBoxMap.TabStop = false;
			pictureBoxMap.Visible = false;
			SizeF autoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleDimensions = autoScaleDimensions;
			AutoScaleMode = AutoScaleMode.Font;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			Color backColor2 = SystemColors.Window;
			BackColor = backColor2;
			size = new Size(617, 630);
			ClientSize = size;
			base.Controls.Add(ccsPanelMain);
			Color foreColor = SystemColors.WindowText;
			ForeColor = foreColor;
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "DLG_FranceMapSnow";
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterScreen;
			ccsPanelMain.ResumeLayout(false);
			ccsPanelMain.PerformLayout();
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			((ISupportInitialize)pictureBoxMask).EndInit();
			((ISupportInitialize)pictureBoxMap).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		private void ccsButtonClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void onRegionClick(object sender, MapControlEventArgs me)
		{
			// Closes before forwarding, so subscribers receive the view's own sender and arguments
			// after the dialog has begun closing.
			Close();
			raise_RegionClick(sender, me);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// On the disposing path, components are released first, and the finally block ensures
			// base.Dispose(true) still runs if that throws.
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
