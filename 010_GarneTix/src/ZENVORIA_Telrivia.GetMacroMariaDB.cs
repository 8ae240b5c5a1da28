/*
 * Loads CNC machining macros stored as text blobs and turns them into Type_Makro values through
 * ImportMCR. It can read one macro from a MySQL/MariaDB connection, or a list of macros from an
 * OleDb database. Each lookup first finds the best matching Tbl_Macros row. It then picks the
 * macro column from the security level and row type, and may switch to a linked profile. It runs
 * the query again for that column, falling back to MAKRO_0, and splits the blob into lines. The
 * MariaDB path also maps the article to a master article and can mirror the result. The two
 * Add_MacroParameters overloads bind the four filter values in one fixed order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MySqlConnector;

namespace GarneTix
{
    /// <summary>
    /// ZENVORIA telrivia macro importer. Macrofiles (*.mcr) are imported to machine specific format 'ProfileProperties.AluSyntax'
    ///  Databates Supported:
    ///  - OleDB (Access)
    ///  - MariaDB (MySQL)
    ///  - SQLite
    /// </summary>
    public partial class ZENVORIA_Telrivia
    {
        // READ MACROS FROM MARIADB = MYSQL DATABASE
        private static Type_Makro Get_Macro_MariaDB(Type_MacroProperties MacroProperties,
                                                       Type_ProfileProperties ProfileProperties,
                                                       Type_Variables Variables,
                                                       bool XRefFromMacro,
                                                       bool ConvertCylinder,
                                                       object DatabaseCN_Macros)
        {
            // Left at its default value; only the connection-failure return at 98 hands it back
            // untouched, while every other exit sets DatabaseExists to true.
            Type_Makro Get_Macro_MariaDB = default(Type_Makro);

            bool MacroExists;

            Type_Makro Macro = default(Type_Makro);
            string Profile = MacroProperties.Profile;
            string SQL;
            string Bewerking;
            string Master;
            string Article = MacroProperties.Article;
            string Face = MacroProperties.Face;
            int Version;
            int Type;


            MySqlCommand DatabaseCmd_Macros;
            MySqlDataReader DatabaseReader_Macros;


            // Only the first row of Tbl_Version is read; an empty table gives Version 0, which
            // skips the article-master lookup.
            SQL = "SELECT * FROM Tbl_Version";
            DatabaseCmd_Macros = new MySqlCommand(SQL, (MySqlConnection)DatabaseCN_Macros);
            DatabaseReader_Macros = DatabaseCmd_Macros.ExecuteReader();
            if (DatabaseReader_Macros.HasRows)
            {
                DatabaseReader_Macros.Read();
                Version = Conversions.ToInteger(DatabaseReader_Macros["Version"]);
            }
            else
            {
                Version = 0;
            }

            // From schema version 104 on, Tbl_Articles can map an article to a master for this
            // action, e.g. version 103 keeps Master equal to Article.
            if (Version >= 104)
            {
                SQL = "SELECT * FROM Tbl_Articles WHERE ActionID = " + Conversions.ToString(MacroProperties.Id) + " AND Article = @Article";
                DatabaseCmd_Macros = new MySqlCommand(SQL, (MySqlConnection)DatabaseCN_Macros);
                DatabaseCmd_Macros.Parameters.AddWithValue("@Article", Article ?? "");
                // The previous reader is closed before executing the next command, since
                // MySqlConnector allows only one open reader per connection.
                DatabaseReader_Macros.Close();
                DatabaseReader_Macros = DatabaseCmd_Macros.ExecuteReader();
                if (DatabaseReader_Macros.HasRows)
                {
                    DatabaseReader_Macros.Read();
                    Master = Conversions.ToString(DatabaseReader_Macros["Master"]);
                }
                else
                    Master = Article;
            }
            else
                Master = Article;

            // Matches the action id, profile, position, face and either this article or a blank
            // one, with Type below 4 or equal to the project id. ARTICLE DESC puts a row with a
            // specific article before the '' row, and TYPE DESC prefers the higher type; only the
            // first row is used.
            SQL = "SELECT * FROM Tbl_Macros WHERE Id_Bewerking = " + Conversions.ToString(MacroProperties.Id) + " And Profiel = @Profile AND (Article = @Article OR Article = '') AND Positie = @Pos AND Vlak = @Face AND (Type < 4 OR Type = " + Conversions.ToString(MacroProperties.IdProject) + ") ORDER BY ARTICLE DESC, TYPE DESC";


            DatabaseCmd_Macros = new MySqlCommand(SQL, (MySqlConnection)DatabaseCN_Macros);
            // Master, not Article, is bound to @Article, so article-specific rows are found under
            // the master article.
            Add_MacroParameters(DatabaseCmd_Macros, Profile, Master, MacroProperties.Pos, Face);

            try
            {
                // MACRO NAAM & LEVEL & TYPE LEZEN
                DatabaseReader_Macros.Close();
                DatabaseReader_Macros = DatabaseCmd_Macros.ExecuteReader();
            }
            catch (Exception ex)
            {
                // On failure a message box is shown and the default Macro is returned, with
                // DatabaseExists not set.
                ProjectData.SetProjectError(ex);
                Interaction.MsgBox("No connection!");
                ProjectData.ClearProjectError();
                return Get_Macro_MariaDB;
            }


            // With no matching row, control skips to the end and returns a Macro with
            // DatabaseExists true and all other fields at their defaults.
            if (DatabaseReader_Macros.HasRows)
            {
                DatabaseReader_Macros.Read();
                Bewerking = Conversions.ToString(DatabaseReader_Macros["Bewerking"]);


                string SQLMACRO;
                // Column choice: SecurityLevel 0 or row Type 1 use column Makro and honour
                // LinkedToAdmin. Type 2 uses Makro_<MacroLevel> and honours LinkedToUser, and any
                // other type uses Makro_<MacroLevel> with no link. For example, level 3 with Type
                // 2 gives Makro_3.
                if (MacroProperties.SecurityLevel == 0)
                {
                    // GEBRUIKIK IN COMPUTER FORMAT
                    SQLMACRO = "Makro";
                    if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(DatabaseReader_Macros["LinkedToAdmin"])))
                    {
                        // A link is followed only when the value is not DBNull, not "" and not
                        // "$MASTER"; the linked profile then drives every later query.
                        if (Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(DatabaseReader_Macros["LinkedToAdmin"], "", false), Operators.CompareObjectNotEqual(DatabaseReader_Macros["LinkedToAdmin"], "$MASTER", false))))
                            Profile = Conversions.ToString(DatabaseReader_Macros["LinkedToAdmin"]);
                    }
                }

                else if (Operators.ConditionalCompareObjectEqual(DatabaseReader_Macros["Type"], 1, false))
                {
                    if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(DatabaseReader_Macros["LinkedToAdmin"])))
                    {
                        if (Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(DatabaseReader_Macros["LinkedToAdmin"], "", false), Operators.CompareObjectNotEqual(DatabaseReader_Macros["LinkedToAdmin"], "$MASTER", false))))
                            Profile = Conversions.ToString(DatabaseReader_Macros["LinkedToAdmin"]);
                    }

                    SQLMACRO = "Makro";
                }

                else if (Operators.ConditionalCompareObjectEqual(DatabaseReader_Macros["Type"], 2, false))
                {
                    if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(DatabaseReader_Macros["LinkedToUser"])))
                    {
                        if (Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(DatabaseReader_Macros["LinkedToUser"], "", false), Operators.CompareObjectNotEqual(DatabaseReader_Macros["LinkedToUser"], "$MASTER", false))))
                            Profile = Conversions.ToString(DatabaseReader_Macros["LinkedToUser"]);
                    }

                    SQLMACRO = "Makro_" + Conversions.ToString(MacroProperties.MacroLevel);
                }
                else
                {
                    SQLMACRO = "Makro_" + Conversions.ToString(MacroProperties.MacroLevel);
                }

                // Selects only the chosen column plus Type, with the possibly redirected Profile;
                // the macro column is ordinal 0, which GetBytes at 202 relies on.
                SQL = "SELECT " + SQLMACRO + ", Type FROM Tbl_Macros WHERE Id_Bewerking = " + Conversions.ToString(MacroProperties.Id) + " AND Profiel = @Profile AND (Article = @Article OR Article = '') AND Positie = @Pos AND Vlak = @Face AND (Type < 4 OR Type = " + Conversions.ToString(MacroProperties.IdProject) + ") ORDER BY ARTICLE DESC, TYPE DESC";


                DatabaseReader_Macros.Close();
                DatabaseCmd_Macros.Dispose();
                DatabaseCmd_Macros = new MySqlCommand(SQL, (MySqlConnection)DatabaseCN_Macros);
                Add_MacroParameters(DatabaseCmd_Macros, Profile, Master, MacroProperties.Pos, Face);
                DatabaseReader_Macros.Close();
                DatabaseReader_Macros = DatabaseCmd_Macros.ExecuteReader();
                // When the linked profile has no matching row, the method returns with
                // DatabaseExists true and MacroExists left at its default.
                if (!DatabaseReader_Macros.Read())
                {
                    DatabaseReader_Macros.Close();
                    DatabaseCmd_Macros.Dispose();
                    Macro.DatabaseExists = true;
                    return Macro;
                }



                // Fallback to MAKRO_0 applies only when the chosen column is null and MacroLevel
                // is above 1; at level 1 or below, SQL stays unchanged and the same statement is
                // run again below.
                if (Information.IsDBNull(RuntimeHelpers.GetObjectValue(DatabaseReader_Macros[SQLMACRO])) && MacroProperties.MacroLevel > 1)
                {
                    SQLMACRO = "MAKRO_0";

                    SQL = "SELECT " + SQLMACRO + ", Type FROM Tbl_Macros WHERE Id_Bewerking = " + Conversions.ToString(MacroProperties.Id) + " AND Profiel = @Profile AND (Article = @Article OR Article = '') AND Positie = @Pos AND Vlak = @Face AND (Type < 4 OR Type = " + Conversions.ToString(MacroProperties.IdProject) + ") ORDER BY ARTICLE DESC, TYPE DESC";
                }

                // Re-executes so the reader is positioned on the row for the final column, either
                // the same column or MAKRO_0.
                DatabaseReader_Macros.Close();
                DatabaseCmd_Macros.Dispose();
                DatabaseCmd_Macros = new MySqlCommand(SQL, (MySqlConnection)DatabaseCN_Macros);
                Add_MacroParameters(DatabaseCmd_Macros, Profile, Master, MacroProperties.Pos, Face);
                DatabaseReader_Macros = DatabaseCmd_Macros.ExecuteReader();
                DatabaseReader_Macros.Read();
                // Type of the row actually read feeds the MacroLevel 999 rule and MacroType.
                Type = Conversions.ToInteger(DatabaseReader_Macros["Type"]);


                // A null macro column yields MacroExists false and MacroLevel 0; the Macro is
                // otherwise returned without imported content.
                if (Information.IsDBNull(RuntimeHelpers.GetObjectValue(DatabaseReader_Macros[SQLMACRO])))
                {
                    MacroExists = false;
                    Macro.MacroExists = false;
                    Macro.MacroLevel = 0;
                }
                else
                {
                    MacroExists = true;
                    Macro.MacroExists = true;
                }


                // Macro INLEZEN EN BUFFEREN
                if (MacroExists)
                {
                    // GetBytes copies at most 300000 bytes from ordinal 0 into this zero-filled
                    // buffer. Any unused tail stays zero, so the first zero byte marks the end of
                    // the data.
                    const int arraySize = 300000;
                    var myBytes = new byte[arraySize];
                    string[] MyRegels;


                    DatabaseReader_Macros.GetBytes(0, 0L, myBytes, 0, arraySize);
                    {
                        // Lines are collected from index 1 and index 0 stays null. Each CR (13)
                        // grows the array by one and moves to the next slot, and CR and LF (10)
                        // bytes are never appended. For example, bytes for "A\r\nB" give
                        // MyRegels[1]="A" and MyRegels[2]="B", with length 3.
                        int arraySize1 = 1;
                        MyRegels = new string[checked(arraySize1 + 1)];

                        var loopTo = Information.UBound(myBytes, 1);
                        for (int i = 0, loopTo1 = loopTo; i <= loopTo1; i++)
                        {
                            // The first zero byte ends the scan, so a zero inside the blob also
                            // cuts off everything after it.
                            if (myBytes[i] == 0)
                            {
                                break;
                            }

                            if (myBytes[i] == 13)
                            {
                                arraySize1 = checked(arraySize1 + 1);
                                MyRegels = (string[])Utils.CopyArray(MyRegels, new string[checked(arraySize1 + 1)]);
                            }

                            if (!(myBytes[i] == 13 | myBytes[i] == 10))
                            {
                                // Convert.ToChar maps each byte to the character with the same
                                // code, so bytes above 127 become Latin-1 characters rather than
                                // decoded UTF-8.
                                MyRegels[arraySize1] = MyRegels[arraySize1] + Conversions.ToString(Convert.ToChar(myBytes[i]));
                            }
                        }
                    }


                    // Variables is attached before ImportMCR so the import can use it;
                    // Get_UsedVariables then updates Macro.Variables from the raw lines.
                    MacroProperties.Variables = Variables;
                    Macro = ImportMCR(MyRegels, MacroProperties, ProfileProperties, XRefFromMacro, ConvertCylinder);
                    Macro.Variables = Get_UsedVariables(MyRegels, Macro.Variables);

                    // INaam comes from the first query's row; IMaster stays empty unless a link
                    // changed Profile, in which case it holds the linked profile name.
                    Macro.Info.INaam = Bewerking;
                    if (Operators.CompareString(Profile, MacroProperties.Profile, false) == 0)
                        Macro.Info.IMaster = "";
                    else
                        Macro.Info.IMaster = Profile;

                    Macro.MacroExists = true;
                    // Column Makro keeps the requested level. Any other column (Makro_n or
                    // MAKRO_0) gets 999 when Type is above 3, which the filter allows only for
                    // Type equal to IdProject; otherwise it keeps the requested level. The
                    // comparison is case-sensitive.
                    if (Operators.CompareString(SQLMACRO, "Makro", false) == 0)
                        Macro.MacroLevel = MacroProperties.MacroLevel;
                    else if (Type > 3)
                        Macro.MacroLevel = 999;
                    else
                        Macro.MacroLevel = MacroProperties.MacroLevel;
                    Macro.MacroType = Type;


                    // Mirroring walks operations 1 to Aantal_Bewerkingen. It negates the FXCorr
                    // formula for every type, and negates XCorr and reflects the angles for MH,
                    // MC, MR, MS and MA. Other types only get the FXCorr change.
                    if (Variables.Mirrored)
                    {
                        string BType;
                        var withBlock = Macro;

                        var loopTo2 = withBlock.Aantal_Bewerkingen;
                        for (int Bw = 1, loopTo3 = loopTo2; Bw <= loopTo3; Bw++)
                        {

                            // FXCorr is formula text, so it is wrapped rather than negated
                            // numerically, e.g. "L/2" becomes "-(L/2)".
                            withBlock.Bewerking[Bw].FXCorr = "-(" + withBlock.Bewerking[Bw].FXCorr + ")";

                            BType = withBlock.Bewerking[Bw].Type;
                            if (Operators.CompareString(BType, "MH", false) == 0)
                                withBlock.Bewerking[Bw].XCorr = -withBlock.Bewerking[Bw].XCorr;
                            else if (Operators.CompareString(BType, "MC", false) == 0)
                            {
                                // Reflects the angle about 90 degrees and wraps it to a
                                // non-negative value, e.g. Par4 30 becomes 150, while 270 becomes
                                // -90 and then 270; FPar4 and Angle are kept in step.
                                withBlock.Bewerking[Bw].Par4 = 180f - withBlock.Bewerking[Bw].Par4;
                                if (withBlock.Bewerking[Bw].Par4 < 0.0)
                                    withBlock.Bewerking[Bw].Par4 = withBlock.Bewerking[Bw].Par4 + 360f;
                                withBlock.Bewerking[Bw].FPar4 = Conversions.ToString(withBlock.Bewerking[Bw].Par4);
                                withBlock.Bewerking[Bw].Angle = withBlock.Bewerking[Bw].Par4;
                                withBlock.Bewerking[Bw].XCorr = -withBlock.Bewerking[Bw].XCorr;
                            }

                            else if (Operators.CompareString(BType, "MR", false) == 0)
                            {
                                withBlock.Bewerking[Bw].Par4 = 180f - withBlock.Bewerking[Bw].Par4;
                                if (withBlock.Bewerking[Bw].Par4 < 0.0)
                                    withBlock.Bewerking[Bw].Par4 = withBlock.Bewerking[Bw].Par4 + 360f;
                                withBlock.Bewerking[Bw].FPar4 = Conversions.ToString(withBlock.Bewerking[Bw].Par4);
                                withBlock.Bewerking[Bw].Angle = withBlock.Bewerking[Bw].Par4;
                                withBlock.Bewerking[Bw].XCorr = -withBlock.Bewerking[Bw].XCorr;
                            }

                            else if (Operators.CompareString(BType, "MS", false) == 0)
                            {
                                // Same reflection as MC and MR, but MS keeps its angle in Par3.
                                withBlock.Bewerking[Bw].Par3 = 180f - withBlock.Bewerking[Bw].Par3;
                                if (withBlock.Bewerking[Bw].Par3 < 0.0)
                                    withBlock.Bewerking[Bw].Par3 = withBlock.Bewerking[Bw].Par3 + 360f;
                                withBlock.Bewerking[Bw].FPar3 = Conversions.ToString(withBlock.Bewerking[Bw].Par3);
                                withBlock.Bewerking[Bw].Angle = withBlock.Bewerking[Bw].Par3;
                                withBlock.Bewerking[Bw].XCorr = -withBlock.Bewerking[Bw].XCorr;
                            }

                            else if (Operators.CompareString(BType, "MA", false) == 0)
                            {
                                // Keeps the original Par1 before it is overwritten. The two angles
                                // are swapped and each is reflected, e.g. Par1 30 and Par2 60
                                // become Par1 120 and Par2 150.
                                float Angle = withBlock.Bewerking[Bw].Par1;
                                withBlock.Bewerking[Bw].Par1 = 180f - withBlock.Bewerking[Bw].Par2;
                                withBlock.Bewerking[Bw].Par2 = 180f - Angle;
                                withBlock.Bewerking[Bw].FPar1 = Conversions.ToString(withBlock.Bewerking[Bw].Par1);
                                withBlock.Bewerking[Bw].FPar2 = Conversions.ToString(withBlock.Bewerking[Bw].Par2);
                                withBlock.Bewerking[Bw].XCorr = -withBlock.Bewerking[Bw].XCorr;
                            }

                        }
                    }
                }
            }


            // Every path that reaches here, including the no-row case, releases the reader and
            // command before returning.
            DatabaseReader_Macros.Close();
            DatabaseCmd_Macros.Dispose();

            Macro.DatabaseExists = true;
            Get_Macro_MariaDB = Macro;

            return Get_Macro_MariaDB;
        }


        private static void Add_MacroParameters(MySqlCommand Cmd, string Profile, string Article, string Pos, string Face)
        {
            Cmd.Parameters.AddWithValue("@Profile", Profile ?? "");
            Cmd.Parameters.AddWithValue("@Article", Article ?? "");
            Cmd.Parameters.AddWithValue("@Pos", Pos ?? "");
            Cmd.Parameters.AddWithValue("@Face", Face ?? "");
        }


        /// <summary>
        /// OleDb ignores the names and binds "?" by position, so the order here must match the
        /// placeholder order in the SQL: Profiel, Article, Positie, Vlak.
        /// </summary>
        private static void Add_MacroParameters(OleDbCommand Cmd, string Profile, string Article, string Pos, string Face)
        {
            Cmd.Parameters.AddWithValue("?", Profile ?? "");
            Cmd.Parameters.AddWithValue("?", Article ?? "");
            Cmd.Parameters.AddWithValue("?", Pos ?? "");
            Cmd.Parameters.AddWithValue("?", Face ?? "");
        }


        /// <summary>
        /// Returns null after a license mismatch; otherwise returns one Type_Makro per input item,
        /// in input order, including default entries for items with no macro. The list needs at
        /// least one item when no shared connection exists, because item 0 supplies the database.
        /// </summary>
        public static List<Type_Makro> Read_MacroList_OleDB(List<Type_MacroProperties> listofMacroProperties, Type_ProfileProperties ProfileProperties)
        {
            List<Type_Makro> Read_MacroList_OleDB = null;
            string Profile, MacroTable;
            OleDbConnection DatabaseCN_Profile = null;
            DbConnection Connection;

            // Binary, case-sensitive comparison of the license against Licentiecode.
            if (Operators.CompareString(ZENVORIA_License.License, Licentiecode, false) == 0)   //  = licentie
            {
                bool DatabaseIsOpenAtStart;
                OleDbCommand DatabaseCmd_Macros;
                OleDbDataReader DatabaseReader_Macros;

                List<Type_Makro> Mymakrolist = new List<Type_Makro>();
                string Bewerking;
                bool MacroExists, FoundOleDB;

                Type_Makro Macro;
                string SQL;
                long Type;

                // Without a shared connection, it opens its own connection from the first item's
                // DatabaseMacros and marks it for closing at the end. Otherwise it borrows the
                // shared one and leaves it open.
                if (Information.IsNothing(ZENVORIA_Databases.ZENVORIA_OleDbConnection))
                {
                    Connection = DatabaseCN_Profile;
                    FoundOleDB = ZENVORIA_Databases.Oledb_Connect(ref Connection, listofMacroProperties[0].DatabaseMacros);
                    DatabaseCN_Profile = (OleDbConnection)Connection;

                    DatabaseIsOpenAtStart = false;
                }

                else
                {
                    DatabaseCN_Profile = (OleDbConnection)ZENVORIA_Databases.ZENVORIA_OleDbConnection;
                    FoundOleDB = true;
                    DatabaseIsOpenAtStart = true;
                }

                if (FoundOleDB)
                {
                    int i;
                    var loopTo = listofMacroProperties.Count - 1;
                    for (i = 0; i <= loopTo; i++)
                    {
                        Profile = listofMacroProperties[i].Profile;
                        // Reset for each item so fields from the previous item do not carry over
                        // into the list.
                        Macro = default(Type_Makro);
                        {
                            var withBlock = listofMacroProperties[i];
                            Macro.DatabaseExists = true;
                            // Here ARTICLE sorts descending, so a specific Article sorts before
                            // the empty one.
                            SQL = "SELECT * FROM Tbl_Macros WHERE Id_Bewerking = " + Conversions.ToString(withBlock.Id) + " And Profiel = ? AND (Article = ? OR Article = '') AND Positie = ? AND Vlak = ? AND (Type < 4 OR Type = " + Conversions.ToString(withBlock.IdProject) + ") ORDER BY ARTICLE DESC, TYPE DESC";
                            DatabaseCmd_Macros = new OleDbCommand(SQL, DatabaseCN_Profile);
                            // The item's Article is bound directly; unlike the MariaDB path, no
                            // Tbl_Articles master lookup is done here.
                            Add_MacroParameters(DatabaseCmd_Macros, Profile, withBlock.Article, withBlock.Pos, withBlock.Face);
                            DatabaseReader_Macros = DatabaseCmd_Macros.ExecuteReader();
                        }

                        // No matching row leaves Macro at its default with DatabaseExists true,
                        // and it is still added to the list.
                        if (DatabaseReader_Macros.HasRows)
                        {
                            DatabaseReader_Macros.Read();
                            Bewerking = Conversions.ToString(DatabaseReader_Macros["Bewerking"]);

                            // Same column and link rules as the MariaDB path: SecurityLevel 0 or
                            // Type 1 use Makro with LinkedToAdmin, Type 2 uses Makro_<level> with
                            // LinkedToUser, and other types use Makro_<level>.
                            if (listofMacroProperties[i].SecurityLevel == 0)
                            {
                                // GEBRUIKIK IN COMPUTER FORMAT
                                MacroTable = "Makro";
                                if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(DatabaseReader_Macros["LinkedToAdmin"])) && Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(DatabaseReader_Macros["LinkedToAdmin"], "", false), Operators.CompareObjectNotEqual(DatabaseReader_Macros["LinkedToAdmin"], "$MASTER", false))))
                                    Profile = Conversions.ToString(DatabaseReader_Macros["LinkedToAdmin"]);
                            }

                            else if (Operators.ConditionalCompareObjectEqual(DatabaseReader_Macros["Type"], 1, false))
                            {
                                if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(DatabaseReader_Macros["LinkedToAdmin"])) && Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(DatabaseReader_Macros["LinkedToAdmin"], "", false), Operators.CompareObjectNotEqual(DatabaseReader_Macros["LinkedToAdmin"], "$MASTER", false))))
                                    Profile = Conversions.ToString(DatabaseReader_Macros["LinkedToAdmin"]);
                                MacroTable = "Makro";
                            }

                            else if (Operators.ConditionalCompareObjectEqual(DatabaseReader_Macros["Type"], 2, false))
                            {
                                if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(DatabaseReader_Macros["LinkedToUser"])) && Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(DatabaseReader_Macros["LinkedToUser"], "", false), Operators.CompareObjectNotEqual(DatabaseReader_Macros["LinkedToUser"], "$MASTER", false))))
                                    Profile = Conversions.ToString(DatabaseReader_Macros["LinkedToUser"]);
                                MacroTable = "Makro_" + Conversions.ToString(listofMacroProperties[i].MacroLevel);
                            }
                            else
                            {
                                MacroTable = "Makro_" + Conversions.ToString(listofMacroProperties[i].MacroLevel);
                            }
                            var withBlock = listofMacroProperties[i];
                            SQL = "SELECT " + MacroTable + ", Type FROM Tbl_Macros WHERE Id_Bewerking = " + Conversions.ToString(withBlock.Id) + " AND Profiel = ? AND (Article = ? OR Article = '') AND Positie = ? AND Vlak = ? AND (Type < 4 OR Type = " + Conversions.ToString(withBlock.IdProject) + ") ORDER BY ARTICLE DESC, TYPE DESC";
                            DatabaseReader_Macros.Close();
                            DatabaseCmd_Macros.Dispose();
                            DatabaseCmd_Macros = new OleDbCommand(SQL, DatabaseCN_Profile);
                            Add_MacroParameters(DatabaseCmd_Macros, Profile, withBlock.Article, withBlock.Pos, withBlock.Face);
                            DatabaseReader_Macros = DatabaseCmd_Macros.ExecuteReader();

                            // Falls back to MAKRO_0 only when a row was read, its chosen column is
                            // null, and MacroLevel is above 1.
                            if (DatabaseReader_Macros.Read() && Information.IsDBNull(RuntimeHelpers.GetObjectValue(DatabaseReader_Macros[MacroTable])) && listofMacroProperties[i].MacroLevel > 1)
                            {
                                MacroTable = "MAKRO_0";
                                {
                                    var withBlock1 = listofMacroProperties[i];
                                    SQL = "SELECT " + MacroTable + ", Type FROM Tbl_Macros WHERE Id_Bewerking = " + Conversions.ToString(withBlock1.Id) + " AND Profiel = ? AND (Article = ? OR Article = '') AND Positie = ? AND Vlak = ? AND (Type < 4 OR Type = " + Conversions.ToString(withBlock1.IdProject) + ") ORDER BY ARTICLE DESC, TYPE DESC";
                                }
                            }

                            // Runs either the same statement again or the MAKRO_0 variant, so the
                            // final reader matches MacroTable.
                            DatabaseReader_Macros.Close();
                            DatabaseCmd_Macros.Dispose();
                            DatabaseCmd_Macros = new OleDbCommand(SQL, DatabaseCN_Profile);
                            Add_MacroParameters(DatabaseCmd_Macros, Profile, withBlock.Article, withBlock.Pos, withBlock.Face);
                            DatabaseReader_Macros = DatabaseCmd_Macros.ExecuteReader();
                            MacroExists = DatabaseReader_Macros.Read();
                            // Type is 0 when no row is returned, which keeps the later level rule
                            // away from 999.
                            Type = MacroExists ? Conversions.ToLong(DatabaseReader_Macros["Type"]) : 0L;
                            if (!MacroExists || Information.IsDBNull(RuntimeHelpers.GetObjectValue(DatabaseReader_Macros[MacroTable])))
                            {
                                MacroExists = false;
                                Macro.MacroExists = false;
                                Macro.MacroLevel = 0;
                            }
                            else
                            {
                                MacroExists = true;
                                Macro.MacroExists = true;
                            }

                            if (MacroExists)
                            {
                                const int arraySize = 300000;
                                var myBytes = new byte[arraySize];
                                string[] MyRegels;


                                DatabaseReader_Macros.GetBytes(0, 0L, myBytes, 0, arraySize);
                                {
                                    int arraySize1 = 1;
                                    MyRegels = new string[checked(arraySize1 + 1)];
                                    int j;

                                    var loopTo1 = Information.UBound(myBytes, 1);
                                    for (j = 0; j <= loopTo1; j++)
                                    {
                                        if (myBytes[j] == 0)
                                        {
                                            break;
                                        }

                                        if (myBytes[j] == 13)
                                        {
                                            arraySize1 = checked(arraySize1 + 1);
                                            MyRegels = (string[])Utils.CopyArray(MyRegels, new string[checked(arraySize1 + 1)]);
                                        }

                                        if (!(myBytes[j] == 13 | myBytes[j] == 10))
                                        {
                                            MyRegels[arraySize1] = MyRegels[arraySize1] + Conversions.ToString(Convert.ToChar(myBytes[j]));
                                        }
                                    }
                                }


                                // Import flags are fixed here (XRefFromMacro false,
                                // ConvertCylinder true). Unlike the MariaDB path, no Variables are
                                // attached or collected, no mirroring is applied and MacroType is
                                // not set.
                                Macro = ImportMCR(MyRegels, listofMacroProperties[i], ProfileProperties, false, true);

                                Macro.Info.INaam = Bewerking;
                                if (Operators.CompareString(Profile, listofMacroProperties[i].Profile, false) == 0)
                                    Macro.Info.IMaster = "";
                                else
                                    Macro.Info.IMaster = Profile;

                                Macro.MacroExists = true;
                                // Column Makro gives level 1 and Type above 3 gives 999; otherwise
                                // the row's Type becomes the level, e.g. Type 2 read from Makro_3
                                // gives level 2.
                                if (Operators.CompareString(MacroTable, "Makro", false) == 0)
                                    Macro.MacroLevel = 1;
                                else if (Type > 3L)
                                    Macro.MacroLevel = 999;
                                else
                                    Macro.MacroLevel = checked((int)Type);


                            }
                        }


                        // Added whether or not a macro was found, so list positions line up with
                        // the input items.
                        Mymakrolist.Add(Macro);
                        DatabaseReader_Macros.Close();
                        DatabaseCmd_Macros.Dispose();
                    }


                    // OledbCN sluiten als eerst geopend
                    if (DatabaseIsOpenAtStart == false && !Information.IsNothing(DatabaseCN_Profile) && DatabaseCN_Profile.State == ConnectionState.Open)
                    {
                        // Only a connection this method opened itself is closed; a borrowed shared
                        // connection stays open.
                        Connection = DatabaseCN_Profile;
                        ZENVORIA_Databases.Oledb_DisConnect(ref Connection);
                        DatabaseCN_Profile = (OleDbConnection)Connection;
                    }
                }

                // OledbCN sluiten als eerst geopend
                if (DatabaseIsOpenAtStart == false && !Information.IsNothing(DatabaseCN_Profile) && DatabaseCN_Profile.State == ConnectionState.Open)
                {
                    // Also reached when FoundOleDB is false, so a self-opened connection is closed
                    // on that path too.
                    Connection = DatabaseCN_Profile;
                    ZENVORIA_Databases.Oledb_DisConnect(ref Connection);
                    DatabaseCN_Profile = (OleDbConnection)Connection;
                }

                Read_MacroList_OleDB = Mymakrolist;
            }
            else
            {
                // On a license mismatch the message is shown and the method returns null.
                Interaction.MsgBox("License incorrect!");
            }


            return Read_MacroList_OleDB;
        }
    }
}
