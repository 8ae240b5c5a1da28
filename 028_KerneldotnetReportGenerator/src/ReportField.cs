/*
 * Abstract base for fields located in a report document. It records the owning ReportControl, the
 * text part that holds the field (main text, header/footer or text frame), the raw TX object and
 * the field kind. When the field sits inside a loop, it also records the parent loop and
 * row/column position. ScrollTo activates the right text part before subclasses move the
 * selection. Subclasses supply selection and their own binary Write/ReadFrom.
 */
using TXTextControl;

namespace Kernel.dotnet.ReportGenerator
{
    public abstract class ReportField
    {
        public enum eFieldType
        {
            None,
            Context,
            Loopable,
            Script,
            Parameter,
            Translation
        }

        public enum eCloseType
        {
            None,
            IF,
            Else
        }

        /// <summary>
        /// Raw TX object for the field. Subclasses cast it to their concrete type, for example a
        /// barcode frame.
        /// </summary>
        protected object _TXField = null;

        public LoopableField ParentField { get; protected set; } = null;

        public eFieldType FieldType { get; protected set; } = eFieldType.None;

        public int RowIndex { get; set; } = 0;

        public int ColumnIndex { get; set; } = 0;

        public ReportControl TextControl { get; protected set; } = null;

        public IFormattedText TextPart { get; set; } = null;

        public ReportField(ReportControl textControl, IFormattedText textPart, object txField, eFieldType type)
        {
            TextControl = textControl;
            TextPart = textPart;
            _TXField = txField;
            FieldType = type;
        }

        /// <summary>
        /// Links the field to its enclosing loop and records its row and column within it.
        /// </summary>
        public virtual void AssignParent(LoopableField parent, int indexRow, int indexColumn)
        {
            ParentField = parent;
            RowIndex = indexRow;
            ColumnIndex = indexColumn;
        }

        public virtual TextFrame GetParentTextFrame()
        {
            // Returns null when the field is not inside a text frame.
            if (TextPart is TextFrame)
                return TextPart as TextFrame;
            return null;
        }

        public virtual void ScrollTo()
        {
            IFormattedText docActivate = TextControl.TextParts.GetItem(); // get the current header / footer being activated
            // A header/footer field activates its part unless that part is already active.
            // Otherwise any active header/footer is deactivated so the caret can reach the body.
            if (TextPart is HeaderFooter)
            {
                if (docActivate != TextPart)
                    (TextPart as HeaderFooter).Activate();
            }
            else if (docActivate is HeaderFooter)
            {
                if (docActivate != TextPart)
                    (docActivate as HeaderFooter).Deactivate();
            }
            // A frame is activated after the header/footer step, so a field in a text frame ends
            // with that frame active.
            if (TextPart is TextFrame)
            {
                if (docActivate != TextPart)
                    (TextPart as TextFrame).Activate();
            }
        }

        public abstract void SelectField();

        public abstract byte[] Write();

        public abstract void ReadFrom(byte[] data);

        /// <summary>
        /// For contextField => Id = TX.TextField id;
        /// For Word loop => Id = hash of the Word.TextStringFormattedItemType;
        /// </summary>
        public int ID { get; protected set; }

        /// <summary>
        /// For contextField => context name found in the fields;
        /// For Word loop => Word.TextStringFormattedItemType;
        /// </summary>
        public string Text { get; protected set; }

        public string Name { get; protected set; }
    }
}
