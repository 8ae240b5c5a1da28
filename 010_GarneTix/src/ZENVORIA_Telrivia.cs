/*
 * Reads a stored macro through one of three database back ends (OleDb, SQLite, or MariaDB through
 * MySqlConnector) and returns the full macro, a simplified form or a work group. Each public entry
 * point follows the same path. The matching Read_Macro_* helper builds a Type_Makro from the macro
 * properties, the profile properties and the variables. An optional converter then reshapes it,
 * and the result is written to an XML file only when a non-empty file name is supplied. Variants
 * differ in whether the caller passes an open connection and in whether a file is written. Every
 * method is static and none reads or writes the class's fields, so they can be called in any
 * order.
 */
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SQLite;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MySqlConnector;

namespace GarneTix
{
    public partial class ZENVORIA_Telrivia
    {
        private const string Licentiecode = "LICENSE_CODE_PLACEHOLDER";

        private string LogFile;

        /// <summary>
        /// Builds a work group straight from the database. The OleDb reader fetches the full macro
        /// with no connection from the caller, and Convert_Macro2Work turns it into a
        /// Type_Workgroup using the same properties and variables. Export_WorkGroup2XML runs only
        /// for a non-empty FileName, so the default empty name makes this a plain read-and-convert
        /// call.
        /// </summary>
        private static Type_Workgroup Macro2WorkGroup(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Variables variables, bool ConvertCylinder, string FileName = "")
        {
            var type_Workgroup = Convert_Macro2Work(Read_Macro_OleDB(MacroProperties, ProfileProperties, variables, false, ConvertCylinder), MacroProperties, ProfileProperties, variables);
            // CompareString with false compares binary rather than by text and returns 0 for equal
            // strings. It treats a null string as equal to "", so both a null and an empty
            // FileName skip the export.
            if (Operators.CompareString(FileName, "", false) != 0)
            {
                Export_WorkGroup2XML(FileName, type_Workgroup);
            }

            return type_Workgroup;
        }

        /// <summary>
        /// Turns an already simplified macro into a work group without any database read. The
        /// optional XML export follows the same empty-name rule as the database-backed method
        /// above. A Type_Makro_Simplified returned by Macro2XmlSimplified_OleDB is one possible
        /// input.
        /// </summary>
        public static Type_Workgroup MacroSimplified2WorkGroup(Type_Makro_Simplified macro_Simplified, Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, string FileName = "")
        {
            var type_Workgroup = Convert_MacroSimplified2WorkGroup(macro_Simplified, MacroProperties, ProfileProperties);
            if (Operators.CompareString(FileName, "", false) != 0)
            {
                Export_WorkGroup2XML(FileName, type_Workgroup);
            }

            return type_Workgroup;
        }

        /// <summary>
        /// Reads the full macro through the OleDb reader with no connection from the caller and
        /// returns it; this variant writes no file. The message box above the read is a diagnostic
        /// hook tied to the Ctrl key and the local checkMacro flag.
        /// </summary>
        public static Type_Makro Macro2Xml_OleDB(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Variables variables, bool ConvertCylinder)
        {
            var checkMacro = false;
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & checkMacro)
            {
                Interaction.MsgBox("Macro2Xml_OleDB");
            }
            // The fourth argument is false in every Read_Macro_* call in this class.
            // ConvertCylinder is passed through unchanged, so its effect lies wholly in the
            // reader.
            return Read_Macro_OleDB(MacroProperties, ProfileProperties, variables, false, ConvertCylinder);
        }

        /// <summary>
        /// Performs the same read as the variant above, then Export_Macro2XML writes the full macro
        /// to FileName when the name is non-empty. A null or "" name skips the file, since
        /// CompareString treats the two alike.
        /// </summary>
        public static Type_Makro Macro2Xml_OleDB(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Variables variables, string FileName, bool ConvertCylinder)
        {
            var checkMacro = false;
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & checkMacro)
            {
                Interaction.MsgBox("Macro2Xml_OleDB");
            }

            // The read comes before the export, so the file holds exactly the Type_Makro that is
            // returned. If the read throws, the export is never reached and no file is written.
            var type_Makro = Read_Macro_OleDB(MacroProperties, ProfileProperties, variables, false, ConvertCylinder);
            if (Operators.CompareString(FileName, "", false) != 0)
            {
                Export_Macro2XML(FileName, type_Makro);
            }

            return type_Makro;
        }

        /// <summary>
        /// Passes the caller's OleDbConnection to the reader so several macros can be read over one
        /// connection. This method neither opens nor closes it, so its state on return depends on
        /// Read_Macro_OleDB.
        /// </summary>
        public static Type_Makro Macro2Xml_OleDB(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Variables variables, OleDbConnection OleDbCn_Macros, bool ConvertCylinder)
        {
            var checkMacro = false;
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & checkMacro)
            {
                Interaction.MsgBox("Macro2Xml_OleDB");
            }
            return Read_Macro_OleDB(MacroProperties, ProfileProperties, variables, false, OleDbCn_Macros, ConvertCylinder);
        }

        /// <summary>
        /// Combines a caller-supplied connection with the optional export: the macro is read over
        /// OleDbCn_Macros, then the full macro is written to FileName when the name is non-empty.
        /// FileName comes before the connection in the parameter list.
        /// </summary>
        public static Type_Makro Macro2Xml_OleDB(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Variables variables, string FileName, OleDbConnection OleDbCn_Macros, bool ConvertCylinder)
        {
            var checkMacro = false;
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & checkMacro)
            {
                Interaction.MsgBox("Macro2Xml_OleDB");
            }

            var type_Makro = Read_Macro_OleDB(MacroProperties, ProfileProperties, variables, false, OleDbCn_Macros, ConvertCylinder);
            if (Operators.CompareString(FileName, "", false) != 0)
            {
                Export_Macro2XML(FileName, type_Makro);
            }

            return type_Makro;
        }

        /// <summary>
        /// Acts as the SQLite counterpart of the connection-less OleDb read: Read_Macro_SQLite
        /// builds the full macro, which is returned without writing a file.
        /// </summary>
        public static Type_Makro Macro2Xml_SQLite(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Variables variables, bool ConvertCylinder)
        {
            var checkMacro = false;
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & checkMacro)
            {
                Interaction.MsgBox("Macro2Xml_SQLite");
            }

            return Read_Macro_SQLite(MacroProperties, ProfileProperties, variables, false, ConvertCylinder);
        }

        /// <summary>
        /// Reads over the caller's SQLiteConnection. As with the OleDb variants, this method does
        /// not open or close the connection.
        /// </summary>
        public static Type_Makro Macro2Xml_SQLite(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Variables variables, SQLiteConnection SQLiteConn_Macros, bool ConvertCylinder)
        {
            var checkMacro = false;
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & checkMacro)
            {
                Interaction.MsgBox("Macro2Xml_SQLite");
            }
            return Read_Macro_SQLite(MacroProperties, ProfileProperties, variables, false, SQLiteConn_Macros, ConvertCylinder);
        }

        /// <summary>
        /// Reads over a caller SQLite connection, then optionally exports the full macro. FileName
        /// is placed before the connection, matching the OleDb variant with both arguments.
        /// </summary>
        public static Type_Makro Macro2Xml_SQLite(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Variables variables, string FileName, SQLiteConnection SQLiteConn_Macros, bool ConvertCylinder)
        {
            var checkMacro = false;
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & checkMacro)
            {
                Interaction.MsgBox("Macro2Xml_SQLite");
            }

            var type_Makro = Read_Macro_SQLite(MacroProperties, ProfileProperties, variables, false, SQLiteConn_Macros, ConvertCylinder);
            if (Operators.CompareString(FileName, "", false) != 0)
            {
                Export_Macro2XML(FileName, type_Makro);
            }

            return type_Makro;
        }

        /// <summary>
        /// Reads from SQLite without a caller connection, then optionally exports. As in every
        /// exporting variant, the read comes first and the file second.
        /// </summary>
        public static Type_Makro Macro2Xml_SQLite(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Variables variables, string FileName, bool ConvertCylinder)
        {
            var checkMacro = false;
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & checkMacro)
            {
                Interaction.MsgBox("Macro2Xml_SQLite");
            }

            var type_Makro = Read_Macro_SQLite(MacroProperties, ProfileProperties, variables, false, ConvertCylinder);
            if (Operators.CompareString(FileName, "", false) != 0)
            {
                Export_Macro2XML(FileName, type_Makro);
            }

            return type_Makro;
        }

        /// <summary>
        /// MariaDB reads need an extra Type_Parameters_MariaDB. Every MariaDB variant takes it as
        /// its last parameter and passes it last to Read_Macro_MariaDB, after ConvertCylinder.
        /// </summary>
        public static Type_Makro Macro2Xml_MariaDB(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Variables variables, bool ConvertCylinder, Type_Parameters_MariaDB Parameters_Mariadb)
        {
            var checkMacro = false;
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & checkMacro)
            {
                Interaction.MsgBox("Macro2Xml_MariaDB");
            }
            return Read_Macro_MariaDB(MacroProperties, ProfileProperties, variables, false, ConvertCylinder, Parameters_Mariadb);
        }

        /// <summary>
        /// Uses the caller's MySqlConnection. In the reader call the connection sits between the
        /// false flag and ConvertCylinder.
        /// </summary>
        public static Type_Makro Macro2Xml_MariaDB(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Variables variables, MySqlConnection MariaDBConn_Macros, bool ConvertCylinder, Type_Parameters_MariaDB Parameters_Mariadb)
        {
            var checkMacro = false;
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & checkMacro)
            {
                Interaction.MsgBox("Macro2Xml_MariaDB");
            }
            return Read_Macro_MariaDB(MacroProperties, ProfileProperties, variables, false, MariaDBConn_Macros, ConvertCylinder, Parameters_Mariadb);
        }

        /// <summary>
        /// Reads from MariaDB over a caller connection, then writes the full macro to FileName when
        /// the name is non-empty.
        /// </summary>
        public static Type_Makro Macro2Xml_MariaDB(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Variables variables, string FileName, MySqlConnection MariaDBConn_Macros, bool ConvertCylinder, Type_Parameters_MariaDB Parameters_Mariadb)
        {
            var checkMacro = false;
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & checkMacro)
            {
                Interaction.MsgBox("Macro2Xml_MariaDB");
            }

            var type_Makro = Read_Macro_MariaDB(MacroProperties, ProfileProperties, variables, false, MariaDBConn_Macros, ConvertCylinder, Parameters_Mariadb);
            if (Operators.CompareString(FileName, "", false) != 0)
            {
                Export_Macro2XML(FileName, type_Makro);
            }

            return type_Makro;
        }

        /// <summary>
        /// Reads from MariaDB without a caller connection, then optionally exports.
        /// Parameters_Mariadb is still required in this variant.
        /// </summary>
        public static Type_Makro Macro2Xml_MariaDB(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Variables variables, string FileName, bool ConvertCylinder, Type_Parameters_MariaDB Parameters_Mariadb)
        {
            var checkMacro = false;
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & checkMacro)
            {
                Interaction.MsgBox("Macro2Xml_MariaDB");
            }

            var type_Makro = Read_Macro_MariaDB(MacroProperties, ProfileProperties, variables, false, ConvertCylinder, Parameters_Mariadb);
            if (Operators.CompareString(FileName, "", false) != 0)
            {
                Export_Macro2XML(FileName, type_Makro);
            }

            return type_Makro;
        }

        /// <summary>
        /// Produces the simplified macro. The full Type_Makro is read over OleDb, then
        /// Convert_Macro2Simplified reduces it using ProfileProperties, variables.Mirrored and
        /// variables.IO.Value as a string. Apart from the Ctrl-key diagnostic block, this variant
        /// writes no file.
        /// </summary>
        public static Type_Makro_Simplified Macro2XmlSimplified_OleDB(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Variables variables, bool ConvertCylinder)
        {
            var checkMacro = false;
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & checkMacro)
            {
                Interaction.MsgBox("Macro2XmlSimplified_OleDB");
            }

            var macro = Read_Macro_OleDB(MacroProperties, ProfileProperties, variables, false, ConvertCylinder);
            Type_Makro_Simplified macro_Simplified = default;
            macro_Simplified.Variables = variables;
            // Conversions.ToString applies Visual Basic conversion rules to IO.Value, so a numeric
            // 1 arrives as "1". The converter's result replaces macro_Simplified as a whole, so
            // the caller sees exactly what the converter returns.
            macro_Simplified = Convert_Macro2Simplified(macro, ProfileProperties, variables.Mirrored, Conversions.ToString(variables.IO.Value));

            // Defines a diagnostic dump gated on the Ctrl key, MacroExists on the converted macro
            // and the local checkMacro flag. It shows the database path and key properties in
            // message boxes, then writes both the full and the simplified macro into a Tmp folder.
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & macro_Simplified.MacroExists & checkMacro)
            {
                // Tmp is placed beside the macro database file. A DatabaseMacros path of
                // C:\Data\Macros.mdb gives C:\Data\Tmp, which is created if it does not exist.
                var text = Path.GetDirectoryName(MacroProperties.DatabaseMacros) + "\\Tmp";
                if (!Directory.Exists(text))
                {
                    My.MyProject.Computer.FileSystem.CreateDirectory(text);
                }

                Interaction.MsgBox(MacroProperties.DatabaseMacros);
                Interaction.MsgBox(Conversions.ToString(MacroProperties.Id) + ";" + MacroProperties.Profile + ";" + MacroProperties.Pos + ";" + MacroProperties.Face + ";" + Conversions.ToString(MacroProperties.MacroLevel) + ";" + MacroProperties.X);
                // File names join Id, Profile, Pos, Face and MacroLevel with underscores. If these
                // render as 12, P1, 3, A and 2, the full macro goes to 12_P1_3_A_2.xml and the
                // simplified one to 12_P1_3_A_2_S.xml, so both dumps of one macro sit side by
                // side.
                var port = text + "\\" + Conversions.ToString(MacroProperties.Id) + "_" + MacroProperties.Profile + "_" + MacroProperties.Pos + "_" + MacroProperties.Face + "_" + Conversions.ToString(MacroProperties.MacroLevel) + ".xml";
                Export_Macro2XMLSimplified(text + "\\" + Conversions.ToString(MacroProperties.Id) + "_" + MacroProperties.Profile + "_" + MacroProperties.Pos + "_" + MacroProperties.Face + "_" + Conversions.ToString(MacroProperties.MacroLevel) + "_S.xml", macro_Simplified);
                Export_Macro2XML(port, macro);
            }

            return macro_Simplified;
        }

        /// <summary>
        /// Performs the same read and simplification as above, then optionally exports the
        /// simplified macro to FileName after the diagnostic block.
        /// </summary>
        public static Type_Makro_Simplified Macro2XmlSimplified_OleDB(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Variables variables, string FileName, bool ConvertCylinder)
        {
            var checkMacro = false;
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & checkMacro)
            {
                Interaction.MsgBox("Macro2XmlSimplified_OleDB");
            }

            var macro = Read_Macro_OleDB(MacroProperties, ProfileProperties, variables, false, ConvertCylinder);
            Type_Makro_Simplified macro_Simplified = default;
            macro_Simplified.Variables = variables;
            macro_Simplified = Convert_Macro2Simplified(macro, ProfileProperties, variables.Mirrored, Conversions.ToString(variables.IO.Value));
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & macro_Simplified.MacroExists & checkMacro)
            {
                var text = Path.GetDirectoryName(MacroProperties.DatabaseMacros) + "\\Tmp";
                if (!Directory.Exists(text))
                {
                    My.MyProject.Computer.FileSystem.CreateDirectory(text);
                }

                Interaction.MsgBox(MacroProperties.DatabaseMacros);
                Interaction.MsgBox(Conversions.ToString(MacroProperties.Id) + ";" + MacroProperties.Profile + ";" + MacroProperties.Pos + ";" + MacroProperties.Face + ";" + Conversions.ToString(MacroProperties.MacroLevel) + ";" + MacroProperties.X);
                var port = text + "\\" + Conversions.ToString(MacroProperties.Id) + "_" + MacroProperties.Profile + "_" + MacroProperties.Pos + "_" + MacroProperties.Face + "_" + Conversions.ToString(MacroProperties.MacroLevel) + ".xml";
                Export_Macro2XMLSimplified(text + "\\" + Conversions.ToString(MacroProperties.Id) + "_" + MacroProperties.Profile + "_" + MacroProperties.Pos + "_" + MacroProperties.Face + "_" + Conversions.ToString(MacroProperties.MacroLevel) + "_S.xml", macro_Simplified);
                Export_Macro2XML(port, macro);
            }

            // Only the simplified macro goes to FileName, through Export_Macro2XMLSimplified; the
            // full Type_Makro is not written here. A null or "" name skips the file.
            if (Operators.CompareString(FileName, "", false) != 0)
            {
                Export_Macro2XMLSimplified(FileName, macro_Simplified);
            }

            return macro_Simplified;
        }

        /// <summary>
        /// Reads over a caller connection typed as the base DbConnection rather than
        /// OleDbConnection, and hands it to Read_Macro_OleDB as is. The remaining steps match the
        /// connection-less simplified variant.
        /// </summary>
        public static Type_Makro_Simplified Macro2XmlSimplified_OleDB(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Variables variables, DbConnection OleDbCn_Macros, bool ConvertCylinder)
        {
            var checkMacro = false;

            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & checkMacro)
            {
                Interaction.MsgBox("Macro2XmlSimplified_OleDB");
            }

            var macro = Read_Macro_OleDB(MacroProperties, ProfileProperties, variables, false, OleDbCn_Macros, ConvertCylinder);
            Type_Makro_Simplified macro_Simplified = default;
            macro_Simplified.Variables = variables;
            macro_Simplified = Convert_Macro2Simplified(macro, ProfileProperties, variables.Mirrored, Conversions.ToString(variables.IO.Value));
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & macro_Simplified.MacroExists & checkMacro)
            {
                var text = Path.GetDirectoryName(MacroProperties.DatabaseMacros) + "\\Tmp";
                if (!Directory.Exists(text))
                {
                    My.MyProject.Computer.FileSystem.CreateDirectory(text);
                }

                Interaction.MsgBox(MacroProperties.DatabaseMacros);
                Interaction.MsgBox(Conversions.ToString(MacroProperties.Id) + ";" + MacroProperties.Profile + ";" + MacroProperties.Pos + ";" + MacroProperties.Face + ";" + Conversions.ToString(MacroProperties.MacroLevel) + ";" + MacroProperties.X);
                var port = text + "\\" + Conversions.ToString(MacroProperties.Id) + "_" + MacroProperties.Profile + "_" + MacroProperties.Pos + "_" + MacroProperties.Face + "_" + Conversions.ToString(MacroProperties.MacroLevel) + ".xml";
                Export_Macro2XMLSimplified(text + "\\" + Conversions.ToString(MacroProperties.Id) + "_" + MacroProperties.Profile + "_" + MacroProperties.Pos + "_" + MacroProperties.Face + "_" + Conversions.ToString(MacroProperties.MacroLevel) + "_S.xml", macro_Simplified);
                Export_Macro2XML(port, macro);
            }

            return macro_Simplified;
        }

        /// <summary>
        /// Reads over a caller connection, then optionally exports the simplified macro. FileName
        /// precedes the connection in the parameter list.
        /// </summary>
        public static Type_Makro_Simplified Macro2XmlSimplified_OleDB(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Variables variables, string FileName, DbConnection OleDbCn_Macros, bool ConvertCylinder)
        {
            var checkMacro = false;

            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & checkMacro)
            {
                Interaction.MsgBox("Macro2XmlSimplified_OleDB");
            }

            var macro = Read_Macro_OleDB(MacroProperties, ProfileProperties, variables, false, OleDbCn_Macros, ConvertCylinder);
            Type_Makro_Simplified macro_Simplified = default;
            macro_Simplified.Variables = variables;
            macro_Simplified = Convert_Macro2Simplified(macro, ProfileProperties, variables.Mirrored, Conversions.ToString(variables.IO.Value));
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & macro_Simplified.MacroExists & checkMacro)
            {
                var text = Path.GetDirectoryName(MacroProperties.DatabaseMacros) + "\\Tmp";
                if (!Directory.Exists(text))
                {
                    My.MyProject.Computer.FileSystem.CreateDirectory(text);
                }

                Interaction.MsgBox(MacroProperties.DatabaseMacros);
                Interaction.MsgBox(Conversions.ToString(MacroProperties.Id) + ";" + MacroProperties.Profile + ";" + MacroProperties.Pos + ";" + MacroProperties.Face + ";" + Conversions.ToString(MacroProperties.MacroLevel) + ";" + MacroProperties.X);
                var port = text + "\\" + Conversions.ToString(MacroProperties.Id) + "_" + MacroProperties.Profile + "_" + MacroProperties.Pos + "_" + MacroProperties.Face + "_" + Conversions.ToString(MacroProperties.MacroLevel) + ".xml";
                Export_Macro2XMLSimplified(text + "\\" + Conversions.ToString(MacroProperties.Id) + "_" + MacroProperties.Profile + "_" + MacroProperties.Pos + "_" + MacroProperties.Face + "_" + Conversions.ToString(MacroProperties.MacroLevel) + "_S.xml", macro_Simplified);
                Export_Macro2XML(port, macro);
            }

            if (Operators.CompareString(FileName, "", false) != 0)
            {
                Export_Macro2XMLSimplified(FileName, macro_Simplified);
            }

            return macro_Simplified;
        }

        /// <summary>
        /// Re-reads a macro using the variables carried by an earlier simplified result. Only
        /// Macro_Simplified_In.Variables is used, and the returned value comes from a fresh OleDb
        /// read and conversion, not from the input's other contents.
        /// </summary>
        public static Type_Makro_Simplified Macro2XmlSimplified_OleDB(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Makro_Simplified Macro_Simplified_In, bool ConvertCylinder)
        {
            var checkMacro = false;

            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & checkMacro)
            {
                Interaction.MsgBox("Macro2XmlSimplified_OleDB");
            }

            // Mirrored and IO for the conversion come from the input's Variables rather than from
            // a separate argument, so a caller changes them by editing the input before the call.
            var variables = Macro_Simplified_In.Variables;
            var macro = Read_Macro_OleDB(MacroProperties, ProfileProperties, variables, false, ConvertCylinder);
            Type_Makro_Simplified macro_Simplified = default;
            macro_Simplified.Variables = variables;
            macro_Simplified = Convert_Macro2Simplified(macro, ProfileProperties, variables.Mirrored, Conversions.ToString(variables.IO.Value));
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & macro_Simplified.MacroExists & checkMacro)
            {
                var text = Path.GetDirectoryName(MacroProperties.DatabaseMacros) + "\\Tmp";
                if (!Directory.Exists(text))
                {
                    My.MyProject.Computer.FileSystem.CreateDirectory(text);
                }

                Interaction.MsgBox(MacroProperties.DatabaseMacros);
                Interaction.MsgBox(Conversions.ToString(MacroProperties.Id) + ";" + MacroProperties.Profile + ";" + MacroProperties.Pos + ";" + MacroProperties.Face + ";" + Conversions.ToString(MacroProperties.MacroLevel) + ";" + MacroProperties.X);
                var port = text + "\\" + Conversions.ToString(MacroProperties.Id) + "_" + MacroProperties.Profile + "_" + MacroProperties.Pos + "_" + MacroProperties.Face + "_" + Conversions.ToString(MacroProperties.MacroLevel) + ".xml";
                Export_Macro2XMLSimplified(text + "\\" + Conversions.ToString(MacroProperties.Id) + "_" + MacroProperties.Profile + "_" + MacroProperties.Pos + "_" + MacroProperties.Face + "_" + Conversions.ToString(MacroProperties.MacroLevel) + "_S.xml", macro_Simplified);
                Export_Macro2XML(port, macro);
            }

            return macro_Simplified;
        }

        /// <summary>
        /// Performs the same re-read as the variant above, then writes the simplified result to
        /// FileName when the name is non-empty.
        /// </summary>
        public static Type_Makro_Simplified Macro2XmlSimplified_OleDB(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Makro_Simplified Macro_Simplified_In, string FileName, bool ConvertCylinder)
        {
            var checkMacro = false;

            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & checkMacro)
            {
                Interaction.MsgBox("Macro2XmlSimplified_OleDB");
            }

            var variables = Macro_Simplified_In.Variables;
            var macro = Read_Macro_OleDB(MacroProperties, ProfileProperties, variables, false, ConvertCylinder);
            Type_Makro_Simplified macro_Simplified = default;
            macro_Simplified.Variables = variables;
            macro_Simplified = Convert_Macro2Simplified(macro, ProfileProperties, variables.Mirrored, Conversions.ToString(variables.IO.Value));
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & macro_Simplified.MacroExists & checkMacro)
            {
                var text = Path.GetDirectoryName(MacroProperties.DatabaseMacros) + "\\Tmp";
                if (!Directory.Exists(text))
                {
                    My.MyProject.Computer.FileSystem.CreateDirectory(text);
                }

                Interaction.MsgBox(MacroProperties.DatabaseMacros);
                Interaction.MsgBox(Conversions.ToString(MacroProperties.Id) + ";" + MacroProperties.Profile + ";" + MacroProperties.Pos + ";" + MacroProperties.Face + ";" + Conversions.ToString(MacroProperties.MacroLevel) + ";" + MacroProperties.X);
                var port = text + "\\" + Conversions.ToString(MacroProperties.Id) + "_" + MacroProperties.Profile + "_" + MacroProperties.Pos + "_" + MacroProperties.Face + "_" + Conversions.ToString(MacroProperties.MacroLevel) + ".xml";
                Export_Macro2XMLSimplified(text + "\\" + Conversions.ToString(MacroProperties.Id) + "_" + MacroProperties.Profile + "_" + MacroProperties.Pos + "_" + MacroProperties.Face + "_" + Conversions.ToString(MacroProperties.MacroLevel) + "_S.xml", macro_Simplified);
                Export_Macro2XML(port, macro);
            }

            // The export runs after the diagnostic block, so in a diagnostic run the same
            // simplified macro can be written twice: once into Tmp and once to FileName.
            if (Operators.CompareString(FileName, "", false) != 0)
            {
                Export_Macro2XMLSimplified(FileName, macro_Simplified);
            }

            return macro_Simplified;
        }
    }
}
