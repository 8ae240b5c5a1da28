/*
 * Wraps a TX Text Control table as a loopable report field. It keeps per-table settings: which
 * rows loop, which columns resize, row breaking, the hide-when-empty flag and optional binding
 * code. ApplyNewID keeps the table's ID and the generated script function names in step. The row
 * and column insert/delete handlers renumber the stored row and column strings so they keep
 * pointing at the same cells. Write and ReadFrom serialize these settings in a versioned layout,
 * where ReadFrom maps older versions onto current values.
 */
using System.IO;
using TXTextControl;

namespace Kernel.dotnet.ReportGenerator {
    // Redefinition of TXTextControl.TextPart.Table
    public class TableField
        : LoopableField
    {
        public enum eBreakMode
        {
            DoNotBreak,
            BreakRows,
            BreakRowsWithPageBreak,
        }

        /// <summary>
        /// Script function name for the column-hiding code, set together with the other function
        /// names in updateScriptNames.
        /// </summary>
        public string FunctionNameHideColumns { get; protected set; }
        /// <summary>
        /// Each digit character is treated as a column number; other characters are kept as they
        /// are by the insert/delete handlers.
        /// </summary>
        public string ColumnsToResize { get; protected set; } = string.Empty;

        public new Table Field {
            get {
                return _TXField as Table;
            }
        }

        public eBreakMode BreakRows { get; set; }
        public BindingCode? CodeHideColumns { get; set; }
        // Used to show or hide the table when the table is empty
        public bool HideWhenNoItems { get; set; } = true; // default must be set to true

        public TableField(ReportControl textControl, IFormattedText textPart, Table table, int ID)
            : base(textControl, textPart, table, eFieldType.Loopable)
        {
            ApplyNewID(ID);
        }

        /// <summary>
        /// Sets the same ID on the TX table and on this field, then rebuilds the function names.
        /// For ID 5 these are getList5, getIF5, getROWIF5 and hideColumns5.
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
            FunctionNameHideColumns = $"hideColumns{ID}";
        }

        /// <summary>
        /// Works one character at a time: every digit greater than the deleted column is lowered by
        /// one, e.g. "134" with column 3 deleted becomes "133". A multi-digit number is handled
        /// digit by digit, so "12" with column 1 deleted becomes "11".
        /// </summary>
        public void onColumnDelete(int column) 
        {
            string columnsToResize = "";
            foreach(char c in ColumnsToResize) {
                int colID = -1;
                if(int.TryParse(c.ToString(), out colID)) {
                    if(colID > column) {
                        colID--;
                    }
                    columnsToResize += colID.ToString();
                } else {
                    columnsToResize += c.ToString();
                }
            }
            UpdateColumnsToResize(columnsToResize);
        }

        /// <summary>
        /// Same renumbering as onColumnDelete, applied to RowsToLoop: digits above the deleted row
        /// drop by one, and others are unchanged.
        /// </summary>
        public void onRowDelete(int row)
        {
            string rowsToLoop = "";
            foreach (char c in RowsToLoop) {
                int rowID = -1;
                if (int.TryParse(c.ToString(), out rowID)) {
                    if(rowID > row) {
                        rowID--;
                    }
                    rowsToLoop += rowID.ToString();
                } else {
                    rowsToLoop += c.ToString();
                }
            }
            UpdateRowsToLoop(rowsToLoop);
        }

        /// <summary>
        /// Digits at or after the inserted column rise by one, e.g. "24" with column 3 inserted
        /// becomes "25". A 9 that is shifted becomes the two characters "10".
        /// </summary>
        public void onColumnInsert(int column)
        {
            string columnsToResize = "";
            foreach (char c in ColumnsToResize) {
                int colID = -1;
                if (int.TryParse(c.ToString(), out colID)) {
                    if (colID >= column) {
                        colID++;
                    }
                    columnsToResize += colID.ToString();
                } else {
                    columnsToResize += c.ToString();
                }
            }
            UpdateColumnsToResize(columnsToResize);
        }

        /// <summary>
        /// Same renumbering as onColumnInsert, applied to RowsToLoop for an inserted row.
        /// </summary>
        public void onRowInsert(int row)
        {
            string rowsToLoop = "";
            foreach (char c in RowsToLoop) {
                int rowID = -1;
                if (int.TryParse(c.ToString(), out rowID)) {
                    if (rowID >= row) {
                        rowID++;
                    }
                    rowsToLoop += rowID.ToString();
                } else {
                    rowsToLoop += c.ToString();
                }
            }
            UpdateRowsToLoop(rowsToLoop);
        }


        /// <summary>
        /// Version 2 layout: RowsToLoop, three binding codes, ColumnsToResize, the hide-columns
        /// code, DeleteLineBreakBefore, BreakRows as a byte, DeleteLineBreakAfter and
        /// HideWhenNoItems. ReadFrom depends on this exact order.
        /// </summary>
        public override byte[] Write()
        {
            using (MemoryStream ms = new MemoryStream()) {
                using (BinaryWriter bw = new BinaryWriter(ms)) {
                    // Write version
                    bw.Write(2);

                    bw.Write(RowsToLoop);
                    writeBindingCode(bw, CodeListLoop);
                    writeBindingCode(bw, CodeShowLoopable);
                    writeBindingCode(bw, CodeShowItem);
                    bw.Write(ColumnsToResize);
                    writeBindingCode(bw, CodeHideColumns);
                    // Table related before fields
                    bw.Write(DeleteLineBreakBefore);
                    bw.Write((byte)BreakRows);
                    // TableField related after fields
                    bw.Write(DeleteLineBreakAfter);
                    bw.Write(HideWhenNoItems);

                    return ms.ToArray();
                }
            }
        }

        /// <summary>
        /// Position in the data where the table settings end; it is reset to 0 at the start of each
        /// read.
        /// </summary>
        protected long _readFromOffset;
        public override void ReadFrom(byte[] data)
        {
            _readFromOffset = 0;

            using (MemoryStream ms = new MemoryStream(data)) {
                using (BinaryReader br = new BinaryReader(ms)) {
                    int version = br.ReadInt32();//Read version

                    RowsToLoop = br.ReadString();
                    CodeListLoop = readBindingCode(br);
                    CodeShowLoopable = readBindingCode(br);
                    CodeShowItem = readBindingCode(br);
                    ColumnsToResize = br.ReadString();
                    CodeHideColumns = readBindingCode(br);
                    // Table related before fields
                    DeleteLineBreakBefore = br.ReadBoolean();
                    // Before version 2, BreakRows was stored as a bool: true maps to
                    // BreakRowsWithPageBreak and false to DoNotBreak.
                    if(version < 2) {
                        bool oldDefaultBreakRows = br.ReadBoolean();
                        BreakRows = oldDefaultBreakRows ? eBreakMode.BreakRowsWithPageBreak : eBreakMode.DoNotBreak;
                    } else {
                        BreakRows = (eBreakMode)br.ReadByte();
                    }
                    // TableField related after fields
                    DeleteLineBreakAfter = br.ReadBoolean();
                    // Version 0 data has no HideWhenNoItems, so the current value, true by
                    // default, is kept.
                    if (version >= 1) {
                        HideWhenNoItems = br.ReadBoolean();
                    }

                    _readFromOffset = br.BaseStream.Position;
                }
            }
        }

        /// <summary>
        /// Writes a presence flag and then the code only when one is set, so a null binding code
        /// takes one byte.
        /// </summary>
        void writeBindingCode(BinaryWriter bw, BindingCode? bc)
        {
            bw.Write(bc != null);
            if (bc != null) {
                bc.Value.Write(bw);
            }
        }

        /// <summary>
        /// Mirror of writeBindingCode: the flag decides whether a BindingCode follows in the
        /// stream.
        /// </summary>
        BindingCode? readBindingCode(BinaryReader br)
        {
            if (br.ReadBoolean())
                return BindingCode.ReadFrom(br);
            else
                return null;
        }

        public override void ScrollTo()
        {
            base.ScrollTo();

            // GetItem(1, 1) is the first cell. The caret is placed one position before that cell,
            // which is only done when the table has cells.
            if (Field.Cells.Count > 0) {
                TextPart.Selection.Start = Field.Cells.GetItem(1, 1).Start - 1; // Start-1 a table start by a line returns needed to insert fields
            }
            TextPart.Selection.Length = 0;
        }

        /// <summary>
        /// Scrolls first so the caret is at the table before the whole table is selected.
        /// </summary>
        public override void SelectField()
        {
            ScrollTo();
            Field.Select();
        }

        public void UpdateColumnsToResize(string columnsToResize)
        {
            ColumnsToResize = columnsToResize;
        }

        public override string ToString()
        {
            return $"Table ({ID})";
        }
    }
}
