/*
 * Wraps a TX Text Control text frame as a loopable report field. Because a frame holds a single
 * sub report, its row to loop is fixed to "1". Create inserts a new frame of default size at the
 * caret. Assign wraps an existing frame and restores its settings from bytes. Write and ReadFrom
 * use a versioned layout that stores only the binding codes and the line-break flags.
 */
using System.IO;
using TXTextControl;
using Kernel.dotnet.ReportGenerator.Extensions;
using System.Drawing;

namespace Kernel.dotnet.ReportGenerator {
    // Redefinition of TXTextControl.TextPart.TextFrame
    public class TextFrameField
        : LoopableField
    {
        static readonly int DEFAULT_WIDTH = 2268;
        static readonly int DEFAULT_HEIGHT = 2268;

        public new TextFrame Field {
            get {
                return _TXField as TextFrame;
            }
        }

        public TextFrameField(ReportControl textControl, IFormattedText textPart, TextFrame textFrame, int ID)
            : base(textControl, textPart, textFrame, eFieldType.Loopable)
        {
            ApplyNewID(ID);
            // Write does not store RowsToLoop, so this value set here is the only one a frame
            // field has.
            RowsToLoop = "1"; // Force the value of the row as the frame is not like a table : only one sub report per frame
        }

        /// <summary>
        /// Unlike a table, no column-hiding name is generated; for ID 5 the names are getList5,
        /// getIF5 and getROWIF5.
        /// </summary>
        public override void ApplyNewID(int id)
        {
            Field.ID = ID = id;
            updateScriptNames();
        }

        private void updateScriptNames()
        {
            FunctionNameGetList = $"getList{ID}";
            FunctionNameShowLoopable = $"getIF{ID}";
            FunctionNameShowItem = $"getROWIF{ID}";
        }

        /// <summary>
        /// Reuses the frame's own ID, so the generated function names match the frame already in
        /// the document.
        /// </summary>
        public static TextFrameField Assign(ReportControl textControl, IFormattedText textPart, TextFrame textFrame, byte[] data)
        {
            TextFrameField textFrameField = new TextFrameField(textControl, textPart, textFrame, textFrame.ID);
            textFrameField.ReadFrom(data);
            return textFrameField;
        }

        /// <summary>
        /// The frame is inserted at the control's current selection start; if the control rejects
        /// it, null is returned and no field is created.
        /// </summary>
        public static TextFrameField Create(ReportControl textControl, IFormattedText textPart, int ID)
        {
            TextFrame textFrame = new TextFrame(new Size(DEFAULT_WIDTH, DEFAULT_HEIGHT));
            textFrame.ID = ID;
            int start = textControl.Selection.Start;
            if (!textControl.TextFrames.Add(textFrame, start))
                return null;

            return new TextFrameField(textControl, textPart, textFrame, textFrame.ID);
        }

        /// <summary>
        /// Version 1 layout: three binding codes, each as a presence flag plus code, then
        /// DeleteLineBreakBefore and DeleteLineBreakAfter.
        /// </summary>
        public override byte[] Write()
        {
            using (MemoryStream ms = new MemoryStream()) {
                using (BinaryWriter bw = new BinaryWriter(ms)) {

                    // Write version
                    bw.Write(1);
                    writeBindingCode(bw, CodeListLoop);
                    writeBindingCode(bw, CodeShowLoopable);
                    writeBindingCode(bw, CodeShowItem);
                    // Table related before fields
                    bw.Write(DeleteLineBreakBefore);
                    bw.Write(DeleteLineBreakAfter);

                    return ms.ToArray();
                }
            }
        }

        public override void ReadFrom(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream(data)) {
                using (BinaryReader br = new BinaryReader(ms)) {
                    int version = br.ReadInt32();//Read version

                    CodeListLoop = readBindingCode(br);
                    CodeShowLoopable = readBindingCode(br);
                    CodeShowItem = readBindingCode(br);
                    // Table related before fields
                    DeleteLineBreakBefore = br.ReadBoolean();

                    // TableField related after fields
                    if (version >= 1) {
                        DeleteLineBreakAfter = br.ReadBoolean();
                    }
                }
            }
        }
        void writeBindingCode(BinaryWriter bw, BindingCode? bc)
        {
            bw.Write(bc != null);
            if (bc != null) {
                bc.Value.Write(bw);
            }
        }

        BindingCode? readBindingCode(BinaryReader br)
        {
            if (br.ReadBoolean())
                return BindingCode.ReadFrom(br);
            else
                return null;
        }

        /// <summary>
        /// Activates the frame, then puts the caret at position 0 with nothing selected.
        /// </summary>
        public override void ScrollTo()
        {
            base.ScrollTo();

            Field.Activate();
            TextControl.Selection.Start = 0;
            TextControl.Selection.Length = 0;
        }

        /// <summary>
        /// Deactivates the frame and selects the one character just before the frame's text
        /// position.
        /// </summary>
        public override void SelectField()
        {
            Field.Deactivate();
            TextControl.Selection.Clean();
            TextControl.Selection.Length = 1;
            TextControl.Selection.Start = Field.TextPosition - 1;
        }

        public override string ToString()
        {
            return $"TextFrame ({ID})";
        }
    }
}
