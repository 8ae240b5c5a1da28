using Presentation.Winforms.ReportGenerator.Properties;
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Presentation.Winforms.ReportGenerator
{
    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm
    {
        /// <summary>
        /// Veraltete Methode zur Unterstützung des Designers - Inhalt dieser Methode mit dem Code-Editor ändern.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this._itemContainer17.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this._itemContainer17.ItemSpacing = 5;
            this._itemContainer17.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this._itemContainer17.Name = "_itemContainer17";
            this._itemContainer17.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._horizontalRulerCheckBox,
            this._verticalRulerCheckBox,
            this._statusBarCheckBox});
            this._itemContainer17.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._itemContainer17.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            //
            // _horizontalRulerCheckBox
            //
            this._horizontalRulerCheckBox.Name = "_horizontalRulerCheckBox";
            this._horizontalRulerCheckBox.Tag = "314";
            this._horizontalRulerCheckBox.Text = "__Horizontal ruler";
            this._horizontalRulerCheckBox.Click += new System.EventHandler(this.OnHorizontalRulerCheckBoxClick);
            //
            // _verticalRulerCheckBox
            //
            this._verticalRulerCheckBox.Name = "_verticalRulerCheckBox";
            this._verticalRulerCheckBox.Tag = "315";
            this._verticalRulerCheckBox.Text = "__Vertical ruler";
            this._verticalRulerCheckBox.Click += new System.EventHandler(this.OnVerticalRulerCheckBoxClick);
            //
            // _statusBarCheckBox
            //
            this._statusBarCheckBox.Name = "_statusBarCheckBox";
            this._statusBarCheckBox.Tag = "316";
            this._statusBarCheckBox.Text = "__Status bar";
            this._statusBarCheckBox.Click += new System.EventHandler(this.OnStatusBarCheckBoxClick);
            //
            // _tableGridLinesButton
            //
            this._tableGridLinesButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._tableGridLinesButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.TableGridLines;
            this._tableGridLinesButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._tableGridLinesButton.Name = "_tableGridLinesButton";
            this._tableGridLinesButton.RibbonWordWrap = false;
            this._tableGridLinesButton.SubItemsExpandWidth = 14;
            this._tableGridLinesButton.Tag = "50";
            this._tableGridLinesButton.Text = "__Grid lines";
            this._tableGridLinesButton.Click += new System.EventHandler(this.OnTableGridLinesButtonClick);
            //
            // _btnShowVariableNames
            //
            this._btnShowVariableNames.Image = ((global::System.Drawing.Image)(resources.GetObject("_btnShowVariableNames.Image")));
            this._btnShowVariableNames.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._btnShowVariableNames.Name = "_btnShowVariableNames";
            this._btnShowVariableNames.SubItemsExpandWidth = 14;
            this._btnShowVariableNames.Tag = "625";
            this._btnShowVariableNames.Text = "__Variable names";
            this._btnShowVariableNames.Click += new System.EventHandler(this.OnTextFieldShowVariableNames);
            //
            // _documentViewsRibbonBar
            //
            this._documentViewsRibbonBar.AutoOverflowEnabled = true;
            this._documentViewsRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._documentViewsRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._documentViewsRibbonBar.ContainerControlProcessDialogKey = true;
            this._documentViewsRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
            this._documentViewsRibbonBar.DragDropSupport = true;
            this._documentViewsRibbonBar.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this._documentViewsRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._pageLayoutButton,
            this._draftButton,
            this._zoomButton});
            this._documentViewsRibbonBar.ItemSpacing = 10;
            this._documentViewsRibbonBar.LicenseKey = "00000000-0000-0000-0000-000000000000";
            this._documentViewsRibbonBar.Location = new System.Drawing.Point(3, 0);
            this._documentViewsRibbonBar.Name = "_documentViewsRibbonBar";
            this._documentViewsRibbonBar.Size = new System.Drawing.Size(165, 112);
            this._documentViewsRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2016;
            this._documentViewsRibbonBar.TabIndex = 1;
            this._documentViewsRibbonBar.Tag = "81";
            this._documentViewsRibbonBar.Text = "__Document views";
            this._documentViewsRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._documentViewsRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _pageLayoutButton
            // 
            this._pageLayoutButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._pageLayoutButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.PageViewPrint;
            this._pageLayoutButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._pageLayoutButton.Name = "_pageLayoutButton";
            this._pageLayoutButton.Tag = "82";
            this._pageLayoutButton.Text = "__Page layout";
            this._pageLayoutButton.Click += new System.EventHandler(this.OnPageLayoutButtonClick);
            // 
            // _draftButton
            // 
            this._draftButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._draftButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.PageViewNormal;
            this._draftButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._draftButton.Name = "_draftButton";
            this._draftButton.Tag = "83";
            this._draftButton.Text = "__Draft";
            this._draftButton.Click += new System.EventHandler(this.OnDraftButtonClick);
            // 
            // _zoomButton
            // 
            this._zoomButton.AutoExpandOnClick = true;
            this._zoomButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._zoomButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.Zoom;
            this._zoomButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._zoomButton.Name = "_zoomButton";
            this._zoomButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._zoom25Button,
            this._zoom50Button,
            this._zoom75Button,
            this._zoom100Button,
            this._zoom150Button,
            this._zoom200Button,
            this._zoom300Button,
            this._customZoomButton});
            this._zoomButton.Tag = "84";
            this._zoomButton.Text = "__Zoom";
            this._zoomButton.Click += new System.EventHandler(this.OnZoomButtonClick);
            // 
            // _zoom25Button
            // 
            this._zoom25Button.Name = "_zoom25Button";
            this._zoom25Button.Text = "25%";
            this._zoom25Button.Click += new System.EventHandler(this.OnZoom25ButtonClick);
            // 
            // _zoom50Button
            // 
            this._zoom50Button.Name = "_zoom50Button";
            this._zoom50Button.Text = "50%";
            this._zoom50Button.Click += new System.EventHandler(this.OnZoom50ButtonClick);
            // 
            // _zoom75Button
            // 
            this._zoom75Button.Name = "_zoom75Button";
            this._zoom75Button.Text = "75%";
            this._zoom75Button.Click += new System.EventHandler(this.OnZoom75ButtonClick);
            // 
            // _zoom100Button
            // 
            this._zoom100Button.Checked = true;
            this._zoom100Button.Name = "_zoom100Button";
            this._zoom100Button.Text = "100%";
            this._zoom100Button.Click += new System.EventHandler(this.OnZoom100ButtonClick);
            // 
            // _zoom150Button
            // 
            this._zoom150Button.Name = "_zoom150Button";
            this._zoom150Button.Text = "150%";
            this._zoom150Button.Click += new System.EventHandler(this.OnZoom150ButtonClick);
            // 
            // _zoom200Button
            // 
            this._zoom200Button.Name = "_zoom200Button";
            this._zoom200Button.Text = "200%";
            this._zoom200Button.Click += new System.EventHandler(this.OnZoom200ButtonClick);
            // 
            // _zoom300Button
            // 
            this._zoom300Button.Name = "_zoom300Button";
            this._zoom300Button.Text = "300%";
            this._zoom300Button.Click += new System.EventHandler(this.OnZoom300ButtonClick);
            // 
            // _customZoomButton
            // 
            this._customZoomButton.Name = "_customZoomButton";
            this._customZoomButton.Text = "__Other...";
            this._customZoomButton.Click += new System.EventHandler(this.OnCustomZoomButtonClick);
            // 
            // _fileTab
            // 
            this._fileTab.Checked = true;
            this._fileTab.Name = "_fileTab";
            this._fileTab.Panel = this._fileTabPanel;
            this._fileTab.Tag = "15";
            this._fileTab.Text = "__File";
            this._fileTab.Click += new System.EventHandler(this.OnFileTabClick);
            // 
            // _homeTab
            // 
            this._homeTab.Name = "_homeTab";
            this._homeTab.PaddingHorizontal = 25;
            this._homeTab.Panel = this._homeTabPanel;
            this._homeTab.Tag = "97";
            this._homeTab.Text = "__Home";
            this._homeTab.Click += new System.EventHandler(this.OnHomeTabClick);
            // 
            // _insertTab
            // 
            this._insertTab.Name = "_insertTab";
            this._insertTab.PaddingHorizontal = 25;
            this._insertTab.Panel = this._insertTabPanel;
            this._insertTab.Tag = "13";
            this._insertTab.Text = "__Insert";
            this._insertTab.Click += new System.EventHandler(this.OnInsertTabClick);
            // 
            // _pageLayoutTab
            // 
            this._pageLayoutTab.Name = "_pageLayoutTab";
            this._pageLayoutTab.PaddingHorizontal = 25;
            this._pageLayoutTab.Panel = this._pageLayoutTabPanel;
            this._pageLayoutTab.Tag = "82";
            this._pageLayoutTab.Text = "__Page layout";
            this._pageLayoutTab.Click += new System.EventHandler(this.OnPageLayoutTabClick);
            // 
            // _viewTab
            // 
            this._viewTab.Name = "_viewTab";
            this._viewTab.PaddingHorizontal = 25;
            this._viewTab.Panel = this._viewTabPanel;
            this._viewTab.Tag = "98";
            this._viewTab.Text = "__View";
            this._viewTab.Click += new System.EventHandler(this.OnViewTabClick);
            // 
            // _layoutTabItem
            // 
            this._layoutTabItem.Group = this._tableTabItemGroup;
            this._layoutTabItem.Name = "_layoutTabItem";
            this._layoutTabItem.PaddingHorizontal = 35;
            this._layoutTabItem.Panel = this._layoutTabRibbonPanel;
            this._layoutTabItem.Tag = "99";
            this._layoutTabItem.Text = "__Layout";
            this._layoutTabItem.Click += new System.EventHandler(this.OnLayoutTabItemClick);
            // 
            // _tableTabItemGroup
            // 
            this._tableTabItemGroup.Color = DevComponents.DotNetBar.eRibbonTabGroupColor.Purple;
            this._tableTabItemGroup.GroupTitle = "__Table tools";
            this._tableTabItemGroup.Name = "_tableTabItemGroup";
            this._tableTabItemGroup.Visible = false;
            this._tableTabItemGroup.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(109)))), ((int)(((byte)(148)))));
            this._tableTabItemGroup.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(72)))), ((int)(((byte)(123)))));
            this._tableTabItemGroup.Style.BackColorGradientAngle = 90;
            this._tableTabItemGroup.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this._tableTabItemGroup.Style.BorderBottomWidth = 1;
            this._tableTabItemGroup.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(58)))), ((int)(((byte)(59)))));
            this._tableTabItemGroup.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this._tableTabItemGroup.Style.BorderLeftWidth = 1;
            this._tableTabItemGroup.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this._tableTabItemGroup.Style.BorderRightWidth = 1;
            this._tableTabItemGroup.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this._tableTabItemGroup.Style.BorderTopWidth = 1;
            this._tableTabItemGroup.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._tableTabItemGroup.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tableTabItemGroup.Style.PaddingBottom = 10;
            this._tableTabItemGroup.Style.PaddingLeft = 10;
            this._tableTabItemGroup.Style.PaddingRight = 10;
            this._tableTabItemGroup.Style.PaddingTop = 10;
            this._tableTabItemGroup.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this._tableTabItemGroup.Style.TextColor = System.Drawing.Color.White;
            this._tableTabItemGroup.Style.TextShadowColor = System.Drawing.Color.Black;
            this._tableTabItemGroup.Style.TextShadowOffset = new System.Drawing.Point(1, 1);
            this._tableTabItemGroup.Style.WordWrap = true;
            // 
            // _objectFormatTabItem
            // 
            this._objectFormatTabItem.Group = this._objectTabItemGroup;
            this._objectFormatTabItem.Name = "_objectFormatTabItem";
            this._objectFormatTabItem.PaddingHorizontal = 35;
            this._objectFormatTabItem.Panel = this._formatTabRibbonPanel;
            this._objectFormatTabItem.Tag = "293";
            this._objectFormatTabItem.Text = "__Format";
            this._objectFormatTabItem.Click += new System.EventHandler(this.OnObjectFormatTabItemClick);
            // 
            // _objectTabItemGroup
            // 
            this._objectTabItemGroup.Color = DevComponents.DotNetBar.eRibbonTabGroupColor.Blue;
            this._objectTabItemGroup.GroupTitle = "__Object tools";
            this._objectTabItemGroup.Name = "_objectTabItemGroup";
            this._objectTabItemGroup.Visible = false;
            this._objectTabItemGroup.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(109)))), ((int)(((byte)(148)))));
            this._objectTabItemGroup.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(72)))), ((int)(((byte)(123)))));
            this._objectTabItemGroup.Style.BackColorGradientAngle = 90;
            this._objectTabItemGroup.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this._objectTabItemGroup.Style.BorderBottomWidth = 1;
            this._objectTabItemGroup.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(58)))), ((int)(((byte)(59)))));
            this._objectTabItemGroup.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this._objectTabItemGroup.Style.BorderLeftWidth = 1;
            this._objectTabItemGroup.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this._objectTabItemGroup.Style.BorderRightWidth = 1;
            this._objectTabItemGroup.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this._objectTabItemGroup.Style.BorderTopWidth = 1;
            this._objectTabItemGroup.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._objectTabItemGroup.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._objectTabItemGroup.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this._objectTabItemGroup.Style.TextColor = System.Drawing.Color.White;
            this._objectTabItemGroup.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this._objectTabItemGroup.Style.TextShadowColor = System.Drawing.Color.Black;
            this._objectTabItemGroup.Style.TextShadowOffset = new System.Drawing.Point(1, 1);
            this._objectTabItemGroup.Style.WordWrap = true;
            // 
            // _codeEditorTabItem
            // 
            this._codeEditorTabItem.Group = this._codeEditorTabItemGroup;
            this._codeEditorTabItem.Name = "_codeEditorTabItem";
            this._codeEditorTabItem.PaddingHorizontal = 35;
            this._codeEditorTabItem.Panel = this._codeEditorTabRibbonPanel;
            this._codeEditorTabItem.Tag = "709";
            this._codeEditorTabItem.Text = "__Code Editor";
            this._codeEditorTabItem.Click += new System.EventHandler(this.OnCodeEditorTabItemClick);
            //
            // _codeEditorTabItemGroup
            //
            this._codeEditorTabItemGroup.Color = DevComponents.DotNetBar.eRibbonTabGroupColor.Blue;
            this._codeEditorTabItemGroup.GroupTitle = "__Code editor tools";
            this._codeEditorTabItemGroup.Name = "_codeEditorTabItemGroup";
            this._codeEditorTabItemGroup.Visible = false;
            this._codeEditorTabItemGroup.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(109)))), ((int)(((byte)(148)))));
            this._codeEditorTabItemGroup.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(72)))), ((int)(((byte)(123)))));
            this._codeEditorTabItemGroup.Style.BackColorGradientAngle = 90;
            this._codeEditorTabItemGroup.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this._codeEditorTabItemGroup.Style.BorderBottomWidth = 1;
            this._codeEditorTabItemGroup.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(58)))), ((int)(((byte)(59)))));
            this._codeEditorTabItemGroup.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this._codeEditorTabItemGroup.Style.BorderLeftWidth = 1;
            this._codeEditorTabItemGroup.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this._codeEditorTabItemGroup.Style.BorderRightWidth = 1;
            this._codeEditorTabItemGroup.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this._codeEditorTabItemGroup.Style.BorderTopWidth = 1;
            this._codeEditorTabItemGroup.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._codeEditorTabItemGroup.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._codeEditorTabItemGroup.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this._codeEditorTabItemGroup.Style.TextColor = System.Drawing.Color.White;
            this._codeEditorTabItemGroup.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this._codeEditorTabItemGroup.Style.TextShadowColor = System.Drawing.Color.Black;
            this._codeEditorTabItemGroup.Style.TextShadowOffset = new System.Drawing.Point(1, 1);
            this._codeEditorTabItemGroup.Style.WordWrap = true;
            // 
            // _currentTranslationButton
            // 
            this._currentTranslationButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.SetLanguage;
            this._currentTranslationButton.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this._currentTranslationButton.Name = "_currentTranslationButton";
            this._currentTranslationButton.Tooltip = "__Manage translations";
            this._currentTranslationButton.Click += new System.EventHandler(this.OnCurrentTranslationButtonClick);
            // 
            // _saveDocument
            // 
            this._saveDocument.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._saveDocument.Image = ((System.Drawing.Image)(resources.GetObject("_saveDocument.Image")));
            this._saveDocument.Name = "_saveDocument";
            this._saveDocument.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._compileSaveDocument});
            this._saveDocument.Click += new System.EventHandler(this.OnFileSaveButtonClick);
            // 
            // _compileSaveDocument
            // 
            this._compileSaveDocument.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._compileSaveDocument.Image = ((System.Drawing.Image)(resources.GetObject("_compileSaveDocument.Image")));
            this._compileSaveDocument.Name = "_compileSaveDocument";
            this._compileSaveDocument.Text = "__Compile and Save";
            this._compileSaveDocument.Click += new System.EventHandler(this.OnFileCompileSaveButtonClick);
            // 
            // _exportTxTextControl
            // 
            this._exportTxTextControl.BeginGroup = true;
            this._exportTxTextControl.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._exportTxTextControl.Image = ((System.Drawing.Image)(resources.GetObject("_exportTxTextControl.Image")));
            this._exportTxTextControl.Name = "_exportTxTextControl";
            this._exportTxTextControl.Tooltip = "Export as TxTextControl Internal Format";
            this._exportTxTextControl.Click += new System.EventHandler(this.OnExportTxTextControl);
            // 
            // _exportRTF
            // 
            this._exportRTF.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._exportRTF.Image = ((System.Drawing.Image)(resources.GetObject("_exportRTF.Image")));
            this._exportRTF.Name = "_exportRTF";
            this._exportRTF.Tooltip = "Export as RTF";
            this._exportRTF.Click += new System.EventHandler(this.OnExportRTF);
            // 
            // _exportDOC
            // 
            this._exportDOC.BeginGroup = true;
            this._exportDOC.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._exportDOC.Image = ((System.Drawing.Image)(resources.GetObject("_exportDOC.Image")));
            this._exportDOC.Name = "_exportDOC";
            this._exportDOC.Click += new System.EventHandler(this.OnExportDOCClick);
            // 
            // _exportPDF
            // 
            this._exportPDF.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._exportPDF.Image = ((System.Drawing.Image)(resources.GetObject("_exportPDF.Image")));
            this._exportPDF.Name = "_exportPDF";
            this._exportPDF.Click += new System.EventHandler(this.OnExportPDFClick);
            // 
            // _exportPlainText
            // 
            this._exportPlainText.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._exportPlainText.Image = ((System.Drawing.Image)(resources.GetObject("_exportPlainText.Image")));
            this._exportPlainText.Name = "_exportPlainText";
            this._exportPlainText.Click += new System.EventHandler(this.OnExportPlainTextClick);
            // 
            // _exportASC
            // 
            this._exportASC.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._exportASC.Image = ((System.Drawing.Image)(resources.GetObject("_exportASC.Image")));
            this._exportASC.Name = "_exportASC";
            this._exportASC.Click += new System.EventHandler(this.OnExportASCClick);
            // 
            // _printButton
            // 
            this._printButton.Image = ((System.Drawing.Image)(resources.GetObject("_printButton.Image")));
            this._printButton.Name = "_printButton";
            this._printButton.Click += new System.EventHandler(this.OnPrintButtonClick);
            // 
            // _sendEmailButton
            // 
            this._sendEmailButton.Image = ((System.Drawing.Image)(resources.GetObject("_sendEmailButton.Image")));
            this._sendEmailButton.Name = "_sendEmailButton";
            this._sendEmailButton.Click += new System.EventHandler(this.OnSendEmailButtonClick);
            // 
            // _editReportButton
            // 
            this._editReportButton.BeginGroup = true;
            this._editReportButton.Image = ((System.Drawing.Image)(resources.GetObject("_editReportButton.Image")));
            this._editReportButton.Name = "_editReportButton";
            this._editReportButton.Click += new System.EventHandler(this.evEditReport);
            // 
            // _viewReportButton
            // 
            this._viewReportButton.BeginGroup = true;
            this._viewReportButton.Image = ((System.Drawing.Image)(resources.GetObject("_viewReportButton.Image")));
            this._viewReportButton.Name = "_viewReportButton";
            this._viewReportButton.Click += new System.EventHandler(this.evViewReport);
            // 
            // _reportingToolsTabItemGroup
            // 
            this._reportingToolsTabItemGroup.Color = DevComponents.DotNetBar.eRibbonTabGroupColor.Green;
            this._reportingToolsTabItemGroup.GroupTitle = "__Reporting tools";
            this._reportingToolsTabItemGroup.Name = "_reportingToolsTabItemGroup";
            this._reportingToolsTabItemGroup.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(109)))), ((int)(((byte)(148)))));
            this._reportingToolsTabItemGroup.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(72)))), ((int)(((byte)(123)))));
            this._reportingToolsTabItemGroup.Style.BackColorGradientAngle = 90;
            this._reportingToolsTabItemGroup.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this._reportingToolsTabItemGroup.Style.BorderBottomWidth = 1;
            this._reportingToolsTabItemGroup.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(58)))), ((int)(((byte)(59)))));
            this._reportingToolsTabItemGroup.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this._reportingToolsTabItemGroup.Style.BorderLeftWidth = 1;
            this._reportingToolsTabItemGroup.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this._reportingToolsTabItemGroup.Style.BorderRightWidth = 1;
            this._reportingToolsTabItemGroup.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this._reportingToolsTabItemGroup.Style.BorderTopWidth = 1;
            this._reportingToolsTabItemGroup.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._reportingToolsTabItemGroup.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._reportingToolsTabItemGroup.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this._reportingToolsTabItemGroup.Style.TextColor = System.Drawing.Color.White;
            this._reportingToolsTabItemGroup.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this._reportingToolsTabItemGroup.Style.TextShadowColor = System.Drawing.Color.Black;
            this._reportingToolsTabItemGroup.Style.TextShadowOffset = new System.Drawing.Point(1, 1);
            // 
            // _insertBookmarkButton
            // 
            this._insertBookmarkButton.Name = "_insertBookmarkButton";
            // 
            // _deleteBookmarkButton
            // 
            this._deleteBookmarkButton.Name = "_deleteBookmarkButton";
            // 
            // _descriptionTextBox
            // 
            this._descriptionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._descriptionTextBox.Location = new System.Drawing.Point(82, 3);
            this._descriptionTextBox.Name = "_descriptionTextBox";
            this._descriptionTextBox.Size = new System.Drawing.Size(547, 20);
            this._descriptionTextBox.TabIndex = 1;
            this._descriptionTextBox.TextChanged += new System.EventHandler(this.OnDescriptionTextBoxTextChanged);
            // 
            // pMain
            // 
            this.pMain.Controls.Add(this.scMain);
            this.pMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMain.Location = new System.Drawing.Point(5, 171);
            this.pMain.Name = "pMain";
            this.pMain.Size = new System.Drawing.Size(1055, 595);
            this.pMain.TabIndex = 106;
            // 
            // scMain
            // 
            this.scMain.BackColor = System.Drawing.SystemColors.Control;
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.Location = new System.Drawing.Point(0, 0);
            this.scMain.Margin = new System.Windows.Forms.Padding(0);
            this.scMain.Name = "scMain";
            // 
            // scMain.Panel1
            // 
            this.scMain.Panel1.Controls.Add(this.scTextControlAndErrors);
            this.scMain.Panel1.Controls.Add(this.pDescription);
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this._contextTreeControl);
            this.scMain.Panel2MinSize = 300;
            this.scMain.Size = new System.Drawing.Size(1055, 595);
            this.scMain.SplitterDistance = 737;
            this.scMain.TabIndex = 4;
            this.scMain.DoubleClick += new System.EventHandler(this.OnSplitContainerDoubleClick);
            // 
            // scTextControlAndErrors
            // 
            this.scTextControlAndErrors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scTextControlAndErrors.Location = new System.Drawing.Point(0, 27);
            this.scTextControlAndErrors.Name = "scTextControlAndErrors";
            this.scTextControlAndErrors.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scTextControlAndErrors.Panel1
            // 
            this.scTextControlAndErrors.Panel1.Controls.Add(this.tcMain);
            // 
            // scTextControlAndErrors.Panel2
            // 
            this.scTextControlAndErrors.Panel2.Controls.Add(this.errorPanel);
            this.scTextControlAndErrors.Size = new System.Drawing.Size(737, 568);
            this.scTextControlAndErrors.SplitterDistance = 416;
            this.scTextControlAndErrors.TabIndex = 111;
            // 
            // tcMain
            // 
            this.tcMain.CcsCloseButtonBackColor = System.Drawing.Color.Transparent;
            this.tcMain.CcsCloseButtonBackColorDown = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.tcMain.CcsCloseButtonImage = ((System.Drawing.Image)(resources.GetObject("tcMain.VelranexCloseButtonImage")));
            this.tcMain.CcsCloseButtonImageHover = null;
            this.tcMain.CcsSelectedTabItemBackColor = System.Drawing.Color.White;
            this.tcMain.CcsSelectedTabItemBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.tcMain.CcsSelectedTabItemBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.tcMain.CcsSelectedTabItemForeCore = System.Drawing.Color.Black;
            this.tcMain.CcsTabControlBackColor = System.Drawing.Color.White;
            this.tcMain.CcsTabItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.tcMain.CcsTabItemBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.tcMain.CcsTabItemBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.tcMain.CcsTabItemForeColor = System.Drawing.Color.Black;
            this.tcMain.CcsTabPageBackColor = System.Drawing.Color.White;
            this.tcMain.Controls.Add(this.tpReport);
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tcMain.EnableDragDrop = false;
            this.tcMain.ItemSize = new System.Drawing.Size(120, 24);
            this.tcMain.LastSelectedIndex = -1;
            this.tcMain.Location = new System.Drawing.Point(0, 0);
            this.tcMain.Name = "tcMain";
            this.tcMain.Padding = new System.Drawing.Point(22, 0);
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(737, 416);
            this.tcMain.TabIndex = 110;
            this.tcMain.TabPageBeingDragged = null;
            this.tcMain.OnCloseTabItem += new System.EventHandler<CloseEventArgs>(this.evCloseTabPage);
            this.tcMain.OnTabSwitch += new System.EventHandler<TabSwitchEventArgs>(this.evTabSwitch);
            // 
            // tpReport
            // 
            this.tpReport.BackColor = System.Drawing.Color.White;
            this.tpReport.Controls.Add(this._textControlContainerPanel);
            this.tpReport.DataName = null;
            this.tpReport.EnableCloseButton = false;
            this.tpReport.ID = -1;
            this.tpReport.IsDirty = false;
            this.tpReport.Location = new System.Drawing.Point(1, 25);
            this.tpReport.Name = "tpReport";
            this.tpReport.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tpReport.PageType = TabPageReportGenerator.ePageType.Report;
            this.tpReport.Size = new System.Drawing.Size(735, 390);
            this.tpReport.TabIndex = 0;
            this.tpReport.Text = "__Report";
            // 
            // _textControlContainerPanel
            // 
            this._textControlContainerPanel.Controls.Add(this._textControl);
            this._textControlContainerPanel.Controls.Add(this._verticalRulerBar);
            this._textControlContainerPanel.Controls.Add(this._horizontalRulerBar);
            this._textControlContainerPanel.Controls.Add(this._statusBar);
            this._textControlContainerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._textControlContainerPanel.Location = new System.Drawing.Point(0, 2);
            this._textControlContainerPanel.Name = "_textControlContainerPanel";
            this._textControlContainerPanel.Size = new System.Drawing.Size(735, 388);
            this._textControlContainerPanel.TabIndex = 108;
            // 
            // _textControl
            // 
            this._textControl.AllowUndo = false;
            this._textControl.DisableEvents = false;
            this._textControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._textControl.Font = new System.Drawing.Font("Arial", 10F);
            this._textControl.Location = new System.Drawing.Point(25, 25);
            this._textControl.Name = "_textControl";
            this._textControl.RulerBar = this._horizontalRulerBar;
            this._textControl.Size = new System.Drawing.Size(710, 341);
            this._textControl.StatusBar = this._statusBar;
            this._textControl.TabIndex = 0;
            this._textControl.UserNames = null;
            this._textControl.VerticalRulerBar = this._verticalRulerBar;
            this._textControl.Changed += new System.EventHandler(OnTextControlChanged);
            this._textControl.InputPositionChanged += new System.EventHandler(OnTextControlInputPositionChanged);
            this._textControl.Zoomed += new System.EventHandler(OnTextControlZoomed);
            this._textControl.TextContextMenuOpening += new TXTextControl.TextContextMenuEventHandler(this.OnTextControlTextContextMenuOpening);
            this._textControl.TextFieldClicked += new TXTextControl.TextFieldEventHandler(this.OnTextControlClick);
            this._textControl.TextFieldCreated += new TXTextControl.TextFieldEventHandler(this.OnTextControlTextFieldCreated);
            this._textControl.TextFieldDoubleClicked += new TXTextControl.TextFieldEventHandler(this.OnTextControlTextFieldDoubleClicked);
            this._textControl.TextFieldDeleted += new TXTextControl.TextFieldEventHandler(this.OnTextControlTextFieldDeleted);
            this._textControl.TextFieldChanged += new TXTextControl.TextFieldEventHandler(this.OnTextControlTextFieldChanged);
            this._textControl.TextFieldEntered += new TXTextControl.TextFieldEventHandler(this.OnTextControlTextFieldEntered);
            this._textControl.TextFieldLeft += new TXTextControl.TextFieldEventHandler(this.OnTextControlTextFieldLeft);
            this._textControl.HypertextLinkClicked += new TXTextControl.HypertextLinkEventHandler(this.OnTextControlHypertextLinkClicked);
            this._textControl.ImageCreated += new TXTextControl.ImageEventHandler(this.OnTextControlImageCreated);
            this._textControl.ImageDeleted += new TXTextControl.ImageEventHandler(this.OnTextControlImageDeleted);
            this._textControl.ImageDoubleClicked += new TXTextControl.ImageEventHandler(this.OnTextControlImageDoubleClicked);
            this._textControl.ImageSized += new TXTextControl.ImageEventHandler(this.OnTextControlImageSized);
            this._textControl.ImageSelected += new TXTextControl.ImageEventHandler(this.OnTextControlImageSelected);
            this._textControl.ImageDeselected += new TXTextControl.ImageEventHandler(this.OnTextControlImageDeselected);
            this._textControl.TextFrameCreated += new TXTextControl.TextFrameEventHandler(this.OnTextControlTextFrameCreated);
            this._textControl.TextFrameDeleted += new TXTextControl.TextFrameEventHandler(this.OnTextControlTextFrameDeleted);
            this._textControl.TextFrameSized += new TXTextControl.TextFrameEventHandler(this.OnTextControlTextFrameSized);
            this._textControl.TextFrameActivated += new TXTextControl.TextFrameEventHandler(this.OnTextControlTextFrameActivated);
            this._textControl.TextFrameDeactivated += new TXTextControl.TextFrameEventHandler(this.OnTextControlTextFrameDeactivated);
            this._textControl.TextFrameSelected += new TXTextControl.TextFrameEventHandler(this.OnTextControlTextFrameSelected);
            this._textControl.TextFrameDeselected += new TXTextControl.TextFrameEventHandler(this.OnTextControlTextFrameDeselected);
            this._textControl.BarcodeCreated += new TXTextControl.DataVisualization.BarcodeEventHandler(this.OnTextControlBarcodeCreated);
            this._textControl.BarcodeDeleted += new TXTextControl.DataVisualization.BarcodeEventHandler(this.OnTextControlBarcodeDeleted);
            this._textControl.BarcodeSelected += new TXTextControl.DataVisualization.BarcodeEventHandler(this.OnTextControlBarcodeSelected);
            this._textControl.BarcodeDeselected += new TXTextControl.DataVisualization.BarcodeEventHandler(this.OnTextControlBarcodeDeselected);
            this._textControl.HeaderFooterActivated += new TXTextControl.HeaderFooterEventHandler(this.OnTextControlHeaderFooterActivated);
            this._textControl.HeaderFooterDeactivated += new TXTextControl.HeaderFooterEventHandler(this.OnTextControlHeaderFooterDeactivated);
            this._textControl.TableCreated += new TXTextControl.TableEventHandler(this.OnTextControlTableCreated);
            this._textControl.TableDeleted += new TXTextControl.TableEventHandler(this.OnTextControlTableDeleted);
            this._textControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnTextControlKeyDown);
            this._textControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnTextControlMouseUp);
            // 
            // _verticalRulerBar
            // 
            this._verticalRulerBar.Alignment = TXTextControl.RulerBarAlignment.Left;
            this._verticalRulerBar.Dock = System.Windows.Forms.DockStyle.Left;
            this._verticalRulerBar.Location = new System.Drawing.Point(0, 25);
            this._verticalRulerBar.Name = "_verticalRulerBar";
            this._verticalRulerBar.Size = new System.Drawing.Size(25, 341);
            this._verticalRulerBar.TabIndex = 3;
            this._verticalRulerBar.Text = "rulerBar2";
            // 
            // _horizontalRulerBar
            // 
            this._horizontalRulerBar.Dock = System.Windows.Forms.DockStyle.Top;
            this._horizontalRulerBar.Location = new System.Drawing.Point(0, 0);
            this._horizontalRulerBar.Name = "_horizontalRulerBar";
            this._horizontalRulerBar.Size = new System.Drawing.Size(735, 25);
            this._horizontalRulerBar.TabIndex = 2;
            this._horizontalRulerBar.Text = "rulerBar1";
            // 
            // _statusBar
            // 
            this._statusBar.BackColor = System.Drawing.SystemColors.Control;
            this._statusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._statusBar.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._statusBar.Location = new System.Drawing.Point(0, 366);
            this._statusBar.Name = "_statusBar";
            this._statusBar.ShowLanguage = false;
            this._statusBar.Size = new System.Drawing.Size(735, 22);
            this._statusBar.TabIndex = 1;
            // 
            // errorPanel
            // 
            this.errorPanel.BackColor = System.Drawing.Color.White;
            this.errorPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorPanel.HideClose = true;
            this.errorPanel.Location = new System.Drawing.Point(0, 0);
            this.errorPanel.Name = "errorPanel";
            this.errorPanel.ShowFilterList = false;
            this.errorPanel.Size = new System.Drawing.Size(737, 148);
            this.errorPanel.TabIndex = 0;
            // 
            // pDescription
            // 
            this.pDescription.BackColor = System.Drawing.Color.White;
            this.pDescription.Controls.Add(this._expandCollapseContextTree);
            this.pDescription.Controls.Add(this._historyButton);
            this.pDescription.Controls.Add(this._descriptionButton);
            this.pDescription.Controls.Add(this._descriptionTextBox);
            this.pDescription.Controls.Add(this._descriptionLabel);
            this.pDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.pDescription.Location = new System.Drawing.Point(0, 0);
            this.pDescription.Name = "pDescription";
            this.pDescription.Size = new System.Drawing.Size(737, 27);
            this.pDescription.TabIndex = 110;
            // 
            // _expandCollapseContextTree
            // 
            this._expandCollapseContextTree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._expandCollapseContextTree.FlatAppearance.BorderSize = 0;
            this._expandCollapseContextTree.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._expandCollapseContextTree.ForeColor = System.Drawing.Color.Transparent;
            this._expandCollapseContextTree.ImageIndex = 0;
            this._expandCollapseContextTree.ImageList = this.ilExpandCollapse;
            this._expandCollapseContextTree.Location = new System.Drawing.Point(710, 0);
            this._expandCollapseContextTree.Name = "_expandCollapseContextTree";
            this._expandCollapseContextTree.Size = new System.Drawing.Size(24, 24);
            this._expandCollapseContextTree.TabIndex = 4;
            this._toolTip.SetToolTip(this._expandCollapseContextTree, "__Hide context tree");
            this._expandCollapseContextTree.UseVisualStyleBackColor = true;
            this._expandCollapseContextTree.Click += new System.EventHandler(this.OnExpandCollapseContextTreeButtonClick);
            // 
            // ilExpandCollapse
            // 
            this.ilExpandCollapse.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilExpandCollapse.ImageStream")));
            this.ilExpandCollapse.TransparentColor = System.Drawing.Color.Transparent;
            this.ilExpandCollapse.Images.SetKeyName(0, "icons8-collapse-arrow-hor-24.png");
            this.ilExpandCollapse.Images.SetKeyName(1, "icons8-expand-arrow-hor-24.png");
            // 
            // _historyButton
            // 
            this._historyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._historyButton.FlatAppearance.BorderSize = 0;
            this._historyButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._historyButton.ForeColor = System.Drawing.Color.Transparent;
            this._historyButton.Image = ((System.Drawing.Image)(resources.GetObject("_historyButton.Image")));
            this._historyButton.Location = new System.Drawing.Point(663, 0);
            this._historyButton.Name = "_historyButton";
            this._historyButton.Size = new System.Drawing.Size(24, 24);
            this._historyButton.TabIndex = 2;
            this._historyButton.Tag = "342";
            this._toolTip.SetToolTip(this._historyButton, "__Show history");
            this._historyButton.UseVisualStyleBackColor = false;
            this._historyButton.Click += new System.EventHandler(this.OnHistoryButtonClick);
            // 
            // _descriptionButton
            // 
            this._descriptionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._descriptionButton.FlatAppearance.BorderSize = 0;
            this._descriptionButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._descriptionButton.ForeColor = System.Drawing.Color.Transparent;
            this._descriptionButton.Image = ((System.Drawing.Image)(resources.GetObject("_descriptionButton.Image")));
            this._descriptionButton.Location = new System.Drawing.Point(635, 0);
            this._descriptionButton.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this._descriptionButton.Name = "_descriptionButton";
            this._descriptionButton.Size = new System.Drawing.Size(24, 24);
            this._descriptionButton.TabIndex = 3;
            this._descriptionButton.Tag = "343";
            this._toolTip.SetToolTip(this._descriptionButton, "__Manage descriptions");
            this._descriptionButton.UseVisualStyleBackColor = false;
            this._descriptionButton.Click += new System.EventHandler(this.OnDescriptionButtonClick);
            // 
            // _contextTreeControl
            // 
            this._contextTreeControl.BackColor = System.Drawing.SystemColors.Window;
            this._contextTreeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._contextTreeControl.Location = new System.Drawing.Point(0, 0);
            this._contextTreeControl.Name = "_contextTreeControl";
            this._contextTreeControl.Size = new System.Drawing.Size(300, 595);
            this._contextTreeControl.TabIndex = 0;
            // 
            // _descriptionLabel
            // 
            this._descriptionLabel.AutoSize = true;
            this._descriptionLabel.Location = new System.Drawing.Point(3, 6);
            this._descriptionLabel.Name = "_descriptionLabel";
            this._descriptionLabel.Size = new System.Drawing.Size(75, 13);
            this._descriptionLabel.TabIndex = 7;
            this._descriptionLabel.Tag = "100";
            this._descriptionLabel.Text = "__Description:";
            // 
            // _contextTreeControl
            // 
            this._contextTreeControl.BackColor = System.Drawing.SystemColors.Window;
            this._contextTreeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._contextTreeControl.Location = new System.Drawing.Point(0, 0);
            this._contextTreeControl.Name = "_contextTreeControl";
            this._contextTreeControl.Size = new System.Drawing.Size(314, 595);
            this._contextTreeControl.TabIndex = 0;
            // 
            // il16x16
            // 
            this.il16x16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il16x16.ImageStream")));
            this.il16x16.TransparentColor = System.Drawing.Color.Transparent;
            this.il16x16.Images.SetKeyName(0, "icons8-high-priority-16.png");
            this.il16x16.Images.SetKeyName(1, "icons8-error-16.png");
            this.il16x16.Images.SetKeyName(2, "icons8-about-16.png");
            // 
            // _styleManager
            // 
            this._styleManager.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2016;
            this._styleManager.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(145)))), ((int)(((byte)(212))))));
            // 
            // ilStartingLocation
            // 
            this.ilStartingLocation.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilStartingLocation.ImageStream")));
            this.ilStartingLocation.TransparentColor = System.Drawing.Color.Transparent;
            this.ilStartingLocation.Images.SetKeyName(0, "Cooperation.png");
            this.ilStartingLocation.Images.SetKeyName(1, "EPD.png");
            this.ilStartingLocation.Images.SetKeyName(2, "Job.png");
            this.ilStartingLocation.Images.SetKeyName(3, "Offer.png");
            this.ilStartingLocation.Images.SetKeyName(4, "Order.png");
            this.ilStartingLocation.Images.SetKeyName(5, "PartList.png");
            this.ilStartingLocation.Images.SetKeyName(6, "Static.png");
            this.ilStartingLocation.Images.SetKeyName(7, "SumList.png");
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1065, 768);
            this.Controls.Add(this.pMain);
            this.Controls.Add(this._ribbonControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 768);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "[Untitled]";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnMainFormClosing);
            this.Load += new System.EventHandler(this.OnMainFormLoad);
            this.Shown += new System.EventHandler(this.OnMainFormShown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnMainFormKeyDown);
            this._ribbonControl.ResumeLayout(false);
            this._ribbonControl.PerformLayout();
            this._fileTabPanel.ResumeLayout(false);
            this._insertTabPanel.ResumeLayout(false);
            this._homeTabPanel.ResumeLayout(false);
            this._pageLayoutTabPanel.ResumeLayout(false);
            this._codeEditorTabRibbonPanel.ResumeLayout(false);
            this._formatTabRibbonPanel.ResumeLayout(false);
            this._layoutTabRibbonPanel.ResumeLayout(false);
            this._viewTabPanel.ResumeLayout(false);
            this.pMain.ResumeLayout(false);
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            this.scMain.ResumeLayout(false);
            this.scTextControlAndErrors.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scTextControlAndErrors)).EndInit();
            this.scTextControlAndErrors.ResumeLayout(false);
            this.tcMain.ResumeLayout(false);
            this.tpReport.ResumeLayout(false);
            this._textControlContainerPanel.ResumeLayout(false);
            this.pDescription.ResumeLayout(false);
            this.pDescription.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
