/*
 * Hosts a solar-protection user control passed in by the caller. The control fills the panel above
 * a bottom strip holding one OK button, which closes the form. The constructor also keeps the
 * control's SolarProtection object and translates the button caption from the CHOICE_VIEW table.
 */
using System;
using System.Drawing;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.Database;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.ParametricBlocks;

namespace Ccs
{
	public class Dlg_WF_SolarProtection : System.Windows.Forms.Form
	{
		HN_SolarProtection m_SolarProtection;
		System.Windows.Forms.Button Button_OK;
		System.Windows.Forms.Panel Panel_ExitButton;
		System.Windows.Forms.Panel Panel_UserControl;
		
		public Dlg_WF_SolarProtection(Dlg_WU_SolarProtection SolarProtectionUserControl)
		{
			bool success = false;
			try
			{
				InitializeComponent();
				m_SolarProtection = SolarProtectionUserControl.SolarProtection;
				
				// Fill docking makes the control take the whole panel, and that panel in turn
				// fills the space above the button strip.
				SolarProtectionUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
				this.Panel_UserControl.Controls.Add(SolarProtectionUserControl);
				
				Presentation.Winforms.Translation.H_Translate htrans = new Presentation.Winforms.Translation.H_Translate("CHOICE_VIEW");
				this.Button_OK.Text = htrans.Get(0, "__OK");
				
				GC.KeepAlive(this);
				success = true;
			}
			finally
			{
				if (!success)
				{
					base.Dispose(true);
				}
			}
		}


		/// <summary>
		/// Private, so only this class can build the form without a hosted control;
		/// m_SolarProtection is then null.
		/// </summary>
		private Dlg_WF_SolarProtection()
		{
			bool success = false;
			try
			{
				InitializeComponent();
				m_SolarProtection = null;
				
				success = true;
			}
			finally
			{
				if (!success)
				{
					base.Dispose(true);
				}
			}
		}


		private void Button_OK_Click(object sender, EventArgs e)
		{
			this.Close();
		}


		private void InitializeComponent()
		{
			this.Button_OK = new System.Windows.Forms.Button();
			this.Panel_ExitButton = new System.Windows.Forms.Panel();
			this.Panel_UserControl = new System.Windows.Forms.Panel();
			this.Panel_ExitButton.SuspendLayout();
			this.SuspendLayout();
			// 
			// Button_OK
			// 
			this.Button_OK.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.Button_OK.Location = new System.Drawing.Point(477, 3);
			this.Button_OK.Name = "Button_OK";
			this.Button_OK.Size = new System.Drawing.Size(75, 23);
			this.Button_OK.TabIndex = 0;
			this.Button_OK.Text = "__OK";
			this.Button_OK.UseVisualStyleBackColor = true;
			this.Button_OK.Click += new System.EventHandler(this.Button_OK_Click);
			// 
			// Panel_ExitButton
			// 
			this.Panel_ExitButton.Controls.Add(this.Button_OK);
			this.Panel_ExitButton.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.Panel_ExitButton.Location = new System.Drawing.Point(0, 432);
			this.Panel_ExitButton.Margin = new System.Windows.Forms.Padding(0);
			this.Panel_ExitButton.Name = "Panel_ExitButton";
			this.Panel_ExitButton.Size = new System.Drawing.Size(564, 29);
			this.Panel_ExitButton.TabIndex = 2;
			// 
			// Panel_UserControl
			// 
			this.Panel_UserControl.AutoSize = true;
			this.Panel_UserControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel_UserControl.Location = new System.Drawing.Point(0, 0);
			this.Panel_UserControl.Name = "Panel_UserControl";
			this.Panel_UserControl.Size = new System.Drawing.Size(564, 432);
			this.Panel_UserControl.TabIndex = 3;
			// 
			// Dlg_WF_SolarProtection
			// 
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(564, 461);
			this.Controls.Add(this.Panel_UserControl);
			this.Controls.Add(this.Panel_ExitButton);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(580, 500);
			this.Name = "Dlg_WF_SolarProtection";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Panel_ExitButton.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	} // Dlg_WF_SolarProtection
}
