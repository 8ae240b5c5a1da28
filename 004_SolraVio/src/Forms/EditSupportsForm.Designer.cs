namespace SolraVio.Forms
{
  partial class EditSupportsForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.cbType = new System.Windows.Forms.ComboBox();
      this.btnOK = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.lType = new System.Windows.Forms.Label();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.cbPanel = new System.Windows.Forms.ComboBox();
      this.lPanel = new System.Windows.Forms.Label();
      this.cbAngle = new System.Windows.Forms.ComboBox();
      this.lClearanceAngle = new System.Windows.Forms.Label();
      this.cbShowPanel = new System.Windows.Forms.CheckBox();
      this.tableLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // cbType
      // 
      this.cbType.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbType.FormattingEnabled = true;
      this.cbType.Location = new System.Drawing.Point(109, 13);
      this.cbType.Name = "cbType";
      this.cbType.Size = new System.Drawing.Size(208, 21);
      this.cbType.TabIndex = 0;
      this.cbType.SelectedIndexChanged += new System.EventHandler(this.ApplyChanges);
      // 
      // btnOK
      // 
      this.btnOK.AutoSize = true;
      this.btnOK.Location = new System.Drawing.Point(13, 117);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 1;
      this.btnOK.Text = "_OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.AutoSize = true;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(242, 117);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 2;
      this.btnCancel.Text = "_Cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // lType
      // 
      this.lType.AutoSize = true;
      this.lType.Location = new System.Drawing.Point(13, 16);
      this.lType.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
      this.lType.Name = "lType";
      this.lType.Size = new System.Drawing.Size(73, 13);
      this.lType.TabIndex = 10;
      this.lType.Text = "_Support type";
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.ColumnCount = 2;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Controls.Add(this.cbPanel, 1, 2);
      this.tableLayoutPanel1.Controls.Add(this.btnCancel, 1, 4);
      this.tableLayoutPanel1.Controls.Add(this.lPanel, 0, 2);
      this.tableLayoutPanel1.Controls.Add(this.btnOK, 0, 4);
      this.tableLayoutPanel1.Controls.Add(this.cbAngle, 1, 1);
      this.tableLayoutPanel1.Controls.Add(this.lType, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.cbType, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.lClearanceAngle, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.cbShowPanel, 1, 3);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
      this.tableLayoutPanel1.RowCount = 5;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(330, 146);
      this.tableLayoutPanel1.TabIndex = 15;
      // 
      // cbPanel
      // 
      this.cbPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cbPanel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbPanel.FormattingEnabled = true;
      this.cbPanel.Location = new System.Drawing.Point(109, 67);
      this.cbPanel.Name = "cbPanel";
      this.cbPanel.Size = new System.Drawing.Size(208, 21);
      this.cbPanel.TabIndex = 16;
      this.cbPanel.SelectedIndexChanged += new System.EventHandler(this.ApplyChanges);
      // 
      // lPanel
      // 
      this.lPanel.AutoSize = true;
      this.lPanel.Location = new System.Drawing.Point(13, 70);
      this.lPanel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
      this.lPanel.Name = "lPanel";
      this.lPanel.Size = new System.Drawing.Size(40, 13);
      this.lPanel.TabIndex = 15;
      this.lPanel.Text = "_Panel";
      // 
      // cbAngle
      // 
      this.cbAngle.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cbAngle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbAngle.FormattingEnabled = true;
      this.cbAngle.Location = new System.Drawing.Point(109, 40);
      this.cbAngle.Name = "cbAngle";
      this.cbAngle.Size = new System.Drawing.Size(208, 21);
      this.cbAngle.TabIndex = 14;
      this.cbAngle.SelectedIndexChanged += new System.EventHandler(this.cbAngle_SelectedIndexChanged);
      // 
      // lClearanceAngle
      // 
      this.lClearanceAngle.AutoSize = true;
      this.lClearanceAngle.Location = new System.Drawing.Point(13, 43);
      this.lClearanceAngle.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
      this.lClearanceAngle.Name = "lClearanceAngle";
      this.lClearanceAngle.Size = new System.Drawing.Size(90, 13);
      this.lClearanceAngle.TabIndex = 13;
      this.lClearanceAngle.Text = "_Clearance angle";
      // 
      // cbShowPanel
      // 
      this.cbShowPanel.AutoSize = true;
      this.cbShowPanel.Checked = true;
      this.cbShowPanel.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbShowPanel.Location = new System.Drawing.Point(109, 94);
      this.cbShowPanel.Name = "cbShowPanel";
      this.cbShowPanel.Size = new System.Drawing.Size(102, 17);
      this.cbShowPanel.TabIndex = 17;
      this.cbShowPanel.Text = "_Highlight panel";
      this.cbShowPanel.UseVisualStyleBackColor = true;
      this.cbShowPanel.CheckedChanged += new System.EventHandler(this.ApplyChanges);
      // 
      // EditSupportsForm
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(330, 149);
      this.KeyPreview = true;
      this.Controls.Add(this.tableLayoutPanel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "EditSupportsForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "EditSupportsForm";
      this.TopMost = true;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditSupportsForm_FormClosing);
      this.KeyDown += EditSupportsForm_keyDown;
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.ComboBox cbType;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Label lType;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.ComboBox cbAngle;
    private System.Windows.Forms.Label lClearanceAngle;
    private System.Windows.Forms.ComboBox cbPanel;
    private System.Windows.Forms.Label lPanel;
    private System.Windows.Forms.CheckBox cbShowPanel;
  }
}
