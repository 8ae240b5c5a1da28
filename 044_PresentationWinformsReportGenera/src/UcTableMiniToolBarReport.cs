/*
 * A WinForms user control that hosts one mini ribbon toolbar of table-editing buttons: insert,
 * select, delete, merge, split and table properties. After construction, Init must be called to
 * supply the context menu, event manager and field manager, and Init also translates the tooltips.
 * Each button click is handed to the event manager, which does the actual table work. Delete and
 * settings clicks then close the context menu, while select clicks close it and reopen it at the
 * same screen point. UpdateMinitoolBar reads the field manager's selected table field and enables
 * or disables buttons to match what that table allows.
 */
using DevComponents.DotNetBar;
using Kernel.dotnet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TXTextControl;

namespace Presentation.Winforms.ReportGenerator
{
    /// <summary>
    /// Implements IMiniToolBarRow by exposing the size captured at construction, the Index set in
    /// Init and an IsVisible flag that starts true.
    /// </summary>
    public class UCTableMiniToolBarReport : UserControl ,IMiniToolBarRow
    {
        private MyTextControl _textControl;
        /// <summary>
        /// The context menu the handlers act on: delete and settings clicks close it, and select
        /// clicks close it and show it again at its previous location.
        /// </summary>
        private ContextMenuReport _contextMenuReport;
        /// <summary>
        /// Receives every button action, so this control changes no table itself and only forwards
        /// clicks.
        /// </summary>
        private MainForm.EventManager _eventManager;
        /// <summary>
        /// Source of TableFieldSelected for UpdateMinitoolBar. It stays null until Init runs, so an
        /// update before Init throws a NullReferenceException.
        /// </summary>
        private FieldManager _fieldManager;

        /// <summary>
        ///     Getter for Width.
        /// </summary>
        public int WidthUC { get; }

        /// <summary>
        ///     Getter for Height.
        /// </summary>
        public int HeightUC { get; }


        /// <summary>
        ///     Property representing the currently selected RibbonBar index.
        /// </summary>
        public UCMainMiniToolBarReport.IndexRowRibbonBar Index { get; set; }

        /// <summary>
        ///     Getter and setter for the visibility status of the form.
        /// </summary>
        public bool IsVisible { get; set; } = true;

        /// <summary>
        ///     Constructor for the UCTableMiniToolBarReport class.
        /// </summary>
        public UCTableMiniToolBarReport()
        {
            // Must run before the size is read, because InitializeComponent sets the designer size
            // and the AutoSize mode. WidthUC and HeightUC are get-only, so later resizes of the
            // control never reach them.
            this.InitializeComponent();
            WidthUC = this.Width;
            HeightUC = this.Height;
        }

        /// <summary>
        ///     Initializes the UCTableMiniToolBarReport with the specified parameters.
        /// </summary>
        /// <param name="textControl">The text control instance.</param>
        /// <param name="contextMenuReport">The context menu report instance.</param>
        /// <param name="eventManager">The event manager instance.</param>
        /// <param name="parameterManager">The parameter manager instance.</param>
        public void Init(MyTextControl textControl, ContextMenuReport contextMenuReport, MainForm.EventManager eventManager, FieldManager parameterManager)
        {
            // No argument is null-checked. Every click handler and UpdateMinitoolBar dereference
            // these fields, so Init must come before the control is shown or used.
            this._textControl = textControl;
            this._eventManager = eventManager;
            this._contextMenuReport = contextMenuReport;
            this._fieldManager = parameterManager;
            // Sets Index to the Table row on every Init, overwriting any value assigned through
            // the setter before this call.
            Index = UCMainMiniToolBarReport.IndexRowRibbonBar.Table;
            // Tooltips are translated here, not in the constructor. A control that is created but
            // never initialised keeps the designer tooltips.
            Translate();
        }
        
        /// <summary>
        /// Updates the mini toolbar based on the selected table field and display mode.
        /// </summary>
        /// <param name="e">The TextContextMenuEventArgs parameter.</param>
        /// <param name="currentView">The current display mode.</param>
        public void UpdateMinitoolBar(TextContextMenuEventArgs e, eDisplayMode currentView)
        {
            // With no table field selected nothing is touched, so every button keeps the enabled
            // state left by the previous call.
            if (_fieldManager.TableFieldSelected != null)
            {                
                // Merge and split follow the field's own CanMergeCells and CanSplitCells flags.
                _TableMergeCellButton.Enabled = _fieldManager.TableFieldSelected.Field.CanMergeCells;
                _TableSplitCellButton.Enabled = _fieldManager.TableFieldSelected.Field.CanSplitCells;
                // Both row-insert buttons share Rows.CanAdd, and both column-insert buttons share
                // Columns.CanAdd. Above and below, and left and right, are never enabled
                // separately.
                _TableInsertRowBelowButton.Enabled = _fieldManager.TableFieldSelected.Field.Rows.CanAdd;
                _TableInsertRowAboveButton.Enabled = _fieldManager.TableFieldSelected.Field.Rows.CanAdd;
                _TableInsertColumnLeftButton.Enabled = _fieldManager.TableFieldSelected.Field.Columns.CanAdd;
                _TableInsertColumnRightButton.Enabled = _fieldManager.TableFieldSelected.Field.Columns.CanAdd;

                // GetItem is called without arguments on each collection. A null result is taken
                // to mean there is no current cell, row or column.
                TableCell c = _fieldManager.TableFieldSelected.Field.Cells.GetItem();
                TableRow r = _fieldManager.TableFieldSelected.Field.Rows.GetItem();
                TableColumn cl = _fieldManager.TableFieldSelected.Field.Columns.GetItem();

                // Each select button is enabled only when its item was found. The select-table
                // button is never toggled here and keeps its designer state.
                _TableSelectRowButton.Enabled = r != null;
                _TableSelectCellButton.Enabled = c != null;
                _TableSelectColumnButton.Enabled = cl != null;
            }
        }

        /// <summary>
        ///     Event handler for the click event of the _TableInsertColumnLeftButton.
        /// </summary>
        /// <param name="sender">The object that sent the event.</param>
        /// <param name="e">The event arguments.</param>
        void OnInsertTableColumnLeftButtonClick(object sender, EventArgs e)
        {
            // Insert handlers forward the click without closing the context menu, so it stays open
            // after the insert.
            this._eventManager.OnInsertTableColumnLeftButtonClick();
        }

        /// <summary>
        ///     Event handler for the click event of the _TableInsertColumnRightButton.
        /// </summary>
        /// <param name="sender">The object that sent the event.</param>
        /// <param name="e">The event arguments.</param>
        void OnInsertTableColumnRightButtonClick(object sender, EventArgs e)
        {
            this._eventManager.OnInsertTableColumnRightButtonClick();
        }

        /// <summary>
        ///     Event handler for the click event on inserting a new table row above.
        /// </summary>
        /// <param name="sender">The object that triggered the event.</param>
        /// <param name="e">The event arguments.</param>
        void OnInsertTableRowAboveClick(object sender, EventArgs e)
        {
            this._eventManager.OnInsertTableRowAboveClick();
        }

        /// <summary>
        ///     Event handler for the click event on the _TableInsertRowBelowButton.
        /// </summary>
        /// <param name="sender">The object that triggered the event.</param>
        /// <param name="e">The event arguments.</param>
        void OnInsertTableRowBelowClick(object sender, EventArgs e)
        {
            this._eventManager.OnInsertTableRowBelowClick();
        }

        /// <summary>
        ///     Event handler for the click event of the _TableDeleteTableTableButton.
        /// </summary>
        /// <param name="sender">The object that sent the event.</param>
        /// <param name="e">The event arguments.</param>
        void OnTableDeleteTableButtonClick(object sender, EventArgs e)
        {
            // The delete runs first and the menu is closed afterwards, so the event manager acts
            // while the menu is still open.
            this._eventManager.OnTableDeleteTableButtonClick();
            // Unlike the insert, merge and split handlers, each delete handler closes the context
            // menu.
            this._contextMenuReport.Close();
        }

        /// <summary>
        ///     Event handler for the _TableDeleteTableColumnsButton click event.
        /// </summary>
        /// <param name="sender">The object that triggered the event.</param>
        /// <param name="e">The event arguments.</param>
        void OnTableDeleteColumnsButtonClick(object sender, EventArgs e)
        {
            // Same forward-then-close order as deleting the whole table.
            this._eventManager.OnTableDeleteColumnsButtonClick();
            this._contextMenuReport.Close();
        }

        /// <summary>
        ///     Event handler for the click event of the _TableDeleteTableRowsButton.
        /// </summary>
        /// <param name="sender">The object that sent the event.</param>
        /// <param name="e">The event arguments.</param>
        private void OnTableDeleteRowsButtonClick(object sender, EventArgs e)
        {
            // Same forward-then-close order as the other delete handlers.
            this._eventManager.OnTableDeleteRowsButtonClick();
            this._contextMenuReport.Close();
        }


        /// <summary>
        ///     Event handler for the _TableSelectTableButton's click event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The arguments for the event.</param>
        void OnTableSelectTableButtonClick(object sender, EventArgs e)
        {
            // The selection is changed first. Then the menu is closed and shown again, so it
            // reappears after the new selection is made.
            this._eventManager.OnTableSelectTableButtonClick();
            // The location is read while the menu is still open and then passed to Show, so the
            // reopened menu appears at the same point.
            Point location = _contextMenuReport.Bounds.Location;
            _contextMenuReport.Close();
            _contextMenuReport.Show(location);
        }

        /// <summary>
        ///     Event handler for the _TableSelectRowButton's click event.
        /// </summary>
        /// <param name="sender">The object that triggered the event.</param>
        /// <param name="e">The event arguments.</param>
        void OnTableSelectRowButtonClick(object sender, EventArgs e)
        {
            // Same select, close and reshow sequence as the select-table handler.
            this._eventManager.OnTableSelectRowButtonClick();
            Point location = _contextMenuReport.Bounds.Location;
            _contextMenuReport.Close();
            _contextMenuReport.Show(location);
        }

        /// <summary>
        ///     Event handler for the click event of the _TableSelectColumnButton.
        /// </summary>
        /// <param name="sender">The object that sent the event.</param>
        /// <param name="e">The event arguments.</param>
        void OnTableSelectColumnButtonClick(object sender, EventArgs e)
        {
            // Same select, close and reshow sequence as the select-table handler.
            this._eventManager.OnTableSelectColumnButtonClick();
            Point location = _contextMenuReport.Bounds.Location;
            _contextMenuReport.Close();
            _contextMenuReport.Show(location);
        }

        /// <summary>
        ///     Event handler for the click event of the _TableSelectCellButton.
        /// </summary>
        /// <param name="sender">The object that sent the event.</param>
        /// <param name="e">The event arguments.</param>
        void OnTableSelectCellButtonClick(object sender, EventArgs e)
        {
            // Same select, close and reshow sequence as the select-table handler.
            this._eventManager.OnTableSelectCellButtonClick();
            Point location = _contextMenuReport.Bounds.Location;
            _contextMenuReport.Close();
            _contextMenuReport.Show(location);
        }


        /// <summary>
        /// Event handler for the table merge cell button click event.
        /// </summary>
        /// <param name="sender">The object that sent the event.</param>
        /// <param name="e">The event arguments.</param>
        void OnTableMergeCellsButtonClick(object sender, EventArgs e)
        {
            // Merge and split are forwarded without closing the context menu, unlike delete and
            // settings.
            this._eventManager.OnTableMergeCellsButtonClick();
        }

        /// <summary>
        ///     Event handler for the click event of the _TableSplitCellButton button.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The event arguments.</param>
        void OnTableSplitCellsButtonClick(object sender, EventArgs e)
        {
            // The enabled state of this button comes from CanSplitCells in UpdateMinitoolBar.
            this._eventManager.OnTableSplitCellsButtonClick();
        }

        /// <summary>
        ///     Event handler for the table settings button click event.
        /// </summary>
        /// <param name="sender">The object that triggered the event.</param>
        /// <param name="e">The event data.</param>
        private void OnTableSettingsButtonMouseDown(object sender, EventArgs e)
        {
            // The order is the reverse of the delete handlers: the menu closes before the table
            // settings action runs. Despite its name, this handler is wired to the Click event.
            this._contextMenuReport.Close();
            this._eventManager.OnTableSettingsButtonClick();
        }


        /// <summary>
        ///     Translates the text of various UI elements using the specified keys.
        /// </summary>
        private void Translate()
        {
            // Each Translate call passes a numeric key and the current tooltip text, and its
            // result replaces that tooltip. A second Init therefore passes the already translated
            // text.
            HN_Localization local = new HN_Localization("REPORT_GEN");
            this._TableDeleteTableTableButton.Tooltip = local.Translate(738, this._TableDeleteTableTableButton.Tooltip);
            this._TableDeleteTableColumnsButton.Tooltip = local.Translate(739, this._TableDeleteTableColumnsButton.Tooltip); 
            this._TableDeleteTableRowsButton.Tooltip =local.Translate(740, this._TableDeleteTableRowsButton.Tooltip);
            this._TableInsertRowAboveButton.Tooltip = local.Translate(42,this._TableInsertRowAboveButton.Tooltip);
            this._TableInsertRowBelowButton.Tooltip = local.Translate(43, this._TableInsertRowBelowButton.Tooltip); 
            this._TableInsertColumnLeftButton.Tooltip = local.Translate(44, this._TableInsertColumnLeftButton.Tooltip); 
            this._TableInsertColumnRightButton.Tooltip = local.Translate(45, this._TableInsertColumnRightButton.Tooltip);
            this._TableMergeCellButton.Tooltip = local.Translate(29, this._TableMergeCellButton.Tooltip);
            this._TableSplitCellButton.Tooltip = local.Translate(30, this._TableSplitCellButton.Tooltip);
            this._TableSelectTableButton.Tooltip = local.Translate(734, this._TableSelectTableButton.Tooltip);
            this._TableSelectColumnButton.Tooltip = local.Translate(735, this._TableSelectColumnButton.Tooltip);
            this._TableSelectRowButton.Tooltip = local.Translate(736, this._TableSelectRowButton.Tooltip); 
            this._TableSelectCellButton.Tooltip = local.Translate(737, this._TableSelectCellButton.Tooltip);
            this._TableDialogButton.Tooltip = local.Translate(51, this._TableDialogButton.Tooltip); 
        }

        /// <summary>
        ///     Disposes the resources used by the UCTableMiniToolBarReport class.
        /// </summary>
        /// <param name="disposing">A boolean value indicating whether the method is called from the Dispose method.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here, and only when disposing is true and
            // the container is not null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Control.Dispose also disposes the controls in Controls, which includes
            // _TableRibbonBar.
            base.Dispose(disposing);
        }
        /// <summary>
        ///     Initializes the components of the UCTableMiniToolBarReport control.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCTableMiniToolBarReport));
            this._TableRibbonBar = new Presentation.Winforms.ReportGenerator.MiniRibbonToolBar();
            this.itemContainer10 = new DevComponents.DotNetBar.ItemContainer();
            this._TableDialogButton = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer6 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer7 = new DevComponents.DotNetBar.ItemContainer();
            this._TableInsertRowAboveButton = new DevComponents.DotNetBar.ButtonItem();
            this._TableInsertRowBelowButton = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer8 = new DevComponents.DotNetBar.ItemContainer();
            this._TableInsertColumnLeftButton = new DevComponents.DotNetBar.ButtonItem();
            this._TableInsertColumnRightButton = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this._TableSelectItemContainer = new DevComponents.DotNetBar.ItemContainer();
            this._TableSelectRowColumnItemContainer = new DevComponents.DotNetBar.ItemContainer();
            this._TableSelectColumnButton = new DevComponents.DotNetBar.ButtonItem();
            this._TableSelectRowButton = new DevComponents.DotNetBar.ButtonItem();
            this._TableSelectTableCellItemContainer = new DevComponents.DotNetBar.ItemContainer();
            this._TableSelectTableButton = new DevComponents.DotNetBar.ButtonItem();
            this._TableSelectCellButton = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer5 = new DevComponents.DotNetBar.ItemContainer();
            this._TableDeleteTableColumnsButton = new DevComponents.DotNetBar.ButtonItem();
            this._TableDeleteTableRowsButton = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer4 = new DevComponents.DotNetBar.ItemContainer();
            this._TableDeleteTableTableButton = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer9 = new DevComponents.DotNetBar.ItemContainer();
            this._TableMergeSplitCellItemContainer = new DevComponents.DotNetBar.ItemContainer();
            this._TableMergeCellButton = new DevComponents.DotNetBar.ButtonItem();
            this._TableSplitCellButton = new DevComponents.DotNetBar.ButtonItem();
            this.SuspendLayout();
            // 
            // _TableRibbonBar
            // 
            this._TableRibbonBar.AutoOverflowEnabled = false;
            // 
            // 
            // 
            this._TableRibbonBar.BackgroundMouseOverStyle.BackColor = System.Drawing.Color.White;
            this._TableRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this._TableRibbonBar.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this._TableRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._TableRibbonBar.ContainerControlProcessDialogKey = true;
            this._TableRibbonBar.DragDropSupport = true;
            this._TableRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer10,
            this.itemContainer6,
            this.itemContainer2,
            this.itemContainer1,
            this.itemContainer9});
            this._TableRibbonBar.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this._TableRibbonBar.Location = new System.Drawing.Point(0, 0);
            this._TableRibbonBar.Name = "_TableRibbonBar";
            this._TableRibbonBar.Size = new System.Drawing.Size(273, 54);
            this._TableRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this._TableRibbonBar.TabIndex = 4;
            this._TableRibbonBar.Text = "ribbonBar1";
            this._TableRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._TableRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._TableRibbonBar.TitleVisible = false;
            // 
            // itemContainer10
            // 
            // 
            // 
            // 
            this.itemContainer10.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemContainer10.BackgroundStyle.BorderRightColor = System.Drawing.Color.Gainsboro;
            this.itemContainer10.BackgroundStyle.BorderRightWidth = 1;
            this.itemContainer10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer10.Name = "itemContainer10";
            this.itemContainer10.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._TableDialogButton});
            this.itemContainer10.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer10.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _TableDialogButton
            // 
            this._TableDialogButton.Image = ((System.Drawing.Image)(resources.GetObject("_TableDialogButton.Image")));
            this._TableDialogButton.Name = "_TableDialogButton";
            this._TableDialogButton.Tooltip = "__Table properties";
            this._TableDialogButton.Click += new System.EventHandler(this.OnTableSettingsButtonMouseDown);
            // 
            // itemContainer6
            // 
            // 
            // 
            // 
            this.itemContainer6.BackgroundStyle.BorderColor = System.Drawing.Color.Gainsboro;
            this.itemContainer6.BackgroundStyle.BorderLeftColor = System.Drawing.Color.Gainsboro;
            this.itemContainer6.BackgroundStyle.BorderLeftWidth = 1;
            this.itemContainer6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer6.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this.itemContainer6.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer6.Name = "itemContainer6";
            this.itemContainer6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer7,
            this.itemContainer8});
            this.itemContainer6.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer6.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // itemContainer7
            // 
            // 
            // 
            // 
            this.itemContainer7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer7.Name = "itemContainer7";
            this.itemContainer7.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._TableInsertRowAboveButton,
            this._TableInsertRowBelowButton});
            this.itemContainer7.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _TableInsertRowAboveButton
            // 
            this._TableInsertRowAboveButton.Image = ((System.Drawing.Image)(resources.GetObject("_TableInsertRowAboveButton.Image")));
            this._TableInsertRowAboveButton.Name = "_TableInsertRowAboveButton";
            this._TableInsertRowAboveButton.Tooltip = "__Insert above";
            this._TableInsertRowAboveButton.Click += new System.EventHandler(this.OnInsertTableRowAboveClick);
            // 
            // _TableInsertRowBelowButton
            // 
            this._TableInsertRowBelowButton.Image = ((System.Drawing.Image)(resources.GetObject("_TableInsertRowBelowButton.Image")));
            this._TableInsertRowBelowButton.Name = "_TableInsertRowBelowButton";
            this._TableInsertRowBelowButton.Tooltip = "__Insert below";
            this._TableInsertRowBelowButton.Click += new System.EventHandler(this.OnInsertTableRowBelowClick);
            // 
            // itemContainer8
            // 
            // 
            // 
            // 
            this.itemContainer8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer8.Name = "itemContainer8";
            this.itemContainer8.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._TableInsertColumnLeftButton,
            this._TableInsertColumnRightButton});
            this.itemContainer8.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _TableInsertColumnLeftButton
            // 
            this._TableInsertColumnLeftButton.Image = ((System.Drawing.Image)(resources.GetObject("_TableInsertColumnLeftButton.Image")));
            this._TableInsertColumnLeftButton.Name = "_TableInsertColumnLeftButton";
            this._TableInsertColumnLeftButton.Tooltip = "__Insert left";
            this._TableInsertColumnLeftButton.Click += new System.EventHandler(this.OnInsertTableColumnLeftButtonClick);
            // 
            // _TableInsertColumnRightButton
            // 
            this._TableInsertColumnRightButton.Image = ((System.Drawing.Image)(resources.GetObject("_TableInsertColumnRightButton.Image")));
            this._TableInsertColumnRightButton.Name = "_TableInsertColumnRightButton";
            this._TableInsertColumnRightButton.Tooltip = "__Insert right";
            this._TableInsertColumnRightButton.Click += new System.EventHandler(this.OnInsertTableColumnRightButtonClick);
            // 
            // itemContainer2
            // 
            // 
            // 
            // 
            this.itemContainer2.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemContainer2.BackgroundStyle.BorderLeftColor = System.Drawing.Color.Gainsboro;
            this.itemContainer2.BackgroundStyle.BorderLeftWidth = 1;
            this.itemContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer2.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this.itemContainer2.Name = "itemContainer2";
            this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._TableSelectItemContainer});
            this.itemContainer2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer2.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _TableSelectItemContainer
            // 
            // 
            // 
            // 
            this._TableSelectItemContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._TableSelectItemContainer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this._TableSelectItemContainer.Name = "_TableSelectItemContainer";
            this._TableSelectItemContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._TableSelectRowColumnItemContainer,
            this._TableSelectTableCellItemContainer});
            this._TableSelectItemContainer.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _TableSelectRowColumnItemContainer
            // 
            // 
            // 
            // 
            this._TableSelectRowColumnItemContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._TableSelectRowColumnItemContainer.Name = "_TableSelectRowColumnItemContainer";
            this._TableSelectRowColumnItemContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._TableSelectColumnButton,
            this._TableSelectRowButton});
            this._TableSelectRowColumnItemContainer.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _TableSelectColumnButton
            // 
            this._TableSelectColumnButton.Image = ((System.Drawing.Image)(resources.GetObject("_TableSelectColumnButton.Image")));
            this._TableSelectColumnButton.Name = "_TableSelectColumnButton";
            this._TableSelectColumnButton.Tooltip = "__Select column";
            this._TableSelectColumnButton.Click += new System.EventHandler(this.OnTableSelectColumnButtonClick);
            // 
            // _TableSelectRowButton
            // 
            this._TableSelectRowButton.Image = ((System.Drawing.Image)(resources.GetObject("_TableSelectRowButton.Image")));
            this._TableSelectRowButton.Name = "_TableSelectRowButton";
            this._TableSelectRowButton.Tooltip = "__Select row";
            this._TableSelectRowButton.Click += new System.EventHandler(this.OnTableSelectRowButtonClick);
            // 
            // _TableSelectTableCellItemContainer
            // 
            // 
            // 
            // 
            this._TableSelectTableCellItemContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._TableSelectTableCellItemContainer.Name = "_TableSelectTableCellItemContainer";
            this._TableSelectTableCellItemContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._TableSelectTableButton,
            this._TableSelectCellButton});
            this._TableSelectTableCellItemContainer.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _TableSelectTableButton
            // 
            this._TableSelectTableButton.Image = ((System.Drawing.Image)(resources.GetObject("_TableSelectTableButton.Image")));
            this._TableSelectTableButton.Name = "_TableSelectTableButton";
            this._TableSelectTableButton.Tooltip = "__Select table";
            this._TableSelectTableButton.Click += new System.EventHandler(this.OnTableSelectTableButtonClick);
            // 
            // _TableSelectCellButton
            // 
            this._TableSelectCellButton.Image = ((System.Drawing.Image)(resources.GetObject("_TableSelectCellButton.Image")));
            this._TableSelectCellButton.Name = "_TableSelectCellButton";
            this._TableSelectCellButton.Tooltip = "__Select cell";
            this._TableSelectCellButton.Click += new System.EventHandler(this.OnTableSelectCellButtonClick);
            // 
            // itemContainer1
            // 
            // 
            // 
            // 
            this.itemContainer1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemContainer1.BackgroundStyle.BorderLeftColor = System.Drawing.Color.Gainsboro;
            this.itemContainer1.BackgroundStyle.BorderLeftWidth = 1;
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer3});
            this.itemContainer1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // itemContainer3
            // 
            // 
            // 
            // 
            this.itemContainer3.BackgroundStyle.BorderBottomWidth = 1;
            this.itemContainer3.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.itemContainer3.BackgroundStyle.BorderLeftWidth = 1;
            this.itemContainer3.BackgroundStyle.BorderRightWidth = 1;
            this.itemContainer3.BackgroundStyle.BorderTopWidth = 1;
            this.itemContainer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer3.Name = "itemContainer3";
            this.itemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer5,
            this.itemContainer4});
            this.itemContainer3.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer5
            // 
            // 
            // 
            // 
            this.itemContainer5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer5.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer5.Name = "itemContainer5";
            this.itemContainer5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._TableDeleteTableColumnsButton,
            this._TableDeleteTableRowsButton});
            this.itemContainer5.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _TableDeleteTableColumnsButton
            // 
            this._TableDeleteTableColumnsButton.Image = ((System.Drawing.Image)(resources.GetObject("_TableDeleteTableColumnsButton.Image")));
            this._TableDeleteTableColumnsButton.Name = "_TableDeleteTableColumnsButton";
            this._TableDeleteTableColumnsButton.Tooltip = "__Delete column";
            this._TableDeleteTableColumnsButton.Click += new System.EventHandler(this.OnTableDeleteColumnsButtonClick);
            // 
            // _TableDeleteTableRowsButton
            // 
            this._TableDeleteTableRowsButton.Image = ((System.Drawing.Image)(resources.GetObject("_TableDeleteTableRowsButton.Image")));
            this._TableDeleteTableRowsButton.Name = "_TableDeleteTableRowsButton";
            this._TableDeleteTableRowsButton.Tooltip = "__Delete row";
            this._TableDeleteTableRowsButton.Click += new System.EventHandler(this.OnTableDeleteRowsButtonClick);
            // 
            // itemContainer4
            // 
            // 
            // 
            // 
            this.itemContainer4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer4.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this.itemContainer4.Name = "itemContainer4";
            this.itemContainer4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._TableDeleteTableTableButton});
            this.itemContainer4.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer4.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _TableDeleteTableTableButton
            // 
            this._TableDeleteTableTableButton.Image = ((System.Drawing.Image)(resources.GetObject("_TableDeleteTableTableButton.Image")));
            this._TableDeleteTableTableButton.Name = "_TableDeleteTableTableButton";
            this._TableDeleteTableTableButton.Tooltip = "__Delete table";
            this._TableDeleteTableTableButton.Click += new System.EventHandler(this.OnTableDeleteTableButtonClick);
            // 
            // itemContainer9
            // 
            // 
            // 
            // 
            this.itemContainer9.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemContainer9.BackgroundStyle.BorderLeftColor = System.Drawing.Color.Gainsboro;
            this.itemContainer9.BackgroundStyle.BorderLeftWidth = 1;
            this.itemContainer9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer9.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this.itemContainer9.Name = "itemContainer9";
            this.itemContainer9.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._TableMergeSplitCellItemContainer});
            this.itemContainer9.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer9.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _TableMergeSplitCellItemContainer
            // 
            // 
            // 
            // 
            this._TableMergeSplitCellItemContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._TableMergeSplitCellItemContainer.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this._TableMergeSplitCellItemContainer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this._TableMergeSplitCellItemContainer.Name = "_TableMergeSplitCellItemContainer";
            this._TableMergeSplitCellItemContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._TableMergeCellButton,
            this._TableSplitCellButton});
            this._TableMergeSplitCellItemContainer.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._TableMergeSplitCellItemContainer.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _TableMergeCellButton
            // 
            this._TableMergeCellButton.Image = ((System.Drawing.Image)(resources.GetObject("_TableMergeCellButton.Image")));
            this._TableMergeCellButton.Name = "_TableMergeCellButton";
            this._TableMergeCellButton.Tooltip = "__Merge cells";
            this._TableMergeCellButton.Click += new System.EventHandler(this.OnTableMergeCellsButtonClick);
            // 
            // _TableSplitCellButton
            // 
            this._TableSplitCellButton.Image = ((System.Drawing.Image)(resources.GetObject("_TableSplitCellButton.Image")));
            this._TableSplitCellButton.Name = "_TableSplitCellButton";
            this._TableSplitCellButton.Tooltip = "__Split cells";
            this._TableSplitCellButton.Click += new System.EventHandler(this.OnTableSplitCellsButtonClick);
            // 
            // UCTableMiniToolBarReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._TableRibbonBar);
            this.Name = "UCTableMiniToolBarReport";
            this.Size = new System.Drawing.Size(276, 57);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The only child control added to Controls. Every button lives inside its item containers,
        /// which the ribbon shows left to right as itemContainer10, 6, 2, 1 and 9.
        /// </summary>
        private MiniRibbonToolBar _TableRibbonBar;
        /// <summary>
        /// Wraps itemContainer3, which places the vertical pair in itemContainer5 (delete column,
        /// delete row) next to itemContainer4 (delete table).
        /// </summary>
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        private DevComponents.DotNetBar.ItemContainer itemContainer4;
        /// <summary>
        /// Its click calls OnTableDeleteTableButtonClick. Translate replaces its tooltip.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem _TableDeleteTableTableButton;
        private DevComponents.DotNetBar.ItemContainer itemContainer5;
        private DevComponents.DotNetBar.ButtonItem _TableDeleteTableColumnsButton;
        private DevComponents.DotNetBar.ButtonItem _TableDeleteTableRowsButton;
        /// <summary>
        /// Stacks itemContainer7 (insert row above and below) vertically over itemContainer8
        /// (insert column left and right).
        /// </summary>
        private DevComponents.DotNetBar.ItemContainer itemContainer6;
        private DevComponents.DotNetBar.ItemContainer itemContainer7;
        /// <summary>
        /// Enabled from Rows.CanAdd, the same flag as the insert-below button.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem _TableInsertRowAboveButton;
        private DevComponents.DotNetBar.ButtonItem _TableInsertRowBelowButton;
        private DevComponents.DotNetBar.ItemContainer itemContainer8;
        /// <summary>
        /// Enabled from Columns.CanAdd, the same flag as the insert-right button.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem _TableInsertColumnLeftButton;
        private DevComponents.DotNetBar.ButtonItem _TableInsertColumnRightButton;
        /// <summary>
        /// Holds _TableSelectItemContainer, which stacks the column and row select pair over the
        /// table and cell select pair.
        /// </summary>
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.ItemContainer _TableSelectItemContainer;
        private DevComponents.DotNetBar.ItemContainer _TableSelectTableCellItemContainer;
        /// <summary>
        /// Its click calls OnTableSelectTableButtonClick. UpdateMinitoolBar never changes whether
        /// it is enabled.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem _TableSelectTableButton;
        private DevComponents.DotNetBar.ButtonItem _TableSelectCellButton;
        private DevComponents.DotNetBar.ItemContainer _TableSelectRowColumnItemContainer;
        private DevComponents.DotNetBar.ButtonItem _TableSelectColumnButton;
        private DevComponents.DotNetBar.ButtonItem _TableSelectRowButton;
        /// <summary>
        /// Holds _TableMergeSplitCellItemContainer, which stacks the merge button over the split
        /// button.
        /// </summary>
        private DevComponents.DotNetBar.ItemContainer itemContainer9;
        private DevComponents.DotNetBar.ItemContainer _TableMergeSplitCellItemContainer;
        private DevComponents.DotNetBar.ButtonItem _TableMergeCellButton;
        private DevComponents.DotNetBar.ButtonItem _TableSplitCellButton;
        /// <summary>
        /// The leftmost group, holding only the table properties button, with a solid light right
        /// border separating it from the insert buttons.
        /// </summary>
        private DevComponents.DotNetBar.ItemContainer itemContainer10;
        /// <summary>
        /// Its click calls OnTableSettingsButtonMouseDown, which closes the context menu before the
        /// settings action runs.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem _TableDialogButton;
    }
}
