using System;
using System.Windows.Forms;
using System.Drawing;
using Kernel.dotnet;
using System.Runtime.ExceptionServices;
using Presentation.Winforms;

using static System.Windows.Forms.Keys;

namespace Ccs
{
	public partial class Dlg_WF_ListModules : Form
	{
		private class ModuleItem
		{
			private int _moduleId;

			private string _text;

			public ModuleItem(int moduleId, string text)
			{
				_moduleId = moduleId;
				_text = text;
			}

			public int GetModuleId()
			{
				return _moduleId;
			}

			public override string ToString()
			{
				return _text;
			}
		}
		private Button btn_Ok;

		private CheckedListBox clbModules;

		private Panel panel1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private bool _isInitialized;

		private bool _isDirty;

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
            if (disposing)
                Dispose2(disposing);
            else
                base.Dispose(false);
		}

        private void Dispose2(bool disposing)
        {
            try
            {
                System.ComponentModel.Container container = components;
                container?.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
			btn_Ok = new Button();
			clbModules = new CheckedListBox();
			panel1 = new Panel();
			panel1.SuspendLayout();
			SuspendLayout();
			btn_Ok.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btn_Ok.DialogResult = DialogResult.OK;
			btn_Ok.Location = new System.Drawing.Point(182, 6);
			btn_Ok.Name = "btn_Ok";
			btn_Ok.Size = new System.Drawing.Size(75, 23);
			btn_Ok.TabIndex = 10;
			btn_Ok.Text = "__OK";
			btn_Ok.UseVisualStyleBackColor = true;
			btn_Ok.Click += OnOkClicked;
			clbModules.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			clbModules.FormattingEnabled = true;
			clbModules.Location = new System.Drawing.Point(12, 12);
			clbModules.Name = "clbModules";
			clbModules.Size = new System.Drawing.Size(236, 259);
			clbModules.TabIndex = 11;
			clbModules.ItemCheck += OnModuleStateChanged;
			panel1.BackColor = System.Drawing.SystemColors.Control;
			panel1.Controls.Add(btn_Ok);
			panel1.Dock = DockStyle.Bottom;
			panel1.Location = new System.Drawing.Point(0, 277);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(260, 35);
			panel1.TabIndex = 12;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			BackColor = System.Drawing.SystemColors.Window;
			base.ClientSize = new System.Drawing.Size(260, 312);
			base.Controls.Add(panel1);
			base.Controls.Add(clbModules);
			ForeColor = System.Drawing.SystemColors.WindowText;
			base.Name = "Dlg_WF_ListModules";
			base.StartPosition = FormStartPosition.CenterParent;
			Text = "__Modules activated";
			base.Load += OnWindowLoad;
			panel1.ResumeLayout(false);
			ResumeLayout(false);
		}

		private unsafe void OnModuleStateChanged(object sender, ItemCheckEventArgs e)
		{
			if (_isInitialized)
			{
				HLicenseManager.Manager* manager = Native.MHLicenseManager_Instance();
				if (Native.MHLicense_IsValid(Native.MHLicenseManager_GetHLicense(manager)))
				{
					ModuleItem moduleItem = (ModuleItem)clbModules.Items[e.Index];
					byte b = (byte)((e.NewValue == CheckState.Checked) ? 1 : 0);
					Native.MHLicenseManager_SetModuleFilter(manager, moduleItem.GetModuleId(), b != 0);
				}
				_isDirty = true;
			}
		}

		private void OnWindowLoad(object sender, EventArgs e)
		{
			using (HN_Translation hN_Translation = new HN_Translation("LIC_DLG"))
			{
				Text = hN_Translation.Get(31, Text);
				btn_Ok.Text = hN_Translation.Get(0, "__OK");
			}
		}

		#endregion
	}
}
