/*
 * Shows three radio buttons that set a shared BoolFilter's Value to null, true or false and then
 * raise FilterChanged. The public constructor reads the filter's current state to pick the
 * starting button, and each later change goes through OnCheckedChanged, which writes the filter
 * before notifying listeners.
 */
using FilterableGridView.Filters;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace FilterableGridView.Controls.Bool
{
	internal class BoolFilterPanel : UserControl
	{
		private readonly BoolFilter boolFilter;

		public event FilterChangedHandler FilterChanged;

		private BoolFilterPanel()
		{
			InitializeComponent();
			translate();
			Dock = DockStyle.Fill;
		}

		/// <summary>
		/// Replaces the designer placeholder captions with the texts HN_Localization returns for
		/// the "TEXT_FILTER" group; it runs after InitializeComponent so the buttons already exist.
		/// </summary>
		private void translate()
		{
            Kernel.dotnet.HN_Localization trans = new Kernel.dotnet.HN_Localization("TEXT_FILTER");
            radioButtonAll.Text = trans.Translate(6, "__All");
            radioButtonChecked.Text = trans.Translate(7, "__Checked");
            radioButtonUnchecked.Text = trans.Translate(8, "__Unchecked");

        }

		public BoolFilterPanel(BoolFilter boolFilter)
		{
			InitializeComponent();
			translate();
			Dock = DockStyle.Fill;

			// This is assigned before any button is checked below, because checking a button runs
			// OnCheckedChanged, which writes to boolFilter. FilterChanged has no subscribers yet,
			// so that first write raises nothing outward.
			this.boolFilter = boolFilter;

			if (boolFilter.IsActive)
			{
				if (boolFilter.Value == true)
					radioButtonChecked.Checked = true;
				else
					radioButtonUnchecked.Checked = true;
			}
			else
			{
				radioButtonAll.Checked = true;
			}
		}

		private void OnCheckedChanged(object sender, EventArgs e)
		{
			var button = sender as RadioButton;
			// A switch fires CheckedChanged on both the old and the new button. The Checked test
			// lets only the new one write the filter, so one switch raises one FilterChanged.
			if (button == radioButtonAll && button.Checked)
			{
				boolFilter.Value = null;
				FilterChanged?.Invoke(this);
			}

			if (button == radioButtonChecked && button.Checked)
			{
				boolFilter.Value = true;
				FilterChanged?.Invoke(this);
			}

			if (button == radioButtonUnchecked && button.Checked)
			{
				boolFilter.Value = false;
				FilterChanged?.Invoke(this);
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel = new System.Windows.Forms.Panel();
			this.radioButtonUnchecked = new System.Windows.Forms.RadioButton();
			this.radioButtonChecked = new System.Windows.Forms.RadioButton();
			this.radioButtonAll = new System.Windows.Forms.RadioButton();
			this.panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel
			// 
			this.panel.Controls.Add(this.radioButtonUnchecked);
			this.panel.Controls.Add(this.radioButtonChecked);
			this.panel.Controls.Add(this.radioButtonAll);
			this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel.Location = new System.Drawing.Point(0, 0);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(150, 150);
			this.panel.TabIndex = 0;
			// 
			// radioButtonUnchecked
			// 
			this.radioButtonUnchecked.AutoSize = true;
			this.radioButtonUnchecked.Location = new System.Drawing.Point(4, 52);
			this.radioButtonUnchecked.Name = "radioButtonUnchecked";
			this.radioButtonUnchecked.Size = new System.Drawing.Size(93, 17);
			this.radioButtonUnchecked.TabIndex = 2;
			this.radioButtonUnchecked.TabStop = true;
			this.radioButtonUnchecked.Text = "__Unchecked";
			this.radioButtonUnchecked.UseVisualStyleBackColor = true;
			this.radioButtonUnchecked.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
			// 
			// radioButtonChecked
			// 
			this.radioButtonChecked.AutoSize = true;
			this.radioButtonChecked.Location = new System.Drawing.Point(4, 28);
			this.radioButtonChecked.Name = "radioButtonChecked";
			this.radioButtonChecked.Size = new System.Drawing.Size(80, 17);
			this.radioButtonChecked.TabIndex = 1;
			this.radioButtonChecked.TabStop = true;
			this.radioButtonChecked.Text = "__Checked";
			this.radioButtonChecked.UseVisualStyleBackColor = true;
			this.radioButtonChecked.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
			// 
			// radioButtonAll
			// 
			this.radioButtonAll.AutoSize = true;
			this.radioButtonAll.Location = new System.Drawing.Point(4, 4);
			this.radioButtonAll.Name = "radioButtonAll";
			this.radioButtonAll.Size = new System.Drawing.Size(48, 17);
			this.radioButtonAll.TabIndex = 0;
			this.radioButtonAll.TabStop = true;
			this.radioButtonAll.Text = "__All";
			this.radioButtonAll.UseVisualStyleBackColor = true;
			this.radioButtonAll.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
			// 
			// BoolFilterPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel);
			this.Name = "BoolFilterPanel";
			this.panel.ResumeLayout(false);
			this.panel.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private IContainer components;
		private Panel panel;
		private RadioButton radioButtonUnchecked;
		private RadioButton radioButtonChecked;
		private RadioButton radioButtonAll;
	}
}
