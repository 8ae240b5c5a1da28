#region Using directives


using DevComponents.DotNetBar;
#endregion

namespace Ccs
{
  public partial class Dlg_WU_Item : System.Windows.Forms.UserControl, IDlg_WU_ManagedAncestorEdit, IDlg_WU_ManagedAncestor
  {
    /// <summary>
    /// This method initializes all Windows forms components and variables 
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WU_Item));
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      this.UsercontrolDrawing = new System.Windows.Forms.UserControl();
      this.thumbnailContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.constructionContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.renderingContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.wireframeContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.realisticContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.imageContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.openImgContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.useImgContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.removeImgContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.bindingSourceAddCosts = new System.Windows.Forms.BindingSource(this.components);
      this.m_PicBox = new System.Windows.Forms.PictureBox();
      this.appendLine = new DevComponents.DotNetBar.ButtonItem();
      this.insertLine = new DevComponents.DotNetBar.ButtonItem();
      this.deleteLine = new DevComponents.DotNetBar.ButtonItem();
      this.repeatLine = new DevComponents.DotNetBar.ButtonItem();
      this.lengthArticle = new DevComponents.DotNetBar.ButtonItem();
      this.excelImport = new DevComponents.DotNetBar.ButtonItem();
      this.pieceArticle = new DevComponents.DotNetBar.ButtonItem();
      this.additionalPieceArticle = new DevComponents.DotNetBar.ButtonItem();
      this.callMacro = new DevComponents.DotNetBar.ButtonItem();
      this.AdditionalGlass = new DevComponents.DotNetBar.ButtonItem();
      this.deleteArticleLine = new DevComponents.DotNetBar.ButtonItem();
      this.cutArticleLine = new DevComponents.DotNetBar.ButtonItem();
      this.copyArticleLine = new DevComponents.DotNetBar.ButtonItem();
      this.pasteArticleLine = new DevComponents.DotNetBar.ButtonItem();
      this.bindingSourceAddArticles = new System.Windows.Forms.BindingSource(this.components);
      this.textBoxHeight = new System.Windows.Forms.TextBox();
      this.textBoxWidth = new System.Windows.Forms.TextBox();
      this.lblHeight = new System.Windows.Forms.Label();
      this.lblWidth = new System.Windows.Forms.Label();
      this.textBox3 = new System.Windows.Forms.TextBox();
      this.textBox2 = new System.Windows.Forms.TextBox();
      this.textBox1 = new System.Windows.Forms.TextBox();
      this.lblQuantity = new System.Windows.Forms.Label();
      this.lblJobNumber = new System.Windows.Forms.Label();
      this.lblItemNumber = new System.Windows.Forms.Label();
      this.lblConstruction = new System.Windows.Forms.Label();
      this.BTN_Construction = new System.Windows.Forms.Button();
      this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
      this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
      this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
      this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
      this.TXT_ID = new System.Windows.Forms.TextBox();
      this.btnEditDescription = new System.Windows.Forms.Button();
      this.btnOpenGlass = new System.Windows.Forms.Button();
      this.LBL_Price = new System.Windows.Forms.Label();
      this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
      this.TXT_Price = new System.Windows.Forms.TextBox();
      this.CBX_VAT = new System.Windows.Forms.ComboBox();
      this.LBL_VAT = new System.Windows.Forms.Label();
      this.lblSurfaceFinish = new System.Windows.Forms.Label();
      this.PicSurfaceFinish = new System.Windows.Forms.PictureBox();
      this.cb_SurfaceFinish = new Presentation.Winforms.CustomControls.CcsAutoCompleteCombobox();
      this.PNL_Color = new System.Windows.Forms.Panel();
      this.buttonSelectSurfaceFinish = new System.Windows.Forms.Button();
      this.lblGlass = new System.Windows.Forms.Label();
      this.cb_Glass = new Presentation.Winforms.CustomControls.CcsAutoCompleteCombobox();
      this.dualColorPanel = new Presentation.Winforms.UserControls.DualColorPanel();
      this.buttonSelectGlassDbId = new System.Windows.Forms.Button();
      this.btnHistory = new System.Windows.Forms.Button();
      this.btnFARemarks = new System.Windows.Forms.Button();
      this.imageList24x24 = new System.Windows.Forms.ImageList(this.components);
      this.btnTrims = new System.Windows.Forms.Button();
      this.btnFAAdditionalArticle = new System.Windows.Forms.Button();
      this._uValueSettingsButton = new System.Windows.Forms.Button();
      this.btnFtAAdditionalCost = new System.Windows.Forms.Button();
      this.exportMenuButton = new MelneRen.CcsMenuStripButton(this.components);
      this.lowDefintionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.exportMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.lowDefintionXmlRevitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.highDefintionXmlRevitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.daeExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.daeExportHDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.btnFAOptions = new System.Windows.Forms.Button();
      this.commandsButton = new System.Windows.Forms.Button();
      this.renderingMenuStripButton = new MelneRen.CcsMenuStripButton(this.components);
      this.renderingMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.wireframeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.realisticMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.imageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.browseImageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.storedImageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.removeImageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.frameworkButton = new System.Windows.Forms.Button();
      this.jobItemPartListButton = new System.Windows.Forms.Button();
      this.BT_Construction = new System.Windows.Forms.Button();
      this.machiningButton = new System.Windows.Forms.Button();
      this.BT_OpenConstruction = new System.Windows.Forms.Button();
      this.drawingGeneratorButton = new System.Windows.Forms.Button();
      this.SPLIT_Content = new System.Windows.Forms.SplitContainer();
      this.expPanelRemarks = new MelneRen.ExpandablePanel();
      this.TAB_Comments = new System.Windows.Forms.TabControl();
      this.TAB_Item_Remarks = new System.Windows.Forms.TabPage();
      this.PNL_Remarks = new System.Windows.Forms.Panel();
      this.contextMenuBar1 = new DevComponents.DotNetBar.ContextMenuBar();
      this.MSAddArticles = new DevComponents.DotNetBar.ButtonItem();
      this.excelExport = new DevComponents.DotNetBar.ButtonItem();
      this.MSAddCosts = new DevComponents.DotNetBar.ButtonItem();
      this.dataGridViewAddCostsAndHours = new System.Windows.Forms.DataGridView();
      this.CalcVar = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewAddArticles = new System.Windows.Forms.DataGridView();
      this.Image = new System.Windows.Forms.DataGridViewImageColumn();
      this.Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Information = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.PrintedEstimate = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.Tab_Item_Estimate = new System.Windows.Forms.TabPage();
      this.PNL_Estimate = new System.Windows.Forms.Panel();
      this.Tab_Item_Fabrication = new System.Windows.Forms.TabPage();
      this.PNL_Fabrication = new System.Windows.Forms.Panel();
      this.pB_Comments = new System.Windows.Forms.PictureBox();
      this.lblComments = new System.Windows.Forms.Label();
      this.expPanelAdditionalArticles = new MelneRen.ExpandablePanel();
      this.pB_AdditionalArt = new System.Windows.Forms.PictureBox();
      this.lblAddArticles = new System.Windows.Forms.Label();
      this.expPanelAdditionalCost = new MelneRen.ExpandablePanel();
      this.pB_AdditionnalCost = new System.Windows.Forms.PictureBox();
      this.lblAddCostAndHours = new System.Windows.Forms.Label();
      this.lblCurrency = new System.Windows.Forms.Label();
      this.cbCurrency = new System.Windows.Forms.ComboBox();
      this.expPanelOptions = new MelneRen.ExpandablePanel();
      this.tableLayoutPanelOptions = new System.Windows.Forms.TableLayoutPanel();
      this.pB_Options = new System.Windows.Forms.PictureBox();
      this.lblOptions = new System.Windows.Forms.Label();
      this.lViewSide = new System.Windows.Forms.Label();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.imageList16x16 = new System.Windows.Forms.ImageList(this.components);
      this.textBoxDescription = new Presentation.Winforms.CustomControls.EditableLabel();
      this.btnQRCodeUpdate = new System.Windows.Forms.Button();
      this.btnQRCodeView = new System.Windows.Forms.Button();
      this.btnSaveView = new System.Windows.Forms.Button();
      this.btnEdgeCode = new System.Windows.Forms.Button();
      this.btnInfillCode = new System.Windows.Forms.Button();
      this.btnInfillCompThickness = new System.Windows.Forms.Button();
      this.btnInfillIndicators = new System.Windows.Forms.Button();
      this.thumbnailContextMenu.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAddCosts)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_PicBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAddArticles)).BeginInit();
      this.tableLayoutPanel3.SuspendLayout();
      this.tableLayoutPanel8.SuspendLayout();
      this.tableLayoutPanel7.SuspendLayout();
      this.tableLayoutPanel6.SuspendLayout();
      this.tableLayoutPanel4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.PicSurfaceFinish)).BeginInit();
      this.exportMenuStrip.SuspendLayout();
      this.renderingMenuStrip.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.SPLIT_Content)).BeginInit();
      this.SPLIT_Content.Panel1.SuspendLayout();
      this.SPLIT_Content.Panel2.SuspendLayout();
      this.SPLIT_Content.SuspendLayout();
      this.expPanelRemarks.Content.SuspendLayout();
      this.expPanelRemarks.Header.SuspendLayout();
      this.expPanelRemarks.SuspendLayout();
      this.TAB_Comments.SuspendLayout();
      this.TAB_Item_Remarks.SuspendLayout();
      this.PNL_Remarks.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAddCostsAndHours)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAddArticles)).BeginInit();
      this.Tab_Item_Estimate.SuspendLayout();
      this.Tab_Item_Fabrication.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pB_Comments)).BeginInit();
      this.expPanelAdditionalArticles.Content.SuspendLayout();
      this.expPanelAdditionalArticles.Header.SuspendLayout();
      this.expPanelAdditionalArticles.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pB_AdditionalArt)).BeginInit();
      this.expPanelAdditionalCost.Content.SuspendLayout();
      this.expPanelAdditionalCost.Header.SuspendLayout();
      this.expPanelAdditionalCost.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pB_AdditionnalCost)).BeginInit();
      this.expPanelOptions.Content.SuspendLayout();
      this.expPanelOptions.Header.SuspendLayout();
      this.expPanelOptions.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pB_Options)).BeginInit();
      this.SuspendLayout();
      // 
      // UsercontrolDrawing
      // 
      this.UsercontrolDrawing.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(223)))), ((int)(((byte)(228)))));
      this.UsercontrolDrawing.ContextMenuStrip = this.thumbnailContextMenu;
      this.UsercontrolDrawing.Dock = System.Windows.Forms.DockStyle.Fill;
      this.UsercontrolDrawing.Location = new System.Drawing.Point(0, 0);
      this.UsercontrolDrawing.Name = "UsercontrolDrawing";
      this.UsercontrolDrawing.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
      this.UsercontrolDrawing.Size = new System.Drawing.Size(312, 385);
      this.UsercontrolDrawing.TabIndex = 0;
      // 
      // thumbnailContextMenu
      // 
      this.thumbnailContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.thumbnailContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.constructionContextMenuItem,
            this.toolStripSeparator1,
            this.renderingContextMenuItem});
      this.thumbnailContextMenu.Name = "thumbnailContextMenu";
      this.thumbnailContextMenu.Size = new System.Drawing.Size(218, 62);
      this.thumbnailContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnContextMenuOpening);
      // 
      // constructionContextMenuItem
      // 
      this.constructionContextMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
      this.constructionContextMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("constructionContextMenuItem.Image")));
      this.constructionContextMenuItem.Name = "constructionContextMenuItem";
      this.constructionContextMenuItem.Size = new System.Drawing.Size(217, 26);
      this.constructionContextMenuItem.Text = "_Open the construction...";
      this.constructionContextMenuItem.Click += new System.EventHandler(this.OnConstructionCtxtMnClick);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(214, 6);
      // 
      // renderingContextMenuItem
      // 
      this.renderingContextMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wireframeContextMenuItem,
            this.realisticContextMenuItem,
            this.imageContextMenuItem});
      this.renderingContextMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("renderingContextMenuItem.Image")));
      this.renderingContextMenuItem.Name = "renderingContextMenuItem";
      this.renderingContextMenuItem.Size = new System.Drawing.Size(217, 26);
      this.renderingContextMenuItem.Text = "_Rendering";
      // 
      // wireframeContextMenuItem
      // 
      this.wireframeContextMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("wireframeContextMenuItem.Image")));
      this.wireframeContextMenuItem.Name = "wireframeContextMenuItem";
      this.wireframeContextMenuItem.Size = new System.Drawing.Size(161, 22);
      this.wireframeContextMenuItem.Text = "_Wireframe view";
      this.wireframeContextMenuItem.Click += new System.EventHandler(this.OnWireframeCtxtMnClick);
      // 
      // realisticContextMenuItem
      // 
      this.realisticContextMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("realisticContextMenuItem.Image")));
      this.realisticContextMenuItem.Name = "realisticContextMenuItem";
      this.realisticContextMenuItem.Size = new System.Drawing.Size(161, 22);
      this.realisticContextMenuItem.Text = "_Realistic view";
      this.realisticContextMenuItem.Click += new System.EventHandler(this.OnRealisticCtxtMnClick);
      // 
      // imageContextMenuItem
      // 
      this.imageContextMenuItem.DoubleClickEnabled = true;
      this.imageContextMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openImgContextMenuItem,
            this.useImgContextMenuItem,
            this.removeImgContextMenuItem});
      this.imageContextMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("imageContextMenuItem.Image")));
      this.imageContextMenuItem.Name = "imageContextMenuItem";
      this.imageContextMenuItem.Size = new System.Drawing.Size(161, 22);
      this.imageContextMenuItem.Text = "_Image";
      this.imageContextMenuItem.DropDownOpening += new System.EventHandler(this.OnImgCtxtMnOpening);
      this.imageContextMenuItem.DoubleClick += new System.EventHandler(this.OnImgCtxtMnDblClick);
      // 
      // openImgContextMenuItem
      // 
      this.openImgContextMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openImgContextMenuItem.Image")));
      this.openImgContextMenuItem.Name = "openImgContextMenuItem";
      this.openImgContextMenuItem.Size = new System.Drawing.Size(214, 22);
      this.openImgContextMenuItem.Text = "_Open an image file...";
      this.openImgContextMenuItem.Click += new System.EventHandler(this.OnOpenImgCtxtMnClick);
      // 
      // useImgContextMenuItem
      // 
      this.useImgContextMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("useImgContextMenuItem.Image")));
      this.useImgContextMenuItem.Name = "useImgContextMenuItem";
      this.useImgContextMenuItem.Size = new System.Drawing.Size(214, 22);
      this.useImgContextMenuItem.Text = "_Use the stored image";
      this.useImgContextMenuItem.Click += new System.EventHandler(this.OnUseImgCtxtMnClick);
      // 
      // removeImgContextMenuItem
      // 
      this.removeImgContextMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("removeImgContextMenuItem.Image")));
      this.removeImgContextMenuItem.Name = "removeImgContextMenuItem";
      this.removeImgContextMenuItem.Size = new System.Drawing.Size(214, 22);
      this.removeImgContextMenuItem.Text = "_Remove the stored image";
      this.removeImgContextMenuItem.Click += new System.EventHandler(this.OnRemoveImgCtxtMnClick);
      // 
      // m_PicBox
      // 
      this.m_PicBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_PicBox.Location = new System.Drawing.Point(0, 0);
      this.m_PicBox.Name = "m_PicBox";
      this.m_PicBox.Size = new System.Drawing.Size(225, 238);
      this.m_PicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.m_PicBox.TabIndex = 27;
      this.m_PicBox.TabStop = false;
      this.m_PicBox.Visible = false;
      // 
      // appendLine
      // 
      this.appendLine.Name = "appendLine";
      this.appendLine.Text = "Append line";
      this.appendLine.Click += new System.EventHandler(this.AppendLine_Click);
      // 
      // insertLine
      // 
      this.insertLine.Name = "insertLine";
      this.insertLine.Text = "Insert line";
      this.insertLine.Click += new System.EventHandler(this.InsertLine_Click);
      // 
      // deleteLine
      // 
      this.deleteLine.Name = "deleteLine";
      this.deleteLine.Text = "Delete line";
      this.deleteLine.Click += new System.EventHandler(this.DeleteLine_Click);
      // 
      // repeatLine
      // 
      this.repeatLine.Name = "repeatLine";
      this.repeatLine.Text = "Repeat line";
      this.repeatLine.Click += new System.EventHandler(this.RepeatLine_Click);
      // 
      // lengthArticle
      // 
      this.lengthArticle.Name = "lengthArticle";
      this.lengthArticle.Text = "New Length article";
      this.lengthArticle.Click += new System.EventHandler(this.lengthArticle_Click);
      // 
      // excelImport
      // 
      this.excelImport.Image = ((System.Drawing.Image)(resources.GetObject("excelImport.Image")));
      this.excelImport.Name = "excelImport";
      this.excelImport.Text = "_Import piece and length";
      this.excelImport.Click += new System.EventHandler(this.excelImport_Click);
      // 
      // pieceArticle
      // 
      this.pieceArticle.Name = "pieceArticle";
      this.pieceArticle.Text = "New Piece article";
      this.pieceArticle.Click += new System.EventHandler(this.pieceArticle_Click);
      // 
      // additionalPieceArticle
      // 
      this.additionalPieceArticle.Name = "additionalPieceArticle";
      this.additionalPieceArticle.Text = "New Additional piece article";
      this.additionalPieceArticle.Click += new System.EventHandler(this.additionalPieceArticle_Click);
      // 
      // callMacro
      // 
      this.callMacro.Name = "callMacro";
      this.callMacro.Text = "New Call macro";
      this.callMacro.Click += new System.EventHandler(this.callMacro_Click);
      // 
      // AdditionalGlass
      // 
      this.AdditionalGlass.Name = "AdditionalGlass";
      this.AdditionalGlass.Text = "New Additional Glass";
      this.AdditionalGlass.Click += new System.EventHandler(this.AdditionalGlass_Click);
      // 
      // deleteArticleLine
      // 
      this.deleteArticleLine.Name = "deleteArticleLine";
      this.deleteArticleLine.Text = "Delete article";
      this.deleteArticleLine.Click += new System.EventHandler(this.deleteArticleLine_Click);
      // 
      // cutArticleLine
      // 
      this.cutArticleLine.Name = "cutArticleLine";
      this.cutArticleLine.Text = "Cut Article";
      this.cutArticleLine.Click += new System.EventHandler(this.cutArticleLine_Click);
      // 
      // copyArticleLine
      // 
      this.copyArticleLine.Name = "copyArticleLine";
      this.copyArticleLine.Text = "Copy Article";
      this.copyArticleLine.Click += new System.EventHandler(this.copyArticleLine_Click);
      // 
      // pasteArticleLine
      // 
      this.pasteArticleLine.Name = "pasteArticleLine";
      this.pasteArticleLine.Text = "__Paste Article";
      this.pasteArticleLine.Click += new System.EventHandler(this.appendArticleLine_Click);
      // 
      // textBoxHeight
      // 
      this.textBoxHeight.AllowDrop = true;
      this.textBoxHeight.BackColor = System.Drawing.SystemColors.Window;
      this.textBoxHeight.Dock = System.Windows.Forms.DockStyle.Fill;
      this.textBoxHeight.ForeColor = System.Drawing.SystemColors.WindowText;
      this.textBoxHeight.Location = new System.Drawing.Point(249, 3);
      this.textBoxHeight.MaximumSize = new System.Drawing.Size(80, 4);
      this.textBoxHeight.MinimumSize = new System.Drawing.Size(80, 20);
      this.textBoxHeight.Name = "textBoxHeight";
      this.textBoxHeight.Size = new System.Drawing.Size(80, 20);
      this.textBoxHeight.TabIndex = 2;
      this.textBoxHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.textBoxHeight.WordWrap = false;
      this.textBoxHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxHeight_KeyPress);
      this.textBoxHeight.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxHeight_Validating);
      // 
      // textBoxWidth
      // 
      this.textBoxWidth.AcceptsReturn = true;
      this.textBoxWidth.AllowDrop = true;
      this.textBoxWidth.BackColor = System.Drawing.SystemColors.Window;
      this.textBoxWidth.Dock = System.Windows.Forms.DockStyle.Fill;
      this.textBoxWidth.ForeColor = System.Drawing.SystemColors.WindowText;
      this.textBoxWidth.Location = new System.Drawing.Point(3, 3);
      this.textBoxWidth.MaximumSize = new System.Drawing.Size(80, 4);
      this.textBoxWidth.MinimumSize = new System.Drawing.Size(80, 20);
      this.textBoxWidth.Name = "textBoxWidth";
      this.textBoxWidth.Size = new System.Drawing.Size(80, 20);
      this.textBoxWidth.TabIndex = 0;
      this.textBoxWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.textBoxWidth.WordWrap = false;
      this.textBoxWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxWidth_KeyPress);
      this.textBoxWidth.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxWidth_Validating);
      // 
      // lblHeight
      // 
      this.lblHeight.AutoSize = true;
      this.lblHeight.BackColor = System.Drawing.SystemColors.Window;
      this.lblHeight.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblHeight.ForeColor = System.Drawing.SystemColors.WindowText;
      this.lblHeight.Location = new System.Drawing.Point(86, 0);
      this.lblHeight.Margin = new System.Windows.Forms.Padding(0);
      this.lblHeight.MaximumSize = new System.Drawing.Size(160, 0);
      this.lblHeight.MinimumSize = new System.Drawing.Size(160, 0);
      this.lblHeight.Name = "lblHeight";
      this.lblHeight.Size = new System.Drawing.Size(160, 26);
      this.lblHeight.TabIndex = 1;
      this.lblHeight.Text = "Height:";
      this.lblHeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lblWidth
      // 
      this.lblWidth.AutoSize = true;
      this.lblWidth.BackColor = System.Drawing.Color.Transparent;
      this.lblWidth.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblWidth.ForeColor = System.Drawing.SystemColors.WindowText;
      this.lblWidth.Location = new System.Drawing.Point(3, 59);
      this.lblWidth.Name = "lblWidth";
      this.lblWidth.Size = new System.Drawing.Size(77, 26);
      this.lblWidth.TabIndex = 2;
      this.lblWidth.Text = "Width:";
      this.lblWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // textBox3
      // 
      this.textBox3.BackColor = System.Drawing.SystemColors.Window;
      this.textBox3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.textBox3.ForeColor = System.Drawing.SystemColors.WindowText;
      this.textBox3.Location = new System.Drawing.Point(424, 3);
      this.textBox3.MaximumSize = new System.Drawing.Size(80, 4);
      this.textBox3.MaxLength = 4;
      this.textBox3.MinimumSize = new System.Drawing.Size(80, 20);
      this.textBox3.Name = "textBox3";
      this.textBox3.Size = new System.Drawing.Size(80, 20);
      this.textBox3.TabIndex = 4;
      this.textBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.textBox3.WordWrap = false;
      this.textBox3.Validating += new System.ComponentModel.CancelEventHandler(this.textBox3_Validating);
      // 
      // textBox2
      // 
      this.textBox2.BackColor = System.Drawing.SystemColors.Window;
      this.textBox2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.textBox2.ForeColor = System.Drawing.SystemColors.WindowText;
      this.textBox2.Location = new System.Drawing.Point(249, 3);
      this.textBox2.MaximumSize = new System.Drawing.Size(80, 4);
      this.textBox2.MaxLength = 12;
      this.textBox2.MinimumSize = new System.Drawing.Size(80, 20);
      this.textBox2.Name = "textBox2";
      this.textBox2.Size = new System.Drawing.Size(80, 20);
      this.textBox2.TabIndex = 2;
      this.textBox2.WordWrap = false;
      this.textBox2.Validating += new System.ComponentModel.CancelEventHandler(this.textBox2_Validating);
      this.textBox2.Validated += new System.EventHandler(this.textBox2_Validated);
      // 
      // textBox1
      // 
      this.textBox1.BackColor = System.Drawing.SystemColors.Window;
      this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.textBox1.ForeColor = System.Drawing.SystemColors.WindowText;
      this.textBox1.Location = new System.Drawing.Point(3, 3);
      this.textBox1.MaximumSize = new System.Drawing.Size(80, 4);
      this.textBox1.MaxLength = 55;
      this.textBox1.MinimumSize = new System.Drawing.Size(80, 20);
      this.textBox1.Name = "textBox1";
      this.textBox1.Size = new System.Drawing.Size(80, 20);
      this.textBox1.TabIndex = 0;
      this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.textBox1.WordWrap = false;
      this.textBox1.Validated += new System.EventHandler(this.textBox1_Validated);
      // 
      // lblQuantity
      // 
      this.lblQuantity.AutoSize = true;
      this.lblQuantity.BackColor = System.Drawing.Color.Transparent;
      this.lblQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblQuantity.ForeColor = System.Drawing.SystemColors.WindowText;
      this.lblQuantity.Location = new System.Drawing.Point(332, 0);
      this.lblQuantity.Margin = new System.Windows.Forms.Padding(0);
      this.lblQuantity.MinimumSize = new System.Drawing.Size(60, 0);
      this.lblQuantity.Name = "lblQuantity";
      this.lblQuantity.Padding = new System.Windows.Forms.Padding(40, 0, 0, 0);
      this.lblQuantity.Size = new System.Drawing.Size(89, 26);
      this.lblQuantity.TabIndex = 3;
      this.lblQuantity.Text = "Quantity:";
      this.lblQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lblJobNumber
      // 
      this.lblJobNumber.AutoSize = true;
      this.lblJobNumber.BackColor = System.Drawing.Color.Transparent;
      this.lblJobNumber.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblJobNumber.ForeColor = System.Drawing.SystemColors.WindowText;
      this.lblJobNumber.Location = new System.Drawing.Point(3, 33);
      this.lblJobNumber.Name = "lblJobNumber";
      this.lblJobNumber.Size = new System.Drawing.Size(77, 26);
      this.lblJobNumber.TabIndex = 1;
      this.lblJobNumber.Text = "Job number:";
      this.lblJobNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblItemNumber
      // 
      this.lblItemNumber.AutoSize = true;
      this.lblItemNumber.BackColor = System.Drawing.SystemColors.Window;
      this.lblItemNumber.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblItemNumber.ForeColor = System.Drawing.SystemColors.WindowText;
      this.lblItemNumber.Location = new System.Drawing.Point(86, 0);
      this.lblItemNumber.Margin = new System.Windows.Forms.Padding(0);
      this.lblItemNumber.MaximumSize = new System.Drawing.Size(160, 0);
      this.lblItemNumber.MinimumSize = new System.Drawing.Size(160, 26);
      this.lblItemNumber.Name = "lblItemNumber";
      this.lblItemNumber.Size = new System.Drawing.Size(160, 26);
      this.lblItemNumber.TabIndex = 1;
      this.lblItemNumber.Text = "Item number:";
      this.lblItemNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lblConstruction
      // 
      this.lblConstruction.AutoSize = true;
      this.lblConstruction.BackColor = System.Drawing.Color.Transparent;
      this.lblConstruction.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblConstruction.ForeColor = System.Drawing.SystemColors.WindowText;
      this.lblConstruction.Location = new System.Drawing.Point(3, 0);
      this.lblConstruction.Name = "lblConstruction";
      this.lblConstruction.Size = new System.Drawing.Size(77, 33);
      this.lblConstruction.TabIndex = 0;
      this.lblConstruction.Text = "Construction :";
      this.lblConstruction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblConstruction.Visible = false;
      // 
      // BTN_Construction
      // 
      this.BTN_Construction.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.BTN_Construction.AutoSize = true;
      this.BTN_Construction.BackColor = System.Drawing.Color.Transparent;
      this.BTN_Construction.Location = new System.Drawing.Point(777, 3);
      this.BTN_Construction.MinimumSize = new System.Drawing.Size(0, 20);
      this.BTN_Construction.Name = "BTN_Construction";
      this.BTN_Construction.Size = new System.Drawing.Size(88, 27);
      this.BTN_Construction.TabIndex = 18;
      this.BTN_Construction.Text = "__Construction";
      this.BTN_Construction.UseVisualStyleBackColor = false;
      this.BTN_Construction.Visible = false;
      this.BTN_Construction.Click += new System.EventHandler(this.BTN_Construction_Click);
      // 
      // tableLayoutPanel3
      // 
      this.tableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tableLayoutPanel3.ColumnCount = 6;
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel8, 2, 1);
      this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel7, 2, 2);
      this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel6, 2, 0);
      this.tableLayoutPanel3.Controls.Add(this.btnOpenGlass, 1, 3);
      this.tableLayoutPanel3.Controls.Add(this.LBL_Price, 0, 5);
      this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 2, 5);
      this.tableLayoutPanel3.Controls.Add(this.lblSurfaceFinish, 0, 4);
      this.tableLayoutPanel3.Controls.Add(this.PicSurfaceFinish, 1, 4);
      this.tableLayoutPanel3.Controls.Add(this.cb_SurfaceFinish, 2, 4);
      this.tableLayoutPanel3.Controls.Add(this.PNL_Color, 3, 4);
      this.tableLayoutPanel3.Controls.Add(this.buttonSelectSurfaceFinish, 4, 4);
      this.tableLayoutPanel3.Controls.Add(this.lblGlass, 0, 3);
      this.tableLayoutPanel3.Controls.Add(this.cb_Glass, 2, 3);
      this.tableLayoutPanel3.Controls.Add(this.dualColorPanel, 3, 3);
      this.tableLayoutPanel3.Controls.Add(this.buttonSelectGlassDbId, 4, 3);
      this.tableLayoutPanel3.Controls.Add(this.lblWidth, 0, 2);
      this.tableLayoutPanel3.Controls.Add(this.btnHistory, 1, 0);
      this.tableLayoutPanel3.Controls.Add(this.lblJobNumber, 0, 1);
      this.tableLayoutPanel3.Controls.Add(this.lblConstruction, 0, 0);
      this.tableLayoutPanel3.Controls.Add(this.BTN_Construction, 5, 0);
      this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 67);
      this.tableLayoutPanel3.Name = "tableLayoutPanel3";
      this.tableLayoutPanel3.RowCount = 7;
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
      this.tableLayoutPanel3.Size = new System.Drawing.Size(872, 169);
      this.tableLayoutPanel3.TabIndex = 0;
      // 
      // tableLayoutPanel8
      // 
      this.tableLayoutPanel8.AutoSize = true;
      this.tableLayoutPanel8.ColumnCount = 6;
      this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel8.Controls.Add(this.textBox3, 4, 0);
      this.tableLayoutPanel8.Controls.Add(this.lblItemNumber, 1, 0);
      this.tableLayoutPanel8.Controls.Add(this.textBox1, 0, 0);
      this.tableLayoutPanel8.Controls.Add(this.lblQuantity, 3, 0);
      this.tableLayoutPanel8.Controls.Add(this.textBox2, 2, 0);
      this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel8.Location = new System.Drawing.Point(113, 33);
      this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
      this.tableLayoutPanel8.Name = "tableLayoutPanel8";
      this.tableLayoutPanel8.RowCount = 1;
      this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel8.Size = new System.Drawing.Size(588, 26);
      this.tableLayoutPanel8.TabIndex = 8;
      // 
      // tableLayoutPanel7
      // 
      this.tableLayoutPanel7.AutoSize = true;
      this.tableLayoutPanel7.ColumnCount = 5;
      this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel7.Controls.Add(this.textBoxWidth, 0, 0);
      this.tableLayoutPanel7.Controls.Add(this.textBoxHeight, 2, 0);
      this.tableLayoutPanel7.Controls.Add(this.lblHeight, 1, 0);
      this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel7.Location = new System.Drawing.Point(113, 59);
      this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
      this.tableLayoutPanel7.Name = "tableLayoutPanel7";
      this.tableLayoutPanel7.RowCount = 1;
      this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel7.Size = new System.Drawing.Size(588, 26);
      this.tableLayoutPanel7.TabIndex = 9;
      // 
      // tableLayoutPanel6
      // 
      this.tableLayoutPanel6.AutoSize = true;
      this.tableLayoutPanel6.ColumnCount = 2;
      this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel6.Controls.Add(this.TXT_ID, 0, 0);
      this.tableLayoutPanel6.Controls.Add(this.btnEditDescription, 1, 0);
      this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel6.Location = new System.Drawing.Point(113, 0);
      this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
      this.tableLayoutPanel6.Name = "tableLayoutPanel6";
      this.tableLayoutPanel6.RowCount = 1;
      this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel6.Size = new System.Drawing.Size(588, 33);
      this.tableLayoutPanel6.TabIndex = 7;
      // 
      // TXT_ID
      // 
      this.TXT_ID.BackColor = System.Drawing.SystemColors.Window;
      this.TXT_ID.Dock = System.Windows.Forms.DockStyle.Fill;
      this.TXT_ID.Enabled = false;
      this.TXT_ID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.TXT_ID.ForeColor = System.Drawing.SystemColors.WindowText;
      this.TXT_ID.Location = new System.Drawing.Point(3, 6);
      this.TXT_ID.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
      this.TXT_ID.MaxLength = 55;
      this.TXT_ID.MinimumSize = new System.Drawing.Size(80, 20);
      this.TXT_ID.Name = "TXT_ID";
      this.TXT_ID.Size = new System.Drawing.Size(80, 20);
      this.TXT_ID.TabIndex = 0;
      this.TXT_ID.WordWrap = false;
      // 
      // btnEditDescription
      // 
      this.btnEditDescription.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnEditDescription.AutoSize = true;
      this.btnEditDescription.BackColor = System.Drawing.Color.Transparent;
      this.btnEditDescription.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.btnEditDescription.FlatAppearance.BorderSize = 0;
      this.btnEditDescription.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnEditDescription.Image = ((System.Drawing.Image)(resources.GetObject("btnEditDescription.Image")));
      this.btnEditDescription.Location = new System.Drawing.Point(89, 3);
      this.btnEditDescription.MaximumSize = new System.Drawing.Size(24, 24);
      this.btnEditDescription.Name = "btnEditDescription";
      this.btnEditDescription.Size = new System.Drawing.Size(24, 24);
      this.btnEditDescription.TabIndex = 1;
      this.btnEditDescription.TabStop = false;
      this.btnEditDescription.UseVisualStyleBackColor = false;
      this.btnEditDescription.Click += new System.EventHandler(this.btnEditDescription_Click);
      // 
      // btnOpenGlass
      // 
      this.btnOpenGlass.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnOpenGlass.AutoSize = true;
      this.btnOpenGlass.BackColor = System.Drawing.Color.Transparent;
      this.btnOpenGlass.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnOpenGlass.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.btnOpenGlass.FlatAppearance.BorderSize = 0;
      this.btnOpenGlass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnOpenGlass.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnOpenGlass.Location = new System.Drawing.Point(83, 85);
      this.btnOpenGlass.Margin = new System.Windows.Forms.Padding(0);
      this.btnOpenGlass.MaximumSize = new System.Drawing.Size(24, 24);
      this.btnOpenGlass.Name = "btnOpenGlass";
      this.btnOpenGlass.Size = new System.Drawing.Size(24, 24);
      this.btnOpenGlass.TabIndex = 10;
      this.btnOpenGlass.TabStop = false;
      this.btnOpenGlass.UseVisualStyleBackColor = false;
      this.btnOpenGlass.Click += new System.EventHandler(this.btnOpenGlass_Click);
      // 
      // LBL_Price
      // 
      this.LBL_Price.AutoSize = true;
      this.LBL_Price.BackColor = System.Drawing.Color.Transparent;
      this.LBL_Price.Dock = System.Windows.Forms.DockStyle.Fill;
      this.LBL_Price.ForeColor = System.Drawing.SystemColors.WindowText;
      this.LBL_Price.Location = new System.Drawing.Point(3, 140);
      this.LBL_Price.Name = "LBL_Price";
      this.LBL_Price.Size = new System.Drawing.Size(77, 30);
      this.LBL_Price.TabIndex = 5;
      this.LBL_Price.Text = "__Price:";
      this.LBL_Price.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // tableLayoutPanel4
      // 
      this.tableLayoutPanel4.AutoSize = true;
      this.tableLayoutPanel4.ColumnCount = 4;
      this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel4.Controls.Add(this.TXT_Price, 0, 0);
      this.tableLayoutPanel4.Controls.Add(this.CBX_VAT, 3, 0);
      this.tableLayoutPanel4.Controls.Add(this.LBL_VAT, 2, 0);
      this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel4.Location = new System.Drawing.Point(113, 140);
      this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
      this.tableLayoutPanel4.Name = "tableLayoutPanel4";
      this.tableLayoutPanel4.RowCount = 1;
      this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
      this.tableLayoutPanel4.Size = new System.Drawing.Size(588, 30);
      this.tableLayoutPanel4.TabIndex = 17;
      // 
      // TXT_Price
      // 
      this.TXT_Price.BackColor = System.Drawing.SystemColors.Window;
      this.TXT_Price.Dock = System.Windows.Forms.DockStyle.Fill;
      this.TXT_Price.Enabled = false;
      this.TXT_Price.ForeColor = System.Drawing.SystemColors.WindowText;
      this.TXT_Price.Location = new System.Drawing.Point(3, 6);
      this.TXT_Price.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
      this.TXT_Price.MaxLength = 4;
      this.TXT_Price.MinimumSize = new System.Drawing.Size(4, 20);
      this.TXT_Price.Name = "TXT_Price";
      this.TXT_Price.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.TXT_Price.Size = new System.Drawing.Size(73, 20);
      this.TXT_Price.TabIndex = 0;
      this.TXT_Price.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.TXT_Price.WordWrap = false;
      // 
      // CBX_VAT
      // 
      this.CBX_VAT.Dock = System.Windows.Forms.DockStyle.Fill;
      this.CBX_VAT.FormattingEnabled = true;
      this.CBX_VAT.Location = new System.Drawing.Point(426, 6);
      this.CBX_VAT.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
      this.CBX_VAT.Name = "CBX_VAT";
      this.CBX_VAT.Size = new System.Drawing.Size(159, 21);
      this.CBX_VAT.TabIndex = 2;
      // 
      // LBL_VAT
      // 
      this.LBL_VAT.AutoSize = true;
      this.LBL_VAT.Dock = System.Windows.Forms.DockStyle.Fill;
      this.LBL_VAT.Location = new System.Drawing.Point(377, 0);
      this.LBL_VAT.Name = "LBL_VAT";
      this.LBL_VAT.Size = new System.Drawing.Size(43, 30);
      this.LBL_VAT.TabIndex = 1;
      this.LBL_VAT.Text = "__VAT:";
      this.LBL_VAT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblSurfaceFinish
      // 
      this.lblSurfaceFinish.AutoSize = true;
      this.lblSurfaceFinish.BackColor = System.Drawing.Color.Transparent;
      this.lblSurfaceFinish.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblSurfaceFinish.ForeColor = System.Drawing.SystemColors.WindowText;
      this.lblSurfaceFinish.Location = new System.Drawing.Point(3, 113);
      this.lblSurfaceFinish.Name = "lblSurfaceFinish";
      this.lblSurfaceFinish.Size = new System.Drawing.Size(77, 27);
      this.lblSurfaceFinish.TabIndex = 4;
      this.lblSurfaceFinish.Text = "Surface Finish:";
      this.lblSurfaceFinish.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // PicSurfaceFinish
      // 
      this.PicSurfaceFinish.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PicSurfaceFinish.Location = new System.Drawing.Point(83, 113);
      this.PicSurfaceFinish.Margin = new System.Windows.Forms.Padding(0);
      this.PicSurfaceFinish.MaximumSize = new System.Drawing.Size(24, 24);
      this.PicSurfaceFinish.Name = "PicSurfaceFinish";
      this.PicSurfaceFinish.Size = new System.Drawing.Size(24, 24);
      this.PicSurfaceFinish.TabIndex = 64;
      this.PicSurfaceFinish.TabStop = false;
      // 
      // cb_SurfaceFinish
      // 
      this.cb_SurfaceFinish.AlwaysSelectedFirst = false;
      this.cb_SurfaceFinish.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
      this.cb_SurfaceFinish.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cb_SurfaceFinish.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
      this.cb_SurfaceFinish.FormattingEnabled = true;
      this.cb_SurfaceFinish.ImageCompletion = null;
      this.cb_SurfaceFinish.ImageItems = null;
      this.cb_SurfaceFinish.Location = new System.Drawing.Point(116, 116);
      this.cb_SurfaceFinish.MaxAutoCompleteListItems = -1;
      this.cb_SurfaceFinish.Name = "cb_SurfaceFinish";
      this.cb_SurfaceFinish.Size = new System.Drawing.Size(582, 21);
      this.cb_SurfaceFinish.TabIndex = 14;
      this.cb_SurfaceFinish.SelectedIndexChanged += new System.EventHandler(this.cb_SurfaceFinish_SelectedIndexChanged);
      this.cb_SurfaceFinish.Enter += new System.EventHandler(this.cb_SurfaceFinish_Enter);
      // 
      // PNL_Color
      // 
      this.PNL_Color.AutoSize = true;
      this.PNL_Color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.PNL_Color.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PNL_Color.Location = new System.Drawing.Point(704, 116);
      this.PNL_Color.Margin = new System.Windows.Forms.Padding(4);
      this.PNL_Color.MaximumSize = new System.Drawing.Size(41, 20);
      this.PNL_Color.MinimumSize = new System.Drawing.Size(41, 20);
      this.PNL_Color.Name = "PNL_Color";
      this.PNL_Color.Size = new System.Drawing.Size(41, 20);
      this.PNL_Color.TabIndex = 15;
      this.PNL_Color.Text = "Color";
      // 
      // buttonSelectSurfaceFinish
      // 
      this.buttonSelectSurfaceFinish.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.buttonSelectSurfaceFinish.AutoSize = true;
      this.buttonSelectSurfaceFinish.BackColor = System.Drawing.Color.Transparent;
      this.buttonSelectSurfaceFinish.Dock = System.Windows.Forms.DockStyle.Fill;
      this.buttonSelectSurfaceFinish.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.buttonSelectSurfaceFinish.FlatAppearance.BorderSize = 0;
      this.buttonSelectSurfaceFinish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonSelectSurfaceFinish.Image = ((System.Drawing.Image)(resources.GetObject("buttonSelectSurfaceFinish.Image")));
      this.buttonSelectSurfaceFinish.Location = new System.Drawing.Point(750, 113);
      this.buttonSelectSurfaceFinish.Margin = new System.Windows.Forms.Padding(0);
      this.buttonSelectSurfaceFinish.MaximumSize = new System.Drawing.Size(24, 24);
      this.buttonSelectSurfaceFinish.Name = "buttonSelectSurfaceFinish";
      this.buttonSelectSurfaceFinish.Size = new System.Drawing.Size(24, 24);
      this.buttonSelectSurfaceFinish.TabIndex = 16;
      this.buttonSelectSurfaceFinish.TabStop = false;
      this.buttonSelectSurfaceFinish.UseVisualStyleBackColor = false;
      this.buttonSelectSurfaceFinish.Click += new System.EventHandler(this.buttonSelectSurfaceFinish_Click);
      // 
      // lblGlass
      // 
      this.lblGlass.AutoSize = true;
      this.lblGlass.BackColor = System.Drawing.Color.Transparent;
      this.lblGlass.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblGlass.ForeColor = System.Drawing.SystemColors.WindowText;
      this.lblGlass.Location = new System.Drawing.Point(3, 85);
      this.lblGlass.Name = "lblGlass";
      this.lblGlass.Size = new System.Drawing.Size(77, 28);
      this.lblGlass.TabIndex = 3;
      this.lblGlass.Text = "Glass:";
      this.lblGlass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // cb_Glass
      // 
      this.cb_Glass.AlwaysSelectedFirst = false;
      this.cb_Glass.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
      this.cb_Glass.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cb_Glass.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
      this.cb_Glass.FormattingEnabled = true;
      this.cb_Glass.ImageCompletion = null;
      this.cb_Glass.ImageItems = null;
      this.cb_Glass.Location = new System.Drawing.Point(116, 88);
      this.cb_Glass.MaxAutoCompleteListItems = -1;
      this.cb_Glass.Name = "cb_Glass";
      this.cb_Glass.Size = new System.Drawing.Size(582, 21);
      this.cb_Glass.TabIndex = 11;
      this.cb_Glass.SelectedIndexChanged += new System.EventHandler(this.cb_Glass_SelectedIndexChanged);
      this.cb_Glass.Enter += new System.EventHandler(this.cb_Glass_Enter);
      // 
      // dualColorPanel
      // 
      this.dualColorPanel.AutoSize = true;
      this.dualColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.dualColorPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dualColorPanel.Location = new System.Drawing.Point(705, 89);
      this.dualColorPanel.Margin = new System.Windows.Forms.Padding(4);
      this.dualColorPanel.MaximumSize = new System.Drawing.Size(41, 20);
      this.dualColorPanel.MinimumSize = new System.Drawing.Size(41, 20);
      this.dualColorPanel.Name = "dualColorPanel";
      this.dualColorPanel.Size = new System.Drawing.Size(41, 20);
      this.dualColorPanel.TabIndex = 12;
      // 
      // buttonSelectGlassDbId
      // 
      this.buttonSelectGlassDbId.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.buttonSelectGlassDbId.AutoSize = true;
      this.buttonSelectGlassDbId.BackColor = System.Drawing.Color.Transparent;
      this.buttonSelectGlassDbId.Dock = System.Windows.Forms.DockStyle.Fill;
      this.buttonSelectGlassDbId.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.buttonSelectGlassDbId.FlatAppearance.BorderSize = 0;
      this.buttonSelectGlassDbId.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonSelectGlassDbId.Image = ((System.Drawing.Image)(resources.GetObject("buttonSelectGlassDbId.Image")));
      this.buttonSelectGlassDbId.Location = new System.Drawing.Point(750, 85);
      this.buttonSelectGlassDbId.Margin = new System.Windows.Forms.Padding(0);
      this.buttonSelectGlassDbId.MaximumSize = new System.Drawing.Size(24, 24);
      this.buttonSelectGlassDbId.Name = "buttonSelectGlassDbId";
      this.buttonSelectGlassDbId.Size = new System.Drawing.Size(24, 24);
      this.buttonSelectGlassDbId.TabIndex = 13;
      this.buttonSelectGlassDbId.TabStop = false;
      this.buttonSelectGlassDbId.UseVisualStyleBackColor = false;
      this.buttonSelectGlassDbId.Click += new System.EventHandler(this.buttonSelectGlassDbId_Click);
      // 
      // btnHistory
      // 
      this.btnHistory.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnHistory.AutoSize = true;
      this.btnHistory.BackColor = System.Drawing.Color.Transparent;
      this.btnHistory.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnHistory.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.btnHistory.FlatAppearance.BorderSize = 0;
      this.btnHistory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnHistory.Image = ((System.Drawing.Image)(resources.GetObject("btnHistory.Image")));
      this.btnHistory.Location = new System.Drawing.Point(86, 6);
      this.btnHistory.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
      this.btnHistory.MaximumSize = new System.Drawing.Size(24, 24);
      this.btnHistory.Name = "btnHistory";
      this.btnHistory.Size = new System.Drawing.Size(24, 24);
      this.btnHistory.TabIndex = 6;
      this.btnHistory.TabStop = false;
      this.btnHistory.UseVisualStyleBackColor = false;
      this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
      // 
      // btnFARemarks
      // 
      this.btnFARemarks.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnFARemarks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnFARemarks.BackColor = System.Drawing.Color.Transparent;
      this.btnFARemarks.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.btnFARemarks.FlatAppearance.BorderSize = 0;
      this.btnFARemarks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnFARemarks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnFARemarks.ImageIndex = 13;
      this.btnFARemarks.ImageList = this.imageList24x24;
      this.btnFARemarks.Location = new System.Drawing.Point(850, 3);
      this.btnFARemarks.Name = "btnFARemarks";
      this.btnFARemarks.Size = new System.Drawing.Size(25, 26);
      this.btnFARemarks.TabIndex = 14;
      this.btnFARemarks.TabStop = false;
      this.btnFARemarks.Tag = "13";
      this.btnFARemarks.UseVisualStyleBackColor = false;
      this.btnFARemarks.Click += new System.EventHandler(this.btnFastAccessRemarks_Click);
      // 
      // imageList24x24
      // 
      this.imageList24x24.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList24x24.ImageStream")));
      this.imageList24x24.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList24x24.Images.SetKeyName(0, "icons8-about-24.png");
      this.imageList24x24.Images.SetKeyName(1, "icons8-advertisement-page-24.png");
      this.imageList24x24.Images.SetKeyName(2, "icons8-edit-24.png");
      this.imageList24x24.Images.SetKeyName(3, "icons8-run-command-24.png");
      this.imageList24x24.Images.SetKeyName(4, "icons8-search-24.png");
      this.imageList24x24.Images.SetKeyName(5, "icons8-search-property-24.png");
      this.imageList24x24.Images.SetKeyName(6, "icons8-up-down-arrow-24.png");
      this.imageList24x24.Images.SetKeyName(7, "icons8-settings-24.png");
      this.imageList24x24.Images.SetKeyName(8, "icons8-settings-24.png");
      this.imageList24x24.Images.SetKeyName(9, "icons8-clock-sales-performance-24.png");
      this.imageList24x24.Images.SetKeyName(10, "icons8-clock-sales-performance-24.png");
      this.imageList24x24.Images.SetKeyName(11, "icons8-plus-math-24.png");
      this.imageList24x24.Images.SetKeyName(12, "icons8-plus-math-24.png");
      this.imageList24x24.Images.SetKeyName(13, "icons8-about-24.png");
      this.imageList24x24.Images.SetKeyName(14, "icons8-about-24.png");
      this.imageList24x24.Images.SetKeyName(15, "icons8-link-24.png");
      this.imageList24x24.Images.SetKeyName(16, "icons8-unlink-24.png");
      this.imageList24x24.Images.SetKeyName(17, "icons8-link-24.png");
      this.imageList24x24.Images.SetKeyName(18, "icons8-unlink-24.png");
      // 
      // btnTrims
      // 
      this.btnTrims.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.btnTrims.FlatAppearance.BorderSize = 0;
      this.btnTrims.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnTrims.Image = ((System.Drawing.Image)(resources.GetObject("btnTrims.Image")));
      this.btnTrims.Location = new System.Drawing.Point(343, 3);
      this.btnTrims.Name = "btnTrims";
      this.btnTrims.Size = new System.Drawing.Size(25, 26);
      this.btnTrims.TabIndex = 10;
      this.btnTrims.UseVisualStyleBackColor = true;
      this.btnTrims.Click += new System.EventHandler(this.evOpenTrimsViewer);
      // 
      // btnFAAdditionalArticle
      // 
      this.btnFAAdditionalArticle.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnFAAdditionalArticle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnFAAdditionalArticle.BackColor = System.Drawing.Color.Transparent;
      this.btnFAAdditionalArticle.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.btnFAAdditionalArticle.FlatAppearance.BorderSize = 0;
      this.btnFAAdditionalArticle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnFAAdditionalArticle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnFAAdditionalArticle.ImageIndex = 11;
      this.btnFAAdditionalArticle.ImageList = this.imageList24x24;
      this.btnFAAdditionalArticle.Location = new System.Drawing.Point(819, 3);
      this.btnFAAdditionalArticle.Name = "btnFAAdditionalArticle";
      this.btnFAAdditionalArticle.Size = new System.Drawing.Size(25, 26);
      this.btnFAAdditionalArticle.TabIndex = 13;
      this.btnFAAdditionalArticle.TabStop = false;
      this.btnFAAdditionalArticle.Tag = "11";
      this.btnFAAdditionalArticle.UseVisualStyleBackColor = false;
      this.btnFAAdditionalArticle.Click += new System.EventHandler(this.btnFAAdditionalArticle_Click);
      // 
      // _uValueSettingsButton
      // 
      this._uValueSettingsButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this._uValueSettingsButton.FlatAppearance.BorderSize = 0;
      this._uValueSettingsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this._uValueSettingsButton.Image = ((System.Drawing.Image)(resources.GetObject("_uValueSettingsButton.Image")));
      this._uValueSettingsButton.Location = new System.Drawing.Point(312, 3);
      this._uValueSettingsButton.Name = "_uValueSettingsButton";
      this._uValueSettingsButton.Size = new System.Drawing.Size(25, 26);
      this._uValueSettingsButton.TabIndex = 9;
      this._uValueSettingsButton.UseVisualStyleBackColor = true;
      this._uValueSettingsButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnUValueSettingsButtonMouseDown);
      // 
      // btnFtAAdditionalCost
      // 
      this.btnFtAAdditionalCost.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnFtAAdditionalCost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnFtAAdditionalCost.BackColor = System.Drawing.Color.Transparent;
      this.btnFtAAdditionalCost.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.btnFtAAdditionalCost.FlatAppearance.BorderSize = 0;
      this.btnFtAAdditionalCost.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnFtAAdditionalCost.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnFtAAdditionalCost.ImageIndex = 9;
      this.btnFtAAdditionalCost.ImageList = this.imageList24x24;
      this.btnFtAAdditionalCost.Location = new System.Drawing.Point(788, 3);
      this.btnFtAAdditionalCost.Name = "btnFtAAdditionalCost";
      this.btnFtAAdditionalCost.Size = new System.Drawing.Size(25, 26);
      this.btnFtAAdditionalCost.TabIndex = 12;
      this.btnFtAAdditionalCost.TabStop = false;
      this.btnFtAAdditionalCost.Tag = "9";
      this.btnFtAAdditionalCost.UseVisualStyleBackColor = false;
      this.btnFtAAdditionalCost.Click += new System.EventHandler(this.btnFtAAdditionalCost_Click);
      // 
      // exportMenuButton
      // 
      this.exportMenuButton.Appearance = System.Windows.Forms.Appearance.Button;
      this.exportMenuButton.BackColor = System.Drawing.Color.Transparent;
      this.exportMenuButton.CurrentMenuItem = this.lowDefintionToolStripMenuItem;
      this.exportMenuButton.ExecuteSelectedChildMethod = true;
      this.exportMenuButton.FixedImageSize = new System.Drawing.Size(0, 0);
      this.exportMenuButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.exportMenuButton.FlatAppearance.BorderSize = 0;
      this.exportMenuButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.exportMenuButton.ForceFirstItem = true;
      this.exportMenuButton.Image = ((System.Drawing.Image)(resources.GetObject("exportMenuButton.Image")));
      this.exportMenuButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.exportMenuButton.Location = new System.Drawing.Point(266, 3);
      this.exportMenuButton.ManageCurrentSelection = true;
      this.exportMenuButton.MenuAreaWidth = 14;
      this.exportMenuButton.MenuStrip = this.exportMenuStrip;
      this.exportMenuButton.Name = "exportMenuButton";
      this.exportMenuButton.Size = new System.Drawing.Size(40, 26);
      this.exportMenuButton.TabIndex = 8;
      this.exportMenuButton.UseVisualStyleBackColor = false;
      // 
      // lowDefintionToolStripMenuItem
      // 
      this.lowDefintionToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("lowDefintionToolStripMenuItem.Image")));
      this.lowDefintionToolStripMenuItem.Name = "lowDefintionToolStripMenuItem";
      this.lowDefintionToolStripMenuItem.Size = new System.Drawing.Size(186, 26);
      this.lowDefintionToolStripMenuItem.Text = "_Low definition";
      this.lowDefintionToolStripMenuItem.Click += new System.EventHandler(this.lowDefintionToolStripMenuItem_Click);
      // 
      // exportMenuStrip
      // 
      this.exportMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.exportMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lowDefintionToolStripMenuItem,
            this.lowDefintionXmlRevitMenuItem,
            this.highDefintionXmlRevitMenuItem,
            this.settingsToolStripMenuItem,
            this.daeExportToolStripMenuItem,
            this.daeExportHDToolStripMenuItem});
      this.exportMenuStrip.Name = "exportMenuStrip";
      this.exportMenuStrip.Size = new System.Drawing.Size(187, 186);
      this.exportMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.exportMenuStrip_ItemClicked);
      // 
      // lowDefintionXmlRevitMenuItem
      // 
      this.lowDefintionXmlRevitMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("lowDefintionXmlRevitMenuItem.Image")));
      this.lowDefintionXmlRevitMenuItem.Name = "lowDefintionXmlRevitMenuItem";
      this.lowDefintionXmlRevitMenuItem.Size = new System.Drawing.Size(186, 26);
      this.lowDefintionXmlRevitMenuItem.Text = "_Low xml definition";
      this.lowDefintionXmlRevitMenuItem.Click += new System.EventHandler(this.lowDefintionXmlRevitMenuItem_Click);
      // 
      // highDefintionXmlRevitMenuItem
      // 
      this.highDefintionXmlRevitMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("highDefintionXmlRevitMenuItem.Image")));
      this.highDefintionXmlRevitMenuItem.Name = "highDefintionXmlRevitMenuItem";
      this.highDefintionXmlRevitMenuItem.Size = new System.Drawing.Size(186, 26);
      this.highDefintionXmlRevitMenuItem.Text = "_High xml definition";
      this.highDefintionXmlRevitMenuItem.Click += new System.EventHandler(this.highDefintionXmlRevitMenuItem_Click);
      // 
      // settingsToolStripMenuItem
      // 
      this.settingsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("settingsToolStripMenuItem.Image")));
      this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
      this.settingsToolStripMenuItem.Size = new System.Drawing.Size(186, 26);
      this.settingsToolStripMenuItem.Text = "_Settings";
      this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
      // 
      // daeExportToolStripMenuItem
      // 
      this.daeExportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("daeExportToolStripMenuItem.Image")));
      this.daeExportToolStripMenuItem.Name = "daeExportToolStripMenuItem";
      this.daeExportToolStripMenuItem.Size = new System.Drawing.Size(186, 26);
      this.daeExportToolStripMenuItem.Text = "_daexport_";
      this.daeExportToolStripMenuItem.Click += new System.EventHandler(this.daeExportToolStripMenuItem_Click);
      // 
      // daeExportHDToolStripMenuItem
      // 
      this.daeExportHDToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("daeExportHDToolStripMenuItem.Image")));
      this.daeExportHDToolStripMenuItem.Name = "daeExportHDToolStripMenuItem";
      this.daeExportHDToolStripMenuItem.Size = new System.Drawing.Size(186, 26);
      this.daeExportHDToolStripMenuItem.Text = "_dae export HD";
      this.daeExportHDToolStripMenuItem.Click += new System.EventHandler(this.daeExportHDToolStripMenuItem_Click);
      // 
      // btnFAOptions
      // 
      this.btnFAOptions.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnFAOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnFAOptions.BackColor = System.Drawing.Color.Transparent;
      this.btnFAOptions.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.btnFAOptions.FlatAppearance.BorderSize = 0;
      this.btnFAOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnFAOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnFAOptions.ImageIndex = 7;
      this.btnFAOptions.ImageList = this.imageList24x24;
      this.btnFAOptions.Location = new System.Drawing.Point(757, 3);
      this.btnFAOptions.Name = "btnFAOptions";
      this.btnFAOptions.Size = new System.Drawing.Size(25, 26);
      this.btnFAOptions.TabIndex = 11;
      this.btnFAOptions.TabStop = false;
      this.btnFAOptions.Tag = "7";
      this.btnFAOptions.UseVisualStyleBackColor = false;
      this.btnFAOptions.Click += new System.EventHandler(this.btnFAOptions_Click);
      // 
      // commandsButton
      // 
      this.commandsButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.commandsButton.BackColor = System.Drawing.Color.Transparent;
      this.commandsButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.commandsButton.FlatAppearance.BorderSize = 0;
      this.commandsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.commandsButton.Image = ((System.Drawing.Image)(resources.GetObject("commandsButton.Image")));
      this.commandsButton.Location = new System.Drawing.Point(235, 3);
      this.commandsButton.Name = "commandsButton";
      this.commandsButton.Size = new System.Drawing.Size(25, 26);
      this.commandsButton.TabIndex = 7;
      this.commandsButton.UseVisualStyleBackColor = false;
      this.commandsButton.Click += new System.EventHandler(this.OnCommandsClick);
      // 
      // renderingMenuStripButton
      // 
      this.renderingMenuStripButton.Appearance = System.Windows.Forms.Appearance.Button;
      this.renderingMenuStripButton.BackColor = System.Drawing.Color.Transparent;
      this.renderingMenuStripButton.CurrentMenuItem = null;
      this.renderingMenuStripButton.ExecuteSelectedChildMethod = false;
      this.renderingMenuStripButton.FixedImageSize = new System.Drawing.Size(22, 20);
      this.renderingMenuStripButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.renderingMenuStripButton.FlatAppearance.BorderSize = 0;
      this.renderingMenuStripButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.renderingMenuStripButton.ForceFirstItem = false;
      this.renderingMenuStripButton.Image = ((System.Drawing.Image)(resources.GetObject("renderingMenuStripButton.Image")));
      this.renderingMenuStripButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.renderingMenuStripButton.Location = new System.Drawing.Point(189, 3);
      this.renderingMenuStripButton.MenuAreaWidth = 14;
      this.renderingMenuStripButton.MenuStrip = this.renderingMenuStrip;
      this.renderingMenuStripButton.Name = "renderingMenuStripButton";
      this.renderingMenuStripButton.Size = new System.Drawing.Size(40, 26);
      this.renderingMenuStripButton.TabIndex = 6;
      this.renderingMenuStripButton.UseVisualStyleBackColor = false;
      // 
      // renderingMenuStrip
      // 
      this.renderingMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.renderingMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wireframeMenuItem,
            this.realisticMenuItem,
            this.imageMenuItem});
      this.renderingMenuStrip.Name = "renderingMenuStrip";
      this.renderingMenuStrip.Size = new System.Drawing.Size(166, 82);
      // 
      // wireframeMenuItem
      // 
      this.wireframeMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("wireframeMenuItem.Image")));
      this.wireframeMenuItem.Name = "wireframeMenuItem";
      this.wireframeMenuItem.Size = new System.Drawing.Size(165, 26);
      this.wireframeMenuItem.Text = "_Wireframe view";
      this.wireframeMenuItem.Click += new System.EventHandler(this.OnWireframeRenderingClick);
      // 
      // realisticMenuItem
      // 
      this.realisticMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("realisticMenuItem.Image")));
      this.realisticMenuItem.Name = "realisticMenuItem";
      this.realisticMenuItem.Size = new System.Drawing.Size(165, 26);
      this.realisticMenuItem.Text = "_Realistic view";
      this.realisticMenuItem.Click += new System.EventHandler(this.OnRealisticRenderingClick);
      // 
      // imageMenuItem
      // 
      this.imageMenuItem.DoubleClickEnabled = true;
      this.imageMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.browseImageMenuItem,
            this.storedImageMenuItem,
            this.removeImageMenuItem});
      this.imageMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("imageMenuItem.Image")));
      this.imageMenuItem.Name = "imageMenuItem";
      this.imageMenuItem.Size = new System.Drawing.Size(165, 26);
      this.imageMenuItem.Text = "_Image";
      this.imageMenuItem.DoubleClick += new System.EventHandler(this.OnImageDoubleClick);
      // 
      // browseImageMenuItem
      // 
      this.browseImageMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("browseImageMenuItem.Image")));
      this.browseImageMenuItem.Name = "browseImageMenuItem";
      this.browseImageMenuItem.Size = new System.Drawing.Size(214, 22);
      this.browseImageMenuItem.Text = "_Browse image file";
      this.browseImageMenuItem.Click += new System.EventHandler(this.OnBrowseImgClick);
      // 
      // storedImageMenuItem
      // 
      this.storedImageMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("storedImageMenuItem.Image")));
      this.storedImageMenuItem.Name = "storedImageMenuItem";
      this.storedImageMenuItem.Size = new System.Drawing.Size(214, 22);
      this.storedImageMenuItem.Text = "_Use the stored image";
      this.storedImageMenuItem.Click += new System.EventHandler(this.OnUseStoredImgClick);
      // 
      // removeImageMenuItem
      // 
      this.removeImageMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("removeImageMenuItem.Image")));
      this.removeImageMenuItem.Name = "removeImageMenuItem";
      this.removeImageMenuItem.Size = new System.Drawing.Size(214, 22);
      this.removeImageMenuItem.Text = "_Remove the stored image";
      this.removeImageMenuItem.Click += new System.EventHandler(this.OnRemoveStoredImgClick);
      // 
      // frameworkButton
      // 
      this.frameworkButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.frameworkButton.BackColor = System.Drawing.Color.Transparent;
      this.frameworkButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.frameworkButton.FlatAppearance.BorderSize = 0;
      this.frameworkButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.frameworkButton.Image = ((System.Drawing.Image)(resources.GetObject("frameworkButton.Image")));
      this.frameworkButton.Location = new System.Drawing.Point(3, 3);
      this.frameworkButton.Name = "frameworkButton";
      this.frameworkButton.Size = new System.Drawing.Size(25, 26);
      this.frameworkButton.TabIndex = 0;
      this.frameworkButton.UseVisualStyleBackColor = false;
      this.frameworkButton.Click += new System.EventHandler(this.OnFrameworkButtonClick);
      // 
      // jobItemPartListButton
      // 
      this.jobItemPartListButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.jobItemPartListButton.BackColor = System.Drawing.Color.Transparent;
      this.jobItemPartListButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.jobItemPartListButton.FlatAppearance.BorderSize = 0;
      this.jobItemPartListButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.jobItemPartListButton.Image = ((System.Drawing.Image)(resources.GetObject("jobItemPartListButton.Image")));
      this.jobItemPartListButton.Location = new System.Drawing.Point(127, 3);
      this.jobItemPartListButton.Name = "jobItemPartListButton";
      this.jobItemPartListButton.Size = new System.Drawing.Size(25, 26);
      this.jobItemPartListButton.TabIndex = 4;
      this.jobItemPartListButton.UseVisualStyleBackColor = false;
      this.jobItemPartListButton.Click += new System.EventHandler(this.OnJobItemPartListButtonClick);
      // 
      // BT_Construction
      // 
      this.BT_Construction.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.BT_Construction.BackColor = System.Drawing.Color.Transparent;
      this.BT_Construction.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.BT_Construction.FlatAppearance.BorderSize = 0;
      this.BT_Construction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.BT_Construction.Image = ((System.Drawing.Image)(resources.GetObject("BT_Construction.Image")));
      this.BT_Construction.Location = new System.Drawing.Point(158, 3);
      this.BT_Construction.Name = "BT_Construction";
      this.BT_Construction.Size = new System.Drawing.Size(25, 26);
      this.BT_Construction.TabIndex = 5;
      this.BT_Construction.UseVisualStyleBackColor = false;
      this.BT_Construction.Click += new System.EventHandler(this.OnExecuteButtonClick);
      // 
      // machiningButton
      // 
      this.machiningButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.machiningButton.BackColor = System.Drawing.Color.Transparent;
      this.machiningButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.machiningButton.FlatAppearance.BorderSize = 0;
      this.machiningButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.machiningButton.Image = ((System.Drawing.Image)(resources.GetObject("machiningButton.Image")));
      this.machiningButton.Location = new System.Drawing.Point(96, 3);
      this.machiningButton.Name = "machiningButton";
      this.machiningButton.Size = new System.Drawing.Size(25, 26);
      this.machiningButton.TabIndex = 3;
      this.machiningButton.UseVisualStyleBackColor = false;
      this.machiningButton.Click += new System.EventHandler(this.OnMachiningButtonClick);
      // 
      // BT_OpenConstruction
      // 
      this.BT_OpenConstruction.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.BT_OpenConstruction.BackColor = System.Drawing.Color.Transparent;
      this.BT_OpenConstruction.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.BT_OpenConstruction.FlatAppearance.BorderSize = 0;
      this.BT_OpenConstruction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.BT_OpenConstruction.Image = ((System.Drawing.Image)(resources.GetObject("BT_OpenConstruction.Image")));
      this.BT_OpenConstruction.Location = new System.Drawing.Point(34, 3);
      this.BT_OpenConstruction.Name = "BT_OpenConstruction";
      this.BT_OpenConstruction.Size = new System.Drawing.Size(25, 26);
      this.BT_OpenConstruction.TabIndex = 1;
      this.BT_OpenConstruction.UseVisualStyleBackColor = false;
      this.BT_OpenConstruction.Click += new System.EventHandler(this.BTN_Construction_Click);
      // 
      // drawingGeneratorButton
      // 
      this.drawingGeneratorButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.drawingGeneratorButton.BackColor = System.Drawing.Color.Transparent;
      this.drawingGeneratorButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.drawingGeneratorButton.FlatAppearance.BorderSize = 0;
      this.drawingGeneratorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.drawingGeneratorButton.Image = ((System.Drawing.Image)(resources.GetObject("drawingGeneratorButton.Image")));
      this.drawingGeneratorButton.Location = new System.Drawing.Point(65, 3);
      this.drawingGeneratorButton.Name = "drawingGeneratorButton";
      this.drawingGeneratorButton.Size = new System.Drawing.Size(25, 26);
      this.drawingGeneratorButton.TabIndex = 2;
      this.drawingGeneratorButton.UseVisualStyleBackColor = false;
      this.drawingGeneratorButton.Click += new System.EventHandler(this.OnDrawingGenButtonClick);
      // 
      // SPLIT_Content
      // 
      this.SPLIT_Content.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.SPLIT_Content.BackColor = System.Drawing.SystemColors.Control;
      this.SPLIT_Content.Location = new System.Drawing.Point(3, 242);
      this.SPLIT_Content.Name = "SPLIT_Content";
      // 
      // SPLIT_Content.Panel1
      // 
      this.SPLIT_Content.Panel1.AutoScroll = true;
      this.SPLIT_Content.Panel1.BackColor = System.Drawing.SystemColors.Window;
      this.SPLIT_Content.Panel1.Controls.Add(this.expPanelRemarks);
      this.SPLIT_Content.Panel1.Controls.Add(this.expPanelAdditionalArticles);
      this.SPLIT_Content.Panel1.Controls.Add(this.expPanelAdditionalCost);
      this.SPLIT_Content.Panel1.Controls.Add(this.expPanelOptions);
      this.SPLIT_Content.Panel1MinSize = 450;
      // 
      // SPLIT_Content.Panel2
      // 
      this.SPLIT_Content.Panel2.Controls.Add(this.lViewSide);
      this.SPLIT_Content.Panel2.Controls.Add(this.UsercontrolDrawing);
      this.SPLIT_Content.Size = new System.Drawing.Size(875, 385);
      this.SPLIT_Content.SplitterDistance = 559;
      this.SPLIT_Content.TabIndex = 41;
      this.SPLIT_Content.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.SPLIT_Content_SplitterMoving);
      this.SPLIT_Content.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.SPLIT_Content_SplitterMoved);
      // 
      // expPanelRemarks
      // 
      this.expPanelRemarks.AutoSize = true;
      // 
      // expPanelRemarks.Content
      // 
      this.expPanelRemarks.Content.AutoSize = true;
      this.expPanelRemarks.Content.Controls.Add(this.TAB_Comments);
      this.expPanelRemarks.Content.Dock = System.Windows.Forms.DockStyle.Fill;
      this.expPanelRemarks.Content.Location = new System.Drawing.Point(0, 29);
      this.expPanelRemarks.Content.MinimumSize = new System.Drawing.Size(0, 180);
      this.expPanelRemarks.Content.Name = "Content";
      this.expPanelRemarks.Content.Size = new System.Drawing.Size(559, 180);
      this.expPanelRemarks.Content.TabIndex = 1;
      this.expPanelRemarks.Dock = System.Windows.Forms.DockStyle.Top;
      // 
      // expPanelRemarks.Header
      // 
      this.expPanelRemarks.Header.AutoSize = true;
      this.expPanelRemarks.Header.Controls.Add(this.pB_Comments);
      this.expPanelRemarks.Header.Controls.Add(this.lblComments);
      this.expPanelRemarks.Header.Dock = System.Windows.Forms.DockStyle.Top;
      this.expPanelRemarks.Header.Location = new System.Drawing.Point(0, 0);
      this.expPanelRemarks.Header.Name = "Header";
      this.expPanelRemarks.Header.Size = new System.Drawing.Size(559, 29);
      this.expPanelRemarks.Header.TabIndex = 0;
      this.expPanelRemarks.HighLightBackColor = System.Drawing.Color.LightBlue;
      this.expPanelRemarks.Location = new System.Drawing.Point(0, 169);
      this.expPanelRemarks.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
      this.expPanelRemarks.Name = "expPanelRemarks";
      this.expPanelRemarks.Size = new System.Drawing.Size(559, 209);
      this.expPanelRemarks.TabIndex = 3;
      this.expPanelRemarks.ToggleEnabled = true;
      this.expPanelRemarks.StateChanged += new System.EventHandler(this.OnExpandablePanelStateChanged);
      // 
      // TAB_Comments
      // 
      this.TAB_Comments.Controls.Add(this.TAB_Item_Remarks);
      this.TAB_Comments.Controls.Add(this.Tab_Item_Estimate);
      this.TAB_Comments.Controls.Add(this.Tab_Item_Fabrication);
      this.TAB_Comments.Dock = System.Windows.Forms.DockStyle.Fill;
      this.TAB_Comments.Location = new System.Drawing.Point(0, 0);
      this.TAB_Comments.Name = "TAB_Comments";
      this.TAB_Comments.SelectedIndex = 0;
      this.TAB_Comments.Size = new System.Drawing.Size(559, 180);
      this.TAB_Comments.TabIndex = 0;
      this.TAB_Comments.DragOver += new System.Windows.Forms.DragEventHandler(this.TAB_Comments_DragOver);
      this.TAB_Comments.Leave += new System.EventHandler(this.TAB_Comments_Leave);
      this.TAB_Comments.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TAB_Comments_MouseDown);
      this.TAB_Comments.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TAB_Comments_MouseMove);
      // 
      // TAB_Item_Remarks
      // 
      this.TAB_Item_Remarks.Controls.Add(this.PNL_Remarks);
      this.TAB_Item_Remarks.Location = new System.Drawing.Point(4, 22);
      this.TAB_Item_Remarks.Name = "TAB_Item_Remarks";
      this.TAB_Item_Remarks.Padding = new System.Windows.Forms.Padding(3);
      this.TAB_Item_Remarks.Size = new System.Drawing.Size(551, 154);
      this.TAB_Item_Remarks.TabIndex = 0;
      this.TAB_Item_Remarks.Text = "Remaks";
      this.TAB_Item_Remarks.UseVisualStyleBackColor = true;
      // 
      // PNL_Remarks
      // 
      this.PNL_Remarks.AutoSize = true;
      this.PNL_Remarks.Controls.Add(this.contextMenuBar1);
      this.PNL_Remarks.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PNL_Remarks.Location = new System.Drawing.Point(3, 3);
      this.PNL_Remarks.Name = "PNL_Remarks";
      this.PNL_Remarks.Size = new System.Drawing.Size(545, 148);
      this.PNL_Remarks.TabIndex = 0;
      this.PNL_Remarks.Text = "Remarks";
      // 
      // contextMenuBar1
      // 
      this.contextMenuBar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
      this.contextMenuBar1.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.contextMenuBar1.IsMaximized = false;
      this.contextMenuBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.MSAddArticles,
            this.MSAddCosts});
      this.contextMenuBar1.Location = new System.Drawing.Point(153, 28);
      this.contextMenuBar1.MinimumSize = new System.Drawing.Size(249, 25);
      this.contextMenuBar1.Name = "contextMenuBar1";
      this.contextMenuBar1.Size = new System.Drawing.Size(249, 25);
      this.contextMenuBar1.Stretch = true;
      this.contextMenuBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.contextMenuBar1.TabIndex = 9;
      this.contextMenuBar1.TabStop = false;
      this.contextMenuBar1.Text = "contextMenuBar1";
      // 
      // MSAddArticles
      // 
      this.MSAddArticles.AutoExpandOnClick = true;
      this.MSAddArticles.Name = "MSAddArticles";
      this.MSAddArticles.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cutArticleLine,
            this.copyArticleLine,
            this.pasteArticleLine,
            this.lengthArticle,
            this.pieceArticle,
            this.additionalPieceArticle,
            this.AdditionalGlass,
            this.callMacro,
            this.deleteArticleLine,
            this.excelImport,
            this.excelExport});
      this.MSAddArticles.Text = "MSAddArticles";
      // 
      // excelExport
      // 
      this.excelExport.Image = ((System.Drawing.Image)(resources.GetObject("excelExport.Image")));
      this.excelExport.Name = "excelExport";
      this.excelExport.Text = "_Export piece and length";
      this.excelExport.Click += new System.EventHandler(this.excelExport_Click);
      // 
      // MSAddCosts
      // 
      this.MSAddCosts.AutoExpandOnClick = true;
      this.MSAddCosts.Name = "MSAddCosts";
      this.MSAddCosts.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.appendLine,
            this.insertLine,
            this.deleteLine,
            this.repeatLine});
      this.MSAddCosts.Text = "MSAddCosts";
      // 
      // dataGridViewAddCostsAndHours
      // 
      this.dataGridViewAddCostsAndHours.AllowUserToAddRows = false;
      this.dataGridViewAddCostsAndHours.AllowUserToDeleteRows = false;
      this.dataGridViewAddCostsAndHours.AllowUserToResizeRows = false;
      this.dataGridViewAddCostsAndHours.AutoGenerateColumns = false;
      this.dataGridViewAddCostsAndHours.BackgroundColor = System.Drawing.SystemColors.Window;
      this.dataGridViewAddCostsAndHours.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.dataGridViewAddCostsAndHours.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dataGridViewAddCostsAndHours.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
      this.dataGridViewAddCostsAndHours.ColumnHeadersHeight = 32;
      this.dataGridViewAddCostsAndHours.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.dataGridViewAddCostsAndHours.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CalcVar,
            this.Value,
            this.Remark});
      this.contextMenuBar1.SetContextMenuEx(this.dataGridViewAddCostsAndHours, this.MSAddCosts);
      this.dataGridViewAddCostsAndHours.DataSource = this.bindingSourceAddCosts;
      dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.dataGridViewAddCostsAndHours.DefaultCellStyle = dataGridViewCellStyle9;
      this.dataGridViewAddCostsAndHours.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dataGridViewAddCostsAndHours.GridColor = System.Drawing.SystemColors.WindowText;
      this.dataGridViewAddCostsAndHours.Location = new System.Drawing.Point(0, 0);
      this.dataGridViewAddCostsAndHours.MultiSelect = false;
      this.dataGridViewAddCostsAndHours.Name = "dataGridViewAddCostsAndHours";
      dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
      dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dataGridViewAddCostsAndHours.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
      this.dataGridViewAddCostsAndHours.RowHeadersVisible = false;
      this.dataGridViewAddCostsAndHours.RowHeadersWidth = 20;
      this.dataGridViewAddCostsAndHours.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.dataGridViewAddCostsAndHours.RowTemplate.DividerHeight = 1;
      this.dataGridViewAddCostsAndHours.ScrollBars = System.Windows.Forms.ScrollBars.None;
      this.dataGridViewAddCostsAndHours.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dataGridViewAddCostsAndHours.Size = new System.Drawing.Size(559, 11);
      this.dataGridViewAddCostsAndHours.TabIndex = 0;
      this.dataGridViewAddCostsAndHours.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewAddCostsAndHours_CellValueChanged);
      this.dataGridViewAddCostsAndHours.Leave += new System.EventHandler(this.dataGridViewAddCostsAndHours_Leave);
      // 
      // CalcVar
      // 
      this.CalcVar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.CalcVar.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
      this.CalcVar.FillWeight = 50F;
      this.CalcVar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.CalcVar.HeaderText = "Calc. var";
      this.CalcVar.MinimumWidth = 6;
      this.CalcVar.Name = "CalcVar";
      this.CalcVar.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.CalcVar.Width = 180;
      // 
      // Value
      // 
      this.Value.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.Value.FillWeight = 73.85786F;
      this.Value.HeaderText = "Value";
      this.Value.MaxInputLength = 125;
      this.Value.MinimumWidth = 6;
      this.Value.Name = "Value";
      this.Value.Width = 90;
      // 
      // Remark
      // 
      this.Remark.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.Remark.FillWeight = 152.2843F;
      this.Remark.HeaderText = "Remark";
      this.Remark.MaxInputLength = 255;
      this.Remark.MinimumWidth = 6;
      this.Remark.Name = "Remark";
      // 
      // dataGridViewAddArticles
      // 
      this.dataGridViewAddArticles.AllowUserToAddRows = false;
      this.dataGridViewAddArticles.AllowUserToDeleteRows = false;
      this.dataGridViewAddArticles.AllowUserToResizeColumns = false;
      this.dataGridViewAddArticles.AllowUserToResizeRows = false;
      this.dataGridViewAddArticles.AutoGenerateColumns = false;
      this.dataGridViewAddArticles.BackgroundColor = System.Drawing.SystemColors.Window;
      this.dataGridViewAddArticles.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.dataGridViewAddArticles.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
      dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dataGridViewAddArticles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
      this.dataGridViewAddArticles.ColumnHeadersHeight = 32;
      this.dataGridViewAddArticles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.dataGridViewAddArticles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Image,
            this.Number,
            this.Description,
            this.Quantity,
            this.Information,
            this.PrintedEstimate});
      this.contextMenuBar1.SetContextMenuEx(this.dataGridViewAddArticles, this.MSAddArticles);
      this.dataGridViewAddArticles.DataSource = this.bindingSourceAddArticles;
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.dataGridViewAddArticles.DefaultCellStyle = dataGridViewCellStyle2;
      this.dataGridViewAddArticles.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dataGridViewAddArticles.GridColor = System.Drawing.SystemColors.WindowText;
      this.dataGridViewAddArticles.Location = new System.Drawing.Point(0, 0);
      this.dataGridViewAddArticles.Name = "dataGridViewAddArticles";
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dataGridViewAddArticles.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.dataGridViewAddArticles.RowHeadersVisible = false;
      this.dataGridViewAddArticles.RowHeadersWidth = 20;
      this.dataGridViewAddArticles.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.dataGridViewAddArticles.RowTemplate.DividerHeight = 1;
      this.dataGridViewAddArticles.ScrollBars = System.Windows.Forms.ScrollBars.None;
      this.dataGridViewAddArticles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dataGridViewAddArticles.Size = new System.Drawing.Size(559, 11);
      this.dataGridViewAddArticles.TabIndex = 0;
      this.dataGridViewAddArticles.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewAddArticles_CellClick);
      this.dataGridViewAddArticles.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewAddArticles_CellMouseDown);
      this.dataGridViewAddArticles.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridViewAddArticles_RowsAdded);
      this.dataGridViewAddArticles.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dataGridViewAddArticles_RowsRemoved);
      this.dataGridViewAddArticles.DoubleClick += new System.EventHandler(this.dataGridViewAddArticles_DoubleClick);
      this.dataGridViewAddArticles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewAddArticles_KeyDown);
      this.dataGridViewAddArticles.MouseDown += new System.Windows.Forms.MouseEventHandler(this.L_AddArticles_MouseDown);
      // 
      // Image
      // 
      this.Image.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.Image.FillWeight = 26.41545F;
      this.Image.HeaderText = "";
      this.Image.MinimumWidth = 6;
      this.Image.Name = "Image";
      this.Image.ReadOnly = true;
      this.Image.Width = 24;
      // 
      // Number
      // 
      this.Number.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.Number.FillWeight = 115.7087F;
      this.Number.HeaderText = "Num.";
      this.Number.MinimumWidth = 6;
      this.Number.Name = "Number";
      this.Number.ReadOnly = true;
      this.Number.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.Number.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.Number.Width = 80;
      // 
      // Description
      // 
      this.Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.Description.FillWeight = 47.60284F;
      this.Description.HeaderText = "Descr.";
      this.Description.MinimumWidth = 6;
      this.Description.Name = "Description";
      this.Description.ReadOnly = true;
      this.Description.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.Description.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.Description.Width = 125;
      // 
      // Quantity
      // 
      this.Quantity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.Quantity.FillWeight = 46.02761F;
      this.Quantity.HeaderText = "Qty";
      this.Quantity.MinimumWidth = 6;
      this.Quantity.Name = "Quantity";
      this.Quantity.ReadOnly = true;
      this.Quantity.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.Quantity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.Quantity.Width = 64;
      // 
      // Information
      // 
      this.Information.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.Information.FillWeight = 161.1997F;
      this.Information.HeaderText = "Info.";
      this.Information.MinimumWidth = 6;
      this.Information.Name = "Information";
      this.Information.ReadOnly = true;
      // 
      // PrintedEstimate
      // 
      this.PrintedEstimate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.PrintedEstimate.HeaderText = "Estimate";
      this.PrintedEstimate.MinimumWidth = 6;
      this.PrintedEstimate.Name = "PrintedEstimate";
      this.PrintedEstimate.ReadOnly = true;
      this.PrintedEstimate.Width = 60;
      // 
      // Tab_Item_Estimate
      // 
      this.Tab_Item_Estimate.Controls.Add(this.PNL_Estimate);
      this.Tab_Item_Estimate.Location = new System.Drawing.Point(4, 22);
      this.Tab_Item_Estimate.Name = "Tab_Item_Estimate";
      this.Tab_Item_Estimate.Padding = new System.Windows.Forms.Padding(3);
      this.Tab_Item_Estimate.Size = new System.Drawing.Size(551, 154);
      this.Tab_Item_Estimate.TabIndex = 1;
      this.Tab_Item_Estimate.Text = "Estimate";
      this.Tab_Item_Estimate.UseVisualStyleBackColor = true;
      // 
      // PNL_Estimate
      // 
      this.PNL_Estimate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.PNL_Estimate.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PNL_Estimate.Location = new System.Drawing.Point(3, 3);
      this.PNL_Estimate.Name = "PNL_Estimate";
      this.PNL_Estimate.Size = new System.Drawing.Size(545, 148);
      this.PNL_Estimate.TabIndex = 0;
      this.PNL_Estimate.Text = "Estimate Comment";
      // 
      // Tab_Item_Fabrication
      // 
      this.Tab_Item_Fabrication.Controls.Add(this.PNL_Fabrication);
      this.Tab_Item_Fabrication.Location = new System.Drawing.Point(4, 22);
      this.Tab_Item_Fabrication.Name = "Tab_Item_Fabrication";
      this.Tab_Item_Fabrication.Padding = new System.Windows.Forms.Padding(3);
      this.Tab_Item_Fabrication.Size = new System.Drawing.Size(551, 154);
      this.Tab_Item_Fabrication.TabIndex = 2;
      this.Tab_Item_Fabrication.Text = "Fabrication";
      this.Tab_Item_Fabrication.UseVisualStyleBackColor = true;
      // 
      // PNL_Fabrication
      // 
      this.PNL_Fabrication.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.PNL_Fabrication.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PNL_Fabrication.Location = new System.Drawing.Point(3, 3);
      this.PNL_Fabrication.Name = "PNL_Fabrication";
      this.PNL_Fabrication.Size = new System.Drawing.Size(545, 148);
      this.PNL_Fabrication.TabIndex = 0;
      this.PNL_Fabrication.Text = "Fabrication comment";
      // 
      // pB_Comments
      // 
      this.pB_Comments.Image = ((System.Drawing.Image)(resources.GetObject("pB_Comments.Image")));
      this.pB_Comments.Location = new System.Drawing.Point(2, 2);
      this.pB_Comments.Name = "pB_Comments";
      this.pB_Comments.Size = new System.Drawing.Size(24, 24);
      this.pB_Comments.TabIndex = 45;
      this.pB_Comments.TabStop = false;
      // 
      // lblComments
      // 
      this.lblComments.AutoSize = true;
      this.lblComments.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblComments.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
      this.lblComments.Location = new System.Drawing.Point(28, 3);
      this.lblComments.Name = "lblComments";
      this.lblComments.Size = new System.Drawing.Size(101, 24);
      this.lblComments.TabIndex = 0;
      this.lblComments.Text = "Comments";
      // 
      // expPanelAdditionalArticles
      // 
      this.expPanelAdditionalArticles.AutoSize = true;
      // 
      // expPanelAdditionalArticles.Content
      // 
      this.expPanelAdditionalArticles.Content.AutoSize = true;
      this.expPanelAdditionalArticles.Content.Controls.Add(this.dataGridViewAddArticles);
      this.expPanelAdditionalArticles.Content.Dock = System.Windows.Forms.DockStyle.Fill;
      this.expPanelAdditionalArticles.Content.Location = new System.Drawing.Point(0, 29);
      this.expPanelAdditionalArticles.Content.Name = "Content";
      this.expPanelAdditionalArticles.Content.Size = new System.Drawing.Size(559, 11);
      this.expPanelAdditionalArticles.Content.TabIndex = 1;
      this.expPanelAdditionalArticles.Dock = System.Windows.Forms.DockStyle.Top;
      // 
      // expPanelAdditionalArticles.Header
      // 
      this.expPanelAdditionalArticles.Header.AutoSize = true;
      this.expPanelAdditionalArticles.Header.Controls.Add(this.pB_AdditionalArt);
      this.expPanelAdditionalArticles.Header.Controls.Add(this.lblAddArticles);
      this.expPanelAdditionalArticles.Header.Dock = System.Windows.Forms.DockStyle.Top;
      this.expPanelAdditionalArticles.Header.Location = new System.Drawing.Point(0, 0);
      this.expPanelAdditionalArticles.Header.Name = "Header";
      this.expPanelAdditionalArticles.Header.Size = new System.Drawing.Size(559, 29);
      this.expPanelAdditionalArticles.Header.TabIndex = 0;
      this.expPanelAdditionalArticles.HighLightBackColor = System.Drawing.Color.LightBlue;
      this.expPanelAdditionalArticles.Location = new System.Drawing.Point(0, 129);
      this.expPanelAdditionalArticles.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
      this.expPanelAdditionalArticles.MinimumSize = new System.Drawing.Size(0, 40);
      this.expPanelAdditionalArticles.Name = "expPanelAdditionalArticles";
      this.expPanelAdditionalArticles.Size = new System.Drawing.Size(559, 40);
      this.expPanelAdditionalArticles.TabIndex = 2;
      this.expPanelAdditionalArticles.ToggleEnabled = true;
      this.expPanelAdditionalArticles.StateChanged += new System.EventHandler(this.OnExpandablePanelStateChanged);
      // 
      // pB_AdditionalArt
      // 
      this.pB_AdditionalArt.Image = ((System.Drawing.Image)(resources.GetObject("pB_AdditionalArt.Image")));
      this.pB_AdditionalArt.Location = new System.Drawing.Point(2, 2);
      this.pB_AdditionalArt.Name = "pB_AdditionalArt";
      this.pB_AdditionalArt.Size = new System.Drawing.Size(24, 24);
      this.pB_AdditionalArt.TabIndex = 45;
      this.pB_AdditionalArt.TabStop = false;
      // 
      // lblAddArticles
      // 
      this.lblAddArticles.AutoSize = true;
      this.lblAddArticles.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblAddArticles.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
      this.lblAddArticles.Location = new System.Drawing.Point(29, 3);
      this.lblAddArticles.Name = "lblAddArticles";
      this.lblAddArticles.Size = new System.Drawing.Size(156, 24);
      this.lblAddArticles.TabIndex = 0;
      this.lblAddArticles.Text = "Additional articles";
      // 
      // expPanelAdditionalCost
      // 
      this.expPanelAdditionalCost.AutoSize = true;
      this.expPanelAdditionalCost.BackColor = System.Drawing.SystemColors.Window;
      // 
      // expPanelAdditionalCost.Content
      // 
      this.expPanelAdditionalCost.Content.AutoSize = true;
      this.expPanelAdditionalCost.Content.BackColor = System.Drawing.SystemColors.Window;
      this.expPanelAdditionalCost.Content.Controls.Add(this.dataGridViewAddCostsAndHours);
      this.expPanelAdditionalCost.Content.Dock = System.Windows.Forms.DockStyle.Fill;
      this.expPanelAdditionalCost.Content.Location = new System.Drawing.Point(0, 29);
      this.expPanelAdditionalCost.Content.Name = "Content";
      this.expPanelAdditionalCost.Content.Size = new System.Drawing.Size(559, 11);
      this.expPanelAdditionalCost.Content.TabIndex = 1;
      this.expPanelAdditionalCost.Dock = System.Windows.Forms.DockStyle.Top;
      // 
      // expPanelAdditionalCost.Header
      // 
      this.expPanelAdditionalCost.Header.AutoSize = true;
      this.expPanelAdditionalCost.Header.BackColor = System.Drawing.SystemColors.Window;
      this.expPanelAdditionalCost.Header.Controls.Add(this.pB_AdditionnalCost);
      this.expPanelAdditionalCost.Header.Controls.Add(this.lblAddCostAndHours);
      this.expPanelAdditionalCost.Header.Controls.Add(this.lblCurrency);
      this.expPanelAdditionalCost.Header.Controls.Add(this.cbCurrency);
      this.expPanelAdditionalCost.Header.Dock = System.Windows.Forms.DockStyle.Top;
      this.expPanelAdditionalCost.Header.Location = new System.Drawing.Point(0, 0);
      this.expPanelAdditionalCost.Header.Name = "Header";
      this.expPanelAdditionalCost.Header.Size = new System.Drawing.Size(559, 29);
      this.expPanelAdditionalCost.Header.TabIndex = 0;
      this.expPanelAdditionalCost.HighLightBackColor = System.Drawing.Color.LightBlue;
      this.expPanelAdditionalCost.Location = new System.Drawing.Point(0, 89);
      this.expPanelAdditionalCost.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
      this.expPanelAdditionalCost.MinimumSize = new System.Drawing.Size(0, 40);
      this.expPanelAdditionalCost.Name = "expPanelAdditionalCost";
      this.expPanelAdditionalCost.Size = new System.Drawing.Size(559, 40);
      this.expPanelAdditionalCost.TabIndex = 1;
      this.expPanelAdditionalCost.ToggleEnabled = true;
      this.expPanelAdditionalCost.StateChanged += new System.EventHandler(this.OnExpandablePanelStateChanged);
      // 
      // pB_AdditionnalCost
      // 
      this.pB_AdditionnalCost.Image = ((System.Drawing.Image)(resources.GetObject("pB_AdditionnalCost.Image")));
      this.pB_AdditionnalCost.Location = new System.Drawing.Point(2, 2);
      this.pB_AdditionnalCost.Name = "pB_AdditionnalCost";
      this.pB_AdditionnalCost.Size = new System.Drawing.Size(24, 24);
      this.pB_AdditionnalCost.TabIndex = 44;
      this.pB_AdditionnalCost.TabStop = false;
      // 
      // lblAddCostAndHours
      // 
      this.lblAddCostAndHours.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lblAddCostAndHours.AutoSize = true;
      this.lblAddCostAndHours.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblAddCostAndHours.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
      this.lblAddCostAndHours.Location = new System.Drawing.Point(29, 3);
      this.lblAddCostAndHours.Name = "lblAddCostAndHours";
      this.lblAddCostAndHours.Size = new System.Drawing.Size(231, 24);
      this.lblAddCostAndHours.TabIndex = 0;
      this.lblAddCostAndHours.Text = "Additional costs and hours";
      // 
      // lblCurrency
      // 
      this.lblCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblCurrency.AutoSize = true;
      this.lblCurrency.Location = new System.Drawing.Point(1478, 8);
      this.lblCurrency.Name = "lblCurrency";
      this.lblCurrency.Size = new System.Drawing.Size(52, 13);
      this.lblCurrency.TabIndex = 1;
      this.lblCurrency.Text = "Currency:";
      // 
      // cbCurrency
      // 
      this.cbCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.cbCurrency.FormattingEnabled = true;
      this.cbCurrency.Location = new System.Drawing.Point(1583, 5);
      this.cbCurrency.Name = "cbCurrency";
      this.cbCurrency.Size = new System.Drawing.Size(99, 21);
      this.cbCurrency.Sorted = true;
      this.cbCurrency.TabIndex = 2;
      this.cbCurrency.SelectedIndexChanged += new System.EventHandler(this.cbCurrency_SelectedIndexChanged);
      // 
      // expPanelOptions
      // 
      this.expPanelOptions.AutoSize = true;
      this.expPanelOptions.BackColor = System.Drawing.SystemColors.Window;
      // 
      // expPanelOptions.Content
      // 
      this.expPanelOptions.Content.AutoSize = true;
      this.expPanelOptions.Content.BackColor = System.Drawing.SystemColors.Window;
      this.expPanelOptions.Content.Controls.Add(this.tableLayoutPanelOptions);
      this.expPanelOptions.Content.Dock = System.Windows.Forms.DockStyle.Fill;
      this.expPanelOptions.Content.Location = new System.Drawing.Point(0, 29);
      this.expPanelOptions.Content.MinimumSize = new System.Drawing.Size(0, 60);
      this.expPanelOptions.Content.Name = "Content";
      this.expPanelOptions.Content.Size = new System.Drawing.Size(559, 60);
      this.expPanelOptions.Content.TabIndex = 1;
      this.expPanelOptions.Dock = System.Windows.Forms.DockStyle.Top;
      // 
      // expPanelOptions.Header
      // 
      this.expPanelOptions.Header.AutoSize = true;
      this.expPanelOptions.Header.BackColor = System.Drawing.SystemColors.Window;
      this.expPanelOptions.Header.Controls.Add(this.pB_Options);
      this.expPanelOptions.Header.Controls.Add(this.lblOptions);
      this.expPanelOptions.Header.Dock = System.Windows.Forms.DockStyle.Top;
      this.expPanelOptions.Header.Location = new System.Drawing.Point(0, 0);
      this.expPanelOptions.Header.Name = "Header";
      this.expPanelOptions.Header.Size = new System.Drawing.Size(559, 29);
      this.expPanelOptions.Header.TabIndex = 0;
      this.expPanelOptions.HighLightBackColor = System.Drawing.Color.LightBlue;
      this.expPanelOptions.Location = new System.Drawing.Point(0, 0);
      this.expPanelOptions.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
      this.expPanelOptions.MinimumSize = new System.Drawing.Size(200, 80);
      this.expPanelOptions.Name = "expPanelOptions";
      this.expPanelOptions.Size = new System.Drawing.Size(559, 89);
      this.expPanelOptions.TabIndex = 0;
      this.expPanelOptions.ToggleEnabled = true;
      this.expPanelOptions.StateChanged += new System.EventHandler(this.OnExpandablePanelStateChanged);
      // 
      // tableLayoutPanelOptions
      // 
      this.tableLayoutPanelOptions.AutoSize = true;
      this.tableLayoutPanelOptions.BackColor = System.Drawing.SystemColors.Window;
      this.tableLayoutPanelOptions.ColumnCount = 7;
      this.tableLayoutPanelOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
      this.tableLayoutPanelOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
      this.tableLayoutPanelOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
      this.tableLayoutPanelOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 168F));
      this.tableLayoutPanelOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
      this.tableLayoutPanelOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
      this.tableLayoutPanelOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 282F));
      this.tableLayoutPanelOptions.Dock = System.Windows.Forms.DockStyle.Top;
      this.tableLayoutPanelOptions.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanelOptions.Margin = new System.Windows.Forms.Padding(0);
      this.tableLayoutPanelOptions.Name = "tableLayoutPanelOptions";
      this.tableLayoutPanelOptions.RowCount = 2;
      this.tableLayoutPanelOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanelOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanelOptions.Size = new System.Drawing.Size(559, 0);
      this.tableLayoutPanelOptions.TabIndex = 0;
      this.tableLayoutPanelOptions.Resize += new System.EventHandler(this.tableLayoutPanelOptions_Resize);
      // 
      // pB_Options
      // 
      this.pB_Options.Image = ((System.Drawing.Image)(resources.GetObject("pB_Options.Image")));
      this.pB_Options.Location = new System.Drawing.Point(2, 2);
      this.pB_Options.Name = "pB_Options";
      this.pB_Options.Size = new System.Drawing.Size(24, 24);
      this.pB_Options.TabIndex = 9;
      this.pB_Options.TabStop = false;
      // 
      // lblOptions
      // 
      this.lblOptions.AutoSize = true;
      this.lblOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblOptions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
      this.lblOptions.Location = new System.Drawing.Point(29, 2);
      this.lblOptions.Name = "lblOptions";
      this.lblOptions.Size = new System.Drawing.Size(75, 24);
      this.lblOptions.TabIndex = 0;
      this.lblOptions.Text = "Options";
      // 
      // lViewSide
      // 
      this.lViewSide.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lViewSide.BackColor = System.Drawing.Color.White;
      this.lViewSide.Location = new System.Drawing.Point(0, 0);
      this.lViewSide.Name = "lViewSide";
      this.lViewSide.Size = new System.Drawing.Size(572, 20);
      this.lViewSide.TabIndex = 0;
      this.lViewSide.Text = "__Construction view";
      this.lViewSide.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // imageList16x16
      // 
      this.imageList16x16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList16x16.ImageStream")));
      this.imageList16x16.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList16x16.Images.SetKeyName(0, "Menu");
      this.imageList16x16.Images.SetKeyName(1, "Unlink");
      this.imageList16x16.Images.SetKeyName(2, "GlassTable");
      this.imageList16x16.Images.SetKeyName(3, "Link");
      // 
      // textBoxDescription
      // 
      this.textBoxDescription.AutoSize = true;
      this.textBoxDescription.Editable = true;
      this.textBoxDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBoxDescription.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
      this.textBoxDescription.Location = new System.Drawing.Point(3, 32);
      this.textBoxDescription.MinimumSize = new System.Drawing.Size(120, 32);
      this.textBoxDescription.Name = "textBoxDescription";
      this.textBoxDescription.Size = new System.Drawing.Size(120, 32);
      this.textBoxDescription.TabIndex = 0;
      this.textBoxDescription.Text = "Description";
      this.textBoxDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.textBoxDescription.TriggerOnDoubleClick = false;
      this.textBoxDescription.TriggerOnRightClick = false;
      this.textBoxDescription.TextChanged += new System.EventHandler(this.textBoxDescription_TextChanged);
      // 
      // btnQRCodeUpdate
      // 
      this.btnQRCodeUpdate.Enabled = false;
      this.btnQRCodeUpdate.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.btnQRCodeUpdate.FlatAppearance.BorderSize = 0;
      this.btnQRCodeUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnQRCodeUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnQRCodeUpdate.Image")));
      this.btnQRCodeUpdate.Location = new System.Drawing.Point(374, 3);
      this.btnQRCodeUpdate.Name = "btnQRCodeUpdate";
      this.btnQRCodeUpdate.Size = new System.Drawing.Size(25, 26);
      this.btnQRCodeUpdate.TabIndex = 42;
      this.btnQRCodeUpdate.UseVisualStyleBackColor = true;
      this.btnQRCodeUpdate.Click += new System.EventHandler(this.btnQRCodeUpdate_Click);
      // 
      // btnQRCodeView
      // 
      this.btnQRCodeView.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.btnQRCodeView.FlatAppearance.BorderSize = 0;
      this.btnQRCodeView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnQRCodeView.Image = ((System.Drawing.Image)(resources.GetObject("btnQRCodeView.Image")));
      this.btnQRCodeView.Location = new System.Drawing.Point(405, 3);
      this.btnQRCodeView.Name = "btnQRCodeView";
      this.btnQRCodeView.Size = new System.Drawing.Size(25, 26);
      this.btnQRCodeView.TabIndex = 43;
      this.btnQRCodeView.UseVisualStyleBackColor = true;
      this.btnQRCodeView.Visible = false;
      this.btnQRCodeView.Click += new System.EventHandler(this.btnQRCodeView_Click);
      // 
      // btnSaveView
      // 
      this.btnSaveView.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.btnSaveView.FlatAppearance.BorderSize = 0;
      this.btnSaveView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnSaveView.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveView.Image")));
      this.btnSaveView.Location = new System.Drawing.Point(2, 2);
      this.btnSaveView.Margin = new System.Windows.Forms.Padding(2);
      this.btnSaveView.Name = "btnSaveView";
      this.btnSaveView.Size = new System.Drawing.Size(24, 24);
      this.btnSaveView.TabIndex = 0;
      this.btnSaveView.UseVisualStyleBackColor = true;
      this.btnSaveView.Click += new System.EventHandler(this.btnSaveView_Click);
      // 
      // btnEdgeCode
      // 
      this.btnEdgeCode.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.btnEdgeCode.FlatAppearance.BorderSize = 0;
      this.btnEdgeCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnEdgeCode.Image = ((System.Drawing.Image)(resources.GetObject("btnEdgeCode.Image")));
      this.btnEdgeCode.Location = new System.Drawing.Point(2, 2);
      this.btnEdgeCode.Margin = new System.Windows.Forms.Padding(2);
      this.btnEdgeCode.Name = "btnEdgeCode";
      this.btnEdgeCode.Size = new System.Drawing.Size(24, 24);
      this.btnEdgeCode.TabIndex = 0;
      this.btnEdgeCode.UseVisualStyleBackColor = true;
      this.btnEdgeCode.Click += new System.EventHandler(this.btnEdgeCode_Click);
      // 
      // btnInfillCode
      // 
      this.btnInfillCode.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.btnInfillCode.FlatAppearance.BorderSize = 0;
      this.btnInfillCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnInfillCode.Image = ((System.Drawing.Image)(resources.GetObject("btnInfillCode.Image")));
      this.btnInfillCode.Location = new System.Drawing.Point(2, 2);
      this.btnInfillCode.Margin = new System.Windows.Forms.Padding(2);
      this.btnInfillCode.Name = "btnInfillCode";
      this.btnInfillCode.Size = new System.Drawing.Size(24, 24);
      this.btnInfillCode.TabIndex = 0;
      this.btnInfillCode.UseVisualStyleBackColor = true;
      this.btnInfillCode.Click += new System.EventHandler(this.btnInfillCode_Click);
      // 
      // btnInfillCompThickness
      // 
      this.btnInfillCompThickness.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.btnInfillCompThickness.FlatAppearance.BorderSize = 0;
      this.btnInfillCompThickness.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnInfillCompThickness.Image = ((System.Drawing.Image)(resources.GetObject("btnInfillCompThickness.Image")));
      this.btnInfillCompThickness.Location = new System.Drawing.Point(2, 2);
      this.btnInfillCompThickness.Margin = new System.Windows.Forms.Padding(2);
      this.btnInfillCompThickness.Name = "btnInfillCompThickness";
      this.btnInfillCompThickness.Size = new System.Drawing.Size(24, 24);
      this.btnInfillCompThickness.TabIndex = 0;
      this.btnInfillCompThickness.UseVisualStyleBackColor = true;
      this.btnInfillCompThickness.Click += new System.EventHandler(this.btnInfillCompThickness_Click);
      // 
      // btnInfillIndicators
      // 
      this.btnInfillIndicators.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.btnInfillIndicators.FlatAppearance.BorderSize = 0;
      this.btnInfillIndicators.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnInfillIndicators.Image = ((System.Drawing.Image)(resources.GetObject("btnInfillIndicators.Image")));
      this.btnInfillIndicators.Location = new System.Drawing.Point(2, 2);
      this.btnInfillIndicators.Margin = new System.Windows.Forms.Padding(2);
      this.btnInfillIndicators.Name = "btnInfillIndicators";
      this.btnInfillIndicators.Size = new System.Drawing.Size(24, 24);
      this.btnInfillIndicators.TabIndex = 0;
      this.btnInfillIndicators.UseVisualStyleBackColor = true;
      this.btnInfillIndicators.Click += new System.EventHandler(this.btnInfillIndicators_Click);
      // 
      // Dlg_WU_Item
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Window;
      this.Controls.Add(this.btnQRCodeView);
      this.Controls.Add(this.btnQRCodeUpdate);
      this.Controls.Add(this.btnFARemarks);
      this.Controls.Add(this.frameworkButton);
      this.Controls.Add(this.textBoxDescription);
      this.Controls.Add(this.btnFAAdditionalArticle);
      this.Controls.Add(this.btnTrims);
      this.Controls.Add(this.btnFtAAdditionalCost);
      this.Controls.Add(this.BT_OpenConstruction);
      this.Controls.Add(this.btnFAOptions);
      this.Controls.Add(this.exportMenuButton);
      this.Controls.Add(this._uValueSettingsButton);
      this.Controls.Add(this.drawingGeneratorButton);
      this.Controls.Add(this.commandsButton);
      this.Controls.Add(this.machiningButton);
      this.Controls.Add(this.renderingMenuStripButton);
      this.Controls.Add(this.jobItemPartListButton);
      this.Controls.Add(this.BT_Construction);
      this.Controls.Add(this.tableLayoutPanel3);
      this.Controls.Add(this.SPLIT_Content);
      this.DoubleBuffered = true;
      this.ForeColor = System.Drawing.SystemColors.WindowText;
      this.Margin = new System.Windows.Forms.Padding(0);
      this.MinimumSize = new System.Drawing.Size(686, 566);
      this.Name = "Dlg_WU_Item";
      this.Size = new System.Drawing.Size(878, 630);
      this.Load += new System.EventHandler(this.Dlg_WU_Item_Load);
      this.VisibleChanged += new System.EventHandler(this.Dlg_WU_Item_VisibleChanged);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dlg_WU_Item_KeyDown);
      this.thumbnailContextMenu.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAddCosts)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_PicBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAddArticles)).EndInit();
      this.tableLayoutPanel3.ResumeLayout(false);
      this.tableLayoutPanel3.PerformLayout();
      this.tableLayoutPanel8.ResumeLayout(false);
      this.tableLayoutPanel8.PerformLayout();
      this.tableLayoutPanel7.ResumeLayout(false);
      this.tableLayoutPanel7.PerformLayout();
      this.tableLayoutPanel6.ResumeLayout(false);
      this.tableLayoutPanel6.PerformLayout();
      this.tableLayoutPanel4.ResumeLayout(false);
      this.tableLayoutPanel4.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.PicSurfaceFinish)).EndInit();
      this.exportMenuStrip.ResumeLayout(false);
      this.renderingMenuStrip.ResumeLayout(false);
      this.SPLIT_Content.Panel1.ResumeLayout(false);
      this.SPLIT_Content.Panel1.PerformLayout();
      this.SPLIT_Content.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.SPLIT_Content)).EndInit();
      this.SPLIT_Content.ResumeLayout(false);
      this.expPanelRemarks.Content.ResumeLayout(false);
      this.expPanelRemarks.Header.ResumeLayout(false);
      this.expPanelRemarks.Header.PerformLayout();
      this.expPanelRemarks.ResumeLayout(false);
      this.expPanelRemarks.PerformLayout();
      this.TAB_Comments.ResumeLayout(false);
      this.TAB_Item_Remarks.ResumeLayout(false);
      this.TAB_Item_Remarks.PerformLayout();
      this.PNL_Remarks.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAddCostsAndHours)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAddArticles)).EndInit();
      this.Tab_Item_Estimate.ResumeLayout(false);
      this.Tab_Item_Fabrication.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pB_Comments)).EndInit();
      this.expPanelAdditionalArticles.Content.ResumeLayout(false);
      this.expPanelAdditionalArticles.Header.ResumeLayout(false);
      this.expPanelAdditionalArticles.Header.PerformLayout();
      this.expPanelAdditionalArticles.ResumeLayout(false);
      this.expPanelAdditionalArticles.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pB_AdditionalArt)).EndInit();
      this.expPanelAdditionalCost.Content.ResumeLayout(false);
      this.expPanelAdditionalCost.Header.ResumeLayout(false);
      this.expPanelAdditionalCost.Header.PerformLayout();
      this.expPanelAdditionalCost.ResumeLayout(false);
      this.expPanelAdditionalCost.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pB_AdditionnalCost)).EndInit();
      this.expPanelOptions.Content.ResumeLayout(false);
      this.expPanelOptions.Content.PerformLayout();
      this.expPanelOptions.Header.ResumeLayout(false);
      this.expPanelOptions.Header.PerformLayout();
      this.expPanelOptions.ResumeLayout(false);
      this.expPanelOptions.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pB_Options)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
