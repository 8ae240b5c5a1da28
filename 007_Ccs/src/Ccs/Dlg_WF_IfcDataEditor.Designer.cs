namespace Ccs
{
    using Kernel.dotnet.Translation;
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;

    public class Dlg_WF_IfcDataEditor : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.TabControl tabMetaData;
        private System.Windows.Forms.Button buttonOk;
        private unsafe H_VariableVeListDefinition* m_referenceList;
        private unsafe H_VariableVeListDefinition* m_resultList;
        private System.ComponentModel.Container components;

        private static string ConstructionTabName = "Construction";
        private static string FlowPanelName = "FlowPanel";

        protected override unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }   
        
        /// <summary>
        /// Creates the tab container.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="parentCtrl">The parent control.</param>
        /// <returns>tab container</returns>
        Control CreateTabContainer(string name, Control parentCtrl)
        {
            TabPage tp = new TabPage(name);
            tp.Name = tp.Text;
            tp.UseVisualStyleBackColor = true;
            parentCtrl.Controls.Add(tp);

            FlowLayoutPanel mainPanel = new FlowLayoutPanel();
            mainPanel.Name = FlowPanelName;
            mainPanel.Dock = DockStyle.Fill;
            mainPanel.FlowDirection = FlowDirection.TopDown;
            mainPanel.AutoScroll = true;
            mainPanel.AutoSize = true;
            mainPanel.WrapContents = false;

            tp.Controls.Add(mainPanel);

            return mainPanel;
        }

        /// <summary>
        /// Adds the ifc parameters tab.
        /// </summary>
        void AddIfcParametersTab()
        {
            HN_Translation transl = new HN_Translation("IFCDAT_DLG");
            int ifcParametersIndex = 35;
            string ifcparametersname = transl.Get(ifcParametersIndex, "_IFC Parameters");
            if(transl != null)
            {
                ((IDisposable)transl).Dispose();
            }
            Control ctrl = CreateTabContainer(ifcparametersname, this.tabMetaData);
            Dlg_WU_IfcParameters dlg = new Dlg_WU_IfcParameters();
            ctrl.Controls.Add(dlg);
        }        

        private void Translate()
        {
            HN_Translation transl = new HN_Translation("IFCDAT_DLG");
            this.buttonCancel.Text = transl.Get(2, buttonCancel.Text);
            this.buttonOk.Text = transl.Get(1, buttonOk.Text);
            this.Text = transl.Get(0, this.Text);
            if (transl != null)
            {
                ((IDisposable)transl).Dispose();
            }
        }

        private void InitializeComponent()
        {
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.tabMetaData = new System.Windows.Forms.TabControl();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonCancel.Location = new System.Drawing.Point(503, 534);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 73;
            this.buttonCancel.Text = "_Cancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // buttonOk
            // 
            this.buttonOk.BackColor = System.Drawing.Color.Transparent;
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonOk.Location = new System.Drawing.Point(418, 534);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 72;
            this.buttonOk.Text = "_Ok";
            this.buttonOk.UseVisualStyleBackColor = false;
            // 
            // tabMetaData
            // 
            this.tabMetaData.Location = new System.Drawing.Point(0, 12);
            this.tabMetaData.Name = "tabMetaData";
            this.tabMetaData.SelectedIndex = 0;
            this.tabMetaData.Size = new System.Drawing.Size(583, 516);
            this.tabMetaData.TabIndex = 0;
            // 
            // Dlg_WF_IfcDataEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(584, 562);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.tabMetaData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Dlg_WF_IfcDataEditor";
            this.Text = "_IFC Data Editor";
            this.ResumeLayout(false);

        }
    }
}
