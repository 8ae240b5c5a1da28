namespace Presentation.Winforms.UserControls
{
    partial class GeorgianBarColorControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Button_RGBColors = new System.Windows.Forms.Button();
            this.Label_GeorgianBarColor = new System.Windows.Forms.Label();
            this.dataGridViewLabelXColumn1 = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Button_SurfaceFinish = new System.Windows.Forms.Button();
            this.Button_RGBColorPicker = new System.Windows.Forms.Button();
            this.Label_IntersectedTilePrice = new System.Windows.Forms.Label();
            this.Label_TilePrice = new System.Windows.Forms.Label();
            this.Label_T_JunctionPrice = new System.Windows.Forms.Label();
            this.Label_Cross_JunctionPrice = new System.Windows.Forms.Label();
            this.Label_IntersectedLinearMeterPrice = new System.Windows.Forms.Label();
            this.Label_LinearMeterPrice = new System.Windows.Forms.Label();
            this.Label_ColorDescription = new System.Windows.Forms.Label();
            this.TextBox_LinearMeterPrice = new System.Windows.Forms.TextBox();
            this.TextBox_IntersectedLinearMeterPrice = new System.Windows.Forms.TextBox();
            this.TextBox_T_JunctionPrice = new System.Windows.Forms.TextBox();
            this.TextBox_IntersectedTilePrice = new System.Windows.Forms.TextBox();
            this.TextBox_TilePrice = new System.Windows.Forms.TextBox();
            this.TextBox_Cross_JunctionPrice = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // Button_RGBColors
            // 
            this.Button_RGBColors.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button_RGBColors.Location = new System.Drawing.Point(3, 36);
            this.Button_RGBColors.Name = "Button_RGBColors";
            this.Button_RGBColors.Size = new System.Drawing.Size(210, 23);
            this.Button_RGBColors.TabIndex = 1;
            this.Button_RGBColors.UseVisualStyleBackColor = true;
            this.Button_RGBColors.Click += new System.EventHandler(this.Button_RGBColors_Click);
            // 
            // Label_GeorgianBarColor
            // 
            this.Label_GeorgianBarColor.AutoSize = true;
            this.Label_GeorgianBarColor.Location = new System.Drawing.Point(3, 11);
            this.Label_GeorgianBarColor.Name = "Label_GeorgianBarColor";
            this.Label_GeorgianBarColor.Size = new System.Drawing.Size(111, 13);
            this.Label_GeorgianBarColor.TabIndex = 0;
            this.Label_GeorgianBarColor.Text = "__Georgian Bar Color:";
            // 
            // dataGridViewLabelXColumn1
            // 
            this.dataGridViewLabelXColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewLabelXColumn1.HeaderText = "__Description";
            this.dataGridViewLabelXColumn1.MinimumWidth = 6;
            this.dataGridViewLabelXColumn1.Name = "dataGridViewLabelXColumn1";
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "__Color";
            this.dataGridViewImageColumn1.MinimumWidth = 50;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.Width = 50;
            // 
            // Button_SurfaceFinish
            // 
            this.Button_SurfaceFinish.BackgroundImage = Presentation.Winforms.Properties.Resources.PickerIcon;
            this.Button_SurfaceFinish.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Button_SurfaceFinish.Location = new System.Drawing.Point(449, 33);
            this.Button_SurfaceFinish.Name = "Button_SurfaceFinish";
            this.Button_SurfaceFinish.Size = new System.Drawing.Size(28, 28);
            this.Button_SurfaceFinish.TabIndex = 4;
            this.Button_SurfaceFinish.UseVisualStyleBackColor = true;
            this.Button_SurfaceFinish.Click += new System.EventHandler(this.Button_SurfaceFinish_Click);
            // 
            // Button_RGBColorPicker
            // 
            this.Button_RGBColorPicker.BackgroundImage = Presentation.Winforms.Properties.Resources.color;
            this.Button_RGBColorPicker.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Button_RGBColorPicker.Location = new System.Drawing.Point(415, 33);
            this.Button_RGBColorPicker.Name = "Button_RGBColorPicker";
            this.Button_RGBColorPicker.Size = new System.Drawing.Size(28, 28);
            this.Button_RGBColorPicker.TabIndex = 3;
            this.Button_RGBColorPicker.UseVisualStyleBackColor = true;
            this.Button_RGBColorPicker.Click += new System.EventHandler(this.Button_RGBColorPicker_Click);
            // 
            // Label_IntersectedTilePrice
            // 
            this.Label_IntersectedTilePrice.Location = new System.Drawing.Point(248, 147);
            this.Label_IntersectedTilePrice.Name = "Label_IntersectedTilePrice";
            this.Label_IntersectedTilePrice.Size = new System.Drawing.Size(153, 27);
            this.Label_IntersectedTilePrice.TabIndex = 15;
            this.Label_IntersectedTilePrice.Text = "__Intersected Tile Price";
            this.Label_IntersectedTilePrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label_TilePrice
            // 
            this.Label_TilePrice.Location = new System.Drawing.Point(3, 147);
            this.Label_TilePrice.Name = "Label_TilePrice";
            this.Label_TilePrice.Size = new System.Drawing.Size(153, 27);
            this.Label_TilePrice.TabIndex = 13;
            this.Label_TilePrice.Text = "__Tile Price";
            this.Label_TilePrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label_T_JunctionPrice
            // 
            this.Label_T_JunctionPrice.Location = new System.Drawing.Point(248, 111);
            this.Label_T_JunctionPrice.Name = "Label_T_JunctionPrice";
            this.Label_T_JunctionPrice.Size = new System.Drawing.Size(153, 27);
            this.Label_T_JunctionPrice.TabIndex = 11;
            this.Label_T_JunctionPrice.Text = "__T Junction Price";
            this.Label_T_JunctionPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label_Cross_JunctionPrice
            // 
            this.Label_Cross_JunctionPrice.Location = new System.Drawing.Point(3, 110);
            this.Label_Cross_JunctionPrice.Name = "Label_Cross_JunctionPrice";
            this.Label_Cross_JunctionPrice.Size = new System.Drawing.Size(153, 27);
            this.Label_Cross_JunctionPrice.TabIndex = 9;
            this.Label_Cross_JunctionPrice.Text = "__Cross Junction Price";
            this.Label_Cross_JunctionPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label_IntersectedLinearMeterPrice
            // 
            this.Label_IntersectedLinearMeterPrice.Location = new System.Drawing.Point(248, 74);
            this.Label_IntersectedLinearMeterPrice.Name = "Label_IntersectedLinearMeterPrice";
            this.Label_IntersectedLinearMeterPrice.Size = new System.Drawing.Size(153, 27);
            this.Label_IntersectedLinearMeterPrice.TabIndex = 7;
            this.Label_IntersectedLinearMeterPrice.Text = "__Intersected Linear Meter Price";
            this.Label_IntersectedLinearMeterPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label_LinearMeterPrice
            // 
            this.Label_LinearMeterPrice.Location = new System.Drawing.Point(3, 74);
            this.Label_LinearMeterPrice.Name = "Label_LinearMeterPrice";
            this.Label_LinearMeterPrice.Size = new System.Drawing.Size(153, 27);
            this.Label_LinearMeterPrice.TabIndex = 5;
            this.Label_LinearMeterPrice.Text = "__Linear Meter Price";
            this.Label_LinearMeterPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label_ColorDescription
            // 
            this.Label_ColorDescription.Location = new System.Drawing.Point(219, 36);
            this.Label_ColorDescription.Name = "Label_ColorDescription";
            this.Label_ColorDescription.Size = new System.Drawing.Size(190, 23);
            this.Label_ColorDescription.TabIndex = 2;
            this.Label_ColorDescription.Text = "__Color Description";
            this.Label_ColorDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TextBox_LinearMeterPrice
            // 
            this.TextBox_LinearMeterPrice.Location = new System.Drawing.Point(162, 78);
            this.TextBox_LinearMeterPrice.Name = "TextBox_LinearMeterPrice";
            this.TextBox_LinearMeterPrice.Size = new System.Drawing.Size(51, 20);
            this.TextBox_LinearMeterPrice.TabIndex = 6;
            this.TextBox_LinearMeterPrice.Leave += new System.EventHandler(this.TextBox_LinearMeterPrice_Leave);
            // 
            // TextBox_IntersectedLinearMeterPrice
            // 
            this.TextBox_IntersectedLinearMeterPrice.Location = new System.Drawing.Point(415, 78);
            this.TextBox_IntersectedLinearMeterPrice.Name = "TextBox_IntersectedLinearMeterPrice";
            this.TextBox_IntersectedLinearMeterPrice.Size = new System.Drawing.Size(51, 20);
            this.TextBox_IntersectedLinearMeterPrice.TabIndex = 8;
            this.TextBox_IntersectedLinearMeterPrice.Leave += new System.EventHandler(this.TextBox_IntersectedLinearMeterPrice_Leave);
            // 
            // TextBox_T_JunctionPrice
            // 
            this.TextBox_T_JunctionPrice.Location = new System.Drawing.Point(415, 114);
            this.TextBox_T_JunctionPrice.Name = "TextBox_T_JunctionPrice";
            this.TextBox_T_JunctionPrice.Size = new System.Drawing.Size(51, 20);
            this.TextBox_T_JunctionPrice.TabIndex = 12;
            this.TextBox_T_JunctionPrice.Leave += new System.EventHandler(this.TextBox_T_JunctionPrice_Leave);
            // 
            // TextBox_IntersectedTilePrice
            // 
            this.TextBox_IntersectedTilePrice.Location = new System.Drawing.Point(415, 151);
            this.TextBox_IntersectedTilePrice.Name = "TextBox_IntersectedTilePrice";
            this.TextBox_IntersectedTilePrice.Size = new System.Drawing.Size(51, 20);
            this.TextBox_IntersectedTilePrice.TabIndex = 16;
            this.TextBox_IntersectedTilePrice.Leave += new System.EventHandler(this.TextBox_IntersectedTilePrice_Leave);
            // 
            // TextBox_TilePrice
            // 
            this.TextBox_TilePrice.Location = new System.Drawing.Point(162, 151);
            this.TextBox_TilePrice.Name = "TextBox_TilePrice";
            this.TextBox_TilePrice.Size = new System.Drawing.Size(51, 20);
            this.TextBox_TilePrice.TabIndex = 14;
            this.TextBox_TilePrice.Leave += new System.EventHandler(this.TextBox_TilePrice_Leave);
            // 
            // TextBox_Cross_JunctionPrice
            // 
            this.TextBox_Cross_JunctionPrice.Location = new System.Drawing.Point(162, 114);
            this.TextBox_Cross_JunctionPrice.Name = "TextBox_Cross_JunctionPrice";
            this.TextBox_Cross_JunctionPrice.Size = new System.Drawing.Size(51, 20);
            this.TextBox_Cross_JunctionPrice.TabIndex = 10;
            this.TextBox_Cross_JunctionPrice.Leave += new System.EventHandler(this.TextBox_Cross_JunctionPrice_Leave);
            // 
            // GeorgianBarColorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TextBox_Cross_JunctionPrice);
            this.Controls.Add(this.TextBox_TilePrice);
            this.Controls.Add(this.TextBox_IntersectedTilePrice);
            this.Controls.Add(this.TextBox_T_JunctionPrice);
            this.Controls.Add(this.TextBox_IntersectedLinearMeterPrice);
            this.Controls.Add(this.TextBox_LinearMeterPrice);
            this.Controls.Add(this.Label_ColorDescription);
            this.Controls.Add(this.Label_IntersectedTilePrice);
            this.Controls.Add(this.Label_TilePrice);
            this.Controls.Add(this.Label_T_JunctionPrice);
            this.Controls.Add(this.Label_Cross_JunctionPrice);
            this.Controls.Add(this.Label_IntersectedLinearMeterPrice);
            this.Controls.Add(this.Label_LinearMeterPrice);
            this.Controls.Add(this.Button_SurfaceFinish);
            this.Controls.Add(this.Button_RGBColorPicker);
            this.Controls.Add(this.Label_GeorgianBarColor);
            this.Controls.Add(this.Button_RGBColors);
            this.MaximumSize = new System.Drawing.Size(480, 193);
            this.MinimumSize = new System.Drawing.Size(480, 193);
            this.Name = "GeorgianBarColorControl";
            this.Size = new System.Drawing.Size(480, 193);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button Button_RGBColors;
        private System.Windows.Forms.Label Label_GeorgianBarColor;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn dataGridViewLabelXColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.Button Button_RGBColorPicker;
        private System.Windows.Forms.Button Button_SurfaceFinish;
        private System.Windows.Forms.Label Label_IntersectedTilePrice;
        private System.Windows.Forms.Label Label_TilePrice;
        private System.Windows.Forms.Label Label_T_JunctionPrice;
        private System.Windows.Forms.Label Label_Cross_JunctionPrice;
        private System.Windows.Forms.Label Label_IntersectedLinearMeterPrice;
        private System.Windows.Forms.Label Label_LinearMeterPrice;
        private System.Windows.Forms.Label Label_ColorDescription;
        private System.Windows.Forms.TextBox TextBox_LinearMeterPrice;
        private System.Windows.Forms.TextBox TextBox_IntersectedLinearMeterPrice;
        private System.Windows.Forms.TextBox TextBox_T_JunctionPrice;
        private System.Windows.Forms.TextBox TextBox_IntersectedTilePrice;
        private System.Windows.Forms.TextBox TextBox_TilePrice;
        private System.Windows.Forms.TextBox TextBox_Cross_JunctionPrice;
    }
}
