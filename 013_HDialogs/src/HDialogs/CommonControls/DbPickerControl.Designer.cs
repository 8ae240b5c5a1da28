using System.ComponentModel;
using System.Windows.Forms;
using Presentation.Winforms.Translation;

namespace HDialogs.CommonControls
{
    public partial class DbPickerControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainPickerLayout = new System.Windows.Forms.TableLayoutPanel();
            this.cbPrefix = new System.Windows.Forms.ComboBox();
            this.tbCode = new MelneRen.CcsTextBox();
            this.tbDescription = new MelneRen.CcsTextBox();
            this.bChoose = new MelneRen.VelranexButton();
            this.bEdit = new MelneRen.VelranexButton();
            this.ttToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mainPickerLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPickerLayout
            // 
            this.mainPickerLayout.ColumnCount = 5;
            this.mainPickerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 113F));
            this.mainPickerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.mainPickerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainPickerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainPickerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainPickerLayout.Controls.Add(this.cbPrefix, 0, 0);
            this.mainPickerLayout.Controls.Add(this.tbCode, 1, 0);
            this.mainPickerLayout.Controls.Add(this.tbDescription, 2, 0);
            this.mainPickerLayout.Controls.Add(this.bChoose, 3, 0);
            this.mainPickerLayout.Controls.Add(this.bEdit, 4, 0);
            this.mainPickerLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPickerLayout.Location = new System.Drawing.Point(0, 0);
            this.mainPickerLayout.MinimumSize = new System.Drawing.Size(0, 21);
            this.mainPickerLayout.Name = "mainPickerLayout";
            this.mainPickerLayout.RowCount = 1;
            this.mainPickerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainPickerLayout.Size = new System.Drawing.Size(343, 27);
            this.mainPickerLayout.TabIndex = 0;
            // 
            // cbPrefix
            // 
            this.cbPrefix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPrefix.FormattingEnabled = true;
            this.cbPrefix.Location = new System.Drawing.Point(3, 3);
            this.cbPrefix.Name = "cbPrefix";
            this.cbPrefix.Size = new System.Drawing.Size(107, 21);
            this.cbPrefix.TabIndex = 0;
            // 
            // tbCode
            // 
            this.tbCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            // 
            // tbCode.Border
            // 
            this.tbCode.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.tbCode.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.tbCode.Border.Class = "TextBoxBorder";
            this.tbCode.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbCode.DisabledBackColor = System.Drawing.Color.White;
            this.tbCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.tbCode.Location = new System.Drawing.Point(116, 3);
            this.tbCode.MinimumSize = new System.Drawing.Size(0, 20);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(94, 20);
            this.tbCode.TabIndex = 1;
            this.tbCode.WordWrap = false;
            this.tbCode.TextChanged += new System.EventHandler(this.tbCode_TextChanged);
            // 
            // tbDescription
            // 
            this.tbDescription.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            // 
            // tbDescription.Border
            // 
            this.tbDescription.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.tbDescription.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.tbDescription.Border.Class = "TextBoxBorder";
            this.tbDescription.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbDescription.DisabledBackColor = System.Drawing.Color.White;
            this.tbDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDescription.Enabled = false;
            this.tbDescription.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.tbDescription.Location = new System.Drawing.Point(216, 3);
            this.tbDescription.MinimumSize = new System.Drawing.Size(0, 20);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(76, 20);
            this.tbDescription.TabIndex = 2;
            this.tbDescription.WordWrap = false;
            // 
            // bChoose
            // 
            this.bChoose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bChoose.BackColor = System.Drawing.Color.Transparent;
            this.bChoose.BackgroundImage = global::HDialogs.Properties.Resources.auswahl;
            this.bChoose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bChoose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bChoose.Location = new System.Drawing.Point(297, 2);
            this.bChoose.Margin = new System.Windows.Forms.Padding(2);
            this.bChoose.MaximumSize = new System.Drawing.Size(20, 20);
            this.bChoose.MinimumSize = new System.Drawing.Size(20, 20);
            this.bChoose.Name = "bChoose";
            this.bChoose.Size = new System.Drawing.Size(20, 20);
            this.bChoose.TabIndex = 3;
            this.bChoose.Text = " ";
            this.bChoose.UseVisualStyleBackColor = false;
            this.bChoose.Click += new System.EventHandler(this.bChoose_Click);
            // 
            // bEdit
            // 
            this.bEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bEdit.BackColor = System.Drawing.Color.Transparent;
            this.bEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bEdit.Image = global::HDialogs.Properties.Resources.keyboard;
            this.bEdit.Location = new System.Drawing.Point(321, 2);
            this.bEdit.Margin = new System.Windows.Forms.Padding(2);
            this.bEdit.MaximumSize = new System.Drawing.Size(20, 20);
            this.bEdit.MinimumSize = new System.Drawing.Size(20, 20);
            this.bEdit.Name = "bEdit";
            this.bEdit.Size = new System.Drawing.Size(20, 20);
            this.bEdit.TabIndex = 4;
            this.bEdit.Text = " ";
            this.bEdit.UseVisualStyleBackColor = false;
            this.bEdit.Click += new System.EventHandler(this.bEdit_Click);
            // 
            // DbPickerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.mainPickerLayout);
            this.Name = "DbPickerControl";
            this.Size = new System.Drawing.Size(343, 27);
            this.mainPickerLayout.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private TableLayoutPanel mainPickerLayout;
        private ComboBox cbPrefix;
        private MelneRen.CcsTextBox tbCode;
        private MelneRen.CcsTextBox tbDescription;
        private MelneRen.VelranexButton bChoose;
        private MelneRen.VelranexButton bEdit;
        private ToolTip ttToolTip;

    }
}
