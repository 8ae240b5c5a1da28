/*
 * Provides the document row of a report editor's mini toolbar, shown with the editor's context
 * menu. Init must run first: it stores the text control, context menu, event manager and field
 * manager that every other method dereferences, and localizes the tooltips. UpdateMinitoolBar then
 * sets which buttons are enabled or visible from the text control's clipboard and table state and
 * from the field manager's selection, and saves the context menu location. Each button click is
 * forwarded to the event manager, and most handlers also close the context menu; the delete and
 * select handlers branch on the saved location.
 */
using DevComponents.DotNetBar;
using Kernel.dotnet;
using Kernel.dotnet.ReportGenerator;
using System.Windows.Forms;
using TXTextControl;

namespace Presentation.Winforms.ReportGenerator
{
  public partial class UCDocumentMiniToolBarReport: UserControl, IMiniToolBarRow
  {
    public UCMainMiniToolBarReport.IndexRowRibbonBar Index
    {
      get;
      set;
    }
    public int WidthUC
    {
      get;
    }
    public int HeightUC
    {
      get;
    }
    MyTextControl _textControl;
    ContextMenuReport _contextMenuReport;
    MainForm.EventManager _eventManager;
    FieldManager _fieldManager;
    ContextMenuLocation _contextMenuLocation;

    public bool IsVisible
    {
      get;
      set;
    } = true;

    public UCDocumentMiniToolBarReport()
    {
      InitializeComponent();
      // Captured right after InitializeComponent, so these hold the designer-laid-out size; being
      // get-only, they are not updated if the control is later resized.
      WidthUC = this.Width;
      HeightUC = this.Height;
    }

    /// <summary>
    /// Init Document Mini ToolBar
    /// </summary>
    /// <param name="textControl"></param>
    /// <param name="contextMenuReport"></param>
    /// <param name="eventManager"></param>
    /// <param name="parameterManager"></param>
    public void Init(MyTextControl textControl, ContextMenuReport contextMenuReport,MainForm.EventManager eventManager,FieldManager parameterManager)
    {
      _textControl = textControl;
      _contextMenuReport = contextMenuReport;
      _eventManager = eventManager;
      _fieldManager = parameterManager;
      // Tags this row as the Document row so the owning toolbar can identify it.
      Index = UCMainMiniToolBarReport.IndexRowRibbonBar.Document;
      Translate();
    }

    /// <summary>
    /// Update Document Mini ToolBar
    /// </summary>
    /// <param name="e"></param>
    public void UpdateMinitoolBar(TextContextMenuEventArgs e,eDisplayMode currentView)
    {
      // Cut first follows CanCopy like Copy; in Editor view the line below may override it.
      _DocumentCopyButton.Enabled = _textControl.CanCopy;
      _DocumentCutButton.Enabled = _textControl.CanCopy;
      _DocumentPasteButton.Enabled = _textControl.CanPaste;
      _DocumentInsertTableButton.Enabled = _textControl.Tables.CanAdd;
   
      if (currentView==eDisplayMode.Editor)
      {
        setButtonsVisible(true);
        // && binds tighter than ||, so Select is enabled when the selected text field, or else the
        // selected image field, has a context name.
        _DocumentSelectButton.Enabled = _fieldManager.TextFieldSelected != null && ContextField.IsContext(_fieldManager.TextFieldSelected.Name) || _fieldManager.ImageFieldSelected!=null && ContextField.IsContext(_fieldManager.ImageFieldSelected.Name);
        bool enableDelete = _fieldManager.ParameterFieldSelected != null || _fieldManager.TextFieldSelected!=null || _fieldManager.ImageFieldSelected != null;
        _DocumentDeleteButton.Enabled = enableDelete;
        // Cut is disabled whenever a field is selected, regardless of CanCopy. Example: a text
        // field selected with CanCopy true gives Delete enabled and Cut disabled.
        _DocumentCutButton.Enabled = !enableDelete;
      }
      else
      {
        // Only visibility changes here; the Delete and Select enabled states keep their last
        // values but are hidden with their container.
        setButtonsVisible(false);
      }
      
      // The delete and select handlers read this saved location, so it reflects the most recent
      // update.
      _contextMenuLocation = e.ContextMenuLocation;
    }

    void setButtonsVisible(bool value)
    {
      _DocumentInsertInlineScriptButton.Visible= value;
      _DocumentDeleteSelectItemContainer.Visible= value;

    }

    private void _DocumentInsertTableButton_Click(object sender,System.EventArgs e)
    {
      _contextMenuReport.Close();
      _eventManager.OnTableInsertTableButtonClick();
    }

    private void _DocumentInsertImageButton_Click(object sender,System.EventArgs e)
    {
      _contextMenuReport.Close();
      _eventManager.OnImageButtonClick();
    }

    private void _DocumentCutButton_Click(object sender, System.EventArgs e)
    {
      _contextMenuReport.Close();
      _eventManager.OnCutButtonClick();
    }

    private void _DocumentPasteButton_Click(object sender, System.EventArgs e)
    {
      _eventManager.OnPasteButtonClick();
      _contextMenuReport.Close();
    }

    private void _DocumentCopyButton_Click(object sender, System.EventArgs e)
    {
      _eventManager.OnCopyButtonClick();
      _contextMenuReport.Close();
    }

    private void _DocumentDeleteButton_Click(object sender, System.EventArgs e)
    {
      // The location is a flag set; the TextField bit is tested first, so the Image branch is
      // skipped when both bits are set. A selected parameter field takes priority over the text or
      // image field, and if nothing is selected no event is raised though the menu still closes.
      if ((_contextMenuLocation & ContextMenuLocation.TextField)!=0)
      {
        if (_fieldManager.ParameterFieldSelected != null)
        {
          _eventManager.OnDeleteParameterToolStripMenuItemClick();
        } else if (_fieldManager.TextFieldSelected != null)
        {
          _eventManager.OnDeleteTextFieldToolStripMenuItemClick();
        }
      }else if ((_contextMenuLocation & ContextMenuLocation.Image)!=0)
      {
        if (_fieldManager.ParameterFieldSelected != null)
        {
          _eventManager.OnDeleteParameterToolStripMenuItemClick();
        }else if (_fieldManager.ImageFieldSelected != null)
        {
          _eventManager.OnDeleteImageFieldToolStripMenuItemClick();
        }

      }

      _contextMenuReport.Close();
    }

    private void _DocumentSelectButton_Click(object sender, System.EventArgs e)
    {
      // Both lookups run before the location check; the select event fires only for a text field
      // or image location with at least one item found. This handler does not close the context
      // menu.
      TextField textField = _textControl.TextFields.GetItem();
      TXTextControl.Image image = _textControl.Images.GetItem();
      if ((_contextMenuLocation & ContextMenuLocation.TextField) != 0 || (_contextMenuLocation & ContextMenuLocation.Image) != 0)
      {
        if (textField!=null || image!=null)
        {
          _eventManager.OnSelectInTreeToolStripMenuItemClick();
        }
      }
    }

    private void _DocumentInsertInlineScriptButton_Click(object sender, System.EventArgs e)
    {
      _eventManager.evInsertInlineScript();
      _contextMenuReport.Close();
    }

    public void Translate()
    {
      // Each tooltip is passed with its numeric text id together with its current text.
      HN_Localization loc = new HN_Localization("REPORT_GEN");
      _DocumentPasteButton.Tooltip = loc.Translate(8, _DocumentPasteButton.Tooltip);
      _DocumentCutButton.Tooltip = loc.Translate(9, _DocumentCutButton.Tooltip);
      _DocumentCopyButton.Tooltip = loc.Translate(10, _DocumentCopyButton.Tooltip);
      _DocumentInsertImageButton.Tooltip = loc.Translate(22, _DocumentInsertImageButton.Tooltip);
      _DocumentInsertTableButton.Tooltip = loc.Translate(24, _DocumentInsertTableButton.Tooltip);
      _DocumentInsertInlineScriptButton.Tooltip = loc.Translate(746, _DocumentInsertInlineScriptButton.Tooltip);
      _DocumentInsertTranslationFieldButton.Tooltip = loc.Translate(861, _DocumentInsertTranslationFieldButton.Tooltip);
      _DocumentDeleteButton.Tooltip = loc.Translate(35, _DocumentDeleteButton.Tooltip);
      _DocumentSelectButton.Tooltip = loc.Translate(160, _DocumentSelectButton.Tooltip);
    }

    private void _DocumentInsertTranslationFieldButton_Click(object sender,System.EventArgs e)
    {
      // Raises the event first, then closes the menu, the same order as Copy, Paste and Inline
      // Script.
      _eventManager.evAddTranslationLabel();
      _contextMenuReport.Close();
    }
  }
}
