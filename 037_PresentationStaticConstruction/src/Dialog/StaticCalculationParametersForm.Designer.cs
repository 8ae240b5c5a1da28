namespace Presentation.StaticConstruction.Dialog
{
    partial class StaticCalculationParametersForm
    {
        /// <summary>
        /// Champ requis par le concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Libère les ressources du contrôle.
        /// </summary>
        /// <param name="disposing">true pour libérer aussi les ressources managées.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne pas modifier
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.lDesc = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnWindConfigure = new System.Windows.Forms.Button();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lSnowUnits = new System.Windows.Forms.Label();
            this.tbSnow = new System.Windows.Forms.TextBox();
            this.tbWind = new System.Windows.Forms.TextBox();
            this.lSnow = new System.Windows.Forms.Label();
            this.lWind = new System.Windows.Forms.Label();
            this.lWindUnits = new System.Windows.Forms.Label();
            this.gbLoadTypes = new System.Windows.Forms.GroupBox();
            this.btnAddLoad = new System.Windows.Forms.Button();
            this.lLoadName = new System.Windows.Forms.Label();
            this.tbLoadName = new System.Windows.Forms.TextBox();
            this.lLoadType = new System.Windows.Forms.Label();
            this.cbLoadTypeAll = new System.Windows.Forms.ComboBox();
            this.gbEndings = new System.Windows.Forms.GroupBox();
            this.lBESEnd = new System.Windows.Forms.Label();
            this.cbBeamEndSup = new System.Windows.Forms.ComboBox();
            this.cbBeamBeginSup = new System.Windows.Forms.ComboBox();
            this.lBESBegin = new System.Windows.Forms.Label();
            this.gbLoadDef = new System.Windows.Forms.GroupBox();
            this.btnLoadValues = new System.Windows.Forms.Button();
            this.lLoadDefType = new System.Windows.Forms.Label();
            this.cbLoadType = new System.Windows.Forms.ComboBox();
            this.gbSupports = new System.Windows.Forms.GroupBox();
            this.lSupportsSelected = new System.Windows.Forms.Label();
            this.lSupportsCount = new System.Windows.Forms.Label();
            this.btnSupportChangeRight = new System.Windows.Forms.Button();
            this.btnSupportChangeLeft = new System.Windows.Forms.Button();
            this.tbBeamSupportsSelected = new System.Windows.Forms.TextBox();
            this.tbBeamSupportsCount = new System.Windows.Forms.TextBox();
            this.gbMaximumValues = new System.Windows.Forms.GroupBox();
            this.CalculationPanel = new System.Windows.Forms.Panel();
            this.gbMullionJoin = new System.Windows.Forms.GroupBox();
            this.rbConnMove = new System.Windows.Forms.RadioButton();
            this.rbConnRigid = new System.Windows.Forms.RadioButton();
            this.gbSafetyFact = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.lbFactWind = new System.Windows.Forms.Label();
            this.lbFactSnow = new System.Windows.Forms.Label();
            this.tbFactSnow = new System.Windows.Forms.TextBox();
            this.tbFactWind = new System.Windows.Forms.TextBox();
            this.gbGlazingBlocks = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.rbAbsoluteVal = new System.Windows.Forms.RadioButton();
            this.rbLengthRelated = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.tbAbsoluteVal = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.tbLengthRelated = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.gbWindAndSnow = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tlpBeamParameters = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.gbLoadTypes.SuspendLayout();
            this.gbEndings.SuspendLayout();
            this.gbLoadDef.SuspendLayout();
            this.gbSupports.SuspendLayout();
            this.gbMaximumValues.SuspendLayout();
            this.gbMullionJoin.SuspendLayout();
            this.gbSafetyFact.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.gbGlazingBlocks.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.gbWindAndSnow.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tlpBeamParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // lDesc
            // 
            this.lDesc.AutoSize = true;
            this.lDesc.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lDesc.Location = new System.Drawing.Point(3, 3);
            this.lDesc.Margin = new System.Windows.Forms.Padding(3);
            this.lDesc.Name = "lDesc";
            this.lDesc.Padding = new System.Windows.Forms.Padding(5);
            this.lDesc.Size = new System.Drawing.Size(167, 31);
            this.lDesc.TabIndex = 0;
            this.lDesc.Text = "__Static parameters";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.SystemColors.Window;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.btnWindConfigure, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(234, 88);
            this.tableLayoutPanel2.TabIndex = 10;
            // 
            // btnWindConfigure
            // 
            this.btnWindConfigure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWindConfigure.AutoSize = true;
            this.btnWindConfigure.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnWindConfigure.Location = new System.Drawing.Point(156, 58);
            this.btnWindConfigure.Margin = new System.Windows.Forms.Padding(3, 3, 6, 6);
            this.btnWindConfigure.MinimumSize = new System.Drawing.Size(0, 23);
            this.btnWindConfigure.Name = "btnWindConfigure";
            this.btnWindConfigure.Size = new System.Drawing.Size(74, 23);
            this.btnWindConfigure.TabIndex = 0;
            this.btnWindConfigure.Text = "__Configure";
            this.btnWindConfigure.UseVisualStyleBackColor = true;
            this.btnWindConfigure.Click += new System.EventHandler(this.btnWindConfigure_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.lSnowUnits, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.tbSnow, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.tbWind, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.lSnow, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lWind, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.lWindUnits, 2, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(230, 52);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // lSnowUnits
            // 
            this.lSnowUnits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lSnowUnits.AutoSize = true;
            this.lSnowUnits.Location = new System.Drawing.Point(175, 32);
            this.lSnowUnits.Name = "lSnowUnits";
            this.lSnowUnits.Size = new System.Drawing.Size(52, 13);
            this.lSnowUnits.TabIndex = 9;
            this.lSnowUnits.Text = "[daN/m2]";
            // 
            // tbSnow
            // 
            this.tbSnow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSnow.Enabled = false;
            this.tbSnow.Location = new System.Drawing.Point(120, 29);
            this.tbSnow.Name = "tbSnow";
            this.tbSnow.Size = new System.Drawing.Size(49, 20);
            this.tbSnow.TabIndex = 1;
            this.tbSnow.Text = "-";
            // 
            // tbWind
            // 
            this.tbWind.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbWind.Enabled = false;
            this.tbWind.Location = new System.Drawing.Point(120, 3);
            this.tbWind.Name = "tbWind";
            this.tbWind.Size = new System.Drawing.Size(49, 20);
            this.tbWind.TabIndex = 0;
            this.tbWind.Text = "-";
            // 
            // lSnow
            // 
            this.lSnow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lSnow.AutoSize = true;
            this.lSnow.Location = new System.Drawing.Point(3, 32);
            this.lSnow.Name = "lSnow";
            this.lSnow.Size = new System.Drawing.Size(84, 13);
            this.lSnow.TabIndex = 5;
            this.lSnow.Text = "_snow pressure:";
            // 
            // lWind
            // 
            this.lWind.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lWind.AutoSize = true;
            this.lWind.Location = new System.Drawing.Point(3, 6);
            this.lWind.Name = "lWind";
            this.lWind.Size = new System.Drawing.Size(111, 13);
            this.lWind.TabIndex = 4;
            this.lWind.Text = "_Pressure on the wall:";
            // 
            // lWindUnits
            // 
            this.lWindUnits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lWindUnits.AutoSize = true;
            this.lWindUnits.Location = new System.Drawing.Point(175, 6);
            this.lWindUnits.Name = "lWindUnits";
            this.lWindUnits.Size = new System.Drawing.Size(52, 13);
            this.lWindUnits.TabIndex = 8;
            this.lWindUnits.Text = "[daN/m2]";
            // 
            // gbLoadTypes
            // 
            this.gbLoadTypes.BackColor = System.Drawing.SystemColors.Window;
            this.gbLoadTypes.Controls.Add(this.btnAddLoad);
            this.gbLoadTypes.Controls.Add(this.lLoadName);
            this.gbLoadTypes.Controls.Add(this.tbLoadName);
            this.gbLoadTypes.Controls.Add(this.lLoadType);
            this.gbLoadTypes.Controls.Add(this.cbLoadTypeAll);
            this.gbLoadTypes.Location = new System.Drawing.Point(3, 166);
            this.gbLoadTypes.Name = "gbLoadTypes";
            this.gbLoadTypes.Size = new System.Drawing.Size(240, 103);
            this.gbLoadTypes.TabIndex = 5;
            this.gbLoadTypes.TabStop = false;
            this.gbLoadTypes.Text = "__Load Types";
            // 
            // btnAddLoad
            // 
            this.btnAddLoad.Location = new System.Drawing.Point(130, 72);
            this.btnAddLoad.Name = "btnAddLoad";
            this.btnAddLoad.Size = new System.Drawing.Size(75, 23);
            this.btnAddLoad.TabIndex = 4;
            this.btnAddLoad.Text = "__Add";
            this.btnAddLoad.UseVisualStyleBackColor = true;
            this.btnAddLoad.Click += new System.EventHandler(this.btmAddLoad_Click);
            // 
            // lLoadName
            // 
            this.lLoadName.AutoSize = true;
            this.lLoadName.Location = new System.Drawing.Point(6, 49);
            this.lLoadName.Name = "lLoadName";
            this.lLoadName.Size = new System.Drawing.Size(47, 13);
            this.lLoadName.TabIndex = 3;
            this.lLoadName.Text = "__Name";
            // 
            // tbLoadName
            // 
            this.tbLoadName.Location = new System.Drawing.Point(81, 46);
            this.tbLoadName.Name = "tbLoadName";
            this.tbLoadName.Size = new System.Drawing.Size(124, 20);
            this.tbLoadName.TabIndex = 2;
            // 
            // lLoadType
            // 
            this.lLoadType.AutoSize = true;
            this.lLoadType.Location = new System.Drawing.Point(6, 22);
            this.lLoadType.Name = "lLoadType";
            this.lLoadType.Size = new System.Drawing.Size(43, 13);
            this.lLoadType.TabIndex = 1;
            this.lLoadType.Text = "__Type";
            // 
            // cbLoadTypeAll
            // 
            this.cbLoadTypeAll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLoadTypeAll.FormattingEnabled = true;
            this.cbLoadTypeAll.Location = new System.Drawing.Point(81, 19);
            this.cbLoadTypeAll.MaxDropDownItems = 20;
            this.cbLoadTypeAll.Name = "cbLoadTypeAll";
            this.cbLoadTypeAll.Size = new System.Drawing.Size(124, 21);
            this.cbLoadTypeAll.TabIndex = 0;
            // 
            // gbEndings
            // 
            this.gbEndings.BackColor = System.Drawing.SystemColors.Window;
            this.gbEndings.Controls.Add(this.lBESEnd);
            this.gbEndings.Controls.Add(this.cbBeamEndSup);
            this.gbEndings.Controls.Add(this.cbBeamBeginSup);
            this.gbEndings.Controls.Add(this.lBESBegin);
            this.gbEndings.Location = new System.Drawing.Point(3, 85);
            this.gbEndings.Name = "gbEndings";
            this.gbEndings.Size = new System.Drawing.Size(240, 75);
            this.gbEndings.TabIndex = 3;
            this.gbEndings.TabStop = false;
            this.gbEndings.Text = "__Endings Supports";
            // 
            // lBESEnd
            // 
            this.lBESEnd.AutoSize = true;
            this.lBESEnd.Location = new System.Drawing.Point(6, 49);
            this.lBESEnd.Name = "lBESEnd";
            this.lBESEnd.Size = new System.Drawing.Size(38, 13);
            this.lBESEnd.TabIndex = 3;
            this.lBESEnd.Text = "__End";
            // 
            // cbBeamEndSup
            // 
            this.cbBeamEndSup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBeamEndSup.FormattingEnabled = true;
            this.cbBeamEndSup.Location = new System.Drawing.Point(96, 46);
            this.cbBeamEndSup.Name = "cbBeamEndSup";
            this.cbBeamEndSup.Size = new System.Drawing.Size(121, 21);
            this.cbBeamEndSup.TabIndex = 2;
            this.cbBeamEndSup.SelectedIndexChanged += new System.EventHandler(this.BeamEndingSupport_SelectedIndexChanged);
            // 
            // cbBeamBeginSup
            // 
            this.cbBeamBeginSup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBeamBeginSup.FormattingEnabled = true;
            this.cbBeamBeginSup.Location = new System.Drawing.Point(96, 19);
            this.cbBeamBeginSup.Name = "cbBeamBeginSup";
            this.cbBeamBeginSup.Size = new System.Drawing.Size(121, 21);
            this.cbBeamBeginSup.TabIndex = 1;
            this.cbBeamBeginSup.SelectedIndexChanged += new System.EventHandler(this.BeamEndingSupport_SelectedIndexChanged);
            // 
            // lBESBegin
            // 
            this.lBESBegin.AutoSize = true;
            this.lBESBegin.Location = new System.Drawing.Point(6, 22);
            this.lBESBegin.Name = "lBESBegin";
            this.lBESBegin.Size = new System.Drawing.Size(46, 13);
            this.lBESBegin.TabIndex = 0;
            this.lBESBegin.Text = "__Begin";
            // 
            // gbLoadDef
            // 
            this.gbLoadDef.BackColor = System.Drawing.SystemColors.Window;
            this.gbLoadDef.Controls.Add(this.btnLoadValues);
            this.gbLoadDef.Controls.Add(this.lLoadDefType);
            this.gbLoadDef.Controls.Add(this.cbLoadType);
            this.gbLoadDef.Location = new System.Drawing.Point(3, 275);
            this.gbLoadDef.Name = "gbLoadDef";
            this.gbLoadDef.Size = new System.Drawing.Size(240, 79);
            this.gbLoadDef.TabIndex = 6;
            this.gbLoadDef.TabStop = false;
            this.gbLoadDef.Text = "__Load Definition";
            // 
            // btnLoadValues
            // 
            this.btnLoadValues.Location = new System.Drawing.Point(109, 46);
            this.btnLoadValues.Name = "btnLoadValues";
            this.btnLoadValues.Size = new System.Drawing.Size(96, 23);
            this.btnLoadValues.TabIndex = 2;
            this.btnLoadValues.Text = "__Load values";
            this.btnLoadValues.UseVisualStyleBackColor = true;
            this.btnLoadValues.Click += new System.EventHandler(this.btnLoadValues_Click);
            // 
            // lLoadDefType
            // 
            this.lLoadDefType.AutoSize = true;
            this.lLoadDefType.Location = new System.Drawing.Point(6, 22);
            this.lLoadDefType.Name = "lLoadDefType";
            this.lLoadDefType.Size = new System.Drawing.Size(70, 13);
            this.lLoadDefType.TabIndex = 1;
            this.lLoadDefType.Text = "__Load Type";
            // 
            // cbLoadType
            // 
            this.cbLoadType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLoadType.FormattingEnabled = true;
            this.cbLoadType.Location = new System.Drawing.Point(81, 19);
            this.cbLoadType.MaxDropDownItems = 20;
            this.cbLoadType.Name = "cbLoadType";
            this.cbLoadType.Size = new System.Drawing.Size(124, 21);
            this.cbLoadType.TabIndex = 0;
            // 
            // gbSupports
            // 
            this.gbSupports.BackColor = System.Drawing.SystemColors.Window;
            this.gbSupports.Controls.Add(this.lSupportsSelected);
            this.gbSupports.Controls.Add(this.lSupportsCount);
            this.gbSupports.Controls.Add(this.btnSupportChangeRight);
            this.gbSupports.Controls.Add(this.btnSupportChangeLeft);
            this.gbSupports.Controls.Add(this.tbBeamSupportsSelected);
            this.gbSupports.Controls.Add(this.tbBeamSupportsCount);
            this.gbSupports.Location = new System.Drawing.Point(3, 3);
            this.gbSupports.Name = "gbSupports";
            this.gbSupports.Size = new System.Drawing.Size(240, 76);
            this.gbSupports.TabIndex = 4;
            this.gbSupports.TabStop = false;
            this.gbSupports.Text = "__Supports";
            // 
            // lSupportsSelected
            // 
            this.lSupportsSelected.AutoSize = true;
            this.lSupportsSelected.Location = new System.Drawing.Point(6, 48);
            this.lSupportsSelected.Name = "lSupportsSelected";
            this.lSupportsSelected.Size = new System.Drawing.Size(61, 13);
            this.lSupportsSelected.TabIndex = 5;
            this.lSupportsSelected.Text = "__Selected";
            // 
            // lSupportsCount
            // 
            this.lSupportsCount.AutoSize = true;
            this.lSupportsCount.Location = new System.Drawing.Point(6, 22);
            this.lSupportsCount.Name = "lSupportsCount";
            this.lSupportsCount.Size = new System.Drawing.Size(47, 13);
            this.lSupportsCount.TabIndex = 4;
            this.lSupportsCount.Text = "__Count";
            // 
            // btnSupportChangeRight
            // 
            this.btnSupportChangeRight.Location = new System.Drawing.Point(166, 43);
            this.btnSupportChangeRight.Name = "btnSupportChangeRight";
            this.btnSupportChangeRight.Size = new System.Drawing.Size(18, 23);
            this.btnSupportChangeRight.TabIndex = 3;
            this.btnSupportChangeRight.Text = ">";
            this.btnSupportChangeRight.UseVisualStyleBackColor = true;
            this.btnSupportChangeRight.Click += new System.EventHandler(this.btnSupportChangeRight_Click);
            // 
            // btnSupportChangeLeft
            // 
            this.btnSupportChangeLeft.Location = new System.Drawing.Point(88, 43);
            this.btnSupportChangeLeft.Name = "btnSupportChangeLeft";
            this.btnSupportChangeLeft.Size = new System.Drawing.Size(18, 23);
            this.btnSupportChangeLeft.TabIndex = 2;
            this.btnSupportChangeLeft.Text = "<";
            this.btnSupportChangeLeft.UseVisualStyleBackColor = true;
            this.btnSupportChangeLeft.Click += new System.EventHandler(this.btnSupportChangeLeft_Click);
            // 
            // tbBeamSupportsSelected
            // 
            this.tbBeamSupportsSelected.Enabled = false;
            this.tbBeamSupportsSelected.Location = new System.Drawing.Point(111, 45);
            this.tbBeamSupportsSelected.Name = "tbBeamSupportsSelected";
            this.tbBeamSupportsSelected.Size = new System.Drawing.Size(51, 20);
            this.tbBeamSupportsSelected.TabIndex = 1;
            this.tbBeamSupportsSelected.Text = "1";
            // 
            // tbBeamSupportsCount
            // 
            this.tbBeamSupportsCount.Location = new System.Drawing.Point(111, 19);
            this.tbBeamSupportsCount.Name = "tbBeamSupportsCount";
            this.tbBeamSupportsCount.Size = new System.Drawing.Size(51, 20);
            this.tbBeamSupportsCount.TabIndex = 0;
            this.tbBeamSupportsCount.Text = "0";
            this.tbBeamSupportsCount.TextChanged += new System.EventHandler(this.tbBeamSupportsCount_TextChanged);
            this.tbBeamSupportsCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBeamSupportsCount_KeyPress);
            // 
            // gbMaximumValues
            // 
            this.gbMaximumValues.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gbMaximumValues.AutoSize = true;
            this.gbMaximumValues.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbMaximumValues.BackColor = System.Drawing.SystemColors.Window;
            this.gbMaximumValues.Controls.Add(this.CalculationPanel);
            this.gbMaximumValues.Location = new System.Drawing.Point(3, 583);
            this.gbMaximumValues.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.gbMaximumValues.MaximumSize = new System.Drawing.Size(240, 0);
            this.gbMaximumValues.MinimumSize = new System.Drawing.Size(240, 0);
            this.gbMaximumValues.Name = "gbMaximumValues";
            this.gbMaximumValues.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.gbMaximumValues.Size = new System.Drawing.Size(240, 78);
            this.gbMaximumValues.TabIndex = 4;
            this.gbMaximumValues.TabStop = false;
            this.gbMaximumValues.Text = "__Maximum values";
            // 
            // CalculationPanel
            // 
            this.CalculationPanel.AutoSize = true;
            this.CalculationPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CalculationPanel.BackColor = System.Drawing.SystemColors.Window;
            this.CalculationPanel.Location = new System.Drawing.Point(7, 15);
            this.CalculationPanel.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.CalculationPanel.MinimumSize = new System.Drawing.Size(50, 50);
            this.CalculationPanel.Name = "CalculationPanel";
            this.CalculationPanel.Size = new System.Drawing.Size(50, 50);
            this.CalculationPanel.TabIndex = 0;
            // 
            // gbMullionJoin
            // 
            this.gbMullionJoin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbMullionJoin.BackColor = System.Drawing.SystemColors.Window;
            this.gbMullionJoin.Controls.Add(this.rbConnMove);
            this.gbMullionJoin.Controls.Add(this.rbConnRigid);
            this.gbMullionJoin.Location = new System.Drawing.Point(5, 512);
            this.gbMullionJoin.Margin = new System.Windows.Forms.Padding(5);
            this.gbMullionJoin.Name = "gbMullionJoin";
            this.gbMullionJoin.Size = new System.Drawing.Size(240, 63);
            this.gbMullionJoin.TabIndex = 0;
            this.gbMullionJoin.TabStop = false;
            this.gbMullionJoin.Text = "__Mulion join";
            // 
            // rbConnMove
            // 
            this.rbConnMove.AutoSize = true;
            this.rbConnMove.Location = new System.Drawing.Point(6, 42);
            this.rbConnMove.Name = "rbConnMove";
            this.rbConnMove.Size = new System.Drawing.Size(140, 17);
            this.rbConnMove.TabIndex = 1;
            this.rbConnMove.Text = "__Moveable connection";
            this.rbConnMove.UseVisualStyleBackColor = true;
            // 
            // rbConnRigid
            // 
            this.rbConnRigid.AutoSize = true;
            this.rbConnRigid.Checked = true;
            this.rbConnRigid.Location = new System.Drawing.Point(6, 19);
            this.rbConnRigid.Name = "rbConnRigid";
            this.rbConnRigid.Size = new System.Drawing.Size(117, 17);
            this.rbConnRigid.TabIndex = 0;
            this.rbConnRigid.TabStop = true;
            this.rbConnRigid.Text = "__Rigid connection";
            this.rbConnRigid.UseVisualStyleBackColor = true;
            // 
            // gbSafetyFact
            // 
            this.gbSafetyFact.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSafetyFact.BackColor = System.Drawing.SystemColors.Window;
            this.gbSafetyFact.Controls.Add(this.tableLayoutPanel4);
            this.gbSafetyFact.Location = new System.Drawing.Point(5, 666);
            this.gbSafetyFact.Margin = new System.Windows.Forms.Padding(5);
            this.gbSafetyFact.Name = "gbSafetyFact";
            this.gbSafetyFact.Size = new System.Drawing.Size(240, 74);
            this.gbSafetyFact.TabIndex = 1;
            this.gbSafetyFact.TabStop = false;
            this.gbSafetyFact.Text = "__Safety factors";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.lbFactWind, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.lbFactSnow, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.tbFactSnow, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.tbFactWind, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(234, 55);
            this.tableLayoutPanel4.TabIndex = 8;
            // 
            // lbFactWind
            // 
            this.lbFactWind.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbFactWind.AutoSize = true;
            this.lbFactWind.Location = new System.Drawing.Point(3, 6);
            this.lbFactWind.Margin = new System.Windows.Forms.Padding(3);
            this.lbFactWind.Name = "lbFactWind";
            this.lbFactWind.Size = new System.Drawing.Size(70, 13);
            this.lbFactWind.TabIndex = 0;
            this.lbFactWind.Text = "__Wind load:";
            // 
            // lbFactSnow
            // 
            this.lbFactSnow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbFactSnow.AutoSize = true;
            this.lbFactSnow.Location = new System.Drawing.Point(3, 34);
            this.lbFactSnow.Margin = new System.Windows.Forms.Padding(3);
            this.lbFactSnow.Name = "lbFactSnow";
            this.lbFactSnow.Size = new System.Drawing.Size(72, 13);
            this.lbFactSnow.TabIndex = 1;
            this.lbFactSnow.Text = "__Snow load:";
            // 
            // tbFactSnow
            // 
            this.tbFactSnow.Location = new System.Drawing.Point(81, 29);
            this.tbFactSnow.Name = "tbFactSnow";
            this.tbFactSnow.Size = new System.Drawing.Size(89, 20);
            this.tbFactSnow.TabIndex = 1;
            this.tbFactSnow.Text = "1.50";
            this.tbFactSnow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbFactSnow_KeyPress);
            // 
            // tbFactWind
            // 
            this.tbFactWind.Location = new System.Drawing.Point(81, 3);
            this.tbFactWind.Name = "tbFactWind";
            this.tbFactWind.Size = new System.Drawing.Size(89, 20);
            this.tbFactWind.TabIndex = 0;
            this.tbFactWind.Text = "1.50";
            this.tbFactWind.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbFactWind_KeyPress);
            // 
            // gbGlazingBlocks
            // 
            this.gbGlazingBlocks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbGlazingBlocks.BackColor = System.Drawing.SystemColors.Window;
            this.gbGlazingBlocks.Controls.Add(this.tableLayoutPanel5);
            this.gbGlazingBlocks.Location = new System.Drawing.Point(5, 750);
            this.gbGlazingBlocks.Margin = new System.Windows.Forms.Padding(5);
            this.gbGlazingBlocks.Name = "gbGlazingBlocks";
            this.gbGlazingBlocks.Size = new System.Drawing.Size(240, 72);
            this.gbGlazingBlocks.TabIndex = 2;
            this.gbGlazingBlocks.TabStop = false;
            this.gbGlazingBlocks.Text = "__Distance of glazing blocks";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.rbAbsoluteVal, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.rbLengthRelated, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel6, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel7, 1, 1);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(234, 53);
            this.tableLayoutPanel5.TabIndex = 8;
            // 
            // rbAbsoluteVal
            // 
            this.rbAbsoluteVal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbAbsoluteVal.AutoSize = true;
            this.rbAbsoluteVal.Checked = true;
            this.rbAbsoluteVal.Location = new System.Drawing.Point(3, 4);
            this.rbAbsoluteVal.Name = "rbAbsoluteVal";
            this.rbAbsoluteVal.Size = new System.Drawing.Size(110, 17);
            this.rbAbsoluteVal.TabIndex = 0;
            this.rbAbsoluteVal.TabStop = true;
            this.rbAbsoluteVal.Text = "__Absolute value:";
            this.rbAbsoluteVal.UseVisualStyleBackColor = true;
            this.rbAbsoluteVal.CheckedChanged += new System.EventHandler(this.rbGlazingDistance_CheckedChanged);
            // 
            // rbLengthRelated
            // 
            this.rbLengthRelated.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbLengthRelated.AutoSize = true;
            this.rbLengthRelated.Location = new System.Drawing.Point(3, 31);
            this.rbLengthRelated.Name = "rbLengthRelated";
            this.rbLengthRelated.Size = new System.Drawing.Size(108, 17);
            this.rbLengthRelated.TabIndex = 1;
            this.rbLengthRelated.Text = "__Length related:";
            this.rbLengthRelated.UseVisualStyleBackColor = true;
            this.rbLengthRelated.CheckedChanged += new System.EventHandler(this.rbGlazingDistance_CheckedChanged);
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel6.Controls.Add(this.tbAbsoluteVal, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.label7, 1, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(116, 0);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(118, 26);
            this.tableLayoutPanel6.TabIndex = 2;
            // 
            // tbAbsoluteVal
            // 
            this.tbAbsoluteVal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbAbsoluteVal.Location = new System.Drawing.Point(3, 3);
            this.tbAbsoluteVal.Name = "tbAbsoluteVal";
            this.tbAbsoluteVal.Size = new System.Drawing.Size(83, 20);
            this.tbAbsoluteVal.TabIndex = 2;
            this.tbAbsoluteVal.Text = "150";
            this.tbAbsoluteVal.TextChanged += new System.EventHandler(this.GlazingDistance_TextChanged);
            this.tbAbsoluteVal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAbsoluteVal_KeyPress);
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(92, 6);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(23, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "mm";
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 3;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.textBox5, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.tbLengthRelated, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.label8, 1, 0);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(116, 26);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(118, 27);
            this.tableLayoutPanel7.TabIndex = 3;
            // 
            // textBox5
            // 
            this.textBox5.Enabled = false;
            this.textBox5.Location = new System.Drawing.Point(3, 3);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(25, 20);
            this.textBox5.TabIndex = 3;
            this.textBox5.Text = "L";
            // 
            // tbLengthRelated
            // 
            this.tbLengthRelated.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbLengthRelated.Enabled = false;
            this.tbLengthRelated.Location = new System.Drawing.Point(52, 3);
            this.tbLengthRelated.Name = "tbLengthRelated";
            this.tbLengthRelated.Size = new System.Drawing.Size(63, 20);
            this.tbLengthRelated.TabIndex = 4;
            this.tbLengthRelated.Text = "10";
            this.tbLengthRelated.TextChanged += new System.EventHandler(this.GlazingDistance_TextChanged);
            this.tbLengthRelated.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLengthRelated_KeyPress);
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(34, 7);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(12, 13);
            this.label8.TabIndex = 5;
            this.label8.Text = "/";
            // 
            // gbWindAndSnow
            // 
            this.gbWindAndSnow.Controls.Add(this.tableLayoutPanel2);
            this.gbWindAndSnow.Location = new System.Drawing.Point(3, 40);
            this.gbWindAndSnow.Name = "gbWindAndSnow";
            this.gbWindAndSnow.Size = new System.Drawing.Size(240, 107);
            this.gbWindAndSnow.TabIndex = 3;
            this.gbWindAndSnow.TabStop = false;
            this.gbWindAndSnow.Text = "__Wind and snow load";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tlpBeamParameters, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.gbMaximumValues, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.gbGlazingBlocks, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lDesc, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbWindAndSnow, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.gbMullionJoin, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.gbSafetyFact, 0, 5);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(250, 827);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // tlpBeamParameters
            // 
            this.tlpBeamParameters.AutoSize = true;
            this.tlpBeamParameters.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpBeamParameters.ColumnCount = 1;
            this.tlpBeamParameters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBeamParameters.Controls.Add(this.gbSupports, 0, 0);
            this.tlpBeamParameters.Controls.Add(this.gbEndings, 0, 1);
            this.tlpBeamParameters.Controls.Add(this.gbLoadTypes, 0, 2);
            this.tlpBeamParameters.Controls.Add(this.gbLoadDef, 0, 3);
            this.tlpBeamParameters.Location = new System.Drawing.Point(0, 150);
            this.tlpBeamParameters.Margin = new System.Windows.Forms.Padding(0);
            this.tlpBeamParameters.Name = "tlpBeamParameters";
            this.tlpBeamParameters.RowCount = 4;
            this.tlpBeamParameters.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBeamParameters.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBeamParameters.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBeamParameters.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBeamParameters.Size = new System.Drawing.Size(246, 357);
            this.tlpBeamParameters.TabIndex = 8;
            // 
            // StaticCalculationParametersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "StaticCalculationParametersForm";
            this.Size = new System.Drawing.Size(253, 830);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.gbLoadTypes.ResumeLayout(false);
            this.gbLoadTypes.PerformLayout();
            this.gbEndings.ResumeLayout(false);
            this.gbEndings.PerformLayout();
            this.gbLoadDef.ResumeLayout(false);
            this.gbLoadDef.PerformLayout();
            this.gbSupports.ResumeLayout(false);
            this.gbSupports.PerformLayout();
            this.gbMaximumValues.ResumeLayout(false);
            this.gbMaximumValues.PerformLayout();
            this.gbMullionJoin.ResumeLayout(false);
            this.gbMullionJoin.PerformLayout();
            this.gbSafetyFact.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.gbGlazingBlocks.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.gbWindAndSnow.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tlpBeamParameters.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lDesc;
        private System.Windows.Forms.Button btnWindConfigure;
        private System.Windows.Forms.GroupBox gbMullionJoin;
        private System.Windows.Forms.RadioButton rbConnMove;
        private System.Windows.Forms.RadioButton rbConnRigid;
        private System.Windows.Forms.GroupBox gbGlazingBlocks;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbLengthRelated;
        private System.Windows.Forms.RadioButton rbLengthRelated;
        private System.Windows.Forms.TextBox tbAbsoluteVal;
        private System.Windows.Forms.RadioButton rbAbsoluteVal;
        private System.Windows.Forms.GroupBox gbSafetyFact;
        private System.Windows.Forms.Label lbFactSnow;
        private System.Windows.Forms.TextBox tbFactSnow;
        private System.Windows.Forms.Label lbFactWind;
        private System.Windows.Forms.TextBox tbFactWind;
        private System.Windows.Forms.Panel CalculationPanel;
        private System.Windows.Forms.Label lSnowUnits;
        private System.Windows.Forms.Label lWindUnits;
        private System.Windows.Forms.TextBox tbSnow;
        private System.Windows.Forms.TextBox tbWind;
        private System.Windows.Forms.Label lSnow;
        private System.Windows.Forms.Label lWind;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.GroupBox gbLoadDef;
        private System.Windows.Forms.Button btnLoadValues;
        private System.Windows.Forms.Label lLoadDefType;
        private System.Windows.Forms.ComboBox cbLoadType;
        private System.Windows.Forms.GroupBox gbLoadTypes;
        private System.Windows.Forms.Button btnAddLoad;
        private System.Windows.Forms.Label lLoadName;
        private System.Windows.Forms.TextBox tbLoadName;
        private System.Windows.Forms.Label lLoadType;
        private System.Windows.Forms.ComboBox cbLoadTypeAll;
        private System.Windows.Forms.GroupBox gbSupports;
        private System.Windows.Forms.Label lSupportsSelected;
        private System.Windows.Forms.Label lSupportsCount;
        private System.Windows.Forms.Button btnSupportChangeRight;
        private System.Windows.Forms.Button btnSupportChangeLeft;
        private System.Windows.Forms.TextBox tbBeamSupportsSelected;
        private System.Windows.Forms.TextBox tbBeamSupportsCount;
        private System.Windows.Forms.GroupBox gbEndings;
        private System.Windows.Forms.Label lBESEnd;
        private System.Windows.Forms.ComboBox cbBeamEndSup;
        private System.Windows.Forms.ComboBox cbBeamBeginSup;
        private System.Windows.Forms.Label lBESBegin;
        private System.Windows.Forms.GroupBox gbMaximumValues;
        private System.Windows.Forms.GroupBox gbWindAndSnow;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tlpBeamParameters;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
    }
}
