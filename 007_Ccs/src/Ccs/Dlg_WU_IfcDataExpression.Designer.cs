namespace Ccs
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using PresentationHC.Presentation.Components.Ccs;

    partial class Dlg_WU_IfcDataExpression
    {
        private System.Windows.Forms.PictureBox pictureValueState;
        private System.Windows.Forms.ComboBox comboBoxExpressionValue;
        private System.Windows.Forms.ImageList imageListValueType;
        private System.Windows.Forms.RichTextBox richTextBoxName;
        private System.ComponentModel.IContainer components;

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
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureValueState = new System.Windows.Forms.PictureBox();
            this.comboBoxExpressionValue = new System.Windows.Forms.ComboBox();
            this.imageListValueType = new System.Windows.Forms.ImageList(this.components);
            this.richTextBoxName = new System.Windows.Forms.RichTextBox();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WU_IfcDataExpression));
            ((System.ComponentModel.ISupportInitialize)(this.pictureValueState)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureValueState
            // 
            this.pictureValueState.Location = new System.Drawing.Point(525, 2);
            this.pictureValueState.Name = "pictureValueState";
            this.pictureValueState.Size = new System.Drawing.Size(20, 20);
            this.pictureValueState.TabIndex = 2;
            this.pictureValueState.TabStop = false;
            // 
            // comboBoxExpressionValue
            // 
            this.comboBoxExpressionValue.FormattingEnabled = true;
            this.comboBoxExpressionValue.Location = new System.Drawing.Point(256, 2);
            this.comboBoxExpressionValue.MaxLength = 255;
            this.comboBoxExpressionValue.Name = "comboBoxExpressionValue";
            this.comboBoxExpressionValue.Size = new System.Drawing.Size(260, 21);
            this.comboBoxExpressionValue.TabIndex = 3;
            this.comboBoxExpressionValue.SelectedIndexChanged += new System.EventHandler(this.comboBoxExpressionValue_SelectedIndexChanged);
            this.comboBoxExpressionValue.TextChanged += new System.EventHandler(this.comboBoxExpressionValue_TextChanged);
            // 
            // imageListValueType
            // 
            this.imageListValueType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListValueType.ImageStream")));
            this.imageListValueType.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListValueType.Images.SetKeyName(0, "Settings-32.png");
            this.imageListValueType.Images.SetKeyName(1, "Save-32.png");
            this.imageListValueType.Images.SetKeyName(2, "Gender Neutral User-32.png");
            // 
            // richTextBoxName
            // 
            this.richTextBoxName.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.richTextBoxName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxName.Location = new System.Drawing.Point(2, 6);
            this.richTextBoxName.MinimumSize = new System.Drawing.Size(155, 13);
            this.richTextBoxName.Name = "richTextBoxName";
            this.richTextBoxName.ReadOnly = true;
            this.richTextBoxName.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBoxName.Size = new System.Drawing.Size(248, 13);
            this.richTextBoxName.TabIndex = 4;
            this.richTextBoxName.Text = "";
            // 
            // Dlg_WU_IfcDataExpression
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.richTextBoxName);
            this.Controls.Add(this.comboBoxExpressionValue);
            this.Controls.Add(this.pictureValueState);
            this.Name = "Dlg_WU_IfcDataExpression";
            this.Size = new System.Drawing.Size(553, 24);
            ((System.ComponentModel.ISupportInitialize)(this.pictureValueState)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
