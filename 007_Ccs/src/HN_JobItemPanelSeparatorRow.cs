/*
 * Separator row that places a thin panel across the option rows. It carries no framework data, and
 * AddToTableLayoutPanel is its only behaviour. That method appends one fixed 3-pixel row to the
 * panel and puts a separator panel in it, spanning seven columns from the first.
 */
using std;
using static HN_JobItemOptionRowList;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Kernel.StaticConstruction.FrameworkHelper;
using System.Runtime.ExceptionServices;
using System.Runtime.CompilerServices;

#region Public Types
public class HN_JobItemPanelSeparatorRow : HN_JobItemOptionRow
{
    protected System.Windows.Forms.Panel m_PanelSeparator;

    public HN_JobItemPanelSeparatorRow() : base(JobItemOptionRowType.JobItemOptionRowTypePanelSeparator)
    {
    }

    // Add an option row to the window, 
    // the parameter is the TableLayoutPanel of the winform that will contain the option list.
    public override void AddToTableLayoutPanel(TableLayoutPanel MyTableLayoutPanel)
    {
        // Set here because this override does not call the base method.
        m_pTableLayoutPanel = MyTableLayoutPanel;
        TableLayoutPanel pMyTableLayoutPanel = MyTableLayoutPanel;
        // Adds one row to the panel. The new row is the last, at index RowCount - 1. Example: with
        // 10 rows, RowCount becomes 11 and the separator goes in row 10.
        int fct_int = pMyTableLayoutPanel.RowCount + 1;
        pMyTableLayoutPanel.RowCount = fct_int;
        MyTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3f));
        m_PanelSeparator = new Panel();
        m_PanelSeparator.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        System.Windows.Forms.Padding padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
        m_PanelSeparator.Margin = padding;
        // Width comes from column style 3, so the panel needs at least four column styles. Height
        // comes from RowStyles[RowCount - 1], which is the 3-pixel style just added only when
        // RowStyles held exactly one entry per row before this call.
        System.Drawing.Size size = new System.Drawing.Size((int)MyTableLayoutPanel.ColumnStyles[3].Width, (int)MyTableLayoutPanel.RowStyles[MyTableLayoutPanel.RowCount - 1].Height);
        m_PanelSeparator.Size = size;
        m_PanelSeparator.TabStop = false;
        MyTableLayoutPanel.Controls.Add(m_PanelSeparator, 0, MyTableLayoutPanel.RowCount - 1);
        // Spans columns 0 through 6 of the new row.
        MyTableLayoutPanel.SetColumnSpan(m_PanelSeparator, 7);
        System.GC.KeepAlive(this);
    } 

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
            base.Dispose(disposing);
    }

} 
#endregion Public Types
