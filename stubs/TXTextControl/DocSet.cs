// Stand-in for TX Text Control's document as a whole (main text, headers and footers, page setup)
// and the stream formats and settings it loads and saves with.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace TXTextControl
{
    public enum StreamType
    {
        AdobePDF = 512, HTMLFormat = 4, InternalFormat = 8, InternalUnicodeFormat = 64, MSWord = 16, PlainAnsiText = 1,
        PlainText = 2, RichTextFormat = 32, WordprocessingML = 128, XMLFormat = 256, SpreadsheetML = 1024, MSExcel = 2048, All = 4095
    }

    public enum StringStreamType { PlainAnsiText = 1, PlainText = 2, HTMLFormat = 4, RichTextFormat = 32, XMLFormat = 256, CascadingStylesheet = 8 }

    public enum BinaryStreamType { InternalFormat = 8, InternalUnicodeFormat = 64, MSWord = 16, WordprocessingML = 128, AdobePDF = 512, MSExcel = 2048 }

    [Flags]
    public enum AppendSettings { None = 0, StartWithNewSection = 1, StartWithNewPage = 2 }

    public enum MeasuringUnit { Twips, Inch, cm, mm, Point, HundredthsOfAMillimeter }

    public class SaveSettings
    {
        public PageMargins PageMargins { get; set; }
        public PageSize PageSize { get; set; }
        public string DocumentTitle { get; set; }
        public string Author { get; set; }
        public string CreatorApplication { get; set; }
        public string DocumentSubject { get; set; }
        public int ImageCompressionQuality { get; set; } = 100;
        public int ImageMaxResolution { get; set; }
        public int ImageExportFilterIndex { get; set; }
        public ImageSaveMode ImageSaveMode { get; set; }
    }

    public class LoadSettings
    {
        public bool ApplicationFieldFormat { get; set; }
        public PageMargins PageMargins { get; internal set; }
        public PageSize PageSize { get; internal set; }
        public bool LoadImages { get; set; } = true;
    }

    /// <summary>Page margins; values are in the page unit of the document they came from.</summary>
    public class PageMargins
    {
        internal DocSet Set;
        internal double L = 1440, T = 1440, R = 1440, B = 1440; // twips

        public PageMargins() { }
        public PageMargins(double left, double top, double right, double bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }

        double Factor => Set == null ? 1 : Units.Factor(Set.PageUnit);
        public double Left { get => L / Factor; set => L = value * Factor; }
        public double Top { get => T / Factor; set => T = value * Factor; }
        public double Right { get => R / Factor; set => R = value * Factor; }
        public double Bottom { get => B / Factor; set => B = value * Factor; }

        internal PageMargins Copy() => new PageMargins { L = L, T = T, R = R, B = B };
    }

    public class PageSize
    {
        internal DocSet Set;
        internal double W = 11906, H = 16838; // A4 in twips

        public PageSize() { }
        public PageSize(double width, double height) { Width = width; Height = height; }

        double Factor => Set == null ? 1 : Units.Factor(Set.PageUnit);
        public double Width { get => W / Factor; set => W = value * Factor; }
        public double Height { get => H / Factor; set => H = value * Factor; }

        internal PageSize Copy() => new PageSize { W = W, H = H };
    }

    internal static class Units
    {
        /// <summary>Twips per unit.</summary>
        public static double Factor(MeasuringUnit u)
        {
            switch (u)
            {
                case MeasuringUnit.Inch: return 1440;
                case MeasuringUnit.cm: return 1440 / 2.54;
                case MeasuringUnit.mm: return 144 / 2.54;
                case MeasuringUnit.Point: return 20;
                case MeasuringUnit.HundredthsOfAMillimeter: return 1.44 / 2.54;
                default: return 1;
            }
        }
    }

    /// <summary>A whole document: main text, headers/footers and page setup.</summary>
    internal sealed class DocSet
    {
        public readonly PartCore MainCore;
        public readonly List<HeaderFooter> HeadersFooters = new List<HeaderFooter>();
        public IFormattedText Active;
        public MeasuringUnit PageUnit = MeasuringUnit.Twips;
        public PageMargins Margins = new PageMargins();
        public PageSize Size = new PageSize();

        public DocSet(IFormattedText owner)
        {
            MainCore = new PartCore(owner);
            Margins.Set = this;
            Size.Set = this;
            MainCore.Doc.Set = this;
            Hook(MainCore);
        }

        /// <summary>A set around a loose document (for selections and streams).</summary>
        public DocSet(Doc main) : this((IFormattedText)null)
        {
            MainCore.Doc.InsertDoc(0, main);
        }

        public Doc Main => MainCore.Doc;
        public IFormattedText MainOwner => MainCore.Owner;

        public HeaderFooter NewHeaderFooter(HeaderFooterType type)
        {
            var h = new HeaderFooter(type);
            Hook(h.Core);
            return h;
        }

        internal void Hook(PartCore core)
        {
            core.Activated = c => Active = c.Owner == MainOwner ? null : c.Owner;
            core.Deactivated = c => { if (Active == c.Owner) Active = null; };
        }

        /// <summary>Takes over the content of a loaded document.</summary>
        public void Replace(DocSet loaded)
        {
            Main.Clear();
            Action<object> created = Main.Created;
            Main.Created = null;
            Main.InsertDoc(0, loaded.Main);
            Main.Created = created;
            HeadersFooters.Clear();
            foreach (HeaderFooter h in loaded.HeadersFooters) { Hook(h.Core); HeadersFooters.Add(h); }
            Margins.L = loaded.Margins.L; Margins.T = loaded.Margins.T; Margins.R = loaded.Margins.R; Margins.B = loaded.Margins.B;
            Size.W = loaded.Size.W; Size.H = loaded.Size.H;
            Active = null;
            MainCore.Selection.Select(0, 0);
        }
    }
}
