namespace Ccs
{
    partial class Dlg_WF_ActivateLicense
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
            this.lProductKey = new System.Windows.Forms.Label();
            this.lFirstname = new System.Windows.Forms.Label();
            this.lLastname = new System.Windows.Forms.Label();
            this.lEmail = new System.Windows.Forms.Label();
            this.tbFirstname = new System.Windows.Forms.TextBox();
            this.tbLastname = new System.Windows.Forms.TextBox();
            this.tbEmail = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbProductKey1 = new MelneRen.PasteTextBox();
            this.tbProductKey2 = new MelneRen.PasteTextBox();
            this.tbProductKey3 = new MelneRen.PasteTextBox();
            this.tbProductKey5 = new MelneRen.PasteTextBox();
            this.tbProductKey4 = new MelneRen.PasteTextBox();
            this.tbComputerID = new System.Windows.Forms.TextBox();
            this.lComputerID = new System.Windows.Forms.Label();
            this.cbServerActivation = new System.Windows.Forms.CheckBox();
			this.gbPersonalData = new System.Windows.Forms.GroupBox();
            this.gbServerData = new System.Windows.Forms.GroupBox();
            this.tbPort = new System.Windows.Forms.TextBox();
            this.tbIPAddress = new System.Windows.Forms.TextBox();
            this.lPort = new System.Windows.Forms.Label();
            this.lIPAddress = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbProductKey6 = new MelneRen.PasteTextBox();
            this.btn_Quit = new System.Windows.Forms.Button();
            this.btn_Activate = new System.Windows.Forms.Button();
            this.flpWindow = new System.Windows.Forms.FlowLayoutPanel();
            this.pErrorMessage = new System.Windows.Forms.Panel();
            this.lErrorMessage = new System.Windows.Forms.Label();
            this.pSerialKey = new System.Windows.Forms.Panel();
            this.flpButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Unlink = new System.Windows.Forms.Button();
            this.btn_Refresh = new System.Windows.Forms.Button();
            this.tbProductID = new System.Windows.Forms.TextBox();
            this.gbPersonalData.SuspendLayout();
            this.gbServerData.SuspendLayout();
            this.flpWindow.SuspendLayout();
            this.pErrorMessage.SuspendLayout();
            this.pSerialKey.SuspendLayout();
            this.flpButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lProductKey
            // 
            this.lProductKey.AutoSize = true;
            this.lProductKey.Location = new System.Drawing.Point(1, 4);
            this.lProductKey.Name = "lProductKey";
            this.lProductKey.Padding = new System.Windows.Forms.Padding(5);
            this.lProductKey.Size = new System.Drawing.Size(87, 23);
            this.lProductKey.TabIndex = 0;
            this.lProductKey.Text = "__Product Key";
            // 
            // lFirstname
            // 
            this.lFirstname.AutoSize = true;
            this.lFirstname.Location = new System.Drawing.Point(6, 16);
            this.lFirstname.Name = "lFirstname";
            this.lFirstname.Padding = new System.Windows.Forms.Padding(5);
            this.lFirstname.Size = new System.Drawing.Size(74, 23);
            this.lFirstname.TabIndex = 0;
            this.lFirstname.Text = "__Firstname";
            // 
            // lLastname
            // 
            this.lLastname.AutoSize = true;
            this.lLastname.Location = new System.Drawing.Point(239, 16);
            this.lLastname.Name = "lLastname";
            this.lLastname.Padding = new System.Windows.Forms.Padding(5);
            this.lLastname.Size = new System.Drawing.Size(75, 23);
            this.lLastname.TabIndex = 0;
            this.lLastname.Text = "__Lastname";
            // 
            // lEmail
            // 
            this.lEmail.AutoSize = true;
            this.lEmail.Location = new System.Drawing.Point(6, 42);
            this.lEmail.Name = "lEmail";
            this.lEmail.Padding = new System.Windows.Forms.Padding(5);
            this.lEmail.Size = new System.Drawing.Size(54, 23);
            this.lEmail.TabIndex = 0;
            this.lEmail.Text = "__Email";
            // 
            // tbFirstname
            // 
            this.tbFirstname.Enabled = false;
            this.tbFirstname.Location = new System.Drawing.Point(88, 19);
            this.tbFirstname.MaxLength = 64;
            this.tbFirstname.Name = "tbFirstname";
            this.tbFirstname.Size = new System.Drawing.Size(145, 20);
            this.tbFirstname.TabIndex = 10;
            // 
            // tbLastname
            // 
            this.tbLastname.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLastname.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbLastname.Enabled = false;
            this.tbLastname.Location = new System.Drawing.Point(320, 19);
            this.tbLastname.MaxLength = 64;
            this.tbLastname.Name = "tbLastname";
            this.tbLastname.Size = new System.Drawing.Size(244, 20);
            this.tbLastname.TabIndex = 11;
            // 
            // tbEmail
            // 
            this.tbEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.tbEmail.Enabled = false;
            this.tbEmail.Location = new System.Drawing.Point(88, 45);
            this.tbEmail.MaxLength = 255;
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(476, 20);
            this.tbEmail.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(86, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "-";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(181, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "-";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(276, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(10, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "-";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(371, 35);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(10, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "-";
            // 
            // tbProductKey1
            // 
            this.tbProductKey1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbProductKey1.Location = new System.Drawing.Point(6, 32);
            this.tbProductKey1.MaxLength = 5;
            this.tbProductKey1.Name = "tbProductKey1";
            this.tbProductKey1.Size = new System.Drawing.Size(77, 20);
            this.tbProductKey1.TabIndex = 2;
            this.tbProductKey1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbProductKey1.Pasted += new System.EventHandler<MelneRen.ClipboardEventArgs>(this.OnProductKeyPasted);
            this.tbProductKey1.TextChanged += new System.EventHandler(this.OnProductKeyChanged);
            // 
            // tbProductKey2
            // 
            this.tbProductKey2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbProductKey2.Location = new System.Drawing.Point(100, 32);
            this.tbProductKey2.MaxLength = 5;
            this.tbProductKey2.Name = "tbProductKey2";
            this.tbProductKey2.Size = new System.Drawing.Size(77, 20);
            this.tbProductKey2.TabIndex = 3;
            this.tbProductKey2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbProductKey2.Pasted += new System.EventHandler<MelneRen.ClipboardEventArgs>(this.OnProductKeyPasted);
            this.tbProductKey2.TextChanged += new System.EventHandler(this.OnProductKeyChanged);
            // 
            // tbProductKey3
            // 
            this.tbProductKey3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbProductKey3.Location = new System.Drawing.Point(195, 32);
            this.tbProductKey3.MaxLength = 5;
            this.tbProductKey3.Name = "tbProductKey3";
            this.tbProductKey3.Size = new System.Drawing.Size(77, 20);
            this.tbProductKey3.TabIndex = 4;
            this.tbProductKey3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbProductKey3.Pasted += new System.EventHandler<MelneRen.ClipboardEventArgs>(this.OnProductKeyPasted);
            this.tbProductKey3.TextChanged += new System.EventHandler(this.OnProductKeyChanged);
            // 
            // tbProductKey5
            // 
            this.tbProductKey5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbProductKey5.Location = new System.Drawing.Point(386, 32);
            this.tbProductKey5.MaxLength = 5;
            this.tbProductKey5.Name = "tbProductKey5";
            this.tbProductKey5.Size = new System.Drawing.Size(77, 20);
            this.tbProductKey5.TabIndex = 6;
            this.tbProductKey5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbProductKey5.Pasted += new System.EventHandler<MelneRen.ClipboardEventArgs>(this.OnProductKeyPasted);
            this.tbProductKey5.TextChanged += new System.EventHandler(this.OnProductKeyChanged);
            // 
            // tbProductKey4
            // 
            this.tbProductKey4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbProductKey4.Location = new System.Drawing.Point(290, 32);
            this.tbProductKey4.MaxLength = 5;
            this.tbProductKey4.Name = "tbProductKey4";
            this.tbProductKey4.Size = new System.Drawing.Size(77, 20);
            this.tbProductKey4.TabIndex = 5;
            this.tbProductKey4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbProductKey4.Pasted += new System.EventHandler<MelneRen.ClipboardEventArgs>(this.OnProductKeyPasted);
            this.tbProductKey4.TextChanged += new System.EventHandler(this.OnProductKeyChanged);
            // 
            // tbComputerID
            // 
            this.tbComputerID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbComputerID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbComputerID.Location = new System.Drawing.Point(412, 10);
            this.tbComputerID.Name = "tbComputerID";
            this.tbComputerID.ReadOnly = true;
            this.tbComputerID.Size = new System.Drawing.Size(116, 13);
            this.tbComputerID.TabIndex = 0;
            this.tbComputerID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lComputerID
            // 
            this.lComputerID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lComputerID.AutoSize = true;
            this.lComputerID.Location = new System.Drawing.Point(325, 10);
            this.lComputerID.Name = "lComputerID";
            this.lComputerID.Size = new System.Drawing.Size(81, 13);
            this.lComputerID.TabIndex = 0;
            this.lComputerID.Text = "__Computer ID:";
            // 
            // cbServerActivation
            // 
            this.cbServerActivation.AutoSize = true;
            this.cbServerActivation.Enabled = false;
            this.cbServerActivation.Location = new System.Drawing.Point(3, 203);
            this.cbServerActivation.Name = "cbServerActivation";
            this.cbServerActivation.Size = new System.Drawing.Size(188, 17);
            this.cbServerActivation.TabIndex = 14;
            this.cbServerActivation.Text = "__Install the license on server-side";
            this.cbServerActivation.UseVisualStyleBackColor = true;
            this.cbServerActivation.CheckedChanged += new System.EventHandler(this.OnInstallLicenseChanged);
            // 
            // gbPersonalData
            // 
            this.gbPersonalData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbPersonalData.Controls.Add(this.lFirstname);
            this.gbPersonalData.Controls.Add(this.lLastname);
            this.gbPersonalData.Controls.Add(this.lEmail);
            this.gbPersonalData.Controls.Add(this.tbFirstname);
            this.gbPersonalData.Controls.Add(this.tbLastname);
            this.gbPersonalData.Controls.Add(this.tbEmail);
            this.gbPersonalData.Location = new System.Drawing.Point(3, 121);
            this.gbPersonalData.Name = "gbPersonalData";
            this.gbPersonalData.Size = new System.Drawing.Size(577, 76);
            this.gbPersonalData.TabIndex = 0;
            this.gbPersonalData.TabStop = false;
            this.gbPersonalData.Text = "__Personal Data";
            // 
            // gbServerData
            // 
            this.gbServerData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbServerData.Controls.Add(this.tbPort);
            this.gbServerData.Controls.Add(this.tbIPAddress);
            this.gbServerData.Controls.Add(this.lPort);
            this.gbServerData.Controls.Add(this.lIPAddress);
            this.gbServerData.Location = new System.Drawing.Point(3, 226);
            this.gbServerData.Name = "gbServerData";
            this.gbServerData.Size = new System.Drawing.Size(577, 65);
            this.gbServerData.TabIndex = 17;
            this.gbServerData.TabStop = false;
            this.gbServerData.Text = "__Server Data";
            this.gbServerData.Visible = false;
            // 
            // tbPort
            // 
            this.tbPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPort.Location = new System.Drawing.Point(471, 37);
            this.tbPort.Name = "tbPort";
            this.tbPort.Size = new System.Drawing.Size(100, 20);
            this.tbPort.TabIndex = 3;
            // 
            // tbIPAddress
            // 
            this.tbIPAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbIPAddress.Location = new System.Drawing.Point(7, 37);
            this.tbIPAddress.Name = "tbIPAddress";
            this.tbIPAddress.Size = new System.Drawing.Size(458, 20);
            this.tbIPAddress.TabIndex = 2;
            // 
            // lPort
            // 
            this.lPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lPort.AutoSize = true;
            this.lPort.Location = new System.Drawing.Point(468, 20);
            this.lPort.Name = "lPort";
            this.lPort.Size = new System.Drawing.Size(38, 13);
            this.lPort.TabIndex = 1;
            this.lPort.Text = "__Port";
            // 
            // lIPAddress
            // 
            this.lIPAddress.AutoSize = true;
            this.lIPAddress.Location = new System.Drawing.Point(7, 20);
            this.lIPAddress.Name = "lIPAddress";
            this.lIPAddress.Size = new System.Drawing.Size(70, 13);
            this.lIPAddress.TabIndex = 0;
            this.lIPAddress.Text = "__IP Address";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(468, 35);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(10, 13);
            this.label5.TabIndex = 18;
            this.label5.Text = "-";
            // 
            // tbProductKey6
            // 
            this.tbProductKey6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbProductKey6.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbProductKey6.Location = new System.Drawing.Point(482, 32);
            this.tbProductKey6.MaxLength = 5;
            this.tbProductKey6.Name = "tbProductKey6";
            this.tbProductKey6.Size = new System.Drawing.Size(82, 20);
            this.tbProductKey6.TabIndex = 19;
            this.tbProductKey6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbProductKey6.TextChanged += new System.EventHandler(this.OnProductKeyChanged);
            // 
            // btn_Quit
            // 
            this.btn_Quit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Quit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Quit.Location = new System.Drawing.Point(499, 3);
            this.btn_Quit.Name = "btn_Quit";
            this.btn_Quit.Size = new System.Drawing.Size(75, 23);
            this.btn_Quit.TabIndex = 15;
            this.btn_Quit.Text = "__Cancel";
            this.btn_Quit.UseVisualStyleBackColor = true;
            // 
            // btn_Activate
            // 
            this.btn_Activate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Activate.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_Activate.Enabled = false;
            this.btn_Activate.Location = new System.Drawing.Point(418, 3);
            this.btn_Activate.Name = "btn_Activate";
            this.btn_Activate.Size = new System.Drawing.Size(75, 23);
            this.btn_Activate.TabIndex = 16;
            this.btn_Activate.Text = "__OK";
            this.btn_Activate.UseVisualStyleBackColor = true;
            // 
            // flpWindow
            // 
            this.flpWindow.AutoSize = true;
            this.flpWindow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpWindow.BackColor = System.Drawing.SystemColors.Control;
            this.flpWindow.Controls.Add(this.pErrorMessage);
            this.flpWindow.Controls.Add(this.pSerialKey);
            this.flpWindow.Controls.Add(this.gbPersonalData);
            this.flpWindow.Controls.Add(this.cbServerActivation);
            this.flpWindow.Controls.Add(this.gbServerData);
            this.flpWindow.Controls.Add(this.flpButtons);
            this.flpWindow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpWindow.Location = new System.Drawing.Point(0, 0);
            this.flpWindow.Margin = new System.Windows.Forms.Padding(5);
            this.flpWindow.Name = "flpWindow";
            this.flpWindow.Size = new System.Drawing.Size(583, 329);
            this.flpWindow.TabIndex = 20;
            // 
            // pErrorMessage
            // 
            this.pErrorMessage.BackColor = System.Drawing.SystemColors.Control;
            this.pErrorMessage.Controls.Add(this.lErrorMessage);
            this.pErrorMessage.Location = new System.Drawing.Point(3, 3);
            this.pErrorMessage.Name = "pErrorMessage";
            this.pErrorMessage.Size = new System.Drawing.Size(577, 40);
            this.pErrorMessage.TabIndex = 21;
            this.pErrorMessage.Visible = false;
            // 
            // lErrorMessage
            // 
            this.lErrorMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.lErrorMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lErrorMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lErrorMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lErrorMessage.Location = new System.Drawing.Point(0, 0);
            this.lErrorMessage.Name = "lErrorMessage";
            this.lErrorMessage.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lErrorMessage.Size = new System.Drawing.Size(577, 40);
            this.lErrorMessage.TabIndex = 0;
            this.lErrorMessage.Text = "@Error message";
            this.lErrorMessage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pSerialKey
            // 
            this.pSerialKey.Controls.Add(this.tbProductID);
            this.pSerialKey.Controls.Add(this.lProductKey);
            this.pSerialKey.Controls.Add(this.tbProductKey1);
            this.pSerialKey.Controls.Add(this.tbProductKey2);
            this.pSerialKey.Controls.Add(this.label1);
            this.pSerialKey.Controls.Add(this.label5);
            this.pSerialKey.Controls.Add(this.tbProductKey3);
            this.pSerialKey.Controls.Add(this.tbProductKey6);
            this.pSerialKey.Controls.Add(this.label2);
            this.pSerialKey.Controls.Add(this.tbProductKey5);
            this.pSerialKey.Controls.Add(this.label3);
            this.pSerialKey.Controls.Add(this.lComputerID);
            this.pSerialKey.Controls.Add(this.tbProductKey4);
            this.pSerialKey.Controls.Add(this.tbComputerID);
            this.pSerialKey.Controls.Add(this.label4);
            this.pSerialKey.Location = new System.Drawing.Point(3, 49);
            this.pSerialKey.Name = "pSerialKey";
            this.pSerialKey.Size = new System.Drawing.Size(577, 66);
            this.pSerialKey.TabIndex = 0;
            // 
            // flpButtons
            // 
            this.flpButtons.Controls.Add(this.btn_Quit);
            this.flpButtons.Controls.Add(this.btn_Activate);
            this.flpButtons.Controls.Add(this.btn_Unlink);
            this.flpButtons.Controls.Add(this.btn_Refresh);
            this.flpButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpButtons.Location = new System.Drawing.Point(3, 297);
            this.flpButtons.Name = "flpButtons";
            this.flpButtons.Size = new System.Drawing.Size(577, 29);
            this.flpButtons.TabIndex = 21;
            // 
            // btn_Unlink
            // 
            this.btn_Unlink.Location = new System.Drawing.Point(337, 3);
            this.btn_Unlink.Name = "btn_Unlink";
            this.btn_Unlink.Size = new System.Drawing.Size(75, 23);
            this.btn_Unlink.TabIndex = 17;
            this.btn_Unlink.Text = "__Unlink";
            this.btn_Unlink.UseVisualStyleBackColor = true;
            this.btn_Unlink.Visible = false;
            this.btn_Unlink.Click += new System.EventHandler(this.OnLicenseUnlinked);
            // 
            // btn_Refresh
            // 
            this.btn_Refresh.AutoSize = true;
            this.btn_Refresh.Location = new System.Drawing.Point(206, 3);
            this.btn_Refresh.Name = "btn_Refresh";
            this.btn_Refresh.Size = new System.Drawing.Size(125, 23);
            this.btn_Refresh.TabIndex = 18;
            this.btn_Refresh.Text = "__Refresh License File";
            this.btn_Refresh.UseVisualStyleBackColor = true;
            this.btn_Refresh.Click += new System.EventHandler(this.OnLicenseFileRefreshed);
            // 
            // tbProductID
            // 
            this.tbProductID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbProductID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbProductID.Location = new System.Drawing.Point(534, 10);
            this.tbProductID.Name = "tbProductID";
            this.tbProductID.ReadOnly = true;
            this.tbProductID.Size = new System.Drawing.Size(30, 13);
            this.tbProductID.TabIndex = 20;
            this.tbProductID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Dlg_WF_ActivateLicense
            // 
            this.AcceptButton = this.btn_Activate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btn_Quit;
            this.ClientSize = new System.Drawing.Size(584, 322);
            this.Controls.Add(this.flpWindow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 200);
            this.Name = "Dlg_WF_ActivateLicense";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "__Activate your product";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Load += new System.EventHandler(this.OnWindowLoad);
            this.gbPersonalData.ResumeLayout(false);
            this.gbPersonalData.PerformLayout();
            this.gbServerData.ResumeLayout(false);
            this.gbServerData.PerformLayout();
            this.flpWindow.ResumeLayout(false);
            this.flpWindow.PerformLayout();
            this.pErrorMessage.ResumeLayout(false);
            this.pSerialKey.ResumeLayout(false);
            this.pSerialKey.PerformLayout();
            this.flpButtons.ResumeLayout(false);
            this.flpButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_Refresh;
        private System.Windows.Forms.TextBox tbProductID;
        private System.Windows.Forms.GroupBox gbPersonalData;
        private System.Windows.Forms.CheckBox cbServerActivation;
        private System.Windows.Forms.Label lProductKey;
        private System.Windows.Forms.Label lFirstname;
        private System.Windows.Forms.Label lLastname;
        private System.Windows.Forms.Label lEmail;
        private System.Windows.Forms.TextBox tbFirstname;
        private System.Windows.Forms.TextBox tbLastname;
        private System.Windows.Forms.TextBox tbEmail;
        private System.Windows.Forms.Button btn_Quit;
        private System.Windows.Forms.Button btn_Activate;
        private System.Windows.Forms.FlowLayoutPanel flpWindow;
        private System.Windows.Forms.Panel pSerialKey;
        private System.Windows.Forms.FlowLayoutPanel flpButtons;
        private System.Windows.Forms.Panel pErrorMessage;
        private System.Windows.Forms.Label lErrorMessage;
        private System.Windows.Forms.GroupBox gbServerData;
        private System.Windows.Forms.Label lPort;
        private System.Windows.Forms.Label lIPAddress;
        private System.Windows.Forms.TextBox tbPort;
        private System.Windows.Forms.TextBox tbIPAddress;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private MelneRen.PasteTextBox tbProductKey1;
        private MelneRen.PasteTextBox tbProductKey2;
        private MelneRen.PasteTextBox tbProductKey3;
        private MelneRen.PasteTextBox tbProductKey4;
        private MelneRen.PasteTextBox tbProductKey5;
        private MelneRen.PasteTextBox tbProductKey6;
        private System.Windows.Forms.TextBox tbComputerID;
        private System.Windows.Forms.Label lComputerID;
        private System.Windows.Forms.Button btn_Unlink;
    }
}
