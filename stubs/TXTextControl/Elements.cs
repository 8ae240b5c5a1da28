// Stand-in for TX Text Control's document elements: text fields, tables with rows, columns and cells,
// and the frames (images, text frames, barcodes) anchored in the text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace TXTextControl
{
    public enum HighlightMode { Never, Always, ShowAlways = Always, ShowOnMouseOver, Activated }
    public enum TextFieldPosition { InsideTextField, OutsideTextField, InText = InsideTextField, InCurrentPosition }
    public enum HorizontalAlignment { Left, Right, Center, Justify }
    public enum VerticalAlignment { Top, Center, Bottom }
    public enum ZOrder { BringToFront, BringForward, SendBackward, SendToBack }
    public enum ImageInsertionMode { AsCharacter = 1, InlineWithText = AsCharacter, DisplaceText = 2, DisplaceCompleteLines = 4, AboveTheText = 8, BelowTheText = 16, MoveWithText = 32, FixedOnPage = 64 }
    [Flags]
    public enum FrameInsertionMode { AsCharacter = 1, InlineWithText = AsCharacter, DisplaceText = 2, Square = DisplaceText, DisplaceCompleteLines = 4, TopAndBottom = DisplaceCompleteLines, AboveTheText = 8, InFrontOfText = AboveTheText, BelowTheText = 16, BehindText = BelowTheText, MoveWithText = 32, FixedOnPage = 64, TextAtRightPositionNotAllowed = 128 }
    public enum ImageSaveMode { Auto, SaveAsData, SaveAsFileReference, Uri = SaveAsFileReference, Jpeg, Png, Bmp }
    public enum TextFrameInsertionMode { AsCharacter = 1, InlineWithText = AsCharacter, DisplaceText = 2, DisplaceCompleteLines = 4, AboveTheText = 8, BelowTheText = 16, MoveWithText = 32, FixedOnPage = 64 }

    /// <summary>A named, numbered run of text the program replaces with values.</summary>
    public class TextField
    {
        internal Doc Doc;
        internal string PendingText = string.Empty;
        string _name = string.Empty;

        public TextField() { }
        public TextField(string text) { PendingText = text ?? string.Empty; }

        public int ID { get; set; }
        public string Name { get => _name; set => _name = value ?? string.Empty; }
        public bool Deleteable { get; set; } = true;
        public bool Editable { get; set; } = true;
        public bool DoubledInputPosition { get; set; }
        public bool ShowActivated { get; set; }
        public HighlightMode HighlightMode { get; set; } = HighlightMode.Never;
        public Color HighlightColor { get; set; } = Color.LightGray;
        public bool IsSpellCheckingEnabled { get; set; } = true;
        public object Tag { get; set; }

        internal int AtomCount => Doc == null ? 0 : Doc.Count(a => a.Field == this);

        public string Text
        {
            get
            {
                if (Doc == null) return PendingText;
                return Doc.Visible(new string(Doc.Atoms.Where(a => a.Field == this).Select(a => a.C).ToArray()));
            }
            set
            {
                if (Doc == null) PendingText = value ?? string.Empty;
                else Doc.SetFieldText(this, value ?? string.Empty);
            }
        }

        /// <summary>One-based position of the field's first character.</summary>
        public int Start => Doc == null ? 0 : Doc.IndexOf(a => a.Field == this) + 1;

        public int Length
        {
            get
            {
                if (Doc == null) return PendingText.Length;
                return Doc.Count(a => a.Field == this && a.C != Doc.EmptyField);
            }
        }

        /// <summary>
        /// ScrollTo has an empty body in this stub, so the view never moves, unlike TX Text
        /// Control, where it scrolls the document until the text field is visible.
        /// </summary>
        public void ScrollTo() { }

        internal void Detach() { if (Doc != null) PendingText = Text; Doc = null; }

        internal virtual TextField CloneDetached()
        {
            var f = (TextField)MemberwiseClone();
            f.PendingText = Text;
            f.Doc = null;
            return f;
        }

        public override string ToString() => Text;
    }

    public enum NumberFormat { None, Number, ArabicNumbers = Number, LowercaseLetter, Letters = LowercaseLetter, LowerCaseLetters = LowercaseLetter, UppercaseLetter, CapitalLetters = UppercaseLetter, UpperCaseLetters = UppercaseLetter, LowercaseRoman, RomanNumbers = LowercaseRoman, LowerCaseRomanNumbers = LowercaseRoman, UppercaseRoman, CapitalRomanNumbers = UppercaseRoman, UpperCaseRomanNumbers = UppercaseRoman }

    /// <summary>A field showing the page number; the stand-in has one page per page break.</summary>
    public class PageNumberField : TextField
    {
        public PageNumberField() : base("1") { }
        public PageNumberField(int startNumber, NumberFormat format) : base(startNumber.ToString()) { StartNumber = startNumber; NumberFormat = format; }
        public int StartNumber { get; set; } = 1;
        public NumberFormat NumberFormat { get; set; }
        public bool ShowNumberOfPages { get; set; }
    }

    /// <summary>Base of the objects anchored at one position of the text.</summary>
    public abstract class FrameBase
    {
        internal Doc Doc;
        public int ID { get; set; }
        public string Name { get; set; } = string.Empty;
        public Point Location { get; set; }
        public Size Size { get; set; } = new Size(1440, 1440);
        public Rectangle Bounds => new Rectangle(Location, Size);
        public bool Moveable { get; set; } = true;
        public bool Sizeable { get; set; } = true;
        public int[] TextDistances { get; set; } = new int[4];
        public HorizontalAlignment Alignment { get; set; }
        public object Tag { get; set; }
        internal int InsertionModeValue = 1;
        public FrameInsertionMode InsertionMode { get => (FrameInsertionMode)InsertionModeValue; set => InsertionModeValue = (int)value; }
        /// <summary>Order of overlapping frames; higher is drawn later.</summary>
        internal int ZIndex;

        /// <summary>Moves the frame among the frames of its text part.</summary>
        public bool ChangeZOrder(ZOrder zOrder)
        {
            if (Doc == null) return false;
            var others = Doc.Frames.Where(f => f != this).ToList();
            int max = others.Count == 0 ? 0 : others.Max(f => f.ZIndex), min = others.Count == 0 ? 0 : others.Min(f => f.ZIndex);
            switch (zOrder)
            {
                case ZOrder.BringToFront: ZIndex = max + 1; break;
                case ZOrder.SendToBack: ZIndex = min - 1; break;
                case ZOrder.BringForward: ZIndex = others.Where(f => f.ZIndex > ZIndex).Select(f => f.ZIndex + 1).DefaultIfEmpty(ZIndex).Min(); break;
                case ZOrder.SendBackward: ZIndex = others.Where(f => f.ZIndex < ZIndex).Select(f => f.ZIndex - 1).DefaultIfEmpty(ZIndex).Max(); break;
            }
            return true;
        }

        /// <summary>One-based position of the anchor character.</summary>
        public int TextPosition => Doc == null ? 0 : Doc.PositionOf(this) + 1;

        public void Select()
        {
            if (Doc?.Owner != null) Doc.Owner.Selection.Select(TextPosition - 1, 1);
        }

        internal virtual FrameBase CloneFrame()
        {
            var f = (FrameBase)MemberwiseClone();
            f.Doc = null;
            return f;
        }
    }

    /// <summary>An image held as a bitmap with its file and export settings.</summary>
    public class Image : FrameBase
    {
        public Image() { }
        public Image(System.Drawing.Image image) { SetImage(image); }
        public Image(string fileName, int filterIndex) { FileName = fileName; FilterIndex = filterIndex; SetImage(System.Drawing.Image.FromFile(fileName)); }
        public Image(System.IO.Stream stream) { SetImage(System.Drawing.Image.FromStream(stream)); }

        internal System.Drawing.Image Bitmap;

        void SetImage(System.Drawing.Image image)
        {
            Bitmap = image;
            if (image != null)
                Size = new Size((int)(image.Width * 1440 / Math.Max(1f, image.HorizontalResolution)), (int)(image.Height * 1440 / Math.Max(1f, image.VerticalResolution)));
        }

        public System.Drawing.Image GetImage() => Bitmap;
        public System.Drawing.Image NativeImage => Bitmap;

        public new ImageInsertionMode InsertionMode { get => (ImageInsertionMode)InsertionModeValue; set => InsertionModeValue = (int)value; }
        public int ExportFilterIndex { get; set; }
        public int ExportCompressionQuality { get; set; } = 100;
        public string ExportFileName { get; set; } = string.Empty;
        public int ExportMaxResolution { get; set; }
        public string FileName { get; set; } = string.Empty;
        public int FilterIndex { get; set; }
        public ImageSaveMode SaveMode { get; set; } = ImageSaveMode.SaveAsData;
        /// <summary>
        /// HorizontalScaling and VerticalScaling are only stored in this stub and never change
        /// Size, which SetImage sets once from the bitmap; in TX Text Control these percentages
        /// scale the image as it is shown.
        /// </summary>
        public int HorizontalScaling { get; set; } = 100;
        public int VerticalScaling { get; set; } = 100;
    }

    /// <summary>A frame holding a text part of its own.</summary>
    public class TextFrame : FrameBase, IFormattedText
    {
        internal readonly PartCore Core;

        public TextFrame() : this(new Size(2880, 1440)) { }
        public TextFrame(Size size) { Size = size; Core = new PartCore(this); }

        public new TextFrameInsertionMode InsertionMode { get => (TextFrameInsertionMode)InsertionModeValue; set => InsertionModeValue = (int)value; }
        public int Transparency { get; set; }
        public int BorderWidth { get; set; } = 20;
        public Color BorderColor { get; set; } = Color.Black;
        public Color BackColor { get; set; } = Color.White;
        public int[] InternalMargins { get; set; } = new[] { 100 };
        public VerticalAlignment VerticalAlignment { get; set; }
        public bool Selectable { get; set; } = true;
        public bool Deleteable { get; set; } = true;

        public void Activate() { if (Doc?.Set != null) Doc.Set.Active = this; }
        public void Deactivate() { if (Doc?.Set != null && Doc.Set.Active == this) Doc.Set.Active = null; }

        public string Text { get => Core.Text; set => Core.Text = value; }
        public TableCollection Tables => Core.Tables;
        public TextFieldCollection TextFields => Core.TextFields;
        public ImageCollection Images => Core.Images;
        public BarcodeCollection Barcodes => Core.Barcodes;
        public TextFrameCollection TextFrames => Core.TextFrames;
        public FrameCollection Frames => Core.Frames;
        public Selection Selection => Core.Selection;
        public InputPosition InputPosition { get => Core.InputPosition; set => Core.InputPosition = value; }

        internal override FrameBase CloneFrame()
        {
            var f = new TextFrame(Size) { ID = ID, Name = Name, Location = Location, InsertionModeValue = InsertionModeValue, BorderWidth = BorderWidth, BackColor = BackColor, BorderColor = BorderColor, InternalMargins = InternalMargins };
            f.Core.Doc.InsertDoc(0, Core.Doc.Copy(0, Core.Doc.Length, f));
            return f;
        }
    }

    [Flags]
    public enum HeaderFooterType { Header = 1, Footer = 2, FirstPageHeader = 4, HeaderFirstPage = FirstPageHeader, FirstPageFooter = 8, All = 15 }

    /// <summary>The header or footer text of the document.</summary>
    public class HeaderFooter : IFormattedText
    {
        internal readonly PartCore Core;
        internal HeaderFooter(HeaderFooterType type) { Type = type; Core = new PartCore(this); }

        public HeaderFooterType Type { get; }
        public TextFieldCollection PageNumberFields => new TextFieldCollection(Core) { Filter = f => f is PageNumberField };
        public int Distance { get; set; } = 720;
        public bool ConnectedToPrevious { get; set; }

        public void Activate() { Core.Activate(); }
        public void Deactivate() { Core.Deactivate(); }

        public string Text { get => Core.Text; set => Core.Text = value; }
        public TableCollection Tables => Core.Tables;
        public TextFieldCollection TextFields => Core.TextFields;
        public ImageCollection Images => Core.Images;
        public BarcodeCollection Barcodes => Core.Barcodes;
        public TextFrameCollection TextFrames => Core.TextFrames;
        public FrameCollection Frames => Core.Frames;
        public Selection Selection => Core.Selection;
        public InputPosition InputPosition { get => Core.InputPosition; set => Core.InputPosition = value; }
    }

    /// <summary>A table: its cells form a grid of rows and columns, numbered from 1.</summary>
    public class Table
    {
        internal Doc Doc;
        internal readonly List<List<TableCell>> Grid = new List<List<TableCell>>();

        public int ID { get; set; }
        public string Name { get; set; } = string.Empty;
        /// <summary>
        /// OuterTable, NestedTables and NestedLevel are fixed in this stub (null, false, 0), so a
        /// table never reports nesting, unlike TX Text Control, which gives the enclosing table and
        /// the nesting depth of a nested table.
        /// </summary>
        public Table OuterTable => null;
        public bool NestedTables => false;
        public int NestedLevel => 0;
        public bool CanSplit { get; set; } = true;

        public TableCellCollection Cells => new TableCellCollection(this);
        public TableRowCollection Rows => new TableRowCollection(this);
        public TableColumnCollection Columns => new TableColumnCollection(this);

        public TableCellFormat CellFormat => new TableCellFormat(Grid.SelectMany(r => r).ToList());

        internal int ColumnCount => Grid.Count == 0 ? 0 : Grid.Max(r => r.Count);

        public void Select() => Select(1, 1, Grid.Count, ColumnCount);

        /// <summary>Selects from one cell to another (rows and columns numbered from 1).</summary>
        public void Select(int startRow, int startColumn, int stopRow, int stopColumn)
        {
            if (Doc?.Owner == null) return;
            TableCell a = Cells.GetItem(startRow, startColumn), b = Cells.GetItem(stopRow, stopColumn);
            if (a == null || b == null) return;
            int s = a.Start - 1;
            int e = Doc.IndexOf(x => x.Cell == b && x.C == Doc.CellEnd);
            Doc.Owner.Selection.Select(s, Math.Max(0, e - s));
        }

        /// <summary>The selected cells of one row (at least the cell at the input position).</summary>
        List<TableCell> SelectedCells()
        {
            if (Doc?.Owner == null) return new List<TableCell>();
            Selection s = Doc.Owner.Selection;
            return Doc.Atoms.Skip(s.Start).Take(Math.Max(1, s.Length)).Where(a => a.Cell?.Table == this).Select(a => a.Cell).Distinct().ToList();
        }

        public bool CanMergeCells { get { var c = SelectedCells(); return c.Count > 1 && c.Select(x => x.Row).Distinct().Count() == 1; } }
        public bool CanSplitCells => SelectedCells().Count == 1;

        /// <summary>Joins the selected cells of a row into the first: texts follow each other, widths add up.</summary>
        public bool MergeCells()
        {
            if (!CanMergeCells) return false;
            var cells = SelectedCells().OrderBy(c => c.Column).ToList();
            TableCell first = cells[0];
            foreach (TableCell c in cells.Skip(1))
            {
                foreach (Atom a in Doc.Atoms.Where(a => a.Cell == c && a.C != Doc.CellEnd)) a.Cell = first;
                int end = Doc.IndexOf(a => a.Cell == first && a.C == Doc.CellEnd);
                var moved = Doc.Atoms.Where(a => a.Cell == first && a.C != Doc.CellEnd && Doc.Atoms.IndexOf(a) > end).ToList();
                foreach (Atom a in moved) Doc.Atoms.Remove(a);
                Doc.Atoms.InsertRange(Doc.IndexOf(a => a.Cell == first && a.C == Doc.CellEnd), moved);
                Doc.Atoms.RemoveAll(a => a.Cell == c);
                first.Width += c.Width;
                Grid[first.Row - 1].Remove(c);
            }
            return true;
        }

        /// <summary>Splits the cell at the input position into two of half its width.</summary>
        public bool SplitCells()
        {
            if (!CanSplitCells) return false;
            TableCell cell = SelectedCells()[0];
            var added = new TableCell(this) { Width = cell.Width / 2 };
            cell.Width -= added.Width;
            int end = Doc.IndexOf(a => a.Cell == cell && a.C == Doc.CellEnd);
            Doc.Atoms.Insert(end + 1, new Atom(Doc.CellEnd, Doc.Current) { Cell = added });
            List<TableCell> row = Grid[cell.Row - 1];
            row.Insert(row.IndexOf(cell) + 1, added);
            return true;
        }

        /// <summary>Cuts the table above (Before) or below (After) the row at the input position into a table of its own.</summary>
        public bool Split(TableAddPosition position)
        {
            var cells = SelectedCells();
            if (cells.Count == 0) return false;
            int at = cells[0].Row - (position == TableAddPosition.Before ? 1 : 0);
            if (at < 1 || at >= Grid.Count) return false;
            var second = new Table { Doc = Doc };
            foreach (List<TableCell> row in Grid.Skip(at).ToList())
            {
                foreach (TableCell c in row) c.Table = second;
                second.Grid.Add(row);
                Grid.Remove(row);
            }
            int pos = Doc.IndexOf(a => a.Cell != null && a.Cell.Table == second);
            Doc.Atoms.Insert(pos, new Atom('\n', Doc.Current) { P = Doc.CurrentPara.Clone() });
            Doc.Tables.Add(second);
            Doc.Created?.Invoke(second);
            return true;
        }

        internal void RowsInsert(int index, int count)
        {
            int cols = ColumnCount;
            for (int n = 0; n < count; n++)
            {
                // rows are inserted before the row at index (1-based), or appended
                int pos;
                if (index <= Grid.Count)
                    pos = Doc.IndexOf(a => a.Cell != null && a.Cell == Grid[index - 1][0]);
                else
                    pos = Doc.IndexOf(a => a.Cell == Grid[Grid.Count - 1].Last() && a.C == Doc.CellEnd) + 1;
                var template = Grid[Math.Min(index, Grid.Count) - 1];
                var row = new List<TableCell>();
                for (int c = 0; c < cols; c++)
                {
                    var cell = new TableCell(this) { Width = c < template.Count ? template[c].Width : 2000 };
                    row.Add(cell);
                    Doc.Atoms.Insert(pos++, new Atom(Doc.CellEnd, Doc.Current) { Cell = cell });
                }
                Grid.Insert(Math.Min(index - 1, Grid.Count), row);
                index++;
            }
        }

        internal void RowRemove(int index)
        {
            if (index < 1 || index > Grid.Count) return;
            var row = Grid[index - 1];
            Doc.Atoms.RemoveAll(a => a.Cell != null && row.Contains(a.Cell));
            foreach (TextField f in Doc.Fields.Where(f => f.AtomCount == 0).ToList()) { Doc.Fields.Remove(f); f.Detach(); }
            Grid.RemoveAt(index - 1);
            if (Grid.Count == 0) { Doc.Tables.Remove(this); Doc = null; }
        }

        internal void ColumnRemove(int index)
        {
            foreach (var row in Grid)
            {
                if (index < 1 || index > row.Count) continue;
                TableCell cell = row[index - 1];
                Doc.Atoms.RemoveAll(a => a.Cell == cell);
                row.RemoveAt(index - 1);
            }
            foreach (TextField f in Doc.Fields.Where(f => f.AtomCount == 0).ToList()) { Doc.Fields.Remove(f); f.Detach(); }
        }

        internal void ColumnInsert(int index)
        {
            foreach (var row in Grid)
            {
                var cell = new TableCell(this) { Width = 2000 };
                int at = Math.Min(index - 1, row.Count);
                int pos = at < row.Count ? Doc.IndexOf(a => a.Cell == row[at])
                                         : Doc.IndexOf(a => a.Cell == row[row.Count - 1] && a.C == Doc.CellEnd) + 1;
                Doc.Atoms.Insert(pos, new Atom(Doc.CellEnd, Doc.Current) { Cell = cell });
                row.Insert(at, cell);
            }
        }
    }

    /// <summary>
    /// In this stub the cell list handed to the constructor is never read, and the properties only
    /// hold values on this object. Table, TableCell, TableRow and TableColumn each build a new
    /// TableCellFormat on every read of CellFormat. So a value set through them is lost, and a read
    /// always gives the defaults (zero widths and distances, white, Top). In TX Text Control these
    /// properties read and format the cells themselves.
    /// </summary>
    public class TableCellFormat
    {
        readonly List<TableCell> _cells;
        internal TableCellFormat(List<TableCell> cells) { _cells = cells; }
        public int LeftBorderWidth { get; set; }
        public int RightBorderWidth { get; set; }
        public int TopBorderWidth { get; set; }
        public int BottomBorderWidth { get; set; }
        public Color BackColor { get; set; } = Color.White;
        public VerticalAlignment VerticalAlignment { get; set; }
        public int LeftTextDistance { get; set; }
        public int RightTextDistance { get; set; }
        public int TopTextDistance { get; set; }
        public int BottomTextDistance { get; set; }
    }

    public class TableCell
    {
        internal TableCell(Table table) { Table = table; }
        internal Table Table;
        public string Name { get; set; } = string.Empty;
        public int Width { get; set; }
        public TableCellFormat CellFormat => new TableCellFormat(new List<TableCell> { this });

        public int Row => Table.Grid.FindIndex(r => r.Contains(this)) + 1;
        public int Column => Table.Grid.First(r => r.Contains(this)).IndexOf(this) + 1;
        public void Select() => Table.Select(Row, Column, Row, Column);
        internal bool IsLastInRow { get { var r = Table.Grid.FirstOrDefault(x => x.Contains(this)); return r != null && r.Last() == this; } }

        /// <summary>One-based position of the cell's first character.</summary>
        public int Start => Table.Doc == null ? 0 : Table.Doc.IndexOf(a => a.Cell == this) + 1;
        public int Length => Table.Doc == null ? 0 : Table.Doc.Count(a => a.Cell == this && a.C != Doc.CellEnd);

        public string Text
        {
            get => Table.Doc == null ? string.Empty : Doc.Visible(new string(Table.Doc.Atoms.Where(a => a.Cell == this && a.C != Doc.CellEnd).Select(a => a.C).ToArray()));
            set
            {
                Doc d = Table.Doc;
                if (d == null) return;
                int s = Start - 1;
                d.Delete(s, Length);
                d.InsertText(s, value ?? string.Empty);
            }
        }
    }

    public class TableRow
    {
        internal TableRow(Table t, int row) { _t = t; Row = row; }
        readonly Table _t;
        public int Row { get; }
        /// <summary>
        /// IsHeader and Height live only on this TableRow object, and GetItem and the enumerator
        /// create a new one on each call, so in this stub neither value reaches the table; in TX
        /// Text Control they mark a repeated header row and set the row height.
        /// </summary>
        public bool IsHeader { get; set; }
        public int Height { get; set; }
        public TableCellFormat CellFormat => new TableCellFormat(_t.Grid[Row - 1]);
        public void Select() => _t.Select(Row, 1, Row, _t.Grid[Row - 1].Count);
    }

    public class TableColumn
    {
        internal TableColumn(Table t, int column) { _t = t; Column = column; }
        readonly Table _t;
        public int Column { get; }
        public int Width
        {
            get => _t.Grid.Count > 0 && Column <= _t.Grid[0].Count ? _t.Grid[0][Column - 1].Width : 0;
            set { foreach (var r in _t.Grid) if (Column <= r.Count) r[Column - 1].Width = value; }
        }
        public TableCellFormat CellFormat => new TableCellFormat(_t.Grid.Where(r => Column <= r.Count).Select(r => r[Column - 1]).ToList());
        public void Select() => _t.Select(1, Column, _t.Grid.Count, Column);
    }

    public enum TableAddPosition { Before, After }

    public class TableCellCollection : IEnumerable
    {
        readonly Table _t;
        internal TableCellCollection(Table t) { _t = t; }
        public int Count => _t.Grid.Sum(r => r.Count);
        public bool CanRemove => GetItem() != null && _t.Grid[GetItem().Row - 1].Count > 1;

        /// <summary>Removes the cell at the input position (never the last of its row).</summary>
        public bool Remove()
        {
            if (!CanRemove) return false;
            TableCell c = GetItem();
            _t.Doc.Atoms.RemoveAll(a => a.Cell == c);
            _t.Grid[c.Row - 1].Remove(c);
            return true;
        }

        public TableCell GetItem(int row, int column)
        {
            if (row < 1 || row > _t.Grid.Count || column < 1 || column > _t.Grid[row - 1].Count) return null;
            return _t.Grid[row - 1][column - 1];
        }

        /// <summary>The cell at the input position.</summary>
        public TableCell GetItem()
        {
            Doc d = _t.Doc;
            if (d?.Owner == null) return null;
            int p = d.Owner.Selection.Start;
            if (p < d.Atoms.Count && d.Atoms[p].Cell?.Table == _t) return d.Atoms[p].Cell;
            return null;
        }

        public IEnumerator GetEnumerator() => _t.Grid.SelectMany(r => r).ToList().GetEnumerator();
    }

    public class TableRowCollection : IEnumerable
    {
        readonly Table _t;
        internal TableRowCollection(Table t) { _t = t; }
        public int Count => _t.Grid.Count;
        public bool CanAdd => _t.Cells.GetItem() != null;
        public bool CanRemove => _t.Cells.GetItem() != null;
        public TableRow GetItem(int row) => row >= 1 && row <= _t.Grid.Count ? new TableRow(_t, row) : null;

        public TableRow GetItem()
        {
            TableCell c = _t.Cells.GetItem();
            return c == null ? null : new TableRow(_t, c.Row);
        }

        public bool Add(TableAddPosition position, int numberOfRows)
        {
            TableCell c = _t.Cells.GetItem() ?? _t.Grid.Last().Last();
            _t.RowsInsert(position == TableAddPosition.Before ? c.Row : c.Row + 1, numberOfRows);
            return true;
        }

        public bool Add(int row, int numberOfRows) { _t.RowsInsert(row, numberOfRows); return true; }

        public bool Remove(int row) { if (row < 1 || row > Count) return false; _t.RowRemove(row); return true; }

        /// <summary>Removes the row at the input position.</summary>
        public bool Remove()
        {
            TableCell c = _t.Cells.GetItem();
            if (c == null) return false;
            _t.RowRemove(c.Row);
            return true;
        }

        public IEnumerator GetEnumerator() => Enumerable.Range(1, _t.Grid.Count).Select(r => new TableRow(_t, r)).ToList().GetEnumerator();
    }

    public class TableColumnCollection : IEnumerable
    {
        readonly Table _t;
        internal TableColumnCollection(Table t) { _t = t; }
        public int Count => _t.ColumnCount;
        public bool CanAdd => _t.Cells.GetItem() != null;
        public bool CanRemove => _t.Cells.GetItem() != null && Count > 1;
        public TableColumn GetItem(int column) => column >= 1 && column <= Count ? new TableColumn(_t, column) : null;

        public TableColumn GetItem()
        {
            TableCell c = _t.Cells.GetItem();
            return c == null ? null : new TableColumn(_t, c.Column);
        }

        public bool Add(TableAddPosition position)
        {
            TableCell c = _t.Cells.GetItem() ?? _t.Grid[0].Last();
            _t.ColumnInsert(position == TableAddPosition.Before ? c.Column : c.Column + 1);
            return true;
        }

        public bool Remove(int column) { if (column < 1 || column > Count) return false; _t.ColumnRemove(column); return true; }

        /// <summary>Removes the column at the input position.</summary>
        public bool Remove()
        {
            TableCell c = _t.Cells.GetItem();
            if (c == null) return false;
            _t.ColumnRemove(c.Column);
            return true;
        }

        public IEnumerator GetEnumerator() => Enumerable.Range(1, Count).Select(c => new TableColumn(_t, c)).ToList().GetEnumerator();
    }
}
