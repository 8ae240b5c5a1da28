/*
 * Contract for one mini-toolbar row: its size, its visibility and its row index. Init receives the
 * text control, context menu and managers, and the row then updates on each context-menu event.
 */
using System;

namespace Presentation.Winforms.ReportGenerator
{
    public interface IMiniToolBarRow
    {
        int WidthUC { get; }
        int HeightUC { get; }
        bool IsVisible { get; set; }
        UCMainMiniToolBarReport.IndexRowRibbonBar Index { get; set; }
        void Init(MyTextControl textcontrol, ContextMenuReport _contextMenuReport,MainForm.EventManager eventManager, FieldManager parameterManager);
        void UpdateMinitoolBar(TXTextControl.TextContextMenuEventArgs e, eDisplayMode currentView);
    }
}
