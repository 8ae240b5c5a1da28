/*
 * Tracks what the caret or selection in a MyTextControl currently touches (table, cell, row,
 * column, text frame, text part, text field, image, barcode, header or footer, hyperlink, frame)
 * along with the report fields looked up for them in the control's Structure. UpdateFieldsSelected
 * recomputes every exposed property in one pass. The private last-table and last-frame fields
 * carry state from one call to the next so that EnterInLoopables can flag entry into a table or
 * frame. Before the first call, all properties hold their defaults.
 */
using Kernel.dotnet.ReportGenerator;
using Presentation.Winforms.ReportGenerator;
using TXTextControl;
using TXTextControl.DataVisualization;

namespace Presentation.Winforms.ReportGenerator
{
    public class FieldManager
    {
        private MyTextControl _textControl;
        /// <summary>
        /// Holds the table from the previous call. Unlike TableSelected, it is not cleared when the
        /// table/frame conflict at the end of UpdateFieldsSelected drops the table.
        /// </summary>
        private Table _lastTable;
        /// <summary>
        /// Holds the frame from the previous call and is kept even when TextFrameSelected is later
        /// nulled by that same conflict.
        /// </summary>
        private TextFrame _lastFrame;
        public TextField TextFieldSelected { get; private set; }
        public Image ImageFieldSelected { get; private set; }
        public BarcodeFrame BarcodeFrameSelected { get; private set; }
        public Table TableSelected { get; private set; }
        public TableCell CellSelected { get; private set; }
        public TableRow RowSelected { get; private set; }
        public TableColumn ColumnSelected { get; private set; }
        public IFormattedText TextPartSelected { get; private set; }
        public HeaderFooter HeaderFooterSelected { get; private set; }
        public HypertextLink HyperlinkSelected { get; private set; }
        public FrameBase FrameBaseSelected { get; private set; }
        public TextFrame TextFrameSelected { get; private set; }

        public TableField TableFieldSelected { get; private set; }
        public TextFrameField TextFrameFieldSelected { get; private set; }
        public ParameterField ParameterFieldSelected { get; private set; }
        public ScriptField ScriptFieldSelected { get; private set; }
        public TranslationField TranslationFieldSelected { get; private set; }

        /// <summary>
        /// True when the latest update found the caret in a table or text frame and the previous
        /// update had found none of that kind.
        /// </summary>
        public bool EnterInLoopables { get; private set; }

        public FieldManager(MyTextControl textcontrol)
        {
            _textControl = textcontrol;
        }

        public void UpdateFieldsSelected()
        {
            // TableFieldSelected and TextFrameFieldSelected are set only inside conditional
            // branches below, so this reset keeps a field from an earlier selection from
            // surviving.
            TableFieldSelected = null;
            TextFrameFieldSelected = null;
            ParameterFieldSelected = null;
            ScriptFieldSelected = null;
            TranslationFieldSelected = null;

            var newSelected = _textControl.Tables.GetItem();
            // Computed from the table found by the previous call. It is true only on the call where the
            // caret moves from outside any table into one.
            EnterInLoopables = _lastTable == null && newSelected != null;
            _lastTable = newSelected;
            TableSelected = newSelected;
            if (TableSelected != null)
            {
                CellSelected = TableSelected.Cells.GetItem();
                RowSelected = TableSelected.Rows.GetItem();
                ColumnSelected = TableSelected.Columns.GetItem();
                // The Loopable field is matched by the table's ID; if the result is not a
                // TableField, the as-cast yields null.
                TableFieldSelected = _textControl.Structure.GetFieldByID(TableSelected.ID, ReportField.eFieldType.Loopable) as TableField;
            }
            else
            {
                CellSelected = null;
                RowSelected = null;
                ColumnSelected = null;
            }

            var newFrame = _textControl.TextFrames.GetItem();
            // The frame test runs only if the table test left the flag false. Example: previous
            // call had a frame but no table, now there is a table: the flag is true from the table
            // and the frame test is skipped.
            if (!EnterInLoopables)
            {
                EnterInLoopables = _lastFrame == null && newFrame != null;
            }
            _lastFrame = newFrame;
            TextFrameSelected = newFrame;
            TextPartSelected = _textControl.TextParts.GetItem();
            if(TextFrameSelected != null)
            {
                TextFrameFieldSelected = _textControl.Structure.GetFieldByID(TextFrameSelected.ID, ReportField.eFieldType.Loopable) as TextFrameField;
            }
            else if(TableSelected == null && TextPartSelected is TextFrame)
            {
                // Fallback when no frame came from TextFrames and the caret is in no table: the
                // current text part may itself be a TextFrame, and its field is found by that
                // frame's ID.
                TextFrameFieldSelected = _textControl.Structure.GetFieldByID((TextPartSelected as TextFrame).ID, ReportField.eFieldType.Loopable) as TextFrameField;
            }

            TextFieldSelected = _textControl.TextFields.GetItem();
            ParameterField paramField = null;
            ScriptField scriptField = null;
            TranslationField translationField = null;
            if(TextFieldSelected != null)
            {
                // The name decides the kind, tested as parameter, then script, then translation,
                // so a name matching several kinds gets only the first.
                if (ParameterField.IsParameter(TextFieldSelected.Name) != null)
                {
                    paramField = _textControl.Structure.GetFieldByID(TextFieldSelected.ID, ReportField.eFieldType.Parameter) as ParameterField;
                }
                else if (ScriptField.IsScript(TextFieldSelected.Name) != null)
                {
                    scriptField = _textControl.Structure.GetFieldByID(TextFieldSelected.ID, ReportField.eFieldType.Script) as ScriptField;
                }
                else if (TranslationField.IsTranslation(TextFieldSelected.Name))
                {
                    translationField = _textControl.Structure.GetFieldByID(TextFieldSelected.ID, ReportField.eFieldType.Translation) as TranslationField;
                }
            }
            // Assigned even when no text field is selected, so all three become null in that case
            // before the image and barcode checks.
            ParameterFieldSelected = paramField;
            ScriptFieldSelected = scriptField;
            TranslationFieldSelected = translationField;

            ImageFieldSelected = _textControl.Images.GetItem();
            // A selected image can overwrite the parameter or script field taken from the text
            // field; images are not tested for translation.
            if(ImageFieldSelected != null)
            {
                if(ParameterField.IsParameter(ImageFieldSelected.Name) != null)
                {
                    ParameterFieldSelected = _textControl.Structure.GetFieldByID(ImageFieldSelected.ID, ReportField.eFieldType.Parameter) as ParameterField;
                }
                else if(ScriptField.IsScript(ImageFieldSelected.Name) != null)
                {
                    ScriptFieldSelected = _textControl.Structure.GetFieldByID(ImageFieldSelected.ID, ReportField.eFieldType.Script) as ScriptField;
                }
            }
            BarcodeFrameSelected = _textControl.Barcodes.GetItem();
            // Barcodes are tested only for the script kind and likewise overwrite
            // ScriptFieldSelected.
            if (BarcodeFrameSelected != null && ScriptField.IsScript(BarcodeFrameSelected.Name) != null)
            {
                ScriptFieldSelected = _textControl.Structure.GetFieldByID(BarcodeFrameSelected.ID, ReportField.eFieldType.Script) as ScriptField;
            }

            // Null unless the current text part is a header or footer.
            HeaderFooterSelected = TextPartSelected as HeaderFooter;
            HyperlinkSelected = _textControl.HypertextLinks.GetItem();

            FrameBaseSelected = _textControl.Frames.GetItem();
            // When both are selected, the inner one is kept. A table inside the frame drops the
            // frame and its field; otherwise the frame sits in a table and the table is dropped.
            // EnterInLoopables is not recomputed here.
            if(TableSelected != null && TextFrameSelected != null)
            {
                if (tableIsInTextFrame())
                {
                    TextFrameSelected = null;
                    TextFrameFieldSelected = null;
                }
                else
                {
                    TableSelected = null;
                }
            }
        }

        /// <summary>
        /// Compares by ID against the selected frame's Tables collection. It needs both
        /// TableSelected and TextFrameSelected to be non-null, which the check before the call
        /// ensures.
        /// </summary>
        private bool tableIsInTextFrame()
        {
            foreach (Table table in TextFrameSelected.Tables)
            {
                if (table.ID == TableSelected.ID)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
