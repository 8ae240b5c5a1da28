// Stand-in for TX Text Control's filters: writes and reads the document as plain text, RTF (with the
// TX-style groups the report generator's RTF parser looks for: \txfielddef fields, \trowd rows,
// \shp text frames, \pict images named through wzName) and an internal format (the same RTF behind
// a header), and writes HTML and a simple PDF.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace TXTextControl
{
    internal static class StreamIO
    {
        const string InternalHeader = "TXSTANDIN-DOC 1\n";

        public static string WriteString(DocSet set, StringStreamType type)
        {
            switch (type)
            {
                case StringStreamType.RichTextFormat: return new RtfWriter(set).Write();
                case StringStreamType.HTMLFormat: return Html(set);
                default: return Plain(set.Main);
            }
        }

        public static byte[] WriteBinary(DocSet set, BinaryStreamType type)
        {
            switch (type)
            {
                case BinaryStreamType.AdobePDF: return Pdf(set);
                // Every binary type other than AdobePDF, the Word and other office formats
                // included, gets this stub's own header followed by RTF, where TX Text Control
                // writes the real format of that type.
                default: return Encoding.UTF8.GetBytes(InternalHeader + new RtfWriter(set).Write());
            }
        }

        public static byte[] WriteStream(DocSet set, StreamType type)
        {
            switch (type)
            {
                case StreamType.AdobePDF: return Pdf(set);
                case StreamType.RichTextFormat: return Encoding.ASCII.GetBytes(new RtfWriter(set).Write());
                case StreamType.HTMLFormat: return Encoding.UTF8.GetBytes(Html(set));
                case StreamType.PlainText: return Encoding.UTF8.GetBytes(Plain(set.Main));
                case StreamType.PlainAnsiText: return Encoding.GetEncoding(1252).GetBytes(Plain(set.Main));
                default: return WriteBinary(set, BinaryStreamType.InternalUnicodeFormat);
            }
        }

        public static DocSet Read(string text, StringStreamType type, IFormattedText owner)
        {
            if (type == StringStreamType.RichTextFormat) return new RtfReader(text ?? string.Empty).Read();
            var set = new DocSet((IFormattedText)null);
            if (type == StringStreamType.HTMLFormat)
                text = System.Text.RegularExpressions.Regex.Replace(text ?? string.Empty, "<[^>]*>", string.Empty);
            set.Main.InsertText(0, text ?? string.Empty);
            return set;
        }

        public static DocSet Read(byte[] data, BinaryStreamType type, IFormattedText owner)
        {
            // The type argument is ignored here: only data that starts with this stub's header or
            // with RTF can be read, and anything else, such as a Word file that TX Text Control
            // would import, throws FormatException.
            string s = Encoding.UTF8.GetString(data ?? new byte[0]);
            if (s.StartsWith(InternalHeader, StringComparison.Ordinal))
                return new RtfReader(s.Substring(InternalHeader.Length)).Read();
            if (s.TrimStart().StartsWith("{\\rtf", StringComparison.Ordinal))
                return new RtfReader(s).Read();
            throw new FormatException("The data is not in the internal format.");
        }

        public static DocSet Read(byte[] data, StreamType type)
        {
            switch (type)
            {
                case StreamType.RichTextFormat: return new RtfReader(Encoding.GetEncoding(1252).GetString(data)).Read();
                case StreamType.PlainText: return Read(Encoding.UTF8.GetString(data), StringStreamType.PlainText, null);
                case StreamType.PlainAnsiText: return Read(Encoding.GetEncoding(1252).GetString(data), StringStreamType.PlainText, null);
                case StreamType.HTMLFormat: return Read(Encoding.UTF8.GetString(data), StringStreamType.HTMLFormat, null);
                default: return Read(data, BinaryStreamType.InternalUnicodeFormat, null);
            }
        }

        /// <summary>Text with paragraphs on lines and table cells separated by tabs.</summary>
        public static string Plain(Doc d) => Doc.Visible(d.Flat()).Replace("\n", "\r\n");

        static string Html(DocSet set)
        {
            // TX Text Control exports styled HTML, but this stub writes each line of the main
            // text's visible characters as a bare paragraph, leaving out formatting, tables,
            // images, headers and footers.
            var sb = new StringBuilder("<html><body>");
            foreach (string line in Doc.Visible(set.Main.Flat()).Split('\n'))
                sb.Append("<p>").Append(System.Net.WebUtility.HtmlEncode(line).Replace("\t", "&#9;")).Append("</p>");
            return sb.Append("</body></html>").ToString();
        }

        /// <summary>A PDF of the text, one page per page break (Helvetica, 10 pt).</summary>
        static byte[] Pdf(DocSet set)
        {
            // Unlike the real PDF export, which lays out formatted text, tables, images, headers
            // and footers, this stub writes only the main text's visible characters, and a line
            // longer than the page width runs off the page instead of wrapping.
            double w = set.Size.W / 20, h = set.Size.H / 20, left = set.Margins.L / 20, top = set.Margins.T / 20;
            string[] pages = Doc.Visible(set.Main.Flat()).Split('\f');
            var objects = new List<string>();
            var pageRefs = new List<int>();
            int fontObj = 3;
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            objects.Add(null); // pages, filled below
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            foreach (string page in pages)
            {
                var content = new StringBuilder("BT /F1 10 Tf 12 TL ");
                content.AppendFormat(CultureInfo.InvariantCulture, "{0:0.##} {1:0.##} Td ", left, h - top);
                foreach (string line in page.Split('\n'))
                {
                    string esc = line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)").Replace("\t", "    ");
                    content.Append('(').Append(esc).Append(") Tj T* ");
                }
                content.Append("ET");
                objects.Add($"<< /Length {content.Length} >>\nstream\n{content}\nendstream");
                int contentObj = objects.Count;
                objects.Add(string.Format(CultureInfo.InvariantCulture, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0:0.##} {1:0.##}] /Resources << /Font << /F1 {2} 0 R >> >> /Contents {3} 0 R >>", w, h, fontObj, contentObj));
                pageRefs.Add(objects.Count);
            }
            objects[1] = $"<< /Type /Pages /Kids [{string.Join(" ", pageRefs.Select(p => p + " 0 R"))}] /Count {pageRefs.Count} >>";
            var enc = Encoding.GetEncoding(1252);
            var ms = new MemoryStream();
            void Put(string s) { byte[] b = enc.GetBytes(s); ms.Write(b, 0, b.Length); }
            Put("%PDF-1.4\n");
            var offsets = new List<long>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(ms.Position);
                Put($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
            }
            long xref = ms.Position;
            Put($"xref\n0 {objects.Count + 1}\n0000000000 65535 f \n");
            foreach (long o in offsets) Put(o.ToString("0000000000") + " 00000 n \n");
            Put($"trailer\n<< /Size {objects.Count + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            return ms.ToArray();
        }
    }

    internal sealed class RtfWriter
    {
        readonly DocSet _set;
        readonly List<string> _fonts = new List<string> { "Arial" };
        readonly List<Color> _colors = new List<Color> { Color.Black, Color.White };
        readonly StringBuilder _sb = new StringBuilder();

        public RtfWriter(DocSet set) { _set = set; }

        IEnumerable<Doc> AllDocs()
        {
            var docs = new List<Doc> { _set.Main };
            docs.AddRange(_set.HeadersFooters.Select(h => h.Core.Doc));
            for (int i = 0; i < docs.Count; i++)
                foreach (TextFrame f in docs[i].Frames.OfType<TextFrame>()) docs.Add(f.Core.Doc);
            return docs;
        }

        int Font(string name)
        {
            // A font past the tenth has no entry in the table and is written as font 0 (Arial),
            // whereas the real RTF export keeps every font the document uses.
            int i = _fonts.IndexOf(name);
            // the font table holds at most ten fonts (one-digit numbers)
            return i >= 0 ? i : 0;
        }

        int ColorIndex(Color c) => _colors.FindIndex(x => x.ToArgb() == c.ToArgb()) + 1;

        public string Write()
        {
            foreach (Doc d in AllDocs())
                foreach (Atom a in d.Atoms)
                {
                    if (!_fonts.Contains(a.F.FontName) && _fonts.Count < 10) _fonts.Add(a.F.FontName);
                    if (_colors.All(c => c.ToArgb() != a.F.ForeColor.ToArgb())) _colors.Add(a.F.ForeColor);
                    if (a.F.BackColor.A != 0 && _colors.All(c => c.ToArgb() != a.F.BackColor.ToArgb())) _colors.Add(a.F.BackColor);
                }
            _sb.Append(@"{\rtf1\ansi\ansicpg1252\deff0\uc1{\fonttbl");
            for (int i = 0; i < _fonts.Count; i++) _sb.Append($@"{{\f{i}\fnil {Escape(_fonts[i])};}}");
            _sb.Append(@"}{\colortbl;");
            foreach (Color c in _colors) _sb.Append($@"\red{c.R}\green{c.G}\blue{c.B};");
            _sb.Append("}\r\n");
            _sb.Append(FormattableString.Invariant($@"\paperw{(int)_set.Size.W}\paperh{(int)_set.Size.H}\margl{(int)_set.Margins.L}\margr{(int)_set.Margins.R}\margt{(int)_set.Margins.T}\margb{(int)_set.Margins.B}"));
            _sb.Append("\r\n");
            foreach (HeaderFooter h in _set.HeadersFooters)
            {
                string tag = h.Type == HeaderFooterType.Header ? "header" : h.Type == HeaderFooterType.Footer ? "footer"
                    : h.Type == HeaderFooterType.FirstPageHeader ? "headerf" : "footerf";
                _sb.Append(@"{\" + tag + " ");
                Body(h.Core.Doc);
                _sb.Append("}\r\n");
            }
            Body(_set.Main);
            _sb.Append(@"\pard\plain\f0\fs20 " + "\r\n}");
            return _sb.ToString();
        }

        void Body(Doc d)
        {
            int i = 0;
            while (i < d.Atoms.Count)
            {
                if (d.Atoms[i].Cell != null) i = TableRows(d, i);
                else i = Paragraph(d, i, false);
            }
        }

        static string Align(ParaFormat p)
        {
            switch (p?.Alignment ?? HorizontalAlignment.Left)
            {
                case HorizontalAlignment.Center: return @"\qc";
                case HorizontalAlignment.Right: return @"\qr";
                case HorizontalAlignment.Justify: return @"\qj";
                default: return @"\ql";
            }
        }

        /// <summary>Writes one paragraph (outside tables) from atom i; returns the next atom.</summary>
        int Paragraph(Doc d, int i, bool inTable)
        {
            int end = i;
            while (end < d.Atoms.Count && d.Atoms[end].C != '\n' && d.Atoms[end].Cell == null) end++;
            ParaFormat p = end < d.Atoms.Count ? d.Atoms[end].P : d.CurrentPara;
            _sb.Append(@"\pard\plain" + Align(p));
            Inline(d, i, end);
            if (end < d.Atoms.Count && d.Atoms[end].C == '\n')
            {
                _sb.Append("\\par\r\n");
                end++;
            }
            return end;
        }

        /// <summary>Writes the rows of the table that starts at atom i; returns the next atom.</summary>
        int TableRows(Doc d, int i)
        {
            Table t = d.Atoms[i].Cell.Table;
            string def = $@"\trgaph108\trleft0\txtableid{t.ID}";
            foreach (List<TableCell> row in t.Grid)
            {
                var defs = new StringBuilder();
                int x = 0;
                foreach (TableCell c in row)
                {
                    x += c.Width;
                    defs.Append($@"\clvertalt\clwWidth{c.Width}\cellx{x}");
                    if (!string.IsNullOrEmpty(c.Name)) defs.Append($@"{{\*\txcellname {Escape(c.Name)}}}");
                }
                _sb.Append(@"\trowd" + def + defs);
                foreach (TableCell c in row)
                {
                    int s = d.IndexOf(a => a.Cell == c);
                    int e = d.IndexOf(a => a.Cell == c && a.C == Doc.CellEnd);
                    ParaFormat p = d.Atoms.Skip(s).Take(e - s).LastOrDefault(a => a.C == '\n')?.P;
                    _sb.Append(@"\pard\intbl\plain" + Align(p));
                    int k = s;
                    while (k < e)
                    {
                        int pe = k;
                        while (pe < e && d.Atoms[pe].C != '\n') pe++;
                        Inline(d, k, pe);
                        if (pe < e) _sb.Append(@"\par\pard\intbl\plain" + Align(d.Atoms[pe].P));
                        k = pe + 1;
                    }
                    _sb.Append(@"\cell");
                }
                _sb.Append(@"\trowd" + def + defs + @"\row");
            }
            int last = d.Atoms.FindLastIndex(a => a.Cell != null && a.Cell.Table == t);
            _sb.Append("\r\n");
            return last + 1;
        }

        string Fmt(CharFormat f)
        {
            var s = new StringBuilder();
            s.Append($@"\f{Font(f.FontName)}\fs{Math.Max(1, f.FontSize / 10)}");
            if (f.Bold) s.Append(@"\b");
            if (f.Italic) s.Append(@"\i");
            if (f.Underline) s.Append(@"\ul");
            if (f.Strikeout) s.Append(@"\strike");
            if (f.ForeColor.ToArgb() != Color.Black.ToArgb()) s.Append($@"\cf{ColorIndex(f.ForeColor)}");
            if (f.BackColor.A != 0) s.Append($@"\cb{ColorIndex(f.BackColor)}");
            return s.ToString();
        }

        /// <summary>Writes atoms [from, to) of one paragraph: runs, fields and objects.</summary>
        void Inline(Doc d, int from, int to)
        {
            int i = from;
            while (i < to)
            {
                Atom a = d.Atoms[i];
                if (a.Field != null)
                {
                    TextField f = a.Field;
                    int e = i;
                    while (e < to && d.Atoms[e].Field == f) e++;
                    // the field's format stands right before its group, so that the value written in
                    // place of the group continues that format
                    _sb.Append(@"\plain" + Fmt(d.Atoms[i].F));
                    _sb.Append($@"{{\txfielddef\txfielddataval{f.ID}");
                    if (f is PageNumberField) _sb.Append(@"\txfieldpage");
                    if (!f.Editable) _sb.Append(@"\txfieldlock");
                    _sb.Append($@"{{\*\txfieldname {Escape(f.Name)}}}");
                    Runs(d, i, e, true);
                    _sb.Append("}");
                    i = e;
                }
                else if (a.Obj != null)
                {
                    Object(a.Obj);
                    i++;
                }
                else
                {
                    int e = i;
                    while (e < to && d.Atoms[e].Field == null && d.Atoms[e].Obj == null) e++;
                    Runs(d, i, e, false);
                    i = e;
                }
            }
        }

        void Runs(Doc d, int from, int to, bool inField)
        {
            int i = from;
            while (i < to)
            {
                CharFormat f = d.Atoms[i].F;
                int e = i;
                var text = new StringBuilder();
                while (e < to && d.Atoms[e].F.Same(f))
                {
                    char c = d.Atoms[e].C;
                    if (c == '\n') text.Append(@"\par ");
                    else if (c != Doc.EmptyField) text.Append(EscapeChar(c));
                    e++;
                }
                _sb.Append(@"\plain" + Fmt(f) + " " + text);
                i = e;
            }
        }

        void Object(object o)
        {
            switch (o)
            {
                case Image img:
                    _sb.Append(Pict(img));
                    break;
                case TextFrame tf:
                    _sb.Append($@"{{\shp{{\*\shpinst\shpleft{tf.Location.X}\shptop{tf.Location.Y}\shpright{tf.Location.X + tf.Size.Width}\shpbottom{tf.Location.Y + tf.Size.Height}");
                    _sb.Append($@"\txframeid{tf.ID}\txframemode{tf.InsertionModeValue}\txframeborder{tf.BorderWidth}{{\sp{{\sn shapeType}}{{\sv 202}}}}{{\sp{{\sn txName}}{{\sv {Escape(tf.Name)}}}}}{{\shptxt ");
                    Body(tf.Core.Doc);
                    _sb.Append(@"\pard\plain\f0\fs20\par}}}");
                    break;
                case DataVisualization.BarcodeFrame bf:
                    _sb.Append($@"{{\*\txbarcode\txbcid{bf.ID}\txbctype{(int)bf.BarcodeType}\txbcw{bf.Size.Width}\txbch{bf.Size.Height}{{\*\txbcname {Escape(bf.Name)}}}{{\*\txbctext {Escape(bf.Barcode?.Text ?? string.Empty)}}}}}");
                    break;
            }
        }

        static string Pict(Image img)
        {
            System.Drawing.Image bmp = img.Bitmap ?? new Bitmap(1, 1);
            var ms = new MemoryStream();
            bmp.Save(ms, ImageFormat.Png);
            string hex = BitConverter.ToString(ms.ToArray()).Replace("-", string.Empty);
            return $@"{{\pict{{\*\picprop{{\*\txpicprops{{\sp{{\sn wzName}}{{\sv {Escape(img.Name)}}}}}}}}}\txpicid{img.ID}\txpicmode{img.InsertionModeValue}\txpicx{img.Location.X}\txpicy{img.Location.Y}\pngblip\picw{bmp.Width}\pich{bmp.Height}\picwgoal{img.Size.Width}\pichgoal{img.Size.Height} {hex}}}";
        }

        static string EscapeChar(char c)
        {
            switch (c)
            {
                case '\\': return @"\\";
                case '{': return @"\{";
                case '}': return @"\}";
                case '\t': return @"\tab ";
                case '\f': return @"\page ";
                case Doc.SectionBreak: return @"\sect ";
                default:
                    if (c > 127) return $@"\u{(short)c}?";
                    return c.ToString();
            }
        }

        static string Escape(string s) => string.Concat((s ?? string.Empty).Select(EscapeChar));
    }

    /// <summary>Reads RTF into a document; unknown destinations are skipped, broken group nesting throws.</summary>
    internal sealed class RtfReader
    {
        sealed class State
        {
            public CharFormat F = new CharFormat();
            public ParaFormat P = new ParaFormat();
            public bool InTable;
            public TextField Field;
            public State Clone() => new State { F = F.Clone(), P = P.Clone(), InTable = InTable, Field = Field };
        }

        /// <summary>Where text goes: a document and the table being built in it.</summary>
        sealed class Target
        {
            public Doc Doc;
            public Table Table;
            public TableCell Cell;
            public List<TableCell> Row = new List<TableCell>();
            public List<int> CellX = new List<int>();
            public int TableId;
            public int AtomsAtRowEnd = -1;
        }

        readonly string _s;
        int _i;
        readonly List<string> _fonts = new List<string>();
        readonly List<Color> _colors = new List<Color>();
        DocSet _set;

        public RtfReader(string s) { _s = s; }

        public DocSet Read()
        {
            _set = new DocSet((IFormattedText)null);
            _i = 0;
            while (_i < _s.Length && char.IsWhiteSpace(_s[_i])) _i++;
            if (!_s.Substring(_i).StartsWith(@"{\rtf", StringComparison.Ordinal))
                throw new FormatException("The text is not in rich text format.");
            _i++;
            Group(new Target { Doc = _set.Main }, new State());
            while (_i < _s.Length && (char.IsWhiteSpace(_s[_i]) || _s[_i] == '\0')) _i++;
            if (_i < _s.Length)
                throw new FormatException("Rich text continues after the end of the document.");
            return _set;
        }

        bool ReadWord(out string word, out int? param)
        {
            // at a backslash
            word = null; param = null;
            int start = ++_i;
            if (_i >= _s.Length) throw new FormatException("Rich text ends inside a control word.");
            if (!char.IsLetter(_s[_i])) { word = _s[_i++].ToString(); return false; }
            while (_i < _s.Length && char.IsLetter(_s[_i])) _i++;
            word = _s.Substring(start, _i - start);
            int ps = _i;
            if (_i < _s.Length && (_s[_i] == '-' || char.IsDigit(_s[_i])))
            {
                _i++;
                while (_i < _s.Length && char.IsDigit(_s[_i])) _i++;
                if (int.TryParse(_s.Substring(ps, _i - ps), out int v)) param = v;
            }
            if (_i < _s.Length && _s[_i] == ' ') _i++;
            return true;
        }

        /// <summary>Skips a group whose opening brace has been read.</summary>
        void Skip()
        {
            int depth = 1;
            while (_i < _s.Length)
            {
                char c = _s[_i++];
                if (c == '\\') { _i++; continue; }
                if (c == '{') depth++;
                else if (c == '}' && --depth == 0) return;
            }
            throw new FormatException("Rich text ends inside a group.");
        }

        /// <summary>Plain text of a group whose opening brace has been read (for names).</summary>
        string GroupText()
        {
            var sb = new StringBuilder();
            while (_i < _s.Length)
            {
                char c = _s[_i];
                if (c == '}') { _i++; return sb.ToString(); }
                if (c == '{') { _i++; sb.Append(GroupText()); continue; }
                if (c == '\\')
                {
                    if (ReadWord(out string w, out int? p)) { if (w == "u" && p.HasValue) { sb.Append((char)(p.Value & 0xFFFF)); SkipFallback(); } else if (w == "tab") sb.Append('\t'); }
                    else if (w == "'") sb.Append(Hex());
                    else sb.Append(w);
                    continue;
                }
                if (c != '\r' && c != '\n') sb.Append(c);
                _i++;
            }
            throw new FormatException("Rich text ends inside a group.");
        }

        char Hex()
        {
            if (_i + 2 > _s.Length) throw new FormatException("Rich text ends inside a character code.");
            byte b = byte.Parse(_s.Substring(_i, 2), NumberStyles.HexNumber);
            _i += 2;
            return Encoding.GetEncoding(1252).GetString(new[] { b })[0];
        }

        void SkipFallback()
        {
            if (_i < _s.Length && _s[_i] == '?') _i++;
            else if (_i < _s.Length && _s[_i] == '\\' && _i + 1 < _s.Length && _s[_i + 1] == '\'') _i += 4;
        }

        void Add(Target t, State st, char c, object obj = null)
        {
            if (st.InTable)
            {
                if (t.Cell == null)
                {
                    if (t.Table == null || (t.Row.Count == 0 && t.Doc.Atoms.Count != t.AtomsAtRowEnd))
                        t.Table = new Table { ID = t.TableId, Doc = t.Doc };
                    t.Cell = new TableCell(t.Table);
                }
            }
            else if (t.Table != null && t.Row.Count == 0)
            {
                t.Table = null;
            }
            var a = new Atom(c, st.F) { Field = st.Field, Cell = st.InTable ? t.Cell : null, Obj = obj };
            if (c == '\n') a.P = st.P.Clone();
            t.Doc.Atoms.Add(a);
            if (obj is FrameBase fb) { fb.Doc = t.Doc; t.Doc.Frames.Add(fb); }
        }

        void EndCell(Target t, State st)
        {
            bool wasIn = st.InTable;
            st.InTable = true;
            Add(t, st, Doc.CellEnd);
            t.Row.Add(t.Cell);
            t.Cell = null;
            st.InTable = wasIn;
        }

        void EndRow(Target t)
        {
            if (t.Row.Count == 0) return;
            Table table = t.Row[0].Table;
            for (int k = 0; k < t.Row.Count; k++)
            {
                int prev = k == 0 ? 0 : (k - 1 < t.CellX.Count ? t.CellX[k - 1] : 0);
                t.Row[k].Width = k < t.CellX.Count ? Math.Max(0, t.CellX[k] - prev) : 2000;
            }
            table.Grid.Add(t.Row.ToList());
            if (!t.Doc.Tables.Contains(table)) t.Doc.Tables.Add(table);
            t.Row.Clear();
            t.AtomsAtRowEnd = t.Doc.Atoms.Count;
        }

        /// <summary>Reads the content of a group (its opening brace already read) into a target.</summary>
        void Group(Target t, State st)
        {
            bool first = true;
            while (true)
            {
                if (_i >= _s.Length) throw new FormatException("Rich text ends inside a group.");
                char c = _s[_i];
                if (c == '}') { _i++; return; }
                if (c == '{')
                {
                    _i++;
                    SubGroup(t, st);
                    first = false;
                    continue;
                }
                if (c == '\\')
                {
                    int at = _i;
                    if (!ReadWord(out string w, out int? p))
                    {
                        if (w == "'") AddText(t, st, Hex());
                        else if (w == "\\" || w == "{" || w == "}") AddText(t, st, w[0]);
                        else if (w == "~") AddText(t, st, ' ');
                        else if (w == "*") { Skip(); return; } // ignorable destination
                        first = false;
                        continue;
                    }
                    Control(t, st, w, p);
                    first = false;
                    continue;
                }
                if (c != '\r' && c != '\n') AddText(t, st, c);
                _i++;
            }
        }

        void AddText(Target t, State st, char c) => Add(t, st, c);

        void SubGroup(Target t, State st)
        {
            // look at the first control word to find destinations
            int save = _i;
            string w = null; int? p = null;
            if (_i < _s.Length && _s[_i] == '\\')
            {
                if (!ReadWord(out w, out p) && w == "*")
                {
                    if (_i < _s.Length && _s[_i] == '\\' && ReadWord(out string w2, out int? p2) && w2 == "txbarcode")
                    {
                        Barcode(t, st);
                        return;
                    }
                    Skip();
                    return;
                }
            }
            switch (w)
            {
                case "fonttbl": FontTable(); return;
                case "colortbl": ColorTable(); return;
                // Standard RTF fields given as fldinst, style sheets and lists are skipped
                // entirely, so only this stub's own txfielddef fields come through as fields,
                // where TX Text Control's RTF import reads standard fields and lists as well.
                case "stylesheet": case "info": case "listtable": case "listoverridetable": case "fldinst": case "themedata": Skip(); return;
                case "header": case "footer": case "headerf": case "footerf": case "headerl": case "headerr": case "footerl": case "footerr":
                    {
                        HeaderFooterType type = w.StartsWith("header") ? (w == "headerf" ? HeaderFooterType.FirstPageHeader : HeaderFooterType.Header)
                                                                        : (w == "footerf" ? HeaderFooterType.FirstPageFooter : HeaderFooterType.Footer);
                        HeaderFooter h = _set.HeadersFooters.FirstOrDefault(x => x.Type == type);
                        if (h == null) { h = _set.NewHeaderFooter(type); _set.HeadersFooters.Add(h); }
                        Group(new Target { Doc = h.Core.Doc }, new State());
                        return;
                    }
                case "pict": Picture(t, st); return;
                case "shp": Shape(t, st); return;
                case "txfielddef": Field(t, st); return;
            }
            State inner = st.Clone();
            if (w != null) Control(t, inner, w, p);
            Group(t, inner);
        }

        void FontTable()
        {
            while (_i < _s.Length && _s[_i] != '}')
            {
                if (_s[_i] == '{')
                {
                    _i++;
                    string text = GroupText();
                    _fonts.Add(text.TrimEnd(';').Trim());
                }
                else _i++;
            }
            _i++;
        }

        void ColorTable()
        {
            int r = 0, g = 0, b = 0;
            bool first = true;
            while (_i < _s.Length && _s[_i] != '}')
            {
                char c = _s[_i];
                if (c == ';')
                {
                    if (!first) _colors.Add(Color.FromArgb(r, g, b));
                    first = false;
                    r = g = b = 0;
                    _i++;
                }
                else if (c == '\\')
                {
                    ReadWord(out string w, out int? p);
                    if (w == "red") r = p ?? 0; else if (w == "green") g = p ?? 0; else if (w == "blue") b = p ?? 0;
                    first = false;
                }
                else _i++;
            }
            _i++;
        }

        void Control(Target t, State st, string w, int? p)
        {
            switch (w)
            {
                case "par": Add(t, st, '\n'); break;
                // Here \line becomes a paragraph break, whereas RTF and TX Text Control treat it
                // as a line break inside the same paragraph.
                case "line": Add(t, st, '\n'); break;
                case "page": Add(t, st, '\f'); break;
                case "sect": Add(t, st, Doc.SectionBreak); break;
                case "tab": Add(t, st, '\t'); break;
                case "emdash": Add(t, st, '\u2014'); break;
                case "endash": Add(t, st, '\u2013'); break;
                case "bullet": Add(t, st, '\u2022'); break;
                case "lquote": Add(t, st, '\u2018'); break;
                case "rquote": Add(t, st, '\u2019'); break;
                case "ldblquote": Add(t, st, '\u201C'); break;
                case "rdblquote": Add(t, st, '\u201D'); break;
                case "u":
                    if (p.HasValue) { Add(t, st, (char)(p.Value & 0xFFFF)); SkipFallback(); }
                    break;
                case "pard": st.P = new ParaFormat(); st.InTable = false; break;
                case "plain": st.F = new CharFormat(); break;
                case "intbl": st.InTable = true; break;
                case "ql": st.P.Alignment = HorizontalAlignment.Left; break;
                case "qc": st.P.Alignment = HorizontalAlignment.Center; break;
                case "qr": st.P.Alignment = HorizontalAlignment.Right; break;
                case "qj": st.P.Alignment = HorizontalAlignment.Justify; break;
                case "b": st.F = st.F.Clone(); st.F.Bold = p != 0; break;
                case "i": st.F = st.F.Clone(); st.F.Italic = p != 0; break;
                case "ul": st.F = st.F.Clone(); st.F.Underline = p != 0; break;
                case "ulnone": st.F = st.F.Clone(); st.F.Underline = false; break;
                case "strike": st.F = st.F.Clone(); st.F.Strikeout = p != 0; break;
                case "fs": st.F = st.F.Clone(); st.F.FontSize = (p ?? 24) * 10; break;
                case "f": st.F = st.F.Clone(); if (p.HasValue && p.Value >= 0 && p.Value < _fonts.Count) st.F.FontName = _fonts[p.Value]; break;
                case "cf": st.F = st.F.Clone(); st.F.ForeColor = p > 0 && p <= _colors.Count ? _colors[p.Value - 1] : Color.Black; break;
                case "cb": case "highlight": st.F = st.F.Clone(); st.F.BackColor = p > 0 && p <= _colors.Count ? _colors[p.Value - 1] : Color.Transparent; break;
                case "trowd":
                    if (t.Row.Count == 0 && t.Cell == null) t.CellX.Clear();
                    break;
                case "cellx":
                    if (t.Row.Count == 0 && t.Cell == null || t.CellX.Count < 64) { if (t.Row.Count == 0 && t.Cell == null) t.CellX.Add(p ?? 0); }
                    break;
                case "txtableid": t.TableId = p ?? 0; if (t.Table != null && t.Row.Count == 0 && t.Cell == null && t.Table.Grid.Count == 0) t.Table.ID = t.TableId; break;
                case "cell": EndCell(t, st); break;
                case "nestcell": Add(t, st, '\t'); break;
                case "row": EndRow(t); break;
                case "paperw": _set.Size.W = p ?? _set.Size.W; break;
                case "paperh": _set.Size.H = p ?? _set.Size.H; break;
                case "margl": _set.Margins.L = p ?? 0; break;
                case "margr": _set.Margins.R = p ?? 0; break;
                case "margt": _set.Margins.T = p ?? 0; break;
                case "margb": _set.Margins.B = p ?? 0; break;
            }
        }

        void Field(Target t, State st)
        {
            var inner = st.Clone();
            TextField f = null;
            int id = 0; bool page = false, locked = false; string name = string.Empty;
            // properties come before the text
            while (_i < _s.Length && (_s[_i] == '\\' || _s[_i] == '{'))
            {
                if (_s[_i] == '{')
                {
                    int save = _i;
                    _i++;
                    if (_s.Substring(_i).StartsWith(@"\*\txfieldname", StringComparison.Ordinal))
                    {
                        _i += @"\*\txfieldname".Length;
                        if (_i < _s.Length && _s[_i] == ' ') _i++;
                        name = GroupText();
                        continue;
                    }
                    _i = save;
                    break;
                }
                int at = _i;
                if (!ReadWord(out string w, out int? p)) { _i = at; break; }
                if (w == "txfielddataval") id = p ?? 0;
                else if (w == "txfieldpage") page = true;
                else if (w == "txfieldlock") locked = true;
                else Control(t, inner, w, p);
            }
            f = page ? new PageNumberField() : new TextField();
            f.ID = id; f.Name = name; f.Editable = !locked;
            f.Doc = t.Doc;
            inner.Field = f;
            int before = t.Doc.Atoms.Count;
            Group(t, inner);
            if (t.Doc.Atoms.Count == before) Add(t, inner, Doc.EmptyField);
            t.Doc.Fields.Add(f);
        }

        void Picture(Target t, State st)
        {
            var img = new Image();
            int goalW = 0, goalH = 0;
            var hex = new StringBuilder();
            while (true)
            {
                if (_i >= _s.Length) throw new FormatException("Rich text ends inside a picture.");
                char c = _s[_i];
                if (c == '}') { _i++; break; }
                if (c == '{')
                {
                    _i++;
                    string inner = GroupTextRaw();
                    int k = inner.IndexOf(@"{\sn wzName}{\sv ", StringComparison.Ordinal);
                    if (k >= 0)
                    {
                        int s = k + @"{\sn wzName}{\sv ".Length;
                        int e = inner.IndexOf('}', s);
                        img.Name = Unescape(inner.Substring(s, e - s));
                    }
                    continue;
                }
                if (c == '\\')
                {
                    ReadWord(out string w, out int? p);
                    switch (w)
                    {
                        case "picwgoal": goalW = p ?? 0; break;
                        case "pichgoal": goalH = p ?? 0; break;
                        case "txpicid": img.ID = p ?? 0; break;
                        case "txpicmode": img.InsertionModeValue = p ?? 1; break;
                        case "txpicx": img.Location = new Point(p ?? 0, img.Location.Y); break;
                        case "txpicy": img.Location = new Point(img.Location.X, p ?? 0); break;
                    }
                    continue;
                }
                if (Uri.IsHexDigit(c)) hex.Append(c);
                _i++;
            }
            byte[] data = new byte[hex.Length / 2];
            for (int k = 0; k < data.Length; k++) data[k] = byte.Parse(hex.ToString(k * 2, 2), NumberStyles.HexNumber);
            try { img.Bitmap = System.Drawing.Image.FromStream(new MemoryStream(data)); }
            catch (ArgumentException) { img.Bitmap = new Bitmap(1, 1); }
            img.Size = new Size(goalW > 0 ? goalW : img.Bitmap.Width * 15, goalH > 0 ? goalH : img.Bitmap.Height * 15);
            Add(t, st, Doc.ObjectMark, img);
        }

        /// <summary>Raw text of a group whose opening brace has been read.</summary>
        string GroupTextRaw()
        {
            int start = _i;
            Skip();
            return _s.Substring(start, _i - 1 - start);
        }

        static string Unescape(string s) => s.Replace(@"\{", "{").Replace(@"\}", "}").Replace(@"\\", @"\");

        void Shape(Target t, State st)
        {
            var frame = new TextFrame();
            int l = 0, top = 0, r = 2880, b = 1440;
            bool isText = false;
            Doc content = null;
            void Inst()
            {
                while (true)
                {
                    if (_i >= _s.Length) throw new FormatException("Rich text ends inside a shape.");
                    char c = _s[_i];
                    if (c == '}') { _i++; return; }
                    if (c == '{')
                    {
                        _i++;
                        if (_s.Substring(_i).StartsWith(@"\shptxt", StringComparison.Ordinal))
                        {
                            _i += @"\shptxt".Length;
                            if (_s[_i] == ' ') _i++;
                            Group(new Target { Doc = frame.Core.Doc }, new State());
                            content = frame.Core.Doc;
                            continue;
                        }
                        string g = GroupTextRaw();
                        if (g.Contains(@"{\sn shapeType}{\sv 202}")) isText = true;
                        int k = g.IndexOf(@"{\sn txName}{\sv ", StringComparison.Ordinal);
                        if (k >= 0)
                        {
                            int s = k + @"{\sn txName}{\sv ".Length;
                            frame.Name = Unescape(g.Substring(s, g.IndexOf('}', s) - s));
                        }
                        continue;
                    }
                    if (c == '\\')
                    {
                        ReadWord(out string w, out int? p);
                        switch (w)
                        {
                            case "shpleft": l = p ?? 0; break;
                            case "shptop": top = p ?? 0; break;
                            case "shpright": r = p ?? 0; break;
                            case "shpbottom": b = p ?? 0; break;
                            case "txframeid": frame.ID = p ?? 0; break;
                            case "txframemode": frame.InsertionModeValue = p ?? 1; break;
                            case "txframeborder": frame.BorderWidth = p ?? 0; break;
                        }
                        continue;
                    }
                    _i++;
                }
            }
            while (true)
            {
                if (_i >= _s.Length) throw new FormatException("Rich text ends inside a shape.");
                char c = _s[_i];
                if (c == '}') { _i++; break; }
                if (c == '{')
                {
                    _i++;
                    if (_s.Substring(_i).StartsWith(@"\*\shpinst", StringComparison.Ordinal))
                    {
                        _i += @"\*\shpinst".Length;
                        Inst();
                    }
                    else Skip();
                    continue;
                }
                _i++;
            }
            if (!isText) return;
            // the writer ends each frame with one empty paragraph; it is not part of the frame's text
            Doc d = frame.Core.Doc;
            if (d.Atoms.Count > 0 && d.Atoms[d.Atoms.Count - 1].C == '\n' && d.Atoms[d.Atoms.Count - 1].Cell == null)
                d.Atoms.RemoveAt(d.Atoms.Count - 1);
            frame.Location = new Point(l, top);
            frame.Size = new Size(Math.Max(0, r - l), Math.Max(0, b - top));
            Add(t, st, Doc.ObjectMark, frame);
        }

        void Barcode(Target t, State st)
        {
            var bf = new DataVisualization.BarcodeFrame();
            int w = 2880, h = 1440;
            while (true)
            {
                if (_i >= _s.Length) throw new FormatException("Rich text ends inside a barcode.");
                char c = _s[_i];
                if (c == '}') { _i++; break; }
                if (c == '{')
                {
                    _i++;
                    string g = GroupTextRaw();
                    if (g.StartsWith(@"\*\txbcname ")) bf.Name = Unescape(g.Substring(@"\*\txbcname ".Length));
                    else if (g.StartsWith(@"\*\txbctext ")) bf.Barcode.Text = Unescape(g.Substring(@"\*\txbctext ".Length));
                    continue;
                }
                if (c == '\\')
                {
                    ReadWord(out string word, out int? p);
                    switch (word)
                    {
                        case "txbcid": bf.ID = p ?? 0; break;
                        case "txbctype": bf.BarcodeType = (Barcode.BarcodeType)(p ?? 0); break;
                        case "txbcw": w = p ?? w; break;
                        case "txbch": h = p ?? h; break;
                    }
                    continue;
                }
                _i++;
            }
            bf.Size = new Size(w, h);
            Add(t, st, Doc.ObjectMark, bf);
        }
    }
}
