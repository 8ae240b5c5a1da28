/*
 * Reads one macro from MariaDB through Read_Macro_MariaDB, turns it into a Type_Makro_Simplified
 * with Convert_Macro2Simplified, and returns that result. The eight overloads differ on three
 * choices: whether the Type_Variables come directly from the caller or from an existing simplified
 * macro, whether an open MySqlConnection is passed on to the reader, and whether a FileName is
 * given for exporting the simplified result as XML. Every overload follows the same order: read,
 * convert, an optional diagnostic dump into a Tmp folder beside the macro database file, then the
 * optional FileName export. No overload keeps any state between calls.
 */
using System;
using Microsoft.VisualBasic;
using MySqlConnector;

namespace GarneTix
{
    public partial class ZENVORIA_Telrivia
    {
        /// <summary>
        /// Macro2XmlSimplified_MariaDB
        /// Read Macro and convert into Type_Makro_Simplified
        /// </summary>
        public static Type_Makro_Simplified Macro2XmlSimplified_MariaDB(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Variables variables, bool ConvertCylinder, Type_Parameters_MariaDB Parameters_Mariadb)
        {
            // This local flag gates both diagnostic blocks in this method, and each of those
            // blocks also needs the Ctrl key to be held down.
            bool MyDebug = false;
            // The non-short-circuit & evaluates both operands, so the keyboard state is read on
            // every call, whatever MyDebug holds.
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & MyDebug)
            {
                Interaction.MsgBox("Macro2XmlSimplified_MariaDB");
            }

            // This calls the Read_Macro_MariaDB overload that takes no connection. The overloads
            // further down that take MariaDBConn_Macros call the overload that does take one.
            // ConvertCylinder and Parameters_Mariadb are passed through unchanged.
            var MacroIn = Read_Macro_MariaDB(MacroProperties, ProfileProperties, variables, false, ConvertCylinder, Parameters_Mariadb);
            Type_Makro_Simplified Macro_Simplified_Out = new Type_Makro_Simplified();
            Macro_Simplified_Out.Variables = variables;
            // The returned object is the one produced by this call. The Mirrored flag and the IO
            // value, turned into a string with Convert.ToString, go into the conversion alongside
            // the raw macro and the profile.
            Macro_Simplified_Out = Convert_Macro2Simplified(MacroIn, ProfileProperties, variables.Mirrored, Convert.ToString(variables.IO.Value));

            // Because == binds tighter than &, this reads as CtrlKeyDown & MacroExists & (MyDebug
            // == true). The dump happens only when the conversion reported that a macro exists.
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & Macro_Simplified_Out.MacroExists & MyDebug == true)
            {
                // The folder is built from the directory part of DatabaseMacros. For example, a
                // DatabaseMacros of Data\macros.db gives Data\Tmp.
                string Path = System.IO.Path.GetDirectoryName(MacroProperties.DatabaseMacros) + @"\Tmp";
                if (System.IO.Directory.Exists(Path) == false)
                {
                    My.MyProject.Computer.FileSystem.CreateDirectory(Path);
                }

                Interaction.MsgBox(MacroProperties.DatabaseMacros);
                // Shows the key fields joined by semicolons, in this order: Id, Profile, Pos,
                // Face, MacroLevel, X.
                Interaction.MsgBox(Convert.ToString(MacroProperties.Id) + ";" + MacroProperties.Profile + ";" + MacroProperties.Pos + ";" + MacroProperties.Face + ";" + Convert.ToString(MacroProperties.MacroLevel) + ";" + MacroProperties.X);
                // The name joins Id, Profile, Pos, Face and MacroLevel with underscores. For
                // example, Id 7, Profile P1, Pos A, Face F and MacroLevel 2 give
                // Tmp\7_P1_A_F_2.xml for the raw macro.
                string OptionalFileNameNormal = Path + @"\" + Convert.ToString(MacroProperties.Id) + "_" + MacroProperties.Profile + "_" + MacroProperties.Pos + "_" + MacroProperties.Face + "_" + Convert.ToString(MacroProperties.MacroLevel) + ".xml";
                // The _S suffix keeps the simplified export (for example 7_P1_A_F_2_S.xml) apart
                // from the raw export written on the next line under the name built above.
                Export_Macro2XMLSimplified(Path + @"\" + Convert.ToString(MacroProperties.Id) + "_" + MacroProperties.Profile + "_" + MacroProperties.Pos + "_" + MacroProperties.Face + "_" + Convert.ToString(MacroProperties.MacroLevel) + "_S.xml", Macro_Simplified_Out);
                Export_Macro2XML(OptionalFileNameNormal, MacroIn);
            }

            // Returns the converted macro whether or not the diagnostic dump ran.
            return Macro_Simplified_Out;
        }

        /// <summary>
        /// Macro2XmlSimplified_MariaDB
        /// Read Macro and convert into Type_Makro_Simplified
        /// optionalFileName to export Macro
        /// </summary>
        public static Type_Makro_Simplified Macro2XmlSimplified_MariaDB(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Variables variables, string FileName, bool ConvertCylinder, Type_Parameters_MariaDB Parameters_Mariadb)
        {
            // Same diagnostic gate as the first overload; this overload adds only the FileName
            // export at the end.
            bool MyDebug = false;
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & MyDebug)
            {
                Interaction.MsgBox("Macro2XmlSimplified_MariaDB");
            }

            // Same read as the overload without FileName. The file name plays no part in reading
            // or converting.
            var MacroIn = Read_Macro_MariaDB(MacroProperties, ProfileProperties, variables, false, ConvertCylinder, Parameters_Mariadb);
            Type_Makro_Simplified Macro_Simplified_Out = new Type_Makro_Simplified();
            Macro_Simplified_Out.Variables = variables;
            Macro_Simplified_Out = Convert_Macro2Simplified(MacroIn, ProfileProperties, variables.Mirrored, Convert.ToString(variables.IO.Value));

            // The dump condition again needs Ctrl, an existing converted macro and the local flag,
            // all evaluated without short-circuiting.
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & Macro_Simplified_Out.MacroExists & MyDebug == true)
            {
                string Path = System.IO.Path.GetDirectoryName(MacroProperties.DatabaseMacros) + @"\Tmp";
                if (System.IO.Directory.Exists(Path) == false)
                {
                    My.MyProject.Computer.FileSystem.CreateDirectory(Path);
                }

                Interaction.MsgBox(MacroProperties.DatabaseMacros);
                Interaction.MsgBox(Convert.ToString(MacroProperties.Id) + ";" + MacroProperties.Profile + ";" + MacroProperties.Pos + ";" + MacroProperties.Face + ";" + Convert.ToString(MacroProperties.MacroLevel) + ";" + MacroProperties.X);
                // The name pattern matches the first overload, so the two overloads write to the
                // same Tmp files for the same macro properties.
                string OptionalFileNameNormal = Path + @"\" + Convert.ToString(MacroProperties.Id) + "_" + MacroProperties.Profile + "_" + MacroProperties.Pos + "_" + MacroProperties.Face + "_" + Convert.ToString(MacroProperties.MacroLevel) + ".xml";
                Export_Macro2XMLSimplified(Path + @"\" + Convert.ToString(MacroProperties.Id) + "_" + MacroProperties.Profile + "_" + MacroProperties.Pos + "_" + MacroProperties.Face + "_" + Convert.ToString(MacroProperties.MacroLevel) + "_S.xml", Macro_Simplified_Out);
                Export_Macro2XML(OptionalFileNameNormal, MacroIn);
            }

            // This export does not depend on the diagnostic flag or the Ctrl key. A null or empty
            // FileName skips it, so callers can pass either one to mean no file.
            if (!string.IsNullOrEmpty(FileName))
            {
                // Writes the simplified macro to FileName exactly as given, with no Tmp folder and
                // no name pattern added. The raw macro is not written here.
                Export_Macro2XMLSimplified(FileName, Macro_Simplified_Out);
            }

            // The returned object is the same one that was exported, so the file and the return
            // value match.
            return Macro_Simplified_Out;
        }

        /// <summary>
        /// Macro2XmlSimplified_MariaDB
        /// Read Macro and convert into Type_Makro_Simplified
        /// MariaDB Macro Connection ist given
        /// </summary>
        public static Type_Makro_Simplified Macro2XmlSimplified_MariaDB(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Variables variables, MySqlConnection MariaDBConn_Macros, bool ConvertCylinder, Type_Parameters_MariaDB Parameters_Mariadb)
        {
            // Same gate as the other overloads; this variant differs in passing the caller's
            // connection to the reader.
            bool MyDebug = false;
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & MyDebug)
            {
                Interaction.MsgBox("Macro2XmlSimplified_SQLite");
            }

            // The caller's MariaDBConn_Macros goes to the connection-taking Read_Macro_MariaDB
            // overload. Nothing in this method opens, closes or disposes it, so its lifetime stays
            // with the caller.
            var macroIn = Read_Macro_MariaDB(MacroProperties, ProfileProperties, variables, false, MariaDBConn_Macros, ConvertCylinder, Parameters_Mariadb);
            Type_Makro_Simplified macro_Simplified_Out = new Type_Makro_Simplified();
            macro_Simplified_Out.Variables = variables;
            // The conversion itself does not use the connection; only the read above does.
            macro_Simplified_Out = Convert_Macro2Simplified(macroIn, ProfileProperties, variables.Mirrored, Convert.ToString(variables.IO.Value));

            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & macro_Simplified_Out.MacroExists & MyDebug == true)
            {
                // The Tmp folder still comes from DatabaseMacros, not from the connection, so
                // MacroProperties.DatabaseMacros matters for the dump even in this variant.
                string path = System.IO.Path.GetDirectoryName(MacroProperties.DatabaseMacros) + @"\Tmp";
                if (System.IO.Directory.Exists(path) == false)
                {
                    My.MyProject.Computer.FileSystem.CreateDirectory(path);
                }

                Interaction.MsgBox(MacroProperties.DatabaseMacros);
                Interaction.MsgBox(Convert.ToString(MacroProperties.Id) + ";" + MacroProperties.Profile + ";" + MacroProperties.Pos + ";" + MacroProperties.Face + ";" + Convert.ToString(MacroProperties.MacroLevel) + ";" + MacroProperties.X);
                string optionalFileNameNormal = path + @"\" + Convert.ToString(MacroProperties.Id) + "_" + MacroProperties.Profile + "_" + MacroProperties.Pos + "_" + MacroProperties.Face + "_" + Convert.ToString(MacroProperties.MacroLevel) + ".xml";
                Export_Macro2XMLSimplified(path + @"\" + Convert.ToString(MacroProperties.Id) + "_" + MacroProperties.Profile + "_" + MacroProperties.Pos + "_" + MacroProperties.Face + "_" + Convert.ToString(MacroProperties.MacroLevel) + "_S.xml", macro_Simplified_Out);
                // The raw macro read through the caller's connection is exported beside its
                // simplified form.
                Export_Macro2XML(optionalFileNameNormal, macroIn);
            }

            // Returns the conversion result; the connection is left in whatever state the reader
            // left it.
            return macro_Simplified_Out;
        }

        /// <summary>
        /// Macro2XmlSimplified_MariaDB
        /// Read Macro and convert into Type_Makro_Simplified
        /// optionalFileName to export Macro
        /// MariaDB Macro Connection ist given
        /// </summary>
        public static Type_Makro_Simplified Macro2XmlSimplified_MariaDB(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Variables variables, string FileName, MySqlConnection MariaDBConn_Macros, bool ConvertCylinder, Type_Parameters_MariaDB Parameters_Mariadb)
        {
            bool MyDebug = false;
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & MyDebug)
            {
                Interaction.MsgBox("Macro2XmlSimplified_SQLite");
            }

            // Combines the caller-supplied connection with the optional file export that follows.
            var macroIn = Read_Macro_MariaDB(MacroProperties, ProfileProperties, variables, false, MariaDBConn_Macros, ConvertCylinder, Parameters_Mariadb);
            Type_Makro_Simplified macro_Simplified_Out = new Type_Makro_Simplified();
            macro_Simplified_Out.Variables = variables;
            macro_Simplified_Out = Convert_Macro2Simplified(macroIn, ProfileProperties, variables.Mirrored, Convert.ToString(variables.IO.Value));

            // The dump condition is the same as in every other overload, so a diagnostic run
            // writes Tmp files here too.
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & macro_Simplified_Out.MacroExists & MyDebug == true)
            {
                string Path = System.IO.Path.GetDirectoryName(MacroProperties.DatabaseMacros) + @"\Tmp";
                if (System.IO.Directory.Exists(Path) == false)
                {
                    My.MyProject.Computer.FileSystem.CreateDirectory(Path);
                }

                Interaction.MsgBox(MacroProperties.DatabaseMacros);
                Interaction.MsgBox(Convert.ToString(MacroProperties.Id) + ";" + MacroProperties.Profile + ";" + MacroProperties.Pos + ";" + MacroProperties.Face + ";" + Convert.ToString(MacroProperties.MacroLevel) + ";" + MacroProperties.X);
                string OptionalFileNameNormal = Path + @"\" + Convert.ToString(MacroProperties.Id) + "_" + MacroProperties.Profile + "_" + MacroProperties.Pos + "_" + MacroProperties.Face + "_" + Convert.ToString(MacroProperties.MacroLevel) + ".xml";
                Export_Macro2XMLSimplified(Path + @"\" + Convert.ToString(MacroProperties.Id) + "_" + MacroProperties.Profile + "_" + MacroProperties.Pos + "_" + MacroProperties.Face + "_" + Convert.ToString(MacroProperties.MacroLevel) + "_S.xml", macro_Simplified_Out);
                Export_Macro2XML(OptionalFileNameNormal, macroIn);
            }

            // The file export runs after the diagnostic dump and only for a non-empty FileName, as
            // in the overload without a connection.
            if (!string.IsNullOrEmpty(FileName))
            {
                Export_Macro2XMLSimplified(FileName, macro_Simplified_Out);
            }

            // The result is returned after any export has finished, so an exception thrown while
            // writing the file means no result reaches the caller.
            return macro_Simplified_Out;
        }

        /// <summary>
        /// Macro2XmlSimplified_MariaDB
        /// Read Macro and convert into Type_Makro_Simplified
        /// </summary>
        public static Type_Makro_Simplified Macro2XmlSimplified_MariaDB(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Makro_Simplified Macro_Simplified_In, bool ConvertCylinder, Type_Parameters_MariaDB Parameters_Mariadb)
        {
            // From here on, the overloads take an existing simplified macro instead of a
            // Type_Variables argument.
            bool MyDebug = false;
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & MyDebug)
            {
                Interaction.MsgBox("Macro2XmlSimplified_MariaDB");
            }

            // Variables are taken from the incoming simplified macro. A null Macro_Simplified_In
            // throws a NullReferenceException here, before any database access.
            Type_Variables variables = Macro_Simplified_In.Variables;
            // Only the variables of Macro_Simplified_In are used. Its other contents play no part
            // in the read or the conversion.
            var MacroIn = Read_Macro_MariaDB(MacroProperties, ProfileProperties, variables, false, ConvertCylinder, Parameters_Mariadb);
            Type_Makro_Simplified Macro_Simplified_Out = new Type_Makro_Simplified();
            Macro_Simplified_Out.Variables = variables;
            // Mirrored and IO are read from the borrowed variables, so the new result shares those
            // settings with the macro that was passed in.
            Macro_Simplified_Out = Convert_Macro2Simplified(MacroIn, ProfileProperties, variables.Mirrored, Convert.ToString(variables.IO.Value));

            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & Macro_Simplified_Out.MacroExists & MyDebug == true)
            {
                string Path = System.IO.Path.GetDirectoryName(MacroProperties.DatabaseMacros) + @"\Tmp";
                if (System.IO.Directory.Exists(Path) == false)
                {
                    My.MyProject.Computer.FileSystem.CreateDirectory(Path);
                }

                Interaction.MsgBox(MacroProperties.DatabaseMacros);
                Interaction.MsgBox(Convert.ToString(MacroProperties.Id) + ";" + MacroProperties.Profile + ";" + MacroProperties.Pos + ";" + MacroProperties.Face + ";" + Convert.ToString(MacroProperties.MacroLevel) + ";" + MacroProperties.X);
                string OptionalFileNameNormal = Path + @"\" + Convert.ToString(MacroProperties.Id) + "_" + MacroProperties.Profile + "_" + MacroProperties.Pos + "_" + MacroProperties.Face + "_" + Convert.ToString(MacroProperties.MacroLevel) + ".xml";
                Export_Macro2XMLSimplified(Path + @"\" + Convert.ToString(MacroProperties.Id) + "_" + MacroProperties.Profile + "_" + MacroProperties.Pos + "_" + MacroProperties.Face + "_" + Convert.ToString(MacroProperties.MacroLevel) + "_S.xml", Macro_Simplified_Out);
                Export_Macro2XML(OptionalFileNameNormal, MacroIn);
            }

            // Returns a new simplified macro; Macro_Simplified_In is not returned.
            return Macro_Simplified_Out;
        }

        /// <summary>
        /// Macro2XmlSimplified_MariaDB
        /// Read Macro and convert into Type_Makro_Simplified
        /// optionalFileName to export Macro
        /// </summary>
        public static Type_Makro_Simplified Macro2XmlSimplified_MariaDB(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Makro_Simplified Macro_Simplified_In, string FileName, bool ConvertCylinder, Type_Parameters_MariaDB Parameters_Mariadb)
        {
            bool MyDebug = false;
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & MyDebug)
            {
                Interaction.MsgBox("Macro2XmlSimplified_SQLite");
            }

            // As in the overload above, the variables are taken from the incoming simplified macro
            // before the read, so that argument must not be null.
            Type_Variables variables = Macro_Simplified_In.Variables;
            var MacroIn = Read_Macro_MariaDB(MacroProperties, ProfileProperties, variables, false, ConvertCylinder, Parameters_Mariadb);
            Type_Makro_Simplified Macro_Simplified_Out = new Type_Makro_Simplified();
            Macro_Simplified_Out.Variables = variables;
            // The conversion uses the same borrowed Mirrored and IO values as the overload without
            // FileName.
            Macro_Simplified_Out = Convert_Macro2Simplified(MacroIn, ProfileProperties, variables.Mirrored, Convert.ToString(variables.IO.Value));

            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & Macro_Simplified_Out.MacroExists & MyDebug == true)
            {
                string Path = System.IO.Path.GetDirectoryName(MacroProperties.DatabaseMacros) + @"\Tmp";
                if (System.IO.Directory.Exists(Path) == false)
                {
                    My.MyProject.Computer.FileSystem.CreateDirectory(Path);
                }

                Interaction.MsgBox(MacroProperties.DatabaseMacros);
                Interaction.MsgBox(Convert.ToString(MacroProperties.Id) + ";" + MacroProperties.Profile + ";" + MacroProperties.Pos + ";" + MacroProperties.Face + ";" + Convert.ToString(MacroProperties.MacroLevel) + ";" + MacroProperties.X);
                string OptionalFileNameNormal = Path + @"\" + Convert.ToString(MacroProperties.Id) + "_" + MacroProperties.Profile + "_" + MacroProperties.Pos + "_" + MacroProperties.Face + "_" + Convert.ToString(MacroProperties.MacroLevel) + ".xml";
                Export_Macro2XMLSimplified(Path + @"\" + Convert.ToString(MacroProperties.Id) + "_" + MacroProperties.Profile + "_" + MacroProperties.Pos + "_" + MacroProperties.Face + "_" + Convert.ToString(MacroProperties.MacroLevel) + "_S.xml", Macro_Simplified_Out);
                Export_Macro2XML(OptionalFileNameNormal, MacroIn);
            }

            // With a non-empty FileName the new result is written out; an empty or null one
            // returns without writing anything.
            if (!string.IsNullOrEmpty(FileName))
            {
                Export_Macro2XMLSimplified(FileName, Macro_Simplified_Out);
            }

            // The caller receives the object that was just exported.
            return Macro_Simplified_Out;
        }

        /// <summary>
        /// Macro2XmlSimplified_MariaDB
        /// Read Macro and convert into Type_Makro_Simplified
        /// MariaDB Macro Connection ist given
        /// </summary>
        public static Type_Makro_Simplified Macro2XmlSimplified_MariaDB(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Makro_Simplified Macro_Simplified_In, MySqlConnection MariaDBConn_Macros, bool ConvertCylinder, Type_Parameters_MariaDB Parameters_Mariadb)
        {
            // This variant takes both the existing simplified macro and the caller's connection.
            bool MyDebug = false;
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & MyDebug)
            {
                Interaction.MsgBox("Macro2XmlSimplified_MariaDB");
            }

            // The variables come from Macro_Simplified_In, so a null argument fails here, before
            // the connection is touched.
            Type_Variables variables = Macro_Simplified_In.Variables;
            // The read goes through the caller's open connection, which this method neither opens
            // nor closes.
            var macroIn = Read_Macro_MariaDB(MacroProperties, ProfileProperties, variables, false, MariaDBConn_Macros, ConvertCylinder, Parameters_Mariadb);
            Type_Makro_Simplified macro_Simplified_Out = new Type_Makro_Simplified();
            macro_Simplified_Out.Variables = variables;
            macro_Simplified_Out = Convert_Macro2Simplified(macroIn, ProfileProperties, variables.Mirrored, Convert.ToString(variables.IO.Value));

            // The dump condition is unchanged from the other overloads.
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & macro_Simplified_Out.MacroExists & MyDebug == true)
            {
                string Path = System.IO.Path.GetDirectoryName(MacroProperties.DatabaseMacros) + @"\Tmp";
                if (System.IO.Directory.Exists(Path) == false)
                {
                    My.MyProject.Computer.FileSystem.CreateDirectory(Path);
                }

                Interaction.MsgBox(MacroProperties.DatabaseMacros);
                Interaction.MsgBox(Convert.ToString(MacroProperties.Id) + ";" + MacroProperties.Profile + ";" + MacroProperties.Pos + ";" + MacroProperties.Face + ";" + Convert.ToString(MacroProperties.MacroLevel) + ";" + MacroProperties.X);
                string OptionalFileNameNormal = Path + @"\" + Convert.ToString(MacroProperties.Id) + "_" + MacroProperties.Profile + "_" + MacroProperties.Pos + "_" + MacroProperties.Face + "_" + Convert.ToString(MacroProperties.MacroLevel) + ".xml";
                Export_Macro2XMLSimplified(Path + @"\" + Convert.ToString(MacroProperties.Id) + "_" + MacroProperties.Profile + "_" + MacroProperties.Pos + "_" + MacroProperties.Face + "_" + Convert.ToString(MacroProperties.MacroLevel) + "_S.xml", macro_Simplified_Out);
                Export_Macro2XML(OptionalFileNameNormal, macroIn);
            }

            // Returns the new conversion result, built with the borrowed variables.
            return macro_Simplified_Out;
        }

        /// <summary>
        /// Macro2XmlSimplified_MariaDB
        /// Read Macro and convert into Type_Makro_Simplified
        /// optionalFileName to export Macro
        /// MariaDB Macro Connection ist given
        /// </summary>
        public static Type_Makro_Simplified Macro2XmlSimplified_MariaDB(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Makro_Simplified Macro_Simplified_In, string FileName, MySqlConnection MariaDBConn_Macros, bool ConvertCylinder, Type_Parameters_MariaDB Parameters_Mariadb)
        {
            // This is the fullest variant: existing simplified macro, caller's connection and
            // optional FileName together.
            bool MyDebug = false;
            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & MyDebug)
            {
                Interaction.MsgBox("Macro2XmlSimplified_SQLite");
            }

            // As in the other overloads that take Macro_Simplified_In, its Variables are borrowed
            // here, and a null argument throws before the read.
            Type_Variables variables = Macro_Simplified_In.Variables;
            // The read uses MariaDBConn_Macros, which stays owned by the caller after the method
            // returns.
            var macroIn = Read_Macro_MariaDB(MacroProperties, ProfileProperties, variables, false, MariaDBConn_Macros, ConvertCylinder, Parameters_Mariadb);
            Type_Makro_Simplified macro_Simplified_Out = new Type_Makro_Simplified();
            macro_Simplified_Out.Variables = variables;
            // The result of this conversion is what gets dumped, exported and returned below.
            macro_Simplified_Out = Convert_Macro2Simplified(macroIn, ProfileProperties, variables.Mirrored, Convert.ToString(variables.IO.Value));

            if (My.MyProject.Computer.Keyboard.CtrlKeyDown & macro_Simplified_Out.MacroExists & MyDebug == true)
            {
                string Path = System.IO.Path.GetDirectoryName(MacroProperties.DatabaseMacros) + @"\Tmp";
                if (System.IO.Directory.Exists(Path) == false)
                {
                    My.MyProject.Computer.FileSystem.CreateDirectory(Path);
                }

                Interaction.MsgBox(MacroProperties.DatabaseMacros);
                Interaction.MsgBox(Convert.ToString(MacroProperties.Id) + ";" + MacroProperties.Profile + ";" + MacroProperties.Pos + ";" + MacroProperties.Face + ";" + Convert.ToString(MacroProperties.MacroLevel) + ";" + MacroProperties.X);
                string OptionalFileNameNormal = Path + @"\" + Convert.ToString(MacroProperties.Id) + "_" + MacroProperties.Profile + "_" + MacroProperties.Pos + "_" + MacroProperties.Face + "_" + Convert.ToString(MacroProperties.MacroLevel) + ".xml";
                Export_Macro2XMLSimplified(Path + @"\" + Convert.ToString(MacroProperties.Id) + "_" + MacroProperties.Profile + "_" + MacroProperties.Pos + "_" + MacroProperties.Face + "_" + Convert.ToString(MacroProperties.MacroLevel) + "_S.xml", macro_Simplified_Out);
                Export_Macro2XML(OptionalFileNameNormal, macroIn);
            }

            // Skipped for a null or empty FileName; otherwise the simplified result is written to
            // that path as given.
            if (!string.IsNullOrEmpty(FileName))
            {
                Export_Macro2XMLSimplified(FileName, macro_Simplified_Out);
            }

            // Returns the same object that any export above wrote.
            return macro_Simplified_Out;
        }
    }
}
