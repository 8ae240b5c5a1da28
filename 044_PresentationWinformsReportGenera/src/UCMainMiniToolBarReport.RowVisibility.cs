/*
 * Shows a vertical stack of mini toolbar rows inside one table layout and picks which rows appear
 * for each context menu event. The constructor initialises every row and switches the row and
 * column styles to absolute sizing. UpdateMainMiniToolBar then hides every row, shows the rows
 * that match the selection and location, refreshes only the shown rows, and resizes the table and
 * the control to fit them. Hidden rows get a height of zero, so the cell painter can find the
 * first shown row and draw separator lines below it.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using Kernel.dotnet.ReportGenerator._win.tx;
using Kernel.dotnet.ReportGenerator._win.view;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TXTextControl;
using static Presentation.Winforms.ReportGenerator.UCMainMiniToolBarReport;
using eDisplayMode = Presentation.Winforms.ReportGenerator.eDisplayMode;

namespace Presentation.Winforms.ReportGenerator
{
    /// <summary>
    /// contrôleur MiniToolBar avec... des mini-MiniToolBar
    /// </summary>
    public partial class UCMainMiniToolBarReport : UserControl
    {

        private MyTextControl _textControl;
        private MainForm.EventManager _eventManager;
        private ContextMenuReport _contextMenuReport;
        private FieldManager _fieldManager;

        public UCMainMiniToolBarReport(
            MyTextControl textControl,
            ContextMenuReport contextMenuReport,
            MainForm.EventManager eventManager,
            FieldManager parameterManager)
        {
            this.InitializeComponent();

            this._textControl = textControl;
            this._eventManager = eventManager;
            this._fieldManager = parameterManager;
            this._contextMenuReport = contextMenuReport;
            // Every child of the table must implement IMiniToolBarRow, because the foreach casts
            // each control and throws on any other type.
            foreach (IMiniToolBarRow control in this._tableLayoutPanel.Controls)
            {
                control.Init(this._textControl, contextMenuReport, eventManager, parameterManager);
                int row = this._tableLayoutPanel.GetRow((Control) control);
                // Absolute sizing makes the row heights that setVisible writes take effect, so a
                // row can collapse to zero or grow to its own HeightUC.
                this._tableLayoutPanel.RowStyles[row].SizeType = SizeType.Absolute;
            }

            this._tableLayoutPanel.ColumnStyles[0].SizeType = SizeType.Absolute;
        }

        #region Rule rendering
        /// <summary>
        /// These values are separate from layout positions: rows are located with GetRow on the
        /// control, never by this enum.
        /// </summary>
        public enum IndexRowRibbonBar
        {
            Document = 0, Font = 1, Border = 2, Table = 3, Frame = 4, HeaderFooter = 5
        }
        /// <summary>
        /// Order matters: UpdateMiniToolBar only refreshes rows flagged visible here, and
        /// UpdateTableLayoutSize adds up the heights that setVisible has just written.
        /// </summary>
        public void UpdateMainMiniToolBar(TextContextMenuEventArgs e, eDisplayMode currentView)
        {
            this.ResetVisible();
            this.UpdateVisible(e);
            this.UpdateMiniToolBar(e,currentView);
            this.UpdateTableLayoutSize();
        }

        private void ResetVisible()
        {
            foreach (IMiniToolBarRow row in this._tableLayoutPanel.Controls)
            {
                this.setVisible(row, false);
            }
        }
        /// <summary>
        /// Rows are only switched on here, so ResetVisible must run first or rows from the previous
        /// event stay shown.
        /// </summary>
        public void UpdateVisible(TextContextMenuEventArgs e)
        {
            this.setVisible(this._ucDocumentMiniToolBar, true);

            // A selected table shows both the table row and the border row.
            if (this._fieldManager.TableSelected != null)
            {
                this.setVisible(this._ucTableMiniToolBarReport, true);
                this.setVisible(_ucBorderMiniToolBarReport, true);
            }
            // A frame under the cursor shows the frame row instead of the font row.
            if (this._textControl.Frames.GetItem() != null)
            {
                this.setVisible(this._ucFrameMiniToolBarReport, true);
            }
            else
            {
                this.setVisible(this._ucFontMiniToolBarReport, true );
            }

            IFormattedText ift = this._textControl.TextParts.GetItem();
            // Header locations replace both the document row and the font row with the
            // header/footer row.
            if (e.ContextMenuLocation ==  ContextMenuLocation.HeaderPrimaryFirstPage
                || e.ContextMenuLocation == ContextMenuLocation.HeaderHeaderPrimaryFirstPage
                || e.ContextMenuLocation == ContextMenuLocation.HeaderPrimary
                || e.ContextMenuLocation == ContextMenuLocation.HeaderText
                )
            {
                // isHeader is true for every header location in this branch, including
                // HeaderPrimary and HeaderText.
                this.ucHeaderFooterMiniToolBarReport21.isHeader = e.ContextMenuLocation == ContextMenuLocation.HeaderPrimaryFirstPage
                    || e.ContextMenuLocation == ContextMenuLocation.HeaderHeaderPrimaryFirstPage
                    || e.ContextMenuLocation == ContextMenuLocation.HeaderPrimary
                    || e.ContextMenuLocation == ContextMenuLocation.HeaderText;
                setVisible(this.ucHeaderFooterMiniToolBarReport21, true);
                setVisible(_ucDocumentMiniToolBar, false);
                setVisible(_ucFontMiniToolBarReport, false);
            } else if (e.ContextMenuLocation == ContextMenuLocation.Document
                && ift is HeaderFooter)
            {
                // Inside the document body, the header/footer row appears only when the current
                // text part is a HeaderFooter, with isHeader taken from its type.
                this.ucHeaderFooterMiniToolBarReport21.isHeader 
                    = (ift as HeaderFooter).Type == HeaderFooterType.Header 
                    || (ift as HeaderFooter).Type == HeaderFooterType.HeaderFirstPage
                    || (int)(ift as HeaderFooter).Type == 128;
                setVisible(this.ucHeaderFooterMiniToolBarReport21, true);
            }


        }
        /// <summary>
        /// Keeps three things in step: the row's own IsVisible flag, the control's Visible
        /// property, and its row height in the table.
        /// </summary>
        public void setVisible(IMiniToolBarRow rb, bool visible)
        {
            rb.IsVisible = visible;
            int row = this._tableLayoutPanel.GetRow((Control) rb);
            if (visible)
            {
                ((UserControl) rb).Visible = true;
                this._tableLayoutPanel.RowStyles[row].Height = rb.HeightUC;
            }
            else
            {
                ((UserControl) rb).Visible = false;
                this._tableLayoutPanel.RowStyles[row].Height = 0f;
            }
        }

        private void UpdateMiniToolBar(TextContextMenuEventArgs e, eDisplayMode currentView)
        {
            foreach (IMiniToolBarRow childControl in this._tableLayoutPanel.Controls)
            {
                if(childControl.IsVisible)
                    childControl.UpdateMinitoolBar(e, currentView);
            }
        }

        /// <summary>
        /// Configure the size of rows and columns of the table.
        /// getRowHeight n'existant pas... appel des heights de la sous classe.
        /// </summary>
        private void UpdateTableLayoutSize()
        {
            this.UpdateColumnWidth();

            // Hidden rows add zero, so for example shown rows of heights 56 and 55 give a total of
            // 111.
            int height = 0;
            foreach (RowStyle rowStyle in _tableLayoutPanel.RowStyles)
                height += (int) rowStyle.Height;
            // The table is made exactly as wide as the widest shown row and as tall as the sum of
            // its row heights, and the control takes the same size.
            this._tableLayoutPanel.Size = new Size((int) this._tableLayoutPanel.ColumnStyles[0].Width, height);
            this.Size = this._tableLayoutPanel.Size;
        }

        /// <summary>
        /// Only shown rows count toward the width, so if no row is shown the column width becomes
        /// 0.
        /// </summary>
        private void UpdateColumnWidth()
        {
            int maxWidth = 0;
            foreach (IMiniToolBarRow control in this._tableLayoutPanel.Controls)
            {
                if(control.IsVisible)
                    maxWidth = maxWidth < control.WidthUC ? control.WidthUC : maxWidth;
            }
            this._tableLayoutPanel.ColumnStyles[0].Width = maxWidth;
        }

        #endregion

        #region gestion lignes transparentes/grises non opaque
        /// <summary>
        /// Draws a light grey line along the top edge of each cell below the first shown row, which
        /// separates the stacked toolbars without putting a line above the first one.
        /// </summary>
        private void tableLayoutPanel1_CellPaint(
          object sender,
          TableLayoutCellPaintEventArgs e)
        {
            int visibleRow = this.getFirstVisibleRow();
            // When no row has any height, visibleRow is -1, so no cell is skipped and every cell
            // gets a line.
            if (e.Row <= visibleRow)
                return;
            Rectangle cellBounds = e.CellBounds;
            using (Pen pen = new Pen(Color.Gainsboro))
                e.Graphics.DrawLine(pen, cellBounds.X, cellBounds.Y, cellBounds.X + cellBounds.Width, cellBounds.Y);
        }

        /// <summary>
        /// Returns the index of the first row with a height above zero, or -1 if every row is
        /// collapsed.
        /// </summary>
        private int getFirstVisibleRow()
        {
            for (int index = 0; index < this._tableLayoutPanel.RowCount; ++index)
            {
                if ((double)this._tableLayoutPanel.RowStyles[index].Height > 0.0)
                    return index;
            }
            return -1;
        }
        #endregion
    }
}
