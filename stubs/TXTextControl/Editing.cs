// Stand-in for TX Text Control's editing surface used by the report generator's editor: input
// format, lists, sections, hyperlinks, table merging and splitting, clipboard and undo, and a
// simple fixed-pitch layout (lines and pages) for positions on screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TXTextControl
{
    public enum ListType { None, Bulleted, Numbered, Structured }
    public enum ViewMode { PageView, Draft, Normal = Draft }
    public enum EditMode { Edit, ReadOnly, ReadAndSelect }
    public enum InsertionMode { Insert, Overwrite }
    public enum SectionBreakKind { BeginAtNewPage, BeginAtNewLine }

    public class ListFormat
    {
        readonly Selection _s;
        internal ListFormat(Selection s) { _s = s; }
        public ListType Type { get => _s.Doc.ParaAt(_s.Start).List; set => _s.Doc.ApplyPara(_s.Start, _s.Length, p => p.List = value); }
        public NumberFormat NumberFormat { get => _s.Doc.ParaAt(_s.Start).Numbering; set => _s.Doc.ApplyPara(_s.Start, _s.Length, p => p.Numbering = value); }
        public int Level { get => _s.Doc.ParaAt(_s.Start).Level; set => _s.Doc.ApplyPara(_s.Start, _s.Length, p => p.Level = Math.Max(1, Math.Min(10, value))); }
        /// <summary>
        /// This bullet sign is only stored in this wrapper and never reaches the paragraphs, unlike
        /// Type, NumberFormat and Level here. TX Text Control, by contrast, sets the bullet of the
        /// selected paragraphs.
        /// </summary>
        public char BulletCharacter { get; set; } = '\u2022';
    }

    /// <summary>Page setup of a section; the stand-in's document has one page setup.</summary>
    public class SectionFormat
    {
        internal readonly DocSet Set;
        internal SectionFormat(DocSet set) { Set = set; }
        public PageMargins PageMargins { get => Set.Margins; set { Set.Margins.L = value.L; Set.Margins.T = value.T; Set.Margins.R = value.R; Set.Margins.B = value.B; } }
        public PageSize PageSize { get => Set.Size; set { Set.Size.W = value.W; Set.Size.H = value.H; } }
        public bool Landscape
        {
            get => Set.Size.W > Set.Size.H;
            set { if (value != Landscape) { double w = Set.Size.W; Set.Size.W = Set.Size.H; Set.Size.H = w; } }
        }
        /// <summary>
        /// Columns, EqualColumnWidth and RestartPageNumbering are only stored in this stub and
        /// change neither the layout nor the page numbers. In TX Text Control they set the
        /// section's text columns and its page numbering.
        /// </summary>
        public int Columns { get; set; } = 1;
        public bool EqualColumnWidth { get; set; } = true;
        public bool RestartPageNumbering { get; set; }
    }

    /// <summary>A part of the main text between section breaks.</summary>
    public class Section
    {
        readonly DocSet _set;
        internal Section(DocSet set, int number, int start) { _set = set; Number = number; Start = start; }
        public int Number { get; }
        /// <summary>One-based position of the section's first character.</summary>
        public int Start { get; }
        public HeaderFooterCollection HeadersAndFooters => new HeaderFooterCollection(_set);
        public SectionFormat SectionFormat => _format ?? (_format = new SectionFormat(_set));
        public SectionFormat Format => SectionFormat;
        SectionFormat _format;
    }

    public class SectionCollection : IEnumerable
    {
        readonly Engine _e;
        internal SectionCollection(Engine e) { _e = e; }
        Doc Main => _e.Set.Main;

        List<Section> All()
        {
            var list = new List<Section> { new Section(_e.Set, 1, 1) };
            for (int i = 0; i < Main.Length; i++)
                if (Main.Atoms[i].C == Doc.SectionBreak) list.Add(new Section(_e.Set, list.Count + 1, i + 2));
            return list;
        }

        public int Count => All().Count;
        public Section this[int number] => GetItem(number);
        public Section GetItem(int number) => All().FirstOrDefault(s => s.Number == number);
        public Section GetItem() => All().LastOrDefault(s => s.Start - 1 <= _e.Main.Selection.Start);

        /// <summary>Starts a new section at the input position.</summary>
        public bool Add(SectionBreakKind kind)
        {
            Selection s = _e.Main.Selection;
            s.Text = Doc.SectionBreak.ToString();
            _e.OnChanged();
            return true;
        }

        public IEnumerator GetEnumerator() => All().GetEnumerator();
    }

    public class HypertextLinkCollection : IEnumerable
    {
        readonly PartCore _core;
        internal HypertextLinkCollection(PartCore core) { _core = core; }
        public int Count => _core.Doc.Fields.OfType<HypertextLink>().Count();
        public bool Add(HypertextLink link) => _core.TextFields.Add(link);
        public bool Remove(HypertextLink link) => _core.TextFields.Remove(link, true);
        public HypertextLink GetItem() => _core.TextFields.GetItem() as HypertextLink;
        public HypertextLink GetItem(int id) => _core.Doc.Fields.OfType<HypertextLink>().FirstOrDefault(l => l.ID == id);
        public IEnumerator GetEnumerator() => _core.Doc.FieldsInOrder().OfType<HypertextLink>().ToList().GetEnumerator();
    }

    /// <summary>Position of a character or line on the page, from a fixed-pitch layout.</summary>
    public class TextChar
    {
        internal TextChar(char c, Rectangle bounds) { Char = c; Bounds = bounds; }
        public char Char { get; }
        public Rectangle Bounds { get; }
    }

    public class Line
    {
        internal Line(int number, int start, int length, Rectangle bounds) { Number = number; Start = start; Length = length; TextBounds = bounds; }
        public int Number { get; }
        public int Start { get; }
        public int Length { get; }
        public Rectangle TextBounds { get; }
    }

    public class Page
    {
        internal Page(int number, Rectangle bounds, int start) { Number = number; Bounds = bounds; Start = start; }
        public int Number { get; }
        /// <summary>One-based position of the page's first character.</summary>
        public int Start { get; }
        public Rectangle Bounds { get; }
    }

    /// <summary>A list of layout items numbered from 1.</summary>
    public class LayoutCollection<T> : IEnumerable
    {
        readonly List<T> _items;
        readonly Func<int> _current;
        internal LayoutCollection(List<T> items, Func<int> current) { _items = items; _current = current; }
        public int Count => _items.Count;
        public T this[int number] => _items[Math.Max(1, Math.Min(number, _items.Count)) - 1];
        public T GetItem() => _items.Count == 0 ? default(T) : this[_current()];
        public T GetItem(int number) => this[number];
        public IEnumerator GetEnumerator() => _items.GetEnumerator();
    }

    /// <summary>The pages of the document.</summary>
    public class PageCollection : LayoutCollection<Page>
    {
        internal PageCollection(List<Page> pages, Func<int> current) : base(pages, current) { }
    }

    /// <summary>Fixed-pitch layout: every character 120 twips wide, every line 270 twips high.</summary>
    internal static class TextLayout
    {
        public const int CharWidth = 120, LineHeight = 270;

        public static List<Line> Lines(DocSet set)
        {
            var lines = new List<Line>();
            Doc d = set.Main;
            int start = 0, left = (int)set.Margins.L, top = (int)set.Margins.T;
            int perPage = Math.Max(1, (int)((set.Size.H - set.Margins.T - set.Margins.B) / LineHeight));
            for (int i = 0; i <= d.Length; i++)
            {
                // A line ends only at these breaks and never wraps at the right margin, so a long
                // paragraph is one line of any width. TX Text Control lays out text by font
                // metrics and wraps it, so line, character and page positions from this stub
                // differ from the real layout.
                bool end = i == d.Length || d.Atoms[i].C == '\n' || d.Atoms[i].C == '\f' || d.Atoms[i].C == Doc.SectionBreak || (d.Atoms[i].C == Doc.CellEnd && d.Atoms[i].Cell.IsLastInRow);
                if (!end) continue;
                int n = lines.Count;
                int y = (n / perPage) * (int)set.Size.H + top + (n % perPage) * LineHeight;
                lines.Add(new Line(n + 1, start + 1, i - start, new Rectangle(left, y, (i - start) * CharWidth, LineHeight)));
                start = i + 1;
            }
            return lines;
        }

        public static List<TextChar> Chars(DocSet set)
        {
            var chars = new List<TextChar>();
            foreach (Line l in Lines(set))
                for (int k = 0; k < l.Length + 1 && l.Start - 1 + k < set.Main.Length; k++)
                    chars.Add(new TextChar(set.Main.Atoms[l.Start - 1 + k].C, new Rectangle(l.TextBounds.X + k * CharWidth, l.TextBounds.Y, CharWidth, LineHeight)));
            return chars;
        }

        public static List<Page> Pages(DocSet set)
        {
            int perPage = Math.Max(1, (int)((set.Size.H - set.Margins.T - set.Margins.B) / LineHeight));
            List<Line> lines = Lines(set);
            int count = Math.Max(1, (lines.Count + perPage - 1) / perPage);
            return Enumerable.Range(0, count).Select(p => new Page(p + 1, new Rectangle(0, p * (int)set.Size.H, (int)set.Size.W, (int)set.Size.H),
                p * perPage < lines.Count ? lines[p * perPage].Start : set.Main.Length + 1)).ToList();
        }
    }

    /// <summary>The format at the input position; raises a Changed event for each value that changes
    /// when the input position moves or the format is changed.</summary>
    public class InputFormat
    {
        readonly Engine _e;
        readonly Dictionary<string, object> _last = new Dictionary<string, object>();
        internal InputFormat(Engine e) { _e = e; }

        Selection S => _e.ActiveCore.Selection;
        ParaFormat P => S.Doc.ParaAt(S.Start);
        void Para(Action<ParaFormat> change) { S.Doc.ApplyPara(S.Start, S.Length, change); Update(); }

        /// <summary>The value shared by the selected characters; null where they differ.</summary>
        T? Common<T>(Selection.Attribute attribute, T value) where T : struct => S.IsCommonValueSelected(attribute) ? value : null;

        public bool? Bold { get => Common(Selection.Attribute.Bold, S.Bold); set { S.Bold = value == true; Update(); } }
        public bool? Italic { get => Common(Selection.Attribute.Italic, S.Italic); set { S.Italic = value == true; Update(); } }
        public bool? Strikeout { get => Common(Selection.Attribute.Strikeout, S.Strikeout); set { S.Strikeout = value == true; Update(); } }
        public bool? Underline { get => Common(Selection.Attribute.Underline, S.Underline != FontUnderlineStyle.None); set { S.Underline = value == true ? FontUnderlineStyle.Single : FontUnderlineStyle.None; Update(); } }
        public bool? Superscript { get => Common(Selection.Attribute.Baseline, S.Baseline > 0); set { S.Baseline = value == true ? 1 : 0; Update(); } }
        public bool? Subscript { get => Common(Selection.Attribute.Baseline, S.Baseline < 0); set { S.Baseline = value == true ? -1 : 0; Update(); } }
        public string FontName { get => S.IsCommonValueSelected(Selection.Attribute.FontName) ? S.FontName : null; set { S.FontName = value; Update(); } }
        public int? FontSize { get => Common(Selection.Attribute.FontSize, S.FontSize); set { if (value.HasValue) S.FontSize = value.Value; Update(); } }
        public bool? LeftAligned { get => P.Alignment == HorizontalAlignment.Left; set { if (value == true) Para(p => p.Alignment = HorizontalAlignment.Left); } }
        public bool? Centered { get => P.Alignment == HorizontalAlignment.Center; set { if (value == true) Para(p => p.Alignment = HorizontalAlignment.Center); } }
        public bool? RightAligned { get => P.Alignment == HorizontalAlignment.Right; set { if (value == true) Para(p => p.Alignment = HorizontalAlignment.Right); } }
        public bool? Justified { get => P.Alignment == HorizontalAlignment.Justify; set { if (value == true) Para(p => p.Alignment = HorizontalAlignment.Justify); } }
        public int? LineSpacing { get => P.LineSpacing; set { if (value.HasValue) Para(p => p.LineSpacing = value.Value); } }
        public bool? BulletedList { get => P.List == ListType.Bulleted; set => Para(p => p.List = value == true ? ListType.Bulleted : ListType.None); }
        public bool? NumberedList { get => P.List == ListType.Numbered; set => Para(p => p.List = value == true ? ListType.Numbered : ListType.None); }
        public bool? StructuredList { get => P.List == ListType.Structured; set => Para(p => p.List = value == true ? ListType.Structured : ListType.None); }
        public NumberFormat NumberedListFormat { get => P.Numbering; set => Para(p => { p.List = ListType.Numbered; p.Numbering = value; }); }
        public NumberFormat StructuredListFormat { get => P.Numbering; set => Para(p => { p.List = ListType.Structured; p.Numbering = value; }); }
        public char? BulletCharacter { get => P.Bullet; set { if (value.HasValue) Para(p => p.Bullet = value.Value); } }
        public bool LeftFrameLine { get => (P.Frame & 1) != 0; set => Para(p => p.Frame = value ? p.Frame | 1 : p.Frame & ~1); }
        public bool RightFrameLine { get => (P.Frame & 2) != 0; set => Para(p => p.Frame = value ? p.Frame | 2 : p.Frame & ~2); }
        public bool TopFrameLine { get => (P.Frame & 4) != 0; set => Para(p => p.Frame = value ? p.Frame | 4 : p.Frame & ~4); }
        public bool BottomFrameLine { get => (P.Frame & 8) != 0; set => Para(p => p.Frame = value ? p.Frame | 8 : p.Frame & ~8); }
        public bool InnerHorizontalFrameLines { get => (P.Frame & 16) != 0; set => Para(p => p.Frame = value ? p.Frame | 16 : p.Frame & ~16); }
        public bool InnerVerticalFrameLines { get => (P.Frame & 32) != 0; set => Para(p => p.Frame = value ? p.Frame | 32 : p.Frame & ~32); }
        public bool BoxFrame { get => (P.Frame & 15) == 15; set => Para(p => p.Frame = value ? p.Frame | 15 : p.Frame & ~15); }
        public bool AllFrameLines { get => (P.Frame & 63) == 63; set => Para(p => p.Frame = value ? 63 : 0); }
        public string StyleName { get => P.Style; set => Para(p => p.Style = value); }
        /// <summary>
        /// This is a fixed list in this stub, whereas TX Text Control lists the styles of the
        /// loaded document.
        /// </summary>
        public string[] StyleNames => new[] { "[Normal]", "Heading 1", "Heading 2", "Heading 3" };

        public event EventHandler BoldChanged, ItalicChanged, StrikeoutChanged, UnderlineChanged, SuperscriptChanged, SubscriptChanged,
            FontFamilyChanged, FontSizeChanged, LeftAlignedChanged, CenteredChanged, RightAlignedChanged, JustifiedChanged,
            BulletedListChanged, NumberedListChanged, StructuredListChanged, NumberedListFormatChanged, StructuredListFormatChanged,
            BulletCharacterChanged, LeftFrameLineChanged, RightFrameLineChanged, TopFrameLineChanged, BottomFrameLineChanged,
            InnerHorizontalFrameLinesChanged, InnerVerticalFrameLinesChanged, BoxFrameChanged, AllFrameLinesChanged, StyleNamesChanged;

        /// <summary>Compares every value with the one seen last and raises the events of those that changed.</summary>
        internal void Update()
        {
            void Check(string name, object value, EventHandler handler)
            {
                if (_last.TryGetValue(name, out object old) && Equals(old, value)) return;
                _last[name] = value;
                handler?.Invoke(this, EventArgs.Empty);
            }
            Check("Bold", Bold, BoldChanged); Check("Italic", Italic, ItalicChanged); Check("Strikeout", Strikeout, StrikeoutChanged);
            Check("Underline", Underline, UnderlineChanged); Check("Superscript", Superscript, SuperscriptChanged); Check("Subscript", Subscript, SubscriptChanged);
            Check("FontName", FontName, FontFamilyChanged); Check("FontSize", FontSize, FontSizeChanged);
            Check("Left", LeftAligned, LeftAlignedChanged); Check("Center", Centered, CenteredChanged); Check("Right", RightAligned, RightAlignedChanged); Check("Justify", Justified, JustifiedChanged);
            Check("Bulleted", BulletedList, BulletedListChanged); Check("Numbered", NumberedList, NumberedListChanged); Check("Structured", StructuredList, StructuredListChanged);
            Check("NumberedFormat", NumberedListFormat, NumberedListFormatChanged); Check("StructuredFormat", StructuredListFormat, StructuredListFormatChanged);
            Check("Bullet", BulletCharacter, BulletCharacterChanged); Check("LeftLine", LeftFrameLine, LeftFrameLineChanged); Check("RightLine", RightFrameLine, RightFrameLineChanged);
            Check("TopLine", TopFrameLine, TopFrameLineChanged); Check("BottomLine", BottomFrameLine, BottomFrameLineChanged);
            Check("InnerH", InnerHorizontalFrameLines, InnerHorizontalFrameLinesChanged); Check("InnerV", InnerVerticalFrameLines, InnerVerticalFrameLinesChanged);
            Check("Box", BoxFrame, BoxFrameChanged); Check("All", AllFrameLines, AllFrameLinesChanged); Check("Style", StyleName, StyleNamesChanged);
        }
    }

    /// <summary>Undo and redo as snapshots of the document in the internal format.</summary>
    internal sealed class UndoStack
    {
        readonly Stack<byte[]> _undo = new Stack<byte[]>(), _redo = new Stack<byte[]>();
        readonly Engine _e;
        public UndoStack(Engine e) { _e = e; }

        byte[] Snapshot() { _e.Save(out byte[] data, BinaryStreamType.InternalUnicodeFormat, null); return data; }

        public void Record() { _undo.Push(Snapshot()); _redo.Clear(); }
        public bool CanUndo => _undo.Count > 0;
        public bool CanRedo => _redo.Count > 0;
        public void Clear() { _undo.Clear(); _redo.Clear(); }

        public void Undo()
        {
            if (!CanUndo) return;
            _redo.Push(Snapshot());
            _e.Load(_undo.Pop(), BinaryStreamType.InternalUnicodeFormat);
        }

        public void Redo()
        {
            if (!CanRedo) return;
            _undo.Push(Snapshot());
            _e.Load(_redo.Pop(), BinaryStreamType.InternalUnicodeFormat);
        }
    }
}
