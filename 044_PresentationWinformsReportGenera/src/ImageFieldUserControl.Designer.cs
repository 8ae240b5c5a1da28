namespace Presentation.Winforms.ReportGenerator
{
    partial class ImageFieldUserControl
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageFieldUserControl));
            this._mainPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanelImage = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxPictureRGB = new System.Windows.Forms.GroupBox();
            this.cbRGBAddBorders = new System.Windows.Forms.CheckBox();
            this.groupBoxDrawig = new System.Windows.Forms.GroupBox();
            this.cbDrawingPosition = new System.Windows.Forms.ComboBox();
            this.lDrawingPosition = new System.Windows.Forms.Label();
            this.cbDrawingSizingMode = new System.Windows.Forms.ComboBox();
            this.lDrawingSizingMode = new System.Windows.Forms.Label();
            this.cbDrawingQuality = new System.Windows.Forms.ComboBox();
            this.lDrawingQuality = new System.Windows.Forms.Label();
            this.groupBoxBitmap = new System.Windows.Forms.GroupBox();
            this.groupBoxSavedPictureList = new System.Windows.Forms.GroupBox();
            this.cbBlackWhite = new System.Windows.Forms.CheckBox();
            this.cbSPLQuality = new System.Windows.Forms.ComboBox();
            this.lSPLQuality = new System.Windows.Forms.Label();
            this.comboBoxOrientation = new System.Windows.Forms.ComboBox();
            this.lImageOrientation = new System.Windows.Forms.Label();
            this.cbShowCoordinates = new System.Windows.Forms.CheckBox();
            this.cbShowInfillLetters = new System.Windows.Forms.CheckBox();
            this.cbShowDimensions = new System.Windows.Forms.CheckBox();
            this.cbShowCompositionIDs = new System.Windows.Forms.CheckBox();
            this.cbShowEdgeIDs = new System.Windows.Forms.CheckBox();
            this.cbShowNodeIDs = new System.Windows.Forms.CheckBox();
            this.cbShowInfillIDs = new System.Windows.Forms.CheckBox();
            this.cbShowInfillSymbols = new System.Windows.Forms.CheckBox();
            this.comboBoxSavedImageType = new System.Windows.Forms.ComboBox();
            this.lImageType = new System.Windows.Forms.Label();
            this.lTitle = new System.Windows.Forms.Label();
            this.pbTitle = new System.Windows.Forms.PictureBox();
            this.tbType = new System.Windows.Forms.TextBox();
            this.tbContextPath = new System.Windows.Forms.TextBox();
            this.lContextPath = new System.Windows.Forms.Label();
            this._mainPanel.SuspendLayout();
            this.tableLayoutPanelImage.SuspendLayout();
            this.groupBoxPictureRGB.SuspendLayout();
            this.groupBoxDrawig.SuspendLayout();
            this.groupBoxSavedPictureList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            this._mainPanel.AutoScroll = true;
            this._mainPanel.Controls.Add(this.tableLayoutPanelImage);
            this._mainPanel.Controls.Add(this.lTitle);
            this._mainPanel.Controls.Add(this.pbTitle);
            this._mainPanel.Controls.Add(this.tbType);
            this._mainPanel.Controls.Add(this.tbContextPath);
            this._mainPanel.Controls.Add(this.lContextPath);
            this._mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._mainPanel.Location = new System.Drawing.Point(0, 0);
            this._mainPanel.Name = "_mainPanel";
            this._mainPanel.Padding = new System.Windows.Forms.Padding(10);
            this._mainPanel.Size = new System.Drawing.Size(600, 737);
            this._mainPanel.TabIndex = 10;
            // 
            // tableLayoutPanelImage
            // 
            this.tableLayoutPanelImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelImage.AutoSize = true;
            this.tableLayoutPanelImage.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelImage.ColumnCount = 1;
            this.tableLayoutPanelImage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelImage.Controls.Add(this.groupBoxPictureRGB, 0, 3);
            this.tableLayoutPanelImage.Controls.Add(this.groupBoxDrawig, 0, 2);
            this.tableLayoutPanelImage.Controls.Add(this.groupBoxBitmap, 0, 0);
            this.tableLayoutPanelImage.Controls.Add(this.groupBoxSavedPictureList, 0, 1);
            this.tableLayoutPanelImage.Location = new System.Drawing.Point(6, 72);
            this.tableLayoutPanelImage.Name = "tableLayoutPanelImage";
            this.tableLayoutPanelImage.RowCount = 4;
            this.tableLayoutPanelImage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelImage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelImage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelImage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelImage.Size = new System.Drawing.Size(591, 618);
            this.tableLayoutPanelImage.TabIndex = 19;
            // 
            // groupBoxPictureRGB
            // 
            this.groupBoxPictureRGB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxPictureRGB.AutoSize = true;
            this.groupBoxPictureRGB.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxPictureRGB.Controls.Add(this.cbRGBAddBorders);
            this.groupBoxPictureRGB.Location = new System.Drawing.Point(3, 553);
            this.groupBoxPictureRGB.Name = "groupBoxPictureRGB";
            this.groupBoxPictureRGB.Size = new System.Drawing.Size(585, 62);
            this.groupBoxPictureRGB.TabIndex = 6;
            this.groupBoxPictureRGB.TabStop = false;
            this.groupBoxPictureRGB.Text = "Picture RGB";
            // 
            // cbRGBAddBorders
            // 
            this.cbRGBAddBorders.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbRGBAddBorders.Location = new System.Drawing.Point(4, 19);
            this.cbRGBAddBorders.Name = "cbRGBAddBorders";
            this.cbRGBAddBorders.Size = new System.Drawing.Size(571, 24);
            this.cbRGBAddBorders.TabIndex = 24;
            this.cbRGBAddBorders.Text = "__Add borders";
            this.cbRGBAddBorders.UseVisualStyleBackColor = true;
            this.cbRGBAddBorders.CheckedChanged += new System.EventHandler(this.evRGBAddBordersChanged);
            // 
            // groupBoxDrawig
            // 
            this.groupBoxDrawig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxDrawig.AutoSize = true;
            this.groupBoxDrawig.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxDrawig.Controls.Add(this.cbDrawingPosition);
            this.groupBoxDrawig.Controls.Add(this.lDrawingPosition);
            this.groupBoxDrawig.Controls.Add(this.cbDrawingSizingMode);
            this.groupBoxDrawig.Controls.Add(this.lDrawingSizingMode);
            this.groupBoxDrawig.Controls.Add(this.cbDrawingQuality);
            this.groupBoxDrawig.Controls.Add(this.lDrawingQuality);
            this.groupBoxDrawig.Location = new System.Drawing.Point(3, 436);
            this.groupBoxDrawig.Name = "groupBoxDrawig";
            this.groupBoxDrawig.Size = new System.Drawing.Size(585, 111);
            this.groupBoxDrawig.TabIndex = 5;
            this.groupBoxDrawig.TabStop = false;
            this.groupBoxDrawig.Text = "Drawing";
            // 
            // cbDrawingPosition
            // 
            this.cbDrawingPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDrawingPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDrawingPosition.FormattingEnabled = true;
            this.cbDrawingPosition.Location = new System.Drawing.Point(119, 71);
            this.cbDrawingPosition.Name = "cbDrawingPosition";
            this.cbDrawingPosition.Size = new System.Drawing.Size(459, 21);
            this.cbDrawingPosition.TabIndex = 33;
            this.cbDrawingPosition.SelectedIndexChanged += new System.EventHandler(this.evDrawingPositionChanged);
            // 
            // lDrawingPosition
            // 
            this.lDrawingPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lDrawingPosition.AutoSize = true;
            this.lDrawingPosition.Location = new System.Drawing.Point(4, 74);
            this.lDrawingPosition.Name = "lDrawingPosition";
            this.lDrawingPosition.Size = new System.Drawing.Size(56, 13);
            this.lDrawingPosition.TabIndex = 32;
            this.lDrawingPosition.Text = "__Position";
            // 
            // cbDrawingSizingMode
            // 
            this.cbDrawingSizingMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDrawingSizingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDrawingSizingMode.FormattingEnabled = true;
            this.cbDrawingSizingMode.Location = new System.Drawing.Point(120, 44);
            this.cbDrawingSizingMode.Name = "cbDrawingSizingMode";
            this.cbDrawingSizingMode.Size = new System.Drawing.Size(459, 21);
            this.cbDrawingSizingMode.TabIndex = 31;
            this.cbDrawingSizingMode.SelectedIndexChanged += new System.EventHandler(this.evDrawingSizingModeChanged);
            // 
            // lDrawingSizingMode
            // 
            this.lDrawingSizingMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lDrawingSizingMode.AutoSize = true;
            this.lDrawingSizingMode.Location = new System.Drawing.Point(5, 47);
            this.lDrawingSizingMode.Name = "lDrawingSizingMode";
            this.lDrawingSizingMode.Size = new System.Drawing.Size(76, 13);
            this.lDrawingSizingMode.TabIndex = 30;
            this.lDrawingSizingMode.Text = "__Sizing mode";
            // 
            // cbDrawingQuality
            // 
            this.cbDrawingQuality.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDrawingQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDrawingQuality.FormattingEnabled = true;
            this.cbDrawingQuality.Location = new System.Drawing.Point(120, 17);
            this.cbDrawingQuality.Name = "cbDrawingQuality";
            this.cbDrawingQuality.Size = new System.Drawing.Size(459, 21);
            this.cbDrawingQuality.TabIndex = 29;
            this.cbDrawingQuality.SelectedIndexChanged += new System.EventHandler(this.evDrawingQualityChanged);
            // 
            // lDrawingQuality
            // 
            this.lDrawingQuality.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lDrawingQuality.AutoSize = true;
            this.lDrawingQuality.Location = new System.Drawing.Point(5, 20);
            this.lDrawingQuality.Name = "lDrawingQuality";
            this.lDrawingQuality.Size = new System.Drawing.Size(51, 13);
            this.lDrawingQuality.TabIndex = 28;
            this.lDrawingQuality.Text = "__Quality";
            // 
            // groupBoxBitmap
            // 
            this.groupBoxBitmap.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxBitmap.Location = new System.Drawing.Point(3, 3);
            this.groupBoxBitmap.Name = "groupBoxBitmap";
            this.groupBoxBitmap.Size = new System.Drawing.Size(585, 44);
            this.groupBoxBitmap.TabIndex = 4;
            this.groupBoxBitmap.TabStop = false;
            this.groupBoxBitmap.Text = "Bitmap";
            // 
            // groupBoxSavedPictureList
            // 
            this.groupBoxSavedPictureList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxSavedPictureList.AutoSize = true;
            this.groupBoxSavedPictureList.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxSavedPictureList.Controls.Add(this.cbBlackWhite);
            this.groupBoxSavedPictureList.Controls.Add(this.cbSPLQuality);
            this.groupBoxSavedPictureList.Controls.Add(this.lSPLQuality);
            this.groupBoxSavedPictureList.Controls.Add(this.comboBoxOrientation);
            this.groupBoxSavedPictureList.Controls.Add(this.lImageOrientation);
            this.groupBoxSavedPictureList.Controls.Add(this.cbShowCoordinates);
            this.groupBoxSavedPictureList.Controls.Add(this.cbShowInfillLetters);
            this.groupBoxSavedPictureList.Controls.Add(this.cbShowDimensions);
            this.groupBoxSavedPictureList.Controls.Add(this.cbShowCompositionIDs);
            this.groupBoxSavedPictureList.Controls.Add(this.cbShowEdgeIDs);
            this.groupBoxSavedPictureList.Controls.Add(this.cbShowNodeIDs);
            this.groupBoxSavedPictureList.Controls.Add(this.cbShowInfillIDs);
            this.groupBoxSavedPictureList.Controls.Add(this.cbShowInfillSymbols);
            this.groupBoxSavedPictureList.Controls.Add(this.comboBoxSavedImageType);
            this.groupBoxSavedPictureList.Controls.Add(this.lImageType);
            this.groupBoxSavedPictureList.Location = new System.Drawing.Point(3, 53);
            this.groupBoxSavedPictureList.MinimumSize = new System.Drawing.Size(0, 40);
            this.groupBoxSavedPictureList.Name = "groupBoxSavedPictureList";
            this.groupBoxSavedPictureList.Size = new System.Drawing.Size(585, 377);
            this.groupBoxSavedPictureList.TabIndex = 3;
            this.groupBoxSavedPictureList.TabStop = false;
            this.groupBoxSavedPictureList.Text = "Saved Picture List";
            // 
            // cbBlackWhite
            // 
            this.cbBlackWhite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbBlackWhite.Location = new System.Drawing.Point(8, 334);
            this.cbBlackWhite.Name = "cbBlackWhite";
            this.cbBlackWhite.Size = new System.Drawing.Size(571, 24);
            this.cbBlackWhite.TabIndex = 32;
            this.cbBlackWhite.Text = "__Show Colors";
            this.cbBlackWhite.UseVisualStyleBackColor = true;
            this.cbBlackWhite.CheckedChanged += new System.EventHandler(this.evShowColorsChanged);
            // 
            // cbSPLQuality
            // 
            this.cbSPLQuality.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSPLQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSPLQuality.FormattingEnabled = true;
            this.cbSPLQuality.Location = new System.Drawing.Point(120, 67);
            this.cbSPLQuality.Name = "cbSPLQuality";
            this.cbSPLQuality.Size = new System.Drawing.Size(459, 21);
            this.cbSPLQuality.TabIndex = 31;
            this.cbSPLQuality.SelectedIndexChanged += new System.EventHandler(this.evSPLQualityChanged);
            // 
            // lSPLQuality
            // 
            this.lSPLQuality.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lSPLQuality.AutoSize = true;
            this.lSPLQuality.Location = new System.Drawing.Point(5, 70);
            this.lSPLQuality.Name = "lSPLQuality";
            this.lSPLQuality.Size = new System.Drawing.Size(51, 13);
            this.lSPLQuality.TabIndex = 30;
            this.lSPLQuality.Text = "__Quality";
            // 
            // comboBoxOrientation
            // 
            this.comboBoxOrientation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxOrientation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOrientation.FormattingEnabled = true;
            this.comboBoxOrientation.Location = new System.Drawing.Point(119, 40);
            this.comboBoxOrientation.Name = "comboBoxOrientation";
            this.comboBoxOrientation.Size = new System.Drawing.Size(459, 21);
            this.comboBoxOrientation.TabIndex = 27;
            this.comboBoxOrientation.SelectedIndexChanged += new System.EventHandler(this.evImageOrientationChanged);
            // 
            // lImageOrientation
            // 
            this.lImageOrientation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lImageOrientation.AutoSize = true;
            this.lImageOrientation.Location = new System.Drawing.Point(4, 43);
            this.lImageOrientation.Name = "lImageOrientation";
            this.lImageOrientation.Size = new System.Drawing.Size(70, 13);
            this.lImageOrientation.TabIndex = 26;
            this.lImageOrientation.Text = "__Orientation";
            // 
            // cbShowCoordinates
            // 
            this.cbShowCoordinates.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbShowCoordinates.Location = new System.Drawing.Point(7, 304);
            this.cbShowCoordinates.Name = "cbShowCoordinates";
            this.cbShowCoordinates.Size = new System.Drawing.Size(571, 24);
            this.cbShowCoordinates.TabIndex = 25;
            this.cbShowCoordinates.Text = "__Show Coordinates";
            this.cbShowCoordinates.UseVisualStyleBackColor = true;
            this.cbShowCoordinates.CheckedChanged += new System.EventHandler(this.evShowCoordinatesChanged);
            // 
            // cbShowInfillLetters
            // 
            this.cbShowInfillLetters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbShowInfillLetters.Location = new System.Drawing.Point(7, 154);
            this.cbShowInfillLetters.Name = "cbShowInfillLetters";
            this.cbShowInfillLetters.Size = new System.Drawing.Size(571, 24);
            this.cbShowInfillLetters.TabIndex = 24;
            this.cbShowInfillLetters.Text = "__Show Infill Letters";
            this.cbShowInfillLetters.UseVisualStyleBackColor = true;
            this.cbShowInfillLetters.CheckedChanged += new System.EventHandler(this.evShowInfillLettersChanged);
            // 
            // cbShowDimensions
            // 
            this.cbShowDimensions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbShowDimensions.Location = new System.Drawing.Point(7, 94);
            this.cbShowDimensions.Name = "cbShowDimensions";
            this.cbShowDimensions.Size = new System.Drawing.Size(571, 24);
            this.cbShowDimensions.TabIndex = 23;
            this.cbShowDimensions.Text = "__Show Dimensions";
            this.cbShowDimensions.UseVisualStyleBackColor = true;
            this.cbShowDimensions.CheckedChanged += new System.EventHandler(this.evShowDimensionsChanged);
            // 
            // cbShowCompositionIDs
            // 
            this.cbShowCompositionIDs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbShowCompositionIDs.Location = new System.Drawing.Point(7, 274);
            this.cbShowCompositionIDs.Name = "cbShowCompositionIDs";
            this.cbShowCompositionIDs.Size = new System.Drawing.Size(571, 24);
            this.cbShowCompositionIDs.TabIndex = 22;
            this.cbShowCompositionIDs.Text = "__Show Composition IDs";
            this.cbShowCompositionIDs.UseVisualStyleBackColor = true;
            this.cbShowCompositionIDs.CheckedChanged += new System.EventHandler(this.evShowCompositionIDsChanged);
            // 
            // cbShowEdgeIDs
            // 
            this.cbShowEdgeIDs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbShowEdgeIDs.Location = new System.Drawing.Point(7, 244);
            this.cbShowEdgeIDs.Name = "cbShowEdgeIDs";
            this.cbShowEdgeIDs.Size = new System.Drawing.Size(571, 24);
            this.cbShowEdgeIDs.TabIndex = 21;
            this.cbShowEdgeIDs.Text = "__Show Edge IDs";
            this.cbShowEdgeIDs.UseVisualStyleBackColor = true;
            this.cbShowEdgeIDs.CheckedChanged += new System.EventHandler(this.evShowEdgeIDsChanged);
            // 
            // cbShowNodeIDs
            // 
            this.cbShowNodeIDs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbShowNodeIDs.Location = new System.Drawing.Point(7, 214);
            this.cbShowNodeIDs.Name = "cbShowNodeIDs";
            this.cbShowNodeIDs.Size = new System.Drawing.Size(571, 24);
            this.cbShowNodeIDs.TabIndex = 20;
            this.cbShowNodeIDs.Text = "__Show Node IDs";
            this.cbShowNodeIDs.UseVisualStyleBackColor = true;
            this.cbShowNodeIDs.CheckedChanged += new System.EventHandler(this.evShowNodeIDsChanged);
            // 
            // cbShowInfillIDs
            // 
            this.cbShowInfillIDs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbShowInfillIDs.Location = new System.Drawing.Point(7, 184);
            this.cbShowInfillIDs.Name = "cbShowInfillIDs";
            this.cbShowInfillIDs.Size = new System.Drawing.Size(571, 24);
            this.cbShowInfillIDs.TabIndex = 19;
            this.cbShowInfillIDs.Text = "__Show Infill IDs";
            this.cbShowInfillIDs.UseVisualStyleBackColor = true;
            this.cbShowInfillIDs.CheckedChanged += new System.EventHandler(this.evShowInfillIDsChanged);
            // 
            // cbShowInfillSymbols
            // 
            this.cbShowInfillSymbols.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbShowInfillSymbols.Location = new System.Drawing.Point(7, 124);
            this.cbShowInfillSymbols.Name = "cbShowInfillSymbols";
            this.cbShowInfillSymbols.Size = new System.Drawing.Size(571, 24);
            this.cbShowInfillSymbols.TabIndex = 18;
            this.cbShowInfillSymbols.Text = "__Show Infill Symbols";
            this.cbShowInfillSymbols.UseVisualStyleBackColor = true;
            this.cbShowInfillSymbols.CheckedChanged += new System.EventHandler(this.evShowInfillSymbolsChanged);
            // 
            // comboBoxSavedImageType
            // 
            this.comboBoxSavedImageType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxSavedImageType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSavedImageType.FormattingEnabled = true;
            this.comboBoxSavedImageType.Location = new System.Drawing.Point(119, 13);
            this.comboBoxSavedImageType.Name = "comboBoxSavedImageType";
            this.comboBoxSavedImageType.Size = new System.Drawing.Size(459, 21);
            this.comboBoxSavedImageType.TabIndex = 17;
            this.comboBoxSavedImageType.SelectedIndexChanged += new System.EventHandler(this.evSavedImageTypeChanged);
            // 
            // lImageType
            // 
            this.lImageType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lImageType.AutoSize = true;
            this.lImageType.Location = new System.Drawing.Point(4, 16);
            this.lImageType.Name = "lImageType";
            this.lImageType.Size = new System.Drawing.Size(43, 13);
            this.lImageType.TabIndex = 16;
            this.lImageType.Text = "__Type";
            // 
            // lTitle
            // 
            this.lTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lTitle.Location = new System.Drawing.Point(33, 4);
            this.lTitle.Name = "lTitle";
            this.lTitle.Size = new System.Drawing.Size(561, 23);
            this.lTitle.TabIndex = 14;
            this.lTitle.Text = "__Image options";
            this.lTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbTitle
            // 
            this.pbTitle.Image = ((System.Drawing.Image)(resources.GetObject("pbTitle.Image")));
            this.pbTitle.Location = new System.Drawing.Point(3, 3);
            this.pbTitle.Name = "pbTitle";
            this.pbTitle.Size = new System.Drawing.Size(24, 24);
            this.pbTitle.TabIndex = 13;
            this.pbTitle.TabStop = false;
            // 
            // tbType
            // 
            this.tbType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbType.Location = new System.Drawing.Point(511, 46);
            this.tbType.Name = "tbType";
            this.tbType.ReadOnly = true;
            this.tbType.Size = new System.Drawing.Size(83, 20);
            this.tbType.TabIndex = 12;
            // 
            // tbContextPath
            // 
            this.tbContextPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbContextPath.Location = new System.Drawing.Point(3, 46);
            this.tbContextPath.Name = "tbContextPath";
            this.tbContextPath.ReadOnly = true;
            this.tbContextPath.Size = new System.Drawing.Size(502, 20);
            this.tbContextPath.TabIndex = 10;
            // 
            // lContextPath
            // 
            this.lContextPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lContextPath.Location = new System.Drawing.Point(3, 30);
            this.lContextPath.Name = "lContextPath";
            this.lContextPath.Size = new System.Drawing.Size(591, 13);
            this.lContextPath.TabIndex = 9;
            this.lContextPath.Text = "__Context path:";
            // 
            // ImageFieldUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this._mainPanel);
            this.MinimumSize = new System.Drawing.Size(280, 70);
            this.Name = "ImageFieldUserControl";
            this.Size = new System.Drawing.Size(600, 737);
            this._mainPanel.ResumeLayout(false);
            this._mainPanel.PerformLayout();
            this.tableLayoutPanelImage.ResumeLayout(false);
            this.tableLayoutPanelImage.PerformLayout();
            this.groupBoxPictureRGB.ResumeLayout(false);
            this.groupBoxDrawig.ResumeLayout(false);
            this.groupBoxDrawig.PerformLayout();
            this.groupBoxSavedPictureList.ResumeLayout(false);
            this.groupBoxSavedPictureList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel _mainPanel;
        private System.Windows.Forms.TextBox tbType;
        private System.Windows.Forms.TextBox tbContextPath;
        private System.Windows.Forms.Label lContextPath;
        private System.Windows.Forms.Label lTitle;
        private System.Windows.Forms.PictureBox pbTitle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelImage;
        private System.Windows.Forms.GroupBox groupBoxSavedPictureList;
        private System.Windows.Forms.ComboBox comboBoxSavedImageType;
        private System.Windows.Forms.Label lImageType;
        private System.Windows.Forms.GroupBox groupBoxPictureRGB;
        private System.Windows.Forms.GroupBox groupBoxDrawig;
        private System.Windows.Forms.GroupBox groupBoxBitmap;
        private System.Windows.Forms.CheckBox cbShowCompositionIDs;
        private System.Windows.Forms.CheckBox cbShowEdgeIDs;
        private System.Windows.Forms.CheckBox cbShowNodeIDs;
        private System.Windows.Forms.CheckBox cbShowInfillIDs;
        private System.Windows.Forms.CheckBox cbShowInfillSymbols;
        private System.Windows.Forms.CheckBox cbShowDimensions;
        private System.Windows.Forms.CheckBox cbShowInfillLetters;
        private System.Windows.Forms.CheckBox cbShowCoordinates;
        private System.Windows.Forms.ComboBox comboBoxOrientation;
        private System.Windows.Forms.Label lImageOrientation;
        private System.Windows.Forms.ComboBox cbDrawingQuality;
        private System.Windows.Forms.Label lDrawingQuality;
        private System.Windows.Forms.ComboBox cbSPLQuality;
        private System.Windows.Forms.Label lSPLQuality;
        private System.Windows.Forms.CheckBox cbRGBAddBorders;
        private System.Windows.Forms.CheckBox cbBlackWhite;
        private System.Windows.Forms.ComboBox cbDrawingSizingMode;
        private System.Windows.Forms.Label lDrawingSizingMode;
        private System.Windows.Forms.ComboBox cbDrawingPosition;
        private System.Windows.Forms.Label lDrawingPosition;
    }
}
