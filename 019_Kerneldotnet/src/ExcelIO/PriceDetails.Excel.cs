using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    // What the price details window (047 Dlg_WPF_PriceDetails) asks of the Excel wrappers beside
    // Kernel.dotnet_managed.winmd.cs: a cell's style, the document built from a job's costs (its
    // rows and columns swapped, exported, released), the header's entries and styles, the list of
    // headers.
    public sealed partial class HN_ExcelCellPtr
    {
        public unsafe bool Bold
        {
            get { bool value = *Module1.ExcelCell_Bold(ToPointer()); GC.KeepAlive(this); return value; }
            set { *Module1.ExcelCell_Bold(ToPointer()) = value; GC.KeepAlive(this); }
        }

        public unsafe bool Italic
        {
            get { bool value = *Module1.ExcelCell_Italic(ToPointer()); GC.KeepAlive(this); return value; }
            set { *Module1.ExcelCell_Italic(ToPointer()) = value; GC.KeepAlive(this); }
        }

        public unsafe bool Visible
        {
            get { bool value = *Module1.ExcelCell_Visible(ToPointer()); GC.KeepAlive(this); return value; }
            set { *Module1.ExcelCell_Visible(ToPointer()) = value; GC.KeepAlive(this); }
        }

        /// <summary>The font size in points.</summary>
        public unsafe int Size
        {
            get { int value = *Module1.ExcelCell_Size(ToPointer()); GC.KeepAlive(this); return value; }
            set { *Module1.ExcelCell_Size(ToPointer()) = value; GC.KeepAlive(this); }
        }

        public unsafe HN_ContentAlignment Alignment
        {
            get { HN_ContentAlignment value = (HN_ContentAlignment)(*Module1.ExcelCell_Alignment(ToPointer())); GC.KeepAlive(this); return value; }
            set { *Module1.ExcelCell_Alignment(ToPointer()) = (int)value; GC.KeepAlive(this); }
        }

        /// <summary>The text colour, as a colour name or "#RRGGBB".</summary>
        public unsafe string Color
        {
            get { string value = Marshal.PtrToStringAnsi((IntPtr)Module1.ExcelCell_GetColor(ToPointer(), false)) ?? "#000000"; GC.KeepAlive(this); return value; }
            set { SetColor(false, value); }
        }

        /// <summary>The fill colour, as a colour name or "#RRGGBB".</summary>
        public unsafe string FillColor
        {
            get { string value = Marshal.PtrToStringAnsi((IntPtr)Module1.ExcelCell_GetColor(ToPointer(), true)) ?? "#FFFFFF"; GC.KeepAlive(this); return value; }
            set { SetColor(true, value); }
        }

        private unsafe void SetColor(bool fill, string value)
        {
            IntPtr text = Marshal.StringToHGlobalAnsi(value ?? "");
            Module1.ExcelCell_SetColor(ToPointer(), fill, (sbyte*)text);
            Marshal.FreeHGlobal(text);
            GC.KeepAlive(this);
        }

        /// <summary>Shows a number with one decimal more.</summary>
        public unsafe void AddDecimalPlace()
        {
            *Module1.ExcelCell_Decimals(ToPointer()) += 1;
            GC.KeepAlive(this);
        }

        /// <summary>Shows a number with one decimal less, down to none.</summary>
        public unsafe void RemoveDecimalPlace()
        {
            int* decimals = Module1.ExcelCell_Decimals(ToPointer());
            if (*decimals > 0)
                *decimals -= 1;
            GC.KeepAlive(this);
        }
    }

    public sealed partial class HN_ExcelDocumentPtr
    {
        /// <summary>Swaps the document's rows and columns (costs by row or by column).</summary>
        public unsafe void Permute()
        {
            var rows = new List<ObservableVectorCellCS>(m_Cells);
            int columns = 0;
            foreach (ObservableVectorCellCS row in rows)
                columns = Math.Max(columns, row.Count);
            m_Cells.Clear();
            for (int c = 0; c < columns; c++)
            {
                var column = new ObservableVectorCellCS(null);
                foreach (ObservableVectorCellCS row in rows)
                    if (c < row.Count)
                        column.Add(row[c]);
                m_Cells.Add(column);
            }
        }

        /// <summary>Writes the document's visible cells into an Excel file; true when it was written.</summary>
        public bool Export(string filePath)
        {
            var rows = new List<List<string>>();
            foreach (ObservableVectorCellCS row in m_Cells)
            {
                var cells = new List<string>();
                foreach (HN_ExcelCellPtr cell in row)
                    if (cell.Visible)
                        cells.Add(cell.Value);
                rows.Add(cells);
            }
            bool opened;
            return MelbeTro.ExcelReader.CreateExcelFile(filePath, rows, 1, out opened);
        }

        /// <summary>Frees the native document.</summary>
        public unsafe void Release()
        {
            if (ToPointer() != null)
                Module1.ExcelDocument_Delete(ToPointer());
            GC.KeepAlive(this);
        }
    }

    public sealed partial class HN_H_ExcelDocumentBuilder
    {
        /// <summary>
        /// The document of the job's costs under the header's entries, in the given layout: the
        /// kernel builds it, each cell a wrapper in its row.
        /// </summary>
        public static unsafe HN_ExcelDocumentPtr BuildExcelDocument(HN_JobPtr job, HN_CostListPtr costList, HN_ExcelHeaderPtr header, Layout layout)
        {
            H_ExcelDocument* native = Module1.ExcelDocument_Build(header.ToPointer(), (int)layout);
            HN_ExcelDocumentPtr document = new HN_ExcelDocumentPtr(native);
            document.Cells = new ExcelRowCollection(null);
            int rows = Module1.ExcelDocument_RowCount(native);
            for (int r = 0; r < rows; r++)
            {
                var row = new ObservableVectorCellCS(null);
                int cells = Module1.ExcelDocument_CellCount(native, r);
                for (int c = 0; c < cells; c++)
                    row.Add(new HN_ExcelCellPtr(Module1.ExcelDocument_CellAt(native, r, c)));
                document.Cells.Add(row);
            }
            return document;
        }
    }

    public sealed partial class HN_ExcelHeaderPtr
    {
        /// <summary>The header's entries, in their order.</summary>
        public unsafe List<HN_ExcelHeaderEntryPtr> Entries
        {
            get
            {
                var entries = new List<HN_ExcelHeaderEntryPtr>();
                int count = Module1.ExcelHeader_EntryCount(ToPointer());
                for (int i = 0; i < count; i++)
                    entries.Add(new HN_ExcelHeaderEntryPtr(Module1.ExcelHeader_EntryAt(ToPointer(), i)));
                GC.KeepAlive(this);
                return entries;
            }
        }

        /// <summary>Keeps the styles of the document's columns with the entries of the same name.</summary>
        public unsafe void SetEntriesStyles(List<HN_ExcelEntryStyle> styles)
        {
            foreach (HN_ExcelEntryStyle style in styles)
                foreach (HN_ExcelHeaderEntryPtr entry in Entries)
                    if (entry.Description == style.name)
                        Module1.ExcelHeaderEntry_SetStyles(entry.ToPointer(),
                            style.TextStyle == null ? null : style.TextStyle.ToPointer(),
                            style.NumberStyle == null ? null : style.NumberStyle.ToPointer(),
                            style.SumStyle == null ? null : style.SumStyle.ToPointer());
            GC.KeepAlive(this);
        }
    }

    public sealed partial class HN_ExcelHeaderEntryPtr
    {
        /// <summary>The name of the cost the entry shows.</summary>
        public unsafe string Description
        {
            get
            {
                string text = Marshal.PtrToStringAnsi((IntPtr)Module1.ExcelHeaderEntry_GetDescription(ToPointer())) ?? "";
                GC.KeepAlive(this);
                return text;
            }
        }
    }

    public partial class HN_ExcelHeaderListPtr
    {
        /// <summary>The cost views of the list, in their order.</summary>
        public unsafe List<HN_ExcelHeaderPtr> ExcelHeaders
        {
            get
            {
                var headers = new List<HN_ExcelHeaderPtr>();
                int count = Module1.ExcelHeaderList_Count(ToPointer());
                for (int i = 0; i < count; i++)
                    headers.Add(new HN_ExcelHeaderPtr(Module1.ExcelHeaderList_At(ToPointer(), i)));
                GC.KeepAlive(this);
                return headers;
            }
        }

        /// <summary>Adds a new, empty cost view with the given name to the list and returns it.</summary>
        public unsafe HN_ExcelHeaderPtr CreateNewExcelHeader(string name)
        {
            HN_ExcelHeaderPtr header = new HN_ExcelHeaderPtr(Module1.ExcelHeaderList_Add(ToPointer()));
            header.Title = name;
            GC.KeepAlive(this);
            return header;
        }
    }
}
