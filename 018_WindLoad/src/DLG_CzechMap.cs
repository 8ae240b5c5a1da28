/*
 * Defines event data that carries an id and an extra number, and a fixed-size form that shows a
 * clickable colour-coded map built at run time. The constructor takes the caption and close-button
 * text and creates a CTR_MapView inside the group box. It gives the view map and mask bitmaps
 * taken from two picture boxes' resource images, and a table from pixel colours to the values 1 to
 * 5. When the view reports a region click, the form closes itself and re-raises the click through
 * its own RegionClick event, so a caller must subscribe before the click happens.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Kernel.dotnet.Strings;

namespace WindLoad
{
	public class CountryControlEventArgs : EventArgs
	{
		public int CountryId;
		public int AdditionalData;
		public CountryControlEventArgs(int pCountryId, int pAdditionalData)
		{
			CountryId = pCountryId;
			AdditionalData = pAdditionalData;
		}

		/// <summary>
		/// Actions that a view reports under the id of the check the module dialog runs for them.
		/// </summary>
		public enum EnumIdAction
		{
			E_HEIGHT = 3,
		}

		/// <summary>
		/// Stores the action's number in CountryId, so E_HEIGHT arrives as CountryId 3.
		/// </summary>
		public CountryControlEventArgs(EnumIdAction pAction, int pAdditionalData)
			: this((int)pAction, pAdditionalData)
		{
		}
	}

	internal class DLG_CzechMap : System.Windows.Forms.Form
	{
		#region INTERNAL EVENTS
		/// <summary>
		/// Holds the combined handler list; add and remove are Synchronized, so they lock on this
		/// instance and concurrent subscriptions do not lose each other's handlers.
		/// </summary>
		private MapControlEventHandler _backing_store_RegionClick;

		public event MapControlEventHandler RegionClick
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				_backing_store_RegionClick = (MapControlEventHandler)System.Delegate.Combine(_backing_store_RegionClick, value);
				GC.KeepAlive(this);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				_backing_store_RegionClick = (MapControlEventHandler)System.Delegate.Remove(_backing_store_RegionClick, value);
				GC.KeepAlive(this);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_RegionClick(object value0, MapControlEventArgs value1)
		{
			// Copying to a local first means a handler removed on another thread between the null
			// check and the call cannot cause a call through null.
			MapControlEventHandler ___delegate_operand__ = _backing_store_RegionClick;
			if (___delegate_operand__ != null)
				___delegate_operand__(value0, value1);
		}
		#endregion

		#region FIELDS
		private System.Windows.Forms.Panel ccsPanelMain;
		private System.Windows.Forms.Button ccsButtonClose;
		private System.Windows.Forms.GroupBox ccsGroupBoxMap;
		private CTR_MapView mapView;
		private System.Windows.Forms.PictureBox pictureBoxMap;
		private System.Windows.Forms.PictureBox pictureBoxMask;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region CLASS PUBLIC METHODS
		public DLG_CzechMap(string caption, string close_name)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				// The designer caption of the group box is cleared, and the window title and
				// button text come from the caller.
				this.ccsGroupBoxMap.Text = "";
				this.Text = caption;
				ccsButtonClose.Text = close_name;

				// mapView
				this.mapView = new CTR_MapView();
				// The view is added at run time rather than by the designer; it sits at a negative
				// top offset inside the group box and takes no tab stop.
				this.ccsGroupBoxMap.Controls.Add(this.mapView);
				this.mapView.Location = new Point(9, -10);
				this.mapView.Name = "mapView";
				this.mapView.Size = new Size(600, 558);
				this.mapView.TabIndex = 2;
				this.mapView.TabStop = false;
				// The picture boxes only hold resource images; their InitialImage is passed
				// straight to the view, and the casts require both resources to be bitmaps.
				this.mapView.Map = (Bitmap)pictureBoxMap.InitialImage;
				this.mapView.Mask = (Bitmap)pictureBoxMask.InitialImage;
				// Keys are ARGB values reinterpreted as unsigned: alpha ff, red f9, green c4, blue
				// 76 gives ToArgb bits 0xFFF9C476, a negative int, which the unchecked cast keeps
				// as uint 0xFFF9C476, mapped to 2. Add throws on a repeated key, so each colour
				// must differ.
				Dictionary<uint, double> aMapping = new Dictionary<uint, double>();
				Color col;

				col = Color.FromArgb(0xff, 0xff, 0xff, 0xfe);
				aMapping.Add((UInt32)col.ToArgb(), 1);
				col = Color.FromArgb(0xff, 0xf9, 0xc4, 0x76);
				aMapping.Add((UInt32)col.ToArgb(), 2);
				col = Color.FromArgb(0xff, 0xf6, 0x9f, 0x2b);
				aMapping.Add((UInt32)col.ToArgb(), 3);
				col = Color.FromArgb(0xff, 0xe9, 0x79, 0xa8);
				aMapping.Add((UInt32)col.ToArgb(), 4);
				col = Color.FromArgb(0xff, 0xe7, 0x45, 0x2d);
				aMapping.Add((UInt32)col.ToArgb(), 5);

				this.mapView.Mapping = aMapping;

				// Clicks on the view go to onRegionClick, which forwards them to this form's
				// subscribers.
				this.mapView.RegionClick += new MapControlEventHandler(this.onRegionClick);
				GC.KeepAlive(this);
			}
			catch (System.Exception)
			{
				base.Dispose(true);
				throw;
			}
		}
		#endregion

		#region INTERNAL METHODS
		private void DisposeComponents()
		{
			if (components != null)
				((IDisposable)components).Dispose();
			GC.KeepAlive(this);
		}
		#endregion

		#region CLASS PRIVATE METHODS
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DLG_CzechMap));
			this.ccsPanelMain = new System.Windows.Forms.Panel();
			this.pictureBoxMask = new System.Windows.Forms.PictureBox();
			this.pictureBoxMap = new System.Windows.Forms.PictureBox();
			this.ccsGroupBoxMap = new System.Windows.Forms.GroupBox();
			this.ccsButtonClose = new System.Windows.Forms.Button();
			this.ccsPanelMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMask)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMap)).BeginInit();
			this.SuspendLayout();
			// 
			// ccsPanelMain
			// 
			this.ccsPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ccsPanelMain.Controls.Add(this.pictureBoxMask);
			this.ccsPanelMain.Controls.Add(this.pictureBoxMap);
			this.ccsPanelMain.Controls.Add(this.ccsGroupBoxMap);
			this.ccsPanelMain.Controls.Add(this.ccsButtonClose);
			this.ccsPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ccsPanelMain.Location = new System.Drawing.Point(0, 0);
			this.ccsPanelMain.Name = "ccsPanelMain";
			this.ccsPanelMain.Size = new System.Drawing.Size(617, 630);
			this.ccsPanelMain.TabIndex = 4;
			// 
			// pictureBoxMask
			// 
			this.pictureBoxMask.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxMask.InitialImage")));
			this.pictureBoxMask.Location = new System.Drawing.Point(134, 588);
			this.pictureBoxMask.Name = "pictureBoxMask";
			this.pictureBoxMask.Size = new System.Drawing.Size(100, 31);
			this.pictureBoxMask.TabIndex = 5;
			this.pictureBoxMask.TabStop = false;
			// 
			// pictureBoxMap
			// 
			this.pictureBoxMap.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxMap.InitialImage")));
			this.pictureBoxMap.Location = new System.Drawing.Point(12, 583);
			this.pictureBoxMap.Name = "pictureBoxMap";
			this.pictureBoxMap.Size = new System.Drawing.Size(100, 36);
			this.pictureBoxMap.TabIndex = 4;
			this.pictureBoxMap.TabStop = false;
			this.pictureBoxMap.Visible = false;
			// 
			// ccsGroupBoxMap
			// 
			this.ccsGroupBoxMap.Dock = System.Windows.Forms.DockStyle.Top;
			this.ccsGroupBoxMap.Location = new System.Drawing.Point(0, 0);
			this.ccsGroupBoxMap.Name = "ccsGroupBoxMap";
			this.ccsGroupBoxMap.Size = new System.Drawing.Size(617, 575);
			this.ccsGroupBoxMap.TabIndex = 3;
			this.ccsGroupBoxMap.TabStop = false;
			this.ccsGroupBoxMap.Text = "__Map";
			// 
			// ccsButtonClose
			// 
			this.ccsButtonClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.ccsButtonClose.BackColor = System.Drawing.Color.Transparent;
			this.ccsButtonClose.Location = new System.Drawing.Point(534, 598);
			this.ccsButtonClose.MinimumSize = new System.Drawing.Size(0, 20);
			this.ccsButtonClose.Name = "ccsButtonClose";
			this.ccsButtonClose.Size = new System.Drawing.Size(75, 23);
			this.ccsButtonClose.TabIndex = 2;
			this.ccsButtonClose.Text = "__Close";
			this.ccsButtonClose.UseVisualStyleBackColor = false;
			this.ccsButtonClose.Click += new System.EventHandler(this.ccsButtonClose_Click);
			// 
			// DLG_CzechMap
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(617, 630);
			this.Controls.Add(this.ccsPanelMain);
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DLG_CzechMap";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ccsPanelMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMask)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMap)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose( bool disposing )
		{
			// Managed cleanup runs only when disposing is true, and the finally makes sure the
			// base form is disposed even if a component throws.
			if( disposing )
			{
				try
				{
					DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}

		private void ccsButtonClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void onRegionClick(object sender, MapControlEventArgs me)
		{
			// Close is requested before subscribers run, and the view's sender and arguments are
			// passed on unchanged.
			this.Close();
			raise_RegionClick(sender, me);
		}
		#endregion
	}
}
