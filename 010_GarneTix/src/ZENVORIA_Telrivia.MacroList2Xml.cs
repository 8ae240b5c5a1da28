/*
 * Reads macro records for a list of macro property entries from an .mdb or .sqlite database. It
 * returns them either as full Type_Makro objects or converted to Type_Makro_Simplified, and can
 * also pass each one to an export routine under a target folder. Overloads without a connection
 * pick the reader from the extension of the first entry's DatabaseMacros path. Overloads given an
 * OleDbConnection or SQLiteConnection pass it straight to the matching reader. Results are paired
 * with property entries by index, so the reader must return at least one macro per entry, in entry
 * order. Export is skipped whenever the folder is null or empty.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SQLite;
using System.IO;

namespace GarneTix
{
    public partial class ZENVORIA_Telrivia
    {

        /// <summary>
        /// Despite the _OleDB suffix, this overload reads from either kind of database, choosing by
        /// file extension, then converts and optionally exports each macro. ListOfMacroProperties
        /// must hold at least one entry, because element 0 is read to decide the database type; an
        /// empty list throws before anything is read.
        /// </summary>
        public static List<Type_Makro_Simplified> MacroList2XmlSimplified_OleDB(List<Type_MacroProperties> ListOfMacroProperties, Type_ProfileProperties ProfileProperties, string FolderXml)
        {
            // The message box appears only when this flag is true and Ctrl is held during the
            // call; as set here, the flag keeps it off.
            bool bln_ShowMessages = false;
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown && bln_ShowMessages)
            {
                Interaction.MsgBox("MacroList2XmlSimplified_OleDB");
            }
            var list = new List<Type_Makro_Simplified>();
            // Only the first entry's path is inspected, so every entry is assumed to live in the
            // same kind of database.
            string ext = Path.GetExtension(ListOfMacroProperties[0].DatabaseMacros);
            List<Type_Makro> macros = null;
            // UCase makes the match case-insensitive: "Macros.mdb" and "MACROS.MDB" both reach the
            // .MDB branch, and "x.Sqlite" reaches .SQLITE.
            switch (Strings.UCase(ext))
            {
                case ".MDB":
                    {
                        macros = Read_MacroList_OleDB(ListOfMacroProperties, ProfileProperties);
                        break;
                    }

                case ".SQLITE":
                    {
                        macros = Read_MacroList_SQLite(ListOfMacroProperties, ProfileProperties);
                        break;
                    }
            }

            // items only holds each converted entry so the export call below can use it; callers
            // receive the same objects through list.
            var items = new Type_Makro_Simplified[ListOfMacroProperties.Count + 1];
            int i;
            var loopTo = ListOfMacroProperties.Count - 1;
            // loopTo is Count - 1 and the bound is inclusive, so for 3 entries i runs 0, 1, 2 and
            // every entry is visited once.
            for (i = 0; i <= loopTo; i++)
            {
                // The Mirrored and Conditions values come from the property entry at the same
                // index as the macro, which is why reader order must match entry order.
                items[i] = Convert_Macro2Simplified(macros[i], ProfileProperties, ListOfMacroProperties[i].Mirrored, ListOfMacroProperties[i].Conditions);
                list.Add(items[i]);
                // Treating null like "" means both skip export. The target name is FolderXml, "/",
                // then Id, Pos, Face and X joined by underscores; for example Id 12, Pos 3, Face
                // A, X 150 under "out" gives "out/12_3_A_150".
                if ((FolderXml ?? "") != "")
                    Export_Macro2XMLSimplified(FolderXml + "/" + Conversions.ToString(ListOfMacroProperties[i].Id) + "_" + ListOfMacroProperties[i].Pos + "_" + ListOfMacroProperties[i].Face + "_" + ListOfMacroProperties[i].X, items[i]);
            }

            return list;
        }

        /// <summary>
        /// Same conversion as the folder overload but using the caller's open OleDB connection,
        /// with no extension check and no export.
        /// </summary>
        public static List<Type_Makro_Simplified> MacroList2XmlSimplified_OleDB(List<Type_MacroProperties> ListOfMacroProperties, Type_ProfileProperties ProfileProperties, OleDbConnection OledbCN_Macros)
        {
            bool bln_ShowMessages = false;
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown && bln_ShowMessages)
            {
                Interaction.MsgBox("MacroList2XmlSimplified_OleDB");
            }
            var list = new List<Type_Makro_Simplified>();
            List<Type_Makro> macros;
            var items = new Type_Makro_Simplified[ListOfMacroProperties.Count + 1];
            // The connection is handed to the reader unchanged; this method neither opens nor
            // closes it.
            macros = Read_MacroList_OleDB(ListOfMacroProperties, ProfileProperties, OledbCN_Macros);
            int i;
            var loopTo = ListOfMacroProperties.Count - 1;
            // Each macro is converted with its entry's Mirrored and Conditions values and added in
            // entry order, so list index i matches ListOfMacroProperties index i.
            for (i = 0; i <= loopTo; i++)
            {
                items[i] = Convert_Macro2Simplified(macros[i], ProfileProperties, ListOfMacroProperties[i].Mirrored, ListOfMacroProperties[i].Conditions);
                list.Add(items[i]);
            }

            return list;
        }

        /// <summary>
        /// Combines the caller's OleDB connection with optional export, so no extension check
        /// happens and ListOfMacroProperties may be empty, giving an empty list.
        /// </summary>
        public static List<Type_Makro_Simplified> MacroList2XmlSimplified_OleDB(List<Type_MacroProperties> ListOfMacroProperties, Type_ProfileProperties ProfileProperties, string FolderXml, OleDbConnection OledbCN_Macros)
        {
            bool bln_ShowMessages = false;
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown && bln_ShowMessages)
            {
                Interaction.MsgBox("MacroList2XmlSimplified_OleDB");
            }
            var list = new List<Type_Makro_Simplified>();
            List<Type_Makro> macros;
            var items = new Type_Makro_Simplified[ListOfMacroProperties.Count + 1];
            // Reads through the supplied connection regardless of what the entries' DatabaseMacros
            // paths say.
            macros = Read_MacroList_OleDB(ListOfMacroProperties, ProfileProperties, OledbCN_Macros);
            int i;
            var loopTo = ListOfMacroProperties.Count - 1;
            for (i = 0; i <= loopTo; i++)
            {
                items[i] = Convert_Macro2Simplified(macros[i], ProfileProperties, ListOfMacroProperties[i].Mirrored, ListOfMacroProperties[i].Conditions);
                list.Add(items[i]);
                // Export uses the same Id_Pos_Face_X naming as the other overloads, so files from
                // either database type land under matching names.
                if ((FolderXml ?? "") != "")
                    Export_Macro2XMLSimplified(FolderXml + "/" + Conversions.ToString(ListOfMacroProperties[i].Id) + "_" + ListOfMacroProperties[i].Pos + "_" + ListOfMacroProperties[i].Face + "_" + ListOfMacroProperties[i].X, items[i]);
            }

            return list;
        }

        /// <summary>
        /// SQLite counterpart of the OleDB connection overload: it reads through the given
        /// connection and converts each macro, with no export.
        /// </summary>
        public static List<Type_Makro_Simplified> MacroList2XmlSimplified_SQLite(List<Type_MacroProperties> ListOfMacroProperties, Type_ProfileProperties ProfileProperties, SQLiteConnection SQLiteConn_Macros)
        {
            bool bln_ShowMessages = false;
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown && bln_ShowMessages)
            {
                Interaction.MsgBox("MacroList2XmlSimplified_SQLite");
            }
            var list = new List<Type_Makro_Simplified>();
            List<Type_Makro> macros;
            var items = new Type_Makro_Simplified[ListOfMacroProperties.Count + 1];
            // As with the OleDB variants, the list returned here must line up index by index with
            // ListOfMacroProperties.
            macros = Read_MacroList_SQLite(ListOfMacroProperties, ProfileProperties, SQLiteConn_Macros);
            int i;
            var loopTo = ListOfMacroProperties.Count - 1;
            for (i = 0; i <= loopTo; i++)
            {
                items[i] = Convert_Macro2Simplified(macros[i], ProfileProperties, ListOfMacroProperties[i].Mirrored, ListOfMacroProperties[i].Conditions);
                list.Add(items[i]);
            }

            return list;
        }

        /// <summary>
        /// SQLite counterpart with optional export, reading through the caller's connection instead
        /// of inferring the database from a path.
        /// </summary>
        public static List<Type_Makro_Simplified> MacroList2XmlSimplified_SQLite(List<Type_MacroProperties> ListOfMacroProperties, Type_ProfileProperties ProfileProperties, string FolderXml, SQLiteConnection SQLiteConn_Macros)
        {
            bool bln_ShowMessages = false;
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown && bln_ShowMessages)
            {
                Interaction.MsgBox("MacroList2XmlSimplified_SQLite");
            }
            var list = new List<Type_Makro_Simplified>();
            List<Type_Makro> macros;
            var items = new Type_Makro_Simplified[ListOfMacroProperties.Count + 1];
            macros = Read_MacroList_SQLite(ListOfMacroProperties, ProfileProperties, SQLiteConn_Macros);
            int i;
            var loopTo = ListOfMacroProperties.Count - 1;
            for (i = 0; i <= loopTo; i++)
            {
                items[i] = Convert_Macro2Simplified(macros[i], ProfileProperties, ListOfMacroProperties[i].Mirrored, ListOfMacroProperties[i].Conditions);
                list.Add(items[i]);
                // An empty FolderXml still converts and returns every entry; only the export call
                // is skipped.
                if ((FolderXml ?? "") != "")
                    Export_Macro2XMLSimplified(FolderXml + "/" + Conversions.ToString(ListOfMacroProperties[i].Id) + "_" + ListOfMacroProperties[i].Pos + "_" + ListOfMacroProperties[i].Face + "_" + ListOfMacroProperties[i].X, items[i]);
            }

            return list;
        }

        /// <summary>
        /// Reads full macros, choosing the reader by the first entry's extension, and returns them
        /// without conversion or export.
        /// </summary>
        public static List<Type_Makro> MacroList2Xml_OleDB(List<Type_MacroProperties> ListOfMacroProperties, Type_ProfileProperties ProfileProperties)
        {
            bool bln_ShowMessages = false;
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown && bln_ShowMessages)
            {
                Interaction.MsgBox("MacroList2Xml_OleDB");
            }
            // As in the simplified overload, an empty list throws here because element 0 is
            // required.
            string ext = Path.GetExtension(ListOfMacroProperties[0].DatabaseMacros);
            List<Type_Makro> macros = null;
            switch (Strings.UCase(ext))
            {
                case ".MDB":
                    {
                        macros = Read_MacroList_OleDB(ListOfMacroProperties, ProfileProperties);
                        break;
                    }

                case ".SQLITE":
                    {
                        macros = Read_MacroList_SQLite(ListOfMacroProperties, ProfileProperties);
                        break;
                    }
            }

            // If the extension is neither .MDB nor .SQLITE, no reader runs and the null initial
            // value is returned to the caller.
            return macros;
        }

        /// <summary>
        /// Full-macro variant with optional export: the database type is chosen from the first
        /// entry's path, then each unconverted Type_Makro is passed to Export_Macro2XML.
        /// </summary>
        public static List<Type_Makro> MacroList2Xml_OleDB(List<Type_MacroProperties> ListOfMacroProperties, Type_ProfileProperties ProfileProperties, string FolderXml)
        {
            bool bln_ShowMessages = false;
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown && bln_ShowMessages)
            {
                Interaction.MsgBox("MacroList2Xml_OleDB");
            }
            string ext = Path.GetExtension(ListOfMacroProperties[0].DatabaseMacros);
            List<Type_Makro> macros = null;
            switch (Strings.UCase(ext))
            {
                case ".MDB":
                    {
                        macros = Read_MacroList_OleDB(ListOfMacroProperties, ProfileProperties);
                        break;
                    }

                case ".SQLITE":
                    {
                        macros = Read_MacroList_SQLite(ListOfMacroProperties, ProfileProperties);
                        break;
                    }
            }

            int i;
            var loopTo = ListOfMacroProperties.Count - 1;
            // The FolderXml test sits inside the loop, so an empty folder makes the loop do
            // nothing beyond iterating.
            for (i = 0; i <= loopTo; i++)
            {
                // Export_Macro2XML receives the full Type_Makro rather than a simplified one,
                // using the same Id_Pos_Face_X name.
                if ((FolderXml ?? "") != "")
                    Export_Macro2XML(FolderXml + "/" + Conversions.ToString(ListOfMacroProperties[i].Id) + "_" + ListOfMacroProperties[i].Pos + "_" + ListOfMacroProperties[i].Face + "_" + ListOfMacroProperties[i].X, macros[i]);
            }

            return macros;
        }

        /// <summary>
        /// Thin wrapper that returns exactly what the OleDB reader yields for the given connection.
        /// </summary>
        public static List<Type_Makro> MacroList2Xml_OleDB(List<Type_MacroProperties> ListOfMacroProperties, Type_ProfileProperties ProfileProperties, OleDbConnection OledbCN_Macros)
        {
            bool bln_ShowMessages = false;
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown && bln_ShowMessages)
            {
                Interaction.MsgBox("MacroList2Xml_OleDB");
            }
            // The list comes straight from the reader, so its order and length are whatever
            // Read_MacroList_OleDB produces.
            return Read_MacroList_OleDB(ListOfMacroProperties, ProfileProperties, OledbCN_Macros);
        }

        /// <summary>
        /// OleDB connection variant with export; the full macros are returned after each one has
        /// been passed to the exporter.
        /// </summary>
        public static List<Type_Makro> MacroList2Xml_OleDB(List<Type_MacroProperties> ListOfMacroProperties, Type_ProfileProperties ProfileProperties, string FolderXml, OleDbConnection OledbCN_Macros)
        {
            bool bln_ShowMessages = false;
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown && bln_ShowMessages)
            {
                Interaction.MsgBox("MacroList2Xml_OleDB");
            }
            // macros must hold at least ListOfMacroProperties.Count items, because the loop
            // indexes it with every entry position.
            var macros = Read_MacroList_OleDB(ListOfMacroProperties, ProfileProperties, OledbCN_Macros);
            int i;
            var loopTo = ListOfMacroProperties.Count - 1;
            for (i = 0; i <= loopTo; i++)
            {
                if ((FolderXml ?? "") != "")
                    Export_Macro2XML(FolderXml + "/" + Conversions.ToString(ListOfMacroProperties[i].Id) + "_" + ListOfMacroProperties[i].Pos + "_" + ListOfMacroProperties[i].Face + "_" + ListOfMacroProperties[i].X, macros[i]);
            }

            return macros;
        }

        /// <summary>
        /// Thin SQLite wrapper that returns the reader's list for the given connection unchanged.
        /// </summary>
        public static List<Type_Makro> MacroList2Xml_SQLite(List<Type_MacroProperties> ListOfMacroProperties, Type_ProfileProperties ProfileProperties, SQLiteConnection SQLiteConn_Macros)
        {
            bool bln_ShowMessages = false;
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown && bln_ShowMessages)
            {
                Interaction.MsgBox("MacroList2Xml_SQLite");
            }
            return Read_MacroList_SQLite(ListOfMacroProperties, ProfileProperties, SQLiteConn_Macros);
        }

        /// <summary>
        /// SQLite connection variant with export of full macros, mirroring the OleDB version above.
        /// </summary>
        public static List<Type_Makro> MacroList2Xml_SQLite(List<Type_MacroProperties> ListOfMacroProperties, Type_ProfileProperties ProfileProperties, string FolderXml, SQLiteConnection SQLiteConn_Macros)
        {
            bool bln_ShowMessages = false;
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown && bln_ShowMessages)
            {
                Interaction.MsgBox("MacroList2Xml_SQLite");
            }
            // The reader result is returned as is, after export, with no conversion applied.
            var macros = Read_MacroList_SQLite(ListOfMacroProperties, ProfileProperties, SQLiteConn_Macros);
            int i;
            var loopTo = ListOfMacroProperties.Count - 1;
            for (i = 0; i <= loopTo; i++)
            {
                // Entries whose Id, Pos, Face and X coincide produce the same file name, so a
                // later entry targets the same path as an earlier one.
                if ((FolderXml ?? "") != "")
                    Export_Macro2XML(FolderXml + "/" + Conversions.ToString(ListOfMacroProperties[i].Id) + "_" + ListOfMacroProperties[i].Pos + "_" + ListOfMacroProperties[i].Face + "_" + ListOfMacroProperties[i].X, macros[i]);
            }

            return macros;
        }

    }
}
