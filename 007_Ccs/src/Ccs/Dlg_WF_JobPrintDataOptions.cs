/*
 * A modal options dialog that asks whether to edit text, print job data, or do both, and reports
 * the choice through SelectedOption. InitializeComponent builds the layout with placeholder
 * captions, and Translate replaces them with entries from the "WF_JPR_OP" translation table. The
 * OK button closes the dialog with DialogResult.Yes and Cancel closes it with DialogResult.Cancel,
 * so callers should test for Yes before reading SelectedOption.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Kernel.dotnet.Translation;

namespace Ccs
{
	public class Dlg_WF_JobPrintDataOptions : Form
	{
		private RadioButton _editRadioButton;
		private RadioButton _printRadioButton;
		private RadioButton _editAndPrintRadioButton;
		private FlowLayoutPanel _buttonsPanel;
		private Button _cancelButton;
		private Button _okButton;
		private TableLayoutPanel _mainTableLayoutPanel;
		private GroupBox _optionsGroupBox;
		private Panel _mainPanel;
		private Container components = null;

		/// <summary>
		/// The edit button is tested first and the print button second, so any other state yields
		/// EDIT_AND_PRINT_JOB_DATA, including one where no button is checked.
		/// </summary>
		public PrintJobDataOption SelectedOption
		{
			get
			{
				if (_editRadioButton.Checked)
				{
					GC.KeepAlive(this);
					return PrintJobDataOption.EDIT_TEXT;
				}
				if (_printRadioButton.Checked)
				{
					GC.KeepAlive(this);
					return PrintJobDataOption.PRINT_JOB_DATA;
				}
				return PrintJobDataOption.EDIT_AND_PRINT_JOB_DATA;
			}
		}

		private void ReleaseComponents()
		{
			Container container = components;
			if (container != null)
			{
				container.Dispose();
			}
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseComponents();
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

		/// <summary>
		/// Each caption is looked up by a fixed index from 0 to 6, with its placeholder text passed
		/// alongside, and the translation object is disposed once every caption is set.
		/// </summary>
		protected void Translate()
		{
			HN_Translation hN_Translation = new HN_Translation("WF_JPR_OP");
			Text = hN_Translation.Get(0, "__Job Data Print Options");
			_optionsGroupBox.Text = hN_Translation.Get(1, "__Select the actions to perform");
			_editRadioButton.Text = hN_Translation.Get(2, "__Edit text");
			_printRadioButton.Text = hN_Translation.Get(3, "__Print job data");
			_editAndPrintRadioButton.Text = hN_Translation.Get(4, "__Edit text and print job data");
			_okButton.Text = hN_Translation.Get(5, "__OK");
			_cancelButton.Text = hN_Translation.Get(6, "__Cancel");
			IDisposable disposable = hN_Translation;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The print button starts checked, so SelectedOption returns PRINT_JOB_DATA until the user
		/// changes it. The buttons panel flows right to left, which puts Cancel, added first, at
		/// the right edge with OK to its left.
		/// </summary>
		private void InitializeComponent()
		{
			this._editRadioButton = new System.Windows.Forms.RadioButton();
			this._printRadioButton = new System.Windows.Forms.RadioButton();
			this._editAndPrintRadioButton = new System.Windows.Forms.RadioButton();
			this._buttonsPanel = new System.Windows.Forms.FlowLayoutPanel();
			this._cancelButton = new System.Windows.Forms.Button();
			this._okButton = new System.Windows.Forms.Button();
			this._mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._optionsGroupBox = new System.Windows.Forms.GroupBox();
			this._mainPanel = new System.Windows.Forms.Panel();
			this._buttonsPanel.SuspendLayout();
			this._mainTableLayoutPanel.SuspendLayout();
			this._optionsGroupBox.SuspendLayout();
			this._mainPanel.SuspendLayout();
			base.SuspendLayout();
			this._editRadioButton.AutoSize = true;
			this._editRadioButton.Location = new System.Drawing.Point(3, 3);
			this._editRadioButton.Name = "_editRadioButton";
			this._editRadioButton.Size = new System.Drawing.Size(75, 17);
			this._editRadioButton.TabIndex = 0;
			this._editRadioButton.Text = "__Edit text";
			this._editRadioButton.UseVisualStyleBackColor = true;
			this._printRadioButton.AutoSize = true;
			this._printRadioButton.Checked = true;
			this._printRadioButton.Location = new System.Drawing.Point(3, 26);
			this._printRadioButton.Name = "_printRadioButton";
			this._printRadioButton.Size = new System.Drawing.Size(99, 17);
			this._printRadioButton.TabIndex = 1;
			this._printRadioButton.TabStop = true;
			this._printRadioButton.Text = "__Print job data";
			this._printRadioButton.UseVisualStyleBackColor = true;
			this._editAndPrintRadioButton.AutoSize = true;
			this._editAndPrintRadioButton.Location = new System.Drawing.Point(3, 49);
			this._editAndPrintRadioButton.Name = "_editAndPrintRadioButton";
			this._editAndPrintRadioButton.Size = new System.Drawing.Size(160, 17);
			this._editAndPrintRadioButton.TabIndex = 2;
			this._editAndPrintRadioButton.Text = "__Edit text and print job data";
			this._editAndPrintRadioButton.UseVisualStyleBackColor = true;
			this._buttonsPanel.AutoSize = true;
			this._buttonsPanel.BackColor = System.Drawing.SystemColors.Control;
			this._buttonsPanel.Controls.Add(this._cancelButton);
			this._buttonsPanel.Controls.Add(this._okButton);
			this._buttonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._buttonsPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this._buttonsPanel.Location = new System.Drawing.Point(0, 146);
			this._buttonsPanel.Name = "_buttonsPanel";
			this._buttonsPanel.Padding = new System.Windows.Forms.Padding(3);
			this._buttonsPanel.Size = new System.Drawing.Size(468, 35);
			this._buttonsPanel.TabIndex = 3;
			this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._cancelButton.Location = new System.Drawing.Point(384, 6);
			this._cancelButton.Name = "_cancelButton";
			this._cancelButton.Size = new System.Drawing.Size(75, 23);
			this._cancelButton.TabIndex = 0;
			this._cancelButton.Text = "__Cancel";
			this._cancelButton.UseVisualStyleBackColor = true;
			this._okButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this._okButton.Location = new System.Drawing.Point(303, 6);
			this._okButton.Name = "_okButton";
			this._okButton.Size = new System.Drawing.Size(75, 23);
			this._okButton.TabIndex = 1;
			this._okButton.Text = "__OK";
			this._okButton.UseVisualStyleBackColor = true;
			this._mainTableLayoutPanel.ColumnCount = 1;
			this._mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this._mainTableLayoutPanel.Controls.Add(this._editRadioButton, 0, 0);
			this._mainTableLayoutPanel.Controls.Add(this._editAndPrintRadioButton, 0, 2);
			this._mainTableLayoutPanel.Controls.Add(this._printRadioButton, 0, 1);
			this._mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._mainTableLayoutPanel.Location = new System.Drawing.Point(15, 28);
			this._mainTableLayoutPanel.Name = "_mainTableLayoutPanel";
			this._mainTableLayoutPanel.RowCount = 3;
			this._mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._mainTableLayoutPanel.Size = new System.Drawing.Size(418, 83);
			this._mainTableLayoutPanel.TabIndex = 4;
			this._optionsGroupBox.Controls.Add(this._mainTableLayoutPanel);
			this._optionsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this._optionsGroupBox.Location = new System.Drawing.Point(10, 10);
			this._optionsGroupBox.Name = "_optionsGroupBox";
			this._optionsGroupBox.Padding = new System.Windows.Forms.Padding(15);
			this._optionsGroupBox.Size = new System.Drawing.Size(448, 126);
			this._optionsGroupBox.TabIndex = 5;
			this._optionsGroupBox.TabStop = false;
			this._optionsGroupBox.Text = "__Select the actions to perform";
			this._mainPanel.Controls.Add(this._optionsGroupBox);
			this._mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._mainPanel.Location = new System.Drawing.Point(0, 0);
			this._mainPanel.Name = "_mainPanel";
			this._mainPanel.Padding = new System.Windows.Forms.Padding(10);
			this._mainPanel.Size = new System.Drawing.Size(468, 146);
			this._mainPanel.TabIndex = 6;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			base.ClientSize = new System.Drawing.Size(468, 181);
			base.Controls.Add(this._mainPanel);
			base.Controls.Add(this._buttonsPanel);
			base.Name = "Dlg_WF_JobPrintDataOptions";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "__Job Data Print Options";
			this._buttonsPanel.ResumeLayout(false);
			this._mainTableLayoutPanel.ResumeLayout(false);
			this._mainTableLayoutPanel.PerformLayout();
			this._optionsGroupBox.ResumeLayout(false);
			this._mainPanel.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
