namespace SolraVio.Forms
{
  partial class PiecePartDetailsControl
  {
    private System.ComponentModel.IContainer components = null;

    private void InitializeComponent()
    {
        this.lb_filled_code_descr = new System.Windows.Forms.Label();
        this.lb_surface_finish = new System.Windows.Forms.Label();
        this.lb_quantity = new System.Windows.Forms.Label();
        this.lb_price = new System.Windows.Forms.Label();
        this.lb_filled_surface_finish = new System.Windows.Forms.Label();
        this.lb_filled_quantity = new System.Windows.Forms.Label();
        this.lb_filled_price = new System.Windows.Forms.Label();
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        this.SuspendLayout();
        // 
        // lb_filled_code_descr
        // 
        this.lb_filled_code_descr.AutoSize = true;
        this.lb_filled_code_descr.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lb_filled_code_descr.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.lb_filled_code_descr.Location = new System.Drawing.Point(3, 6);
        this.lb_filled_code_descr.Name = "lb_filled_code_descr";
        this.lb_filled_code_descr.Size = new System.Drawing.Size(187, 20);
        this.lb_filled_code_descr.TabIndex = 2;
        this.lb_filled_code_descr.Text = "_Code-Description_value";
        // 
        // lb_surface_finish
        // 
        this.lb_surface_finish.AutoSize = true;
        this.lb_surface_finish.Location = new System.Drawing.Point(3, 32);
        this.lb_surface_finish.Name = "lb_surface_finish";
        this.lb_surface_finish.Size = new System.Drawing.Size(80, 13);
        this.lb_surface_finish.TabIndex = 9;
        this.lb_surface_finish.Text = "_Surface finish:";
        // 
        // lb_quantity
        // 
        this.lb_quantity.AutoSize = true;
        this.lb_quantity.Location = new System.Drawing.Point(3, 51);
        this.lb_quantity.Name = "lb_quantity";
        this.lb_quantity.Size = new System.Drawing.Size(55, 13);
        this.lb_quantity.TabIndex = 11;
        this.lb_quantity.Text = "_Quantity:";
        // 
        // lb_price
        // 
        this.lb_price.AutoSize = true;
        this.lb_price.Location = new System.Drawing.Point(3, 70);
        this.lb_price.Name = "lb_price";
        this.lb_price.Size = new System.Drawing.Size(40, 13);
        this.lb_price.TabIndex = 13;
        this.lb_price.Text = "_Price:";
        // 
        // lb_filled_surface_finish
        // 
        this.lb_filled_surface_finish.AutoSize = true;
        this.lb_filled_surface_finish.Location = new System.Drawing.Point(104, 32);
        this.lb_filled_surface_finish.Name = "lb_filled_surface_finish";
        this.lb_filled_surface_finish.Size = new System.Drawing.Size(109, 13);
        this.lb_filled_surface_finish.TabIndex = 16;
        this.lb_filled_surface_finish.Text = "_Suface_finish_value";
        // 
        // lb_filled_quantity
        // 
        this.lb_filled_quantity.AutoSize = true;
        this.lb_filled_quantity.Location = new System.Drawing.Point(104, 51);
        this.lb_filled_quantity.Name = "lb_filled_quantity";
        this.lb_filled_quantity.Size = new System.Drawing.Size(84, 13);
        this.lb_filled_quantity.TabIndex = 17;
        this.lb_filled_quantity.Text = "_Quantity_value";
        // 
        // lb_filled_price
        // 
        this.lb_filled_price.AutoSize = true;
        this.lb_filled_price.Location = new System.Drawing.Point(104, 70);
        this.lb_filled_price.Name = "lb_filled_price";
        this.lb_filled_price.Size = new System.Drawing.Size(69, 13);
        this.lb_filled_price.TabIndex = 18;
        this.lb_filled_price.Text = "_Price_value";
        // 
        // pictureBox1
        // 
        this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.pictureBox1.BackColor = System.Drawing.Color.White;
        this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pictureBox1.Location = new System.Drawing.Point(3, 103);
        this.pictureBox1.Margin = new System.Windows.Forms.Padding(2);
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.Size = new System.Drawing.Size(409, 166);
        this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        this.pictureBox1.TabIndex = 19;
        this.pictureBox1.TabStop = false;
        // 
        // PiecePartDetailsControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.pictureBox1);
        this.Controls.Add(this.lb_filled_price);
        this.Controls.Add(this.lb_filled_quantity);
        this.Controls.Add(this.lb_filled_surface_finish);
        this.Controls.Add(this.lb_price);
        this.Controls.Add(this.lb_quantity);
        this.Controls.Add(this.lb_surface_finish);
        this.Controls.Add(this.lb_filled_code_descr);
        this.Name = "PiecePartDetailsControl";
        this.Size = new System.Drawing.Size(414, 274);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private System.Windows.Forms.Label lb_filled_code_descr;
    private System.Windows.Forms.Label lb_surface_finish;
    private System.Windows.Forms.Label lb_quantity;
    private System.Windows.Forms.Label lb_price;
    private System.Windows.Forms.Label lb_filled_surface_finish;
    private System.Windows.Forms.Label lb_filled_quantity;
    private System.Windows.Forms.Label lb_filled_price;
    private System.Windows.Forms.PictureBox pictureBox1;
  }
}
