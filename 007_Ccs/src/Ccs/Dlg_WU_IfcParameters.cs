/*
 * Shows three IFC export check boxes and keeps their state per user in the registry. The
 * constructor builds the controls, replaces their captions through HN_Translation, then loads the
 * saved values. The states are written back when the control is disposed with disposing true, so
 * they carry over to the next session without a separate save call.
 */
using System.ComponentModel;
using System.Drawing;
using Microsoft.Win32;
using System.Windows.Forms;

namespace Ccs
{
  public class Dlg_WU_IfcParameters : UserControl
  {
    private System.Windows.Forms.CheckBox checkBoxHD;
    private System.Windows.Forms.CheckBox checkBoxSurfacic;
    private System.Windows.Forms.CheckBox checkBoxTreatments;
    private System.ComponentModel.Container components;

    public Dlg_WU_IfcParameters()
    {
      InitializeComponent();

      Translate();
      // OpenSubKey returns null when the key has never been written, leaving every box unchecked
      // as designed.
      using (RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(@"Software\Telnetix\Ccs\Settings\IfcSettings"))
      {
        if (registryKey != null)
        {
          // A missing value reads as 0, and only a stored 1 checks the box; any other number
          // leaves it cleared.
          bool checkedHD = (int)registryKey.GetValue("profilesHD", 0) == 1;
          checkBoxHD.Checked = checkedHD;

          bool checkedTreatments = (int)registryKey.GetValue("profilesTreatments", 0) == 1;
          checkBoxTreatments.Checked = checkedTreatments;

          bool checkedSurfacic = (int)registryKey.GetValue("profilesSurfacic", 0) == 1;
          checkBoxSurfacic.Checked = checkedSurfacic;
        }
      }
    }

    void Translate()
    {
      using (HN_Translation translation = new HN_Translation("IFCDAT_DLG"))
      {
        checkBoxHD.Text = translation.Get(36, checkBoxHD.Text);
        checkBoxTreatments.Text = translation.Get(37, checkBoxTreatments.Text);
        checkBoxSurfacic.Text = translation.Get(38, checkBoxSurfacic.Text);
      }
    }

    void SaveSettingsAndDisposeComponents() {
      // CreateSubKey opens the key, or creates it on the first save, and each box is stored as a
      // DWORD of 1 or 0.
      using (RegistryKey registryKey = Registry.CurrentUser.CreateSubKey(@"Software\Telnetix\Ccs\Settings\IfcSettings"))
      {
        int checkedHD = checkBoxHD.Checked ? 1 : 0;
        registryKey.SetValue("profilesHD", checkedHD, RegistryValueKind.DWord);
        int checkedTreatments = checkBoxTreatments.Checked ? 1 : 0;
        registryKey.SetValue("profilesTreatments", checkedTreatments, RegistryValueKind.DWord);
        int checkedSurfac = checkBoxSurfacic.Checked ? 1 : 0;
        registryKey.SetValue("profilesSurfacic", checkedSurfac, RegistryValueKind.DWord);
        registryKey.Close();
      }
      if (components != null) {
        components.Dispose();
      }
    }

    private void InitializeComponent()
    {
      this.checkBoxHD = new System.Windows.Forms.CheckBox();
      this.checkBoxSurfacic = new System.Windows.Forms.CheckBox();
      this.checkBoxTreatments = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      // 
      // checkBoxHD
      // 
      this.checkBoxHD.AutoSize = true;
      this.checkBoxHD.Location = new System.Drawing.Point(3, 3);
      this.checkBoxHD.Name = "checkBoxHD";
      this.checkBoxHD.Size = new System.Drawing.Size(128, 17);
      this.checkBoxHD.TabIndex = 0;
      this.checkBoxHD.Text = "_Export profiles in HD";
      this.checkBoxHD.UseVisualStyleBackColor = true;
      // 
      // checkBoxSurfacic
      // 
      this.checkBoxSurfacic.AutoSize = true;
      this.checkBoxSurfacic.Location = new System.Drawing.Point(3, 49);
      this.checkBoxSurfacic.Name = "checkBoxSurfacic";
      this.checkBoxSurfacic.Size = new System.Drawing.Size(270, 17);
      this.checkBoxSurfacic.TabIndex = 1;
      this.checkBoxSurfacic.Text = "_Export profiles as surfacic for software compatibility";
      this.checkBoxSurfacic.UseVisualStyleBackColor = true;
      // 
      // checkBoxTreatments
      // 
      this.checkBoxTreatments.AutoSize = true;
      this.checkBoxTreatments.Location = new System.Drawing.Point(3, 26);
      this.checkBoxTreatments.Name = "checkBoxTreatments";
      this.checkBoxTreatments.Size = new System.Drawing.Size(282, 17);
      this.checkBoxTreatments.TabIndex = 2;
      this.checkBoxTreatments.Text = "_Export treatments (Only when in HD and not surfacic)";
      this.checkBoxTreatments.UseVisualStyleBackColor = true;
      // 
      // Dlg_WU_IfcParameters
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.checkBoxSurfacic);
      this.Controls.Add(this.checkBoxTreatments);
      this.Controls.Add(this.checkBoxHD);
      this.Name = "Dlg_WU_IfcParameters";
      this.Size = new System.Drawing.Size(351, 150);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          // Saving runs before base.Dispose, which disposes the child check boxes whose states are
          // read here; the finally still disposes the base if saving throws.
          SaveSettingsAndDisposeComponents();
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
