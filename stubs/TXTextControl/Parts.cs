// Stand-in for TX Text Control's text parts (IFormattedText), their element collections, the
// selection and the input position.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace TXTextControl
{
    /// <summary>A part of the document that holds formatted text: main text, header/footer or text frame.</summary>
    public interface IFormattedText
    {
        TableCollection Tables { get; }
        TextFieldCollection TextFields { get; }
        ImageCollection Images { get; }
        BarcodeCollection Barcodes { get; }
        TextFrameCollection TextFrames { get; }
        FrameCollection Frames { get; }
        Selection Selection { get; }
        InputPosition InputPosition { get; set; }
        string Text { get; set; }
    }

    /// <summary>What every text part shares: its document, collections and selection.</summary>
    internal sealed class PartCore
    {
        public readonly Doc Doc;
        public readonly Selection Selection;
        public readonly IFormattedText Owner;
        public Action<PartCore> Activated;
        public Action<PartCore> Deactivated;
        public bool GridLines = true;

        public PartCore(IFormattedText owner)
        {
            Owner = owner;
            Doc = new Doc(owner);
            Selection = new Selection(Doc);
        }

        public void Activate() => Activated?.Invoke(this);
        public void Deactivate() => Deactivated?.Invoke(this);

        public string Text
        {
            get => Doc.Visible(Doc.Flat());
            set
            {
                Doc.Clear();
                Doc.InsertText(0, value ?? string.Empty);
                Selection.Select(0, 0);
            }
        }

        public TableCollection Tables => new TableCollection(this);
        public TextFieldCollection TextFields => new TextFieldCollection(this);
        public ImageCollection Images => new ImageCollection(this);
        public BarcodeCollection Barcodes => new BarcodeCollection(this);
        public TextFrameCollection TextFrames => new TextFrameCollection(this);
        public FrameCollection Frames => new FrameCollection(this);

        public InputPosition InputPosition
        {
            get => new InputPosition(Selection.Start + Selection.Length);
            set
            {
                int p = value.TextPosition;
                // A position inside a field moves before or after it as asked.
                TextField f = p > 0 && p < Doc.Length && Doc.Atoms[p].Field != null && Doc.Atoms[p - 1].Field == Doc.Atoms[p].Field ? Doc.Atoms[p].Field : null;
                if (f != null && value.TextFieldPosition == TextFieldPosition.OutsideTextField)
                    p = f.Start - 1;
                Selection.Select(p, 0);
            }
        }
    }

    public class InputPosition
    {
        public InputPosition(int textPosition) { TextPosition = textPosition; }
        public InputPosition(int textPosition, TextFieldPosition textFieldPosition) { TextPosition = textPosition; TextFieldPosition = textFieldPosition; }
        /// <summary>
        /// This stub takes column as the zero-based text position and ignores page and line, unlike
        /// TX Text Control, which computes the text position from the page, line and column. For
        /// example, (2, 3, 5) gives TextPosition 5 here whatever the second page holds.
        /// </summary>
        public InputPosition(int page, int line, int column) { Page = page; Line = line; Column = column; TextPosition = column; }
        /// <summary>
        /// In this stub TextPosition stays 0 for a location, so setting such an input position puts
        /// it at the start of the text part; TX Text Control resolves the point to the nearest text
        /// position.
        /// </summary>
        public InputPosition(Point location) { Location = location; }

        public int TextPosition { get; }
        public TextFieldPosition TextFieldPosition { get; } = TextFieldPosition.InsideTextField;
        public int Page { get; } = 1;
        public int Line { get; } = 1;
        public int Column { get; }
        public Point Location { get; }
        /// <summary>
        /// Section is always 1 in this stub, whereas TX Text Control reports the section that holds
        /// the position.
        /// </summary>
        public int Section => 1;
    }

    public enum FontUnderlineStyle { None, Single, Solid = Single, Double, Dotted, Medium, Thick, Italic }

    public class SelectionAttributes
    {
        public enum Attribute { FontName, FontSize, Bold, Italic, Underline, ForeColor, TextBackColor, Alignment }
    }

    public class ParagraphFormat
    {
        readonly Selection _s;
        internal ParagraphFormat(Selection s) { _s = s; }
        public HorizontalAlignment Alignment
        {
            get => _s.Doc.ParaAt(_s.Start).Alignment;
            set => _s.Doc.ApplyPara(_s.Start, _s.Length, p => p.Alignment = value);
        }
        public int LeftIndent { get => _s.Doc.ParaAt(_s.Start).LeftIndent; set => _s.Doc.ApplyPara(_s.Start, _s.Length, p => p.LeftIndent = value); }
        /// <summary>
        /// In this stub RightIndent, TopDistance, BottomDistance, KeepLinesTogether, KeepWithNext
        /// and PageBreakBefore only hold values on this object, and Selection.ParagraphFormat
        /// builds a new one on each read, so values set through it are lost. Only Alignment,
        /// LeftIndent and LineSpacing reach the paragraphs, whereas TX Text Control applies all of
        /// them to the selected paragraphs.
        /// </summary>
        public int RightIndent { get; set; }
        public int LineSpacing { get => _s.Doc.ParaAt(_s.Start).LineSpacing; set => _s.Doc.ApplyPara(_s.Start, _s.Length, p => p.LineSpacing = value); }
        public int TopDistance { get; set; }
        public int BottomDistance { get; set; }
        public bool KeepLinesTogether { get; set; }
        public bool KeepWithNext { get; set; }
        public bool PageBreakBefore { get; set; }
    }

    /// <summary>The selected range of a text part (zero-based start); also the input position when empty.</summary>
    public class Selection
    {
        internal readonly Doc Doc;
        int _start, _length;

        public enum Attribute { FontName, FontFamily = FontName, FontSize, Bold, Italic, Underline, ForeColor, TextBackColor, Alignment, Baseline, Strikeout }

        readonly bool _detached;

        /// <summary>A range of no document, to be given to a control's Selection.</summary>
        public Selection() { Doc = new Doc(null); _detached = true; }
        internal Selection(Doc doc) { Doc = doc; }
        public Selection(int start, int length) : this() { _start = start; _length = length; }

        internal void Select(int start, int length)
        {
            _start = _detached ? Math.Max(0, start) : Math.Max(0, Math.Min(start, Doc.Length));
            _length = _detached ? Math.Max(0, length) : Math.Max(0, Math.Min(length, Doc.Length - _start));
        }

        public int Start { get => _detached ? _start : Math.Min(_start, Doc.Length); set => Select(value, 0); }
        public int Length { get => _detached ? _length : Math.Min(_length, Doc.Length - Start); set => Select(_start, value); }

        public string Text
        {
            get => Doc.Text(Start, Length);
            set
            {
                int s = Start;
                // replaced text keeps the format of its first character; typed text that of the one before
                CharFormat f = Length > 0 ? Doc.FormatAt(s + 1) : null;
                Doc.Delete(s, Length);
                Doc.InsertText(s, value ?? string.Empty, f);
                Select(s + (value ?? string.Empty).Length, 0);
            }
        }

        CharFormat Fmt => Doc.FormatAt(Start + (Length > 0 ? 1 : 0));

        public bool Bold { get => Fmt.Bold; set => Doc.ApplyFormat(Start, Length, f => f.Bold = value); }
        public bool Italic { get => Fmt.Italic; set => Doc.ApplyFormat(Start, Length, f => f.Italic = value); }
        public bool Strikeout { get => Fmt.Strikeout; set => Doc.ApplyFormat(Start, Length, f => f.Strikeout = value); }
        /// <summary>
        /// The stub keeps underlining only as on or off. Setting Double, Dotted or any other style
        /// reads back as Single, unlike TX Text Control, which keeps the chosen style.
        /// </summary>
        public FontUnderlineStyle Underline
        {
            get => Fmt.Underline ? FontUnderlineStyle.Single : FontUnderlineStyle.None;
            set => Doc.ApplyFormat(Start, Length, f => f.Underline = value != FontUnderlineStyle.None);
        }
        public string FontName { get => Fmt.FontName; set => Doc.ApplyFormat(Start, Length, f => f.FontName = value); }
        /// <summary>Font size in twips.</summary>
        public int FontSize { get => Fmt.FontSize; set => Doc.ApplyFormat(Start, Length, f => f.FontSize = value); }
        public Color ForeColor { get => Fmt.ForeColor; set => Doc.ApplyFormat(Start, Length, f => f.ForeColor = value); }
        public Color TextBackColor { get => Fmt.BackColor; set => Doc.ApplyFormat(Start, Length, f => f.BackColor = value); }
        public int Baseline { get => Fmt.Baseline; set => Doc.ApplyFormat(Start, Length, f => f.Baseline = value); }
        public ParagraphFormat ParagraphFormat => new ParagraphFormat(this);
        public ListFormat ListFormat => new ListFormat(this);
        public SectionFormat SectionFormat => new SectionFormat(Doc.Set ?? new DocSet((IFormattedText)null));

        /// <summary>True where every selected character has the same value of the attribute.</summary>
        public bool IsCommonValueSelected(Attribute attribute)
        {
            var formats = Doc.Atoms.Skip(Start).Take(Math.Max(1, Length)).Select(a => a.F).ToList();
            if (formats.Count < 2) return true;
            Func<CharFormat, object> value;
            switch (attribute)
            {
                case Attribute.FontName: value = f => f.FontName; break;
                case Attribute.FontSize: value = f => f.FontSize; break;
                case Attribute.Bold: value = f => f.Bold; break;
                case Attribute.Italic: value = f => f.Italic; break;
                case Attribute.Underline: value = f => f.Underline; break;
                case Attribute.Strikeout: value = f => f.Strikeout; break;
                case Attribute.Baseline: value = f => f.Baseline; break;
                case Attribute.ForeColor: value = f => f.ForeColor.ToArgb(); break;
                case Attribute.TextBackColor: value = f => f.BackColor.ToArgb(); break;
                default: return formats.All(f => f.Same(formats[0]));
            }
            return formats.Select(value).Distinct().Count() == 1;
        }

        public void IncreaseIndent() => Doc.ApplyPara(Start, Length, p => p.LeftIndent += 720);
        public void DecreaseIndent() => Doc.ApplyPara(Start, Length, p => p.LeftIndent = Math.Max(0, p.LeftIndent - 720));
        public void RemoveInlineStyles() => Doc.ApplyFormat(Start, Length, f => { f.Bold = f.Italic = f.Underline = f.Strikeout = false; f.Baseline = 0; f.ForeColor = Color.Black; f.BackColor = Color.Transparent; });

        /// <summary>Replaces the selection with a document in one of the string formats.</summary>
        public void Load(string text, StringStreamType type)
        {
            Doc src = StreamIO.Read(text, type, null).Main;
            int s = Start;
            Doc.Delete(s, Length);
            int len = src.Length;
            Doc.InsertDoc(s, src);
            Select(s + len, 0);
        }

        public void Load(byte[] data, BinaryStreamType type)
        {
            Doc src = StreamIO.Read(data, type, null).Main;
            int s = Start;
            Doc.Delete(s, Length);
            int len = src.Length;
            Doc.InsertDoc(s, src);
            Select(s + len, 0);
        }

        public void Save(out string text, StringStreamType type)
        {
            text = StreamIO.WriteString(new DocSet(Doc.Copy(Start, Length, null)), type);
        }

        public void Save(out byte[] data, BinaryStreamType type)
        {
            data = StreamIO.WriteBinary(new DocSet(Doc.Copy(Start, Length, null)), type);
        }
    }

    public abstract class PartCollection : IEnumerable
    {
        internal readonly PartCore Core;
        internal PartCollection(PartCore core) { Core = core; }
        internal Doc Doc => Core.Doc;
        internal int InsertPos(int textPosition) => textPosition < 0 ? Core.Selection.Start : textPosition;
        internal abstract IList Items();
        public int Count => Items().Count;
        public IEnumerator GetEnumerator() => Items().GetEnumerator();
        public void CopyTo(Array array, int index) => Items().CopyTo(array, index);
    }

    public class TextFieldCollection : PartCollection
    {
        internal TextFieldCollection(PartCore core) : base(core) { }
        /// <summary>Keeps only some kinds of field (the page number fields of a header or footer).</summary>
        internal Func<TextField, bool> Filter;
        internal override IList Items() => Doc.FieldsInOrder().Where(f => Filter == null || Filter(f)).ToList();

        /// <summary>Removes every field of the collection, with its text unless keepText.</summary>
        public void Clear(bool keepText)
        {
            foreach (TextField f in Items()) Doc.RemoveField(f, keepText);
        }

        /// <summary>Inserts the field at the input position; false where a field can't go.</summary>
        public bool Add(TextField textField)
        {
            int p = Core.Selection.Start;
            Doc.Delete(p, Core.Selection.Length);
            if (!Doc.AddField(textField, p)) return false;
            Core.Selection.Select(p + textField.Length, 0);
            return true;
        }

        public bool Remove(TextField textField) => Remove(textField, false);

        public bool Remove(TextField textField, bool keepText)
        {
            if (textField == null || textField.Doc != Doc) return false;
            Doc.RemoveField(textField, keepText);
            return true;
        }

        public TextField GetItem(int id) => Doc.Fields.FirstOrDefault(f => f.ID == id);

        /// <summary>The field at the input position.</summary>
        public TextField GetItem() => Doc.FieldAt(Core.Selection.Start);
    }

    public class TableCollection : PartCollection
    {
        internal TableCollection(PartCore core) : base(core) { }
        internal override IList Items() => Doc.TablesInOrder().ToList();

        /// <summary>Whether a table can go at the input position (not inside another table).</summary>
        public bool CanAdd => Doc.TableAt(Core.Selection.Start) == null;

        /// <summary>Shows the cell borders of tables without borders (a view setting).</summary>
        public bool GridLines { get => Core.GridLines; set => Core.GridLines = value; }

        public bool Add(int rows, int columns) => Add(rows, columns, 0);

        /// <summary>A table of the default size (3 x 3) at the input position.</summary>
        public bool Add() => Add(3, 3, 0);

        public bool Add(int rows, int columns, int id)
        {
            Table t = Doc.InsertTable(Core.Selection.Start, rows, columns, id);
            if (t == null) return false;
            Core.Selection.Select(t.Cells.GetItem(1, 1).Start - 1, 0);
            return true;
        }

        public Table GetItem(int id) => Doc.Tables.FirstOrDefault(t => t.ID == id);

        /// <summary>The table at the input position.</summary>
        public Table GetItem() => Doc.TableAt(Core.Selection.Start);

        public bool Remove(int id)
        {
            Table t = GetItem(id);
            if (t == null) return false;
            Doc.RemoveTable(t);
            return true;
        }

        public bool Remove()
        {
            Table t = GetItem();
            if (t == null) return false;
            Doc.RemoveTable(t);
            return true;
        }
    }

    public abstract class FrameCollectionBase<T> : PartCollection where T : FrameBase
    {
        internal FrameCollectionBase(PartCore core) : base(core) { }
        internal override IList Items() => Doc.FramesInOrder().OfType<T>().ToList();

        /// <summary>Anchors the object at a text position (-1: the input position).</summary>
        internal bool AddAt(T item, int textPosition)
        {
            if (item == null || item.Doc != null) return false;
            Doc.InsertObject(Math.Min(InsertPos(textPosition), Doc.Length), item);
            return true;
        }

        public bool Remove(T item)
        {
            if (item == null || item.Doc != Doc) return false;
            Doc.RemoveObject(item);
            return true;
        }

        public T GetItem(int id) => Doc.Frames.OfType<T>().FirstOrDefault(f => f.ID == id);

        /// <summary>The object selected (the one anchored at the selection start).</summary>
        public T GetItem()
        {
            int p = Core.Selection.Start;
            if (p < Doc.Length && Doc.Atoms[p].Obj is T t) return t;
            return null;
        }
    }

    public class ImageCollection : FrameCollectionBase<Image>
    {
        internal ImageCollection(PartCore core) : base(core) { }
        public bool Add(Image image, int textPosition) => AddAt(image, textPosition);
        public bool Add(Image image, Point location, int textPosition, ImageInsertionMode insertionMode)
        {
            image.Location = location;
            image.InsertionMode = insertionMode;
            return AddAt(image, textPosition - (textPosition > 0 ? 1 : 0));
        }
        public bool Add(Image image, HorizontalAlignment alignment, int textPosition, ImageInsertionMode insertionMode)
        {
            image.Alignment = alignment;
            image.InsertionMode = insertionMode;
            return AddAt(image, textPosition);
        }
        /// <summary>
        /// The page argument is ignored in this stub, and the image is anchored at the input
        /// position with the given location, unlike TX Text Control, which places it on that page.
        /// </summary>
        public bool Add(Image image, int page, Point location, ImageInsertionMode insertionMode)
        {
            image.Location = location;
            image.InsertionMode = insertionMode;
            return AddAt(image, -1);
        }
    }

    public class TextFrameCollection : FrameCollectionBase<TextFrame>
    {
        internal TextFrameCollection(PartCore core) : base(core) { }
        public bool Add(TextFrame textFrame, int textPosition) => AddAt(textFrame, textPosition);
        public bool Add(TextFrame textFrame, Point location, int textPosition, TextFrameInsertionMode insertionMode)
        {
            textFrame.Location = location;
            textFrame.InsertionModeValue = (int)insertionMode;
            return AddAt(textFrame, textPosition - (textPosition > 0 ? 1 : 0));
        }
        public bool Add(TextFrame textFrame, HorizontalAlignment alignment, int textPosition, TextFrameInsertionMode insertionMode)
        {
            textFrame.Alignment = alignment;
            textFrame.InsertionModeValue = (int)insertionMode;
            return AddAt(textFrame, textPosition);
        }
    }

    public class BarcodeCollection : FrameCollectionBase<DataVisualization.BarcodeFrame>
    {
        internal BarcodeCollection(PartCore core) : base(core) { }
        public bool Add(DataVisualization.BarcodeFrame barcodeFrame, int textPosition) => AddAt(barcodeFrame, textPosition);
        public bool Add(DataVisualization.BarcodeFrame barcodeFrame, Point location, int textPosition, FrameInsertionMode insertionMode)
        {
            barcodeFrame.Location = location;
            barcodeFrame.InsertionModeValue = (int)insertionMode;
            return AddAt(barcodeFrame, textPosition - (textPosition > 0 ? 1 : 0));
        }
    }

    public class FrameCollection : FrameCollectionBase<FrameBase>
    {
        internal FrameCollection(PartCore core) : base(core) { }
    }

    public class HeaderFooterCollection : IEnumerable
    {
        readonly DocSet _set;
        internal HeaderFooterCollection(DocSet set) { _set = set; }
        public int Count => _set.HeadersFooters.Count;

        public bool Add(HeaderFooterType type)
        {
            foreach (HeaderFooterType t in new[] { HeaderFooterType.Header, HeaderFooterType.Footer, HeaderFooterType.FirstPageHeader, HeaderFooterType.FirstPageFooter })
                if ((type & t) != 0 && _set.HeadersFooters.All(h => h.Type != t))
                    _set.HeadersFooters.Add(_set.NewHeaderFooter(t));
            return true;
        }

        public bool Remove(HeaderFooterType type) => _set.HeadersFooters.RemoveAll(h => (type & h.Type) != 0) > 0;

        public HeaderFooter GetItem(HeaderFooterType type) => _set.HeadersFooters.FirstOrDefault(h => h.Type == type);

        public IEnumerator GetEnumerator() => _set.HeadersFooters.ToList().GetEnumerator();
    }

    /// <summary>Every text part of a document: main text, headers and footers, text frames.</summary>
    public class TextPartCollection : IEnumerable
    {
        readonly DocSet _set;
        internal TextPartCollection(DocSet set) { _set = set; }

        IEnumerable<IFormattedText> All()
        {
            yield return _set.MainOwner;
            foreach (HeaderFooter h in _set.HeadersFooters) yield return h;
            foreach (TextFrame f in _set.Main.Frames.OfType<TextFrame>()) yield return f;
        }

        public int Count => All().Count();

        /// <summary>The part being edited (activated header/footer or frame, else the main text).</summary>
        public IFormattedText GetItem() => _set.Active ?? _set.MainOwner;

        public IEnumerator GetEnumerator() => All().ToList().GetEnumerator();
    }
}
