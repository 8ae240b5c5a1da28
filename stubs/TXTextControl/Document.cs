// Stand-in for TX Text Control's document engine: the text of one part (main text, header/footer or
// text frame) as a run of characters, each carrying its format and the field, table cell or object
// it belongs to. Positions are indexes into that run.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;

namespace TXTextControl
{
    internal sealed class CharFormat
    {
        public bool Bold, Italic, Underline, Strikeout;
        public int Baseline;
        public string FontName = "Arial";
        public int FontSize = 200; // twips (10 pt)
        public Color ForeColor = Color.Black;
        public Color BackColor = Color.Transparent;

        public CharFormat Clone() => (CharFormat)MemberwiseClone();

        public bool Same(CharFormat o) =>
            o != null && Bold == o.Bold && Italic == o.Italic && Underline == o.Underline && Strikeout == o.Strikeout
            && Baseline == o.Baseline && FontName == o.FontName && FontSize == o.FontSize && ForeColor.ToArgb() == o.ForeColor.ToArgb()
            && BackColor.ToArgb() == o.BackColor.ToArgb();
    }

    internal sealed class ParaFormat
    {
        public HorizontalAlignment Alignment = HorizontalAlignment.Left;
        public ListType List;
        public NumberFormat Numbering = NumberFormat.ArabicNumbers;
        public int Level = 1, LineSpacing = 100, LeftIndent, Frame;
        public char Bullet = '\u2022';
        public string Style = "[Normal]";
        public ParaFormat Clone() => (ParaFormat)MemberwiseClone();
    }

    /// <summary>One character position. '\n' ends a paragraph, '\f' breaks a page, '\a' ends a
    /// table cell, '\uFFFC' anchors an object (image, frame, barcode), '\u200B' keeps an empty field.</summary>
    internal sealed class Atom
    {
        public char C;
        public CharFormat F;
        public ParaFormat P;
        public TextField Field;
        public TableCell Cell;
        public object Obj;

        public Atom(char c, CharFormat f) { C = c; F = f; }
    }

    internal sealed class Doc
    {
        public const char CellEnd = '\a';
        public const char ObjectMark = '\uFFFC';
        public const char EmptyField = '\u200B';
        public const char SectionBreak = '\v';

        public readonly List<Atom> Atoms = new List<Atom>();
        public readonly List<TextField> Fields = new List<TextField>();
        public readonly List<Table> Tables = new List<Table>();
        public readonly List<FrameBase> Frames = new List<FrameBase>();
        public CharFormat Current = new CharFormat();
        public ParaFormat CurrentPara = new ParaFormat();
        public readonly IFormattedText Owner;
        public DocSet Set;
        /// <summary>Told of each field, table or frame that enters or leaves the document.</summary>
        public Action<object> Created, Deleted;

        public Doc(IFormattedText owner) { Owner = owner; }

        public int Length => Atoms.Count;

        public void Clear()
        {
            Atoms.Clear();
            foreach (TextField f in Fields) f.Detach();
            Fields.Clear();
            foreach (Table t in Tables) t.Doc = null;
            Tables.Clear();
            foreach (FrameBase f in Frames) f.Doc = null;
            Frames.Clear();
        }

        /// <summary>One character per position, cell ends shown as tab (row end as line end).</summary>
        public string Flat()
        {
            var sb = new StringBuilder(Atoms.Count);
            for (int i = 0; i < Atoms.Count; i++)
            {
                Atom a = Atoms[i];
                if (a.C == CellEnd)
                    sb.Append(a.Cell.IsLastInRow ? '\n' : '\t');
                else if (a.C == SectionBreak)
                    sb.Append('\f');
                else
                    sb.Append(a.C);
            }
            return sb.ToString();
        }

        public string Text(int start, int length)
        {
            string flat = Flat();
            start = Math.Max(0, Math.Min(start, flat.Length));
            length = Math.Max(0, Math.Min(length, flat.Length - start));
            return Visible(flat.Substring(start, length));
        }

        public static string Visible(string s) => s.Replace(EmptyField.ToString(), "").Replace(ObjectMark.ToString(), "");

        public int IndexOf(Func<Atom, bool> pred)
        {
            for (int i = 0; i < Atoms.Count; i++) if (pred(Atoms[i])) return i;
            return -1;
        }

        public int Count(Func<Atom, bool> pred) => Atoms.Count(pred);

        /// <summary>Inserts text at a position; new characters join the field or cell they are typed into.</summary>
        public void InsertText(int pos, string text, CharFormat fmt = null)
        {
            pos = Math.Max(0, Math.Min(pos, Atoms.Count));
            Atom before = pos > 0 ? Atoms[pos - 1] : null;
            Atom after = pos < Atoms.Count ? Atoms[pos] : null;
            TableCell cell = after != null && after.Cell != null ? after.Cell : null;
            TextField field = before != null && after != null && before.Field != null && before.Field == after.Field ? before.Field : null;
            CharFormat f = fmt ?? (before != null && before.C != '\n' ? before.F : Current);
            text = text.Replace("\r\n", "\n").Replace('\r', '\n');
            foreach (char c in text)
            {
                var a = new Atom(c, f) { Cell = cell, Field = field };
                if (c == '\n') a.P = CurrentPara.Clone();
                Atoms.Insert(pos++, a);
            }
        }

        /// <summary>Removes a range; table cell ends stay, and fields or objects left without
        /// characters leave the document.</summary>
        public void Delete(int start, int length)
        {
            start = Math.Max(0, start);
            int end = Math.Min(Atoms.Count, start + Math.Max(0, length));
            for (int i = end - 1; i >= start; i--)
            {
                Atom a = Atoms[i];
                if (a.C == CellEnd) continue;
                Atoms.RemoveAt(i);
                if (a.Obj is FrameBase fb) { Frames.Remove(fb); fb.Doc = null; Deleted?.Invoke(fb); }
            }
            foreach (TextField f in Fields.ToList())
                if (f.AtomCount == 0) { Fields.Remove(f); f.Detach(); Deleted?.Invoke(f); }
        }

        public void InsertObject(int pos, FrameBase obj)
        {
            pos = Math.Max(0, Math.Min(pos, Atoms.Count));
            TableCell cell = pos < Atoms.Count ? Atoms[pos].Cell : null;
            Atoms.Insert(pos, new Atom(ObjectMark, Current) { Obj = obj, Cell = cell });
            obj.Doc = this;
            Frames.Add(obj);
            Created?.Invoke(obj);
        }

        public void RemoveObject(FrameBase obj)
        {
            int i = IndexOf(a => a.Obj == obj);
            if (i >= 0) Atoms.RemoveAt(i);
            Frames.Remove(obj);
            obj.Doc = null;
            Deleted?.Invoke(obj);
        }

        public int PositionOf(object obj) => IndexOf(a => a.Obj == obj);

        public bool AddField(TextField field, int pos)
        {
            if (field.Doc != null) return false;
            pos = Math.Max(0, Math.Min(pos, Atoms.Count));
            Atom after = pos < Atoms.Count ? Atoms[pos] : null;
            // A field is never put into another field.
            if (after != null && after.Field != null && pos > 0 && Atoms[pos - 1].Field == after.Field)
                return false;
            string text = string.IsNullOrEmpty(field.PendingText) ? EmptyField.ToString() : field.PendingText;
            TableCell cell = after?.Cell;
            CharFormat f = pos > 0 && Atoms[pos - 1].C != '\n' ? Atoms[pos - 1].F : Current;
            foreach (char c in text.Replace("\r\n", "\n"))
                Atoms.Insert(pos++, new Atom(c, f) { Field = field, Cell = cell, P = c == '\n' ? CurrentPara.Clone() : null });
            field.Doc = this;
            Fields.Add(field);
            Created?.Invoke(field);
            return true;
        }

        public void RemoveField(TextField field, bool keepText)
        {
            foreach (Atom a in Atoms.Where(x => x.Field == field).ToList())
            {
                if (keepText && a.C != EmptyField) a.Field = null;
                else Atoms.Remove(a);
            }
            Fields.Remove(field);
            field.Detach();
            Deleted?.Invoke(field);
        }

        public void SetFieldText(TextField field, string text)
        {
            int start = IndexOf(a => a.Field == field);
            Atom first = Atoms[start];
            Atoms.RemoveAll(a => a.Field == field);
            if (string.IsNullOrEmpty(text)) text = EmptyField.ToString();
            int pos = start;
            foreach (char c in text.Replace("\r\n", "\n"))
                Atoms.Insert(pos++, new Atom(c, first.F) { Field = field, Cell = first.Cell, P = c == '\n' ? CurrentPara.Clone() : null });
        }

        public IEnumerable<TextField> FieldsInOrder() =>
            Fields.OrderBy(f => IndexOf(a => a.Field == f));

        public IEnumerable<Table> TablesInOrder() =>
            Tables.OrderBy(t => IndexOf(a => a.Cell != null && a.Cell.Table == t));

        public IEnumerable<FrameBase> FramesInOrder() =>
            Frames.OrderBy(f => IndexOf(a => a.Obj == f));

        /// <summary>Start of the paragraph holding a position.</summary>
        public int ParagraphStart(int pos)
        {
            int i = Math.Min(pos, Atoms.Count) - 1;
            while (i >= 0 && Atoms[i].C != '\n' && Atoms[i].C != CellEnd) i--;
            return i + 1;
        }

        /// <summary>Inserts an empty table of rows x columns at a paragraph start.</summary>
        public Table InsertTable(int pos, int rows, int columns, int id)
        {
            if (rows < 1 || columns < 1) return null;
            pos = Math.Max(0, Math.Min(pos, Atoms.Count));
            if (pos < Atoms.Count && Atoms[pos].Cell != null) return null; // no table inside a table
            if (pos != ParagraphStart(pos))
            {
                InsertText(pos, "\n");
                pos++;
            }
            var table = new Table { ID = id, Doc = this };
            for (int r = 1; r <= rows; r++)
            {
                var row = new List<TableCell>();
                for (int c = 1; c <= columns; c++)
                {
                    var cell = new TableCell(table) { Width = 2000 };
                    row.Add(cell);
                    Atoms.Insert(pos++, new Atom(CellEnd, Current) { Cell = cell });
                }
                table.Grid.Add(row);
            }
            if (pos >= Atoms.Count || Atoms[pos].C != '\n' || Atoms[pos].Cell != null)
                Atoms.Insert(pos, new Atom('\n', Current) { P = CurrentPara.Clone() });
            Tables.Add(table);
            Created?.Invoke(table);
            return table;
        }

        public void RemoveTable(Table table)
        {
            Atoms.RemoveAll(a => a.Cell != null && a.Cell.Table == table);
            foreach (TextField f in Fields.Where(f => f.AtomCount == 0).ToList()) { Fields.Remove(f); f.Detach(); }
            Tables.Remove(table);
            table.Doc = null;
            Deleted?.Invoke(table);
        }

        public Table TableAt(int pos)
        {
            if (pos < Atoms.Count && Atoms[pos].Cell != null) return Atoms[pos].Cell.Table;
            if (pos > 0 && pos - 1 < Atoms.Count && Atoms[pos - 1].Cell != null && Atoms[pos - 1].C != CellEnd) return Atoms[pos - 1].Cell.Table;
            return null;
        }

        public TextField FieldAt(int pos)
        {
            if (pos < Atoms.Count && Atoms[pos].Field != null) return Atoms[pos].Field;
            if (pos > 0 && pos - 1 < Atoms.Count && Atoms[pos - 1].Field != null) return Atoms[pos - 1].Field;
            return null;
        }

        /// <summary>Copies a range into a new document (fields, tables and objects cloned).</summary>
        public Doc Copy(int start, int length, IFormattedText owner)
        {
            var d = new Doc(owner);
            int end = Math.Min(Atoms.Count, start + length);
            var fieldMap = new Dictionary<TextField, TextField>();
            var cellMap = new Dictionary<TableCell, TableCell>();
            var tableMap = new Dictionary<Table, Table>();
            for (int i = Math.Max(0, start); i < end; i++)
            {
                Atom a = Atoms[i];
                var n = new Atom(a.C, a.F) { P = a.P };
                if (a.Field != null)
                {
                    if (!fieldMap.TryGetValue(a.Field, out TextField nf))
                    {
                        nf = a.Field.CloneDetached();
                        nf.Doc = d;
                        d.Fields.Add(nf);
                        fieldMap[a.Field] = nf;
                    }
                    n.Field = nf;
                }
                if (a.Cell != null)
                {
                    if (!tableMap.TryGetValue(a.Cell.Table, out Table nt))
                    {
                        nt = new Table { ID = a.Cell.Table.ID, Doc = d };
                        tableMap[a.Cell.Table] = nt;
                        d.Tables.Add(nt);
                    }
                    if (!cellMap.TryGetValue(a.Cell, out TableCell nc))
                    {
                        nc = new TableCell(nt) { Width = a.Cell.Width, Name = a.Cell.Name };
                        cellMap[a.Cell] = nc;
                        AddCellToCopy(nt, a.Cell, nc);
                    }
                    n.Cell = nc;
                }
                if (a.Obj is FrameBase fb)
                {
                    FrameBase nfb = fb.CloneFrame();
                    nfb.Doc = d;
                    d.Frames.Add(nfb);
                    n.Obj = nfb;
                }
                d.Atoms.Add(n);
            }
            return d;
        }

        static void AddCellToCopy(Table nt, TableCell src, TableCell nc)
        {
            // rows of the copy follow the rows of the source in order
            List<TableCell> srcRow = src.Table.Grid[src.Row - 1];
            int idx = srcRow.IndexOf(src);
            if (idx == 0 || nt.Grid.Count == 0) nt.Grid.Add(new List<TableCell>());
            nt.Grid[nt.Grid.Count - 1].Add(nc);
        }

        /// <summary>Moves the content of another document into this one at a position.</summary>
        public void InsertDoc(int pos, Doc src)
        {
            pos = Math.Max(0, Math.Min(pos, Atoms.Count));
            bool hasTable = src.Tables.Count > 0;
            if (hasTable && pos != ParagraphStart(pos)) { InsertText(pos, "\n"); pos++; }
            TableCell cell = !hasTable && pos < Atoms.Count ? Atoms[pos].Cell : null;
            foreach (Atom a in src.Atoms)
            {
                if (a.Cell == null) a.Cell = cell;
                Atoms.Insert(pos++, a);
            }
            var added = new List<object>();
            foreach (TextField f in src.Fields) { f.Doc = this; Fields.Add(f); added.Add(f); }
            foreach (Table t in src.Tables) { t.Doc = this; Tables.Add(t); added.Add(t); }
            foreach (FrameBase f in src.Frames) { f.Doc = this; Frames.Add(f); added.Add(f); }
            src.Atoms.Clear(); src.Fields.Clear(); src.Tables.Clear(); src.Frames.Clear();
            foreach (object o in added) Created?.Invoke(o);
        }

        public void ApplyFormat(int start, int length, Action<CharFormat> change)
        {
            int end = Math.Min(Atoms.Count, start + length);
            for (int i = Math.Max(0, start); i < end; i++)
            {
                CharFormat f = Atoms[i].F.Clone();
                change(f);
                Atoms[i].F = f;
            }
            if (length == 0)
            {
                Current = Current.Clone();
                change(Current);
            }
        }

        public void ApplyPara(int start, int length, Action<ParaFormat> change)
        {
            int i = Math.Max(0, start);
            int end = Math.Min(Atoms.Count, start + Math.Max(1, length));
            bool any = false;
            for (; i < Atoms.Count; i++)
            {
                if (Atoms[i].C == '\n')
                {
                    Atoms[i].P = (Atoms[i].P ?? new ParaFormat()).Clone();
                    change(Atoms[i].P);
                    any = true;
                    if (i >= end - 1) break;
                }
            }
            if (!any) { CurrentPara = CurrentPara.Clone(); change(CurrentPara); }
        }

        public ParaFormat ParaAt(int pos)
        {
            for (int i = Math.Max(0, pos); i < Atoms.Count; i++)
                if (Atoms[i].C == '\n') return Atoms[i].P ?? new ParaFormat();
            return CurrentPara;
        }

        public CharFormat FormatAt(int pos)
        {
            if (pos > 0 && pos <= Atoms.Count) return Atoms[pos - 1].F;
            if (pos < Atoms.Count) return Atoms[pos].F;
            return Current;
        }

        public int Find(string text, int start, bool matchCase)
        {
            if (string.IsNullOrEmpty(text)) return -1;
            string flat = Flat();
            if (start < 0 || start > flat.Length) return -1;
            return flat.IndexOf(text, start, matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
        }
    }
}
