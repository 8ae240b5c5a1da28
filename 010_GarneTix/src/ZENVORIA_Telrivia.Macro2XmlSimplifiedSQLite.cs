/*
 * Loads a stored macro from an OleDB-style DbConnection or a SQLite source and turns it into the
 * simplified macro form, optionally also writing that form to an XML file. Every overload follows
 * the same sequence. It picks a variables set, reads the full macro with the matching reader
 * (passing false as the reader's fourth argument), then hands the result to
 * Convert_Macro2Simplified together with the profile, the variables' Mirrored value and the text
 * of variables.IO.Value. The overloads differ in three ways: where the variables come from (a
 * Type_Variables argument or the Variables of an existing simplified macro), whether a connection
 * is supplied, and whether a FileName triggers Export_Macro2XMLSimplified after conversion. The
 * object returned is the one produced by Convert_Macro2Simplified.
 */
using System.Data.Common;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using Microsoft.VisualBasic.ApplicationServices;

namespace GarneTix
{
    public partial class ZENVORIA_Telrivia
    {
        /// <summary>
        /// Reads through the caller's DbConnection and writes no file. Only the Variables member of
        /// Macro_Simplified_In is used, so a null Macro_Simplified_In throws NullReferenceException
        /// before any database access.
        /// </summary>
        public static Type_Makro_Simplified Macro2XmlSimplified_OleDB(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Makro_Simplified Macro_Simplified_In, DbConnection OleDbCn_Macros, bool ConvertCylinder)
        {
            Type_Variables variables;
            Type_Makro_Simplified Macro_Simplified;
            Type_Makro Macro;

            variables = Macro_Simplified_In.Variables;

            // ConvertCylinder is passed through unchanged to the reader. The same variables object
            // also supplies the Mirrored flag and the IO text for the conversion below, so reading
            // and conversion work from one set.
            Macro = Read_Macro_OleDB(MacroProperties, ProfileProperties, variables, false, OleDbCn_Macros, ConvertCylinder);

            Macro_Simplified = new Type_Makro_Simplified();
            Macro_Simplified.Variables = variables;

            Macro_Simplified = Convert_Macro2Simplified(Macro, ProfileProperties, variables.Mirrored, Conversions.ToString(variables.IO.Value));
            return Macro_Simplified;
        }

        /// <summary>
        /// Same as the previous overload, with an export step added after conversion.
        /// </summary>
        public static Type_Makro_Simplified Macro2XmlSimplified_OleDB(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Makro_Simplified Macro_Simplified_In, string FileName, DbConnection OleDbCn_Macros, bool ConvertCylinder)
        {
            Type_Variables variables;
            Type_Makro_Simplified Macro_Simplified;
            Type_Makro Macro;

            variables = Macro_Simplified_In.Variables;

            Macro = Read_Macro_OleDB(MacroProperties, ProfileProperties, variables, false, OleDbCn_Macros, ConvertCylinder);

            Macro_Simplified = new Type_Makro_Simplified();
            Macro_Simplified.Variables = variables;

            Macro_Simplified = Convert_Macro2Simplified(Macro, ProfileProperties, variables.Mirrored, Conversions.ToString(variables.IO.Value));
            // A null or empty FileName skips the export: for example, null becomes "" through the
            // ?? operator and fails the test. A name made only of spaces is not empty, so it is
            // still passed to the export.
            if ((FileName ?? "") != "")
            {
                Export_Macro2XMLSimplified(FileName, Macro_Simplified);
            }
            // The simplified macro is returned whether or not it was exported.
            return Macro_Simplified;
        }

        /// <summary>
        /// Takes the variables directly rather than from an existing simplified macro. It calls the
        /// SQLite reader overload that has no connection parameter, so any connection handling is
        /// left to Read_Macro_SQLite.
        /// </summary>
        public static Type_Makro_Simplified Macro2XmlSimplified_SQLite(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Variables variables, bool ConvertCylinder)
        {
            Type_Makro Macro;
            Type_Makro_Simplified Macro_Simplified;

            Macro = Read_Macro_SQLite(MacroProperties, ProfileProperties, variables, false, ConvertCylinder);

            Macro_Simplified = new Type_Makro_Simplified();
            Macro_Simplified.Variables = variables;

            // IO.Value passes through the Visual Basic Conversions.ToString, which turns a numeric
            // value into its text: for example, 1 becomes "1".
            Macro_Simplified = Convert_Macro2Simplified(Macro, ProfileProperties, variables.Mirrored, Conversions.ToString(variables.IO.Value));
            return Macro_Simplified;
        }

        /// <summary>
        /// File-exporting counterpart of the overload above; the export runs only after
        /// Convert_Macro2Simplified has returned.
        /// </summary>
        public static Type_Makro_Simplified Macro2XmlSimplified_SQLite(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Variables variables, string FileName, bool ConvertCylinder)
        {
            Type_Makro Macro;
            Type_Makro_Simplified Macro_Simplified;

            Macro = Read_Macro_SQLite(MacroProperties, ProfileProperties, variables, false, ConvertCylinder);

            Macro_Simplified = new Type_Makro_Simplified();
            Macro_Simplified.Variables = variables;

            Macro_Simplified = Convert_Macro2Simplified(Macro, ProfileProperties, variables.Mirrored, Conversions.ToString(variables.IO.Value));
            if ((FileName ?? "") != "")
            {
                Export_Macro2XMLSimplified(FileName, Macro_Simplified);
            }
            return Macro_Simplified;
        }

        /// <summary>
        /// Reads through a caller-supplied SQLiteConnection, which goes straight to the reader.
        /// This method neither opens nor closes it.
        /// </summary>
        public static Type_Makro_Simplified Macro2XmlSimplified_SQLite(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Variables variables, global::System.Data.SQLite.SQLiteConnection SQLiteConn_Macros, bool ConvertCylinder)
        {
            Type_Makro Macro;
            Type_Makro_Simplified Macro_Simplified;

            Macro = Read_Macro_SQLite(MacroProperties, ProfileProperties, variables, false, SQLiteConn_Macros, ConvertCylinder);

            Macro_Simplified = new Type_Makro_Simplified();
            Macro_Simplified.Variables = variables;

            Macro_Simplified = Convert_Macro2Simplified(Macro, ProfileProperties, variables.Mirrored, Conversions.ToString(variables.IO.Value));
            return Macro_Simplified;
        }

        /// <summary>
        /// Combines the caller's SQLiteConnection with the optional XML export. The connection is
        /// used only by the read, which happens before conversion and export.
        /// </summary>
        public static Type_Makro_Simplified Macro2XmlSimplified_SQLite(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Variables variables, string FileName, global::System.Data.SQLite.SQLiteConnection sqliteConn_Macros, bool ConvertCylinder)
        {
            Type_Makro Macro;
            Type_Makro_Simplified Macro_Simplified;

            Macro = Read_Macro_SQLite(MacroProperties, ProfileProperties, variables, false, sqliteConn_Macros, ConvertCylinder);

            Macro_Simplified = new Type_Makro_Simplified();
            Macro_Simplified.Variables = variables;

            Macro_Simplified = Convert_Macro2Simplified(Macro, ProfileProperties, variables.Mirrored, Conversions.ToString(variables.IO.Value));
            if ((FileName ?? "") != "")
            {
                Export_Macro2XMLSimplified(FileName, Macro_Simplified);
            }
            return Macro_Simplified;
        }

        /// <summary>
        /// Matches the first OleDB overload but reads through the SQLite reader that takes no
        /// connection; only Variables is taken from Macro_Simplified_In.
        /// </summary>
        public static Type_Makro_Simplified Macro2XmlSimplified_SQLite(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Makro_Simplified Macro_Simplified_In, bool ConvertCylinder)
        {
            Type_Variables variables;
            Type_Makro_Simplified Macro_Simplified;
            Type_Makro Macro;

            variables = Macro_Simplified_In.Variables;

            Macro = Read_Macro_SQLite(MacroProperties, ProfileProperties, variables, false, ConvertCylinder);

            Macro_Simplified = new Type_Makro_Simplified();
            Macro_Simplified.Variables = variables;

            Macro_Simplified = Convert_Macro2Simplified(Macro, ProfileProperties, variables.Mirrored, Conversions.ToString(variables.IO.Value));
            return Macro_Simplified;
        }

        /// <summary>
        /// Like the previous overload, plus the export step. Reusing the Variables of an earlier
        /// simplified macro makes the re-read use the same Mirrored and IO settings.
        /// </summary>
        public static Type_Makro_Simplified Macro2XmlSimplified_SQLite(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Makro_Simplified Macro_Simplified_In, string FileName, bool ConvertCylinder)
        {
            Type_Variables variables;
            Type_Makro_Simplified Macro_Simplified;
            Type_Makro Macro;

            variables = Macro_Simplified_In.Variables;

            Macro = Read_Macro_SQLite(MacroProperties, ProfileProperties, variables, false, ConvertCylinder);

            Macro_Simplified = new Type_Makro_Simplified();
            Macro_Simplified.Variables = variables;

            Macro_Simplified = Convert_Macro2Simplified(Macro, ProfileProperties, variables.Mirrored, Conversions.ToString(variables.IO.Value));
            if ((FileName ?? "") != "")
            {
                Export_Macro2XMLSimplified(FileName, Macro_Simplified);
            }
            return Macro_Simplified;
        }

        /// <summary>
        /// Takes the variables from Macro_Simplified_In and reads through the given
        /// SQLiteConnection; no file is written.
        /// </summary>
        public static Type_Makro_Simplified Macro2XmlSimplified_SQLite(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Makro_Simplified Macro_Simplified_In, global::System.Data.SQLite.SQLiteConnection SQLiteConn_Macros, bool ConvertCylinder)
        {
            Type_Variables variables;
            Type_Makro_Simplified Macro_Simplified;
            Type_Makro Macro;

            variables = Macro_Simplified_In.Variables;

            Macro = Read_Macro_SQLite(MacroProperties, ProfileProperties, variables, false, SQLiteConn_Macros, ConvertCylinder);

            Macro_Simplified = new Type_Makro_Simplified();
            Macro_Simplified.Variables = variables;

            Macro_Simplified = Convert_Macro2Simplified(Macro, ProfileProperties, variables.Mirrored, Conversions.ToString(variables.IO.Value));
            return Macro_Simplified;
        }

        /// <summary>
        /// The fullest variant: variables from an existing simplified macro, an explicit
        /// SQLiteConnection, and an export when FileName is non-empty.
        /// </summary>
        public static Type_Makro_Simplified Macro2XmlSimplified_SQLite(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Makro_Simplified Macro_Simplified_In, string FileName, global::System.Data.SQLite.SQLiteConnection sqliteConn_Macros, bool ConvertCylinder)
        {
            Type_Variables variables;
            Type_Makro_Simplified Macro_Simplified;
            Type_Makro Macro;

            variables = Macro_Simplified_In.Variables;

            Macro = Read_Macro_SQLite(MacroProperties, ProfileProperties, variables, false, sqliteConn_Macros, ConvertCylinder);

            Macro_Simplified = new Type_Makro_Simplified();
            Macro_Simplified.Variables = variables;

            Macro_Simplified = Convert_Macro2Simplified(Macro, ProfileProperties, variables.Mirrored, Conversions.ToString(variables.IO.Value));
            // The export runs before the return, so an exception thrown by
            // Export_Macro2XMLSimplified propagates to the caller and no result is returned.
            if ((FileName ?? "") != "")
            {
                Export_Macro2XMLSimplified(FileName, Macro_Simplified);
            }
            return Macro_Simplified;
        }
    }
}
