/*
 * Stores the bytes of a macro file in the SQLite table Tbl_Macros and reads macro lists back
 * through OleDb. Both Write_Macro_SQLite overloads read the file first and then get a connection:
 * the caller's, the shared ZENVORIA one, or one they open themselves. They check for a CHACAL row
 * of the Type given by MacroRowType, then either update one macro column or insert a full row, and
 * close only a connection they opened. Read_MacroList runs one query per entry, and two more when
 * a row matches, all built by MacroListCommand. These queries pick a row, follow a link to another
 * profile and choose a column; the stored bytes are then split into lines for ImportMCR.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SQLite;
using System.IO;
using System.Runtime.CompilerServices;
namespace GarneTix
{
    public partial class ZENVORIA_Telrivia
    {
        /// <summary>
        /// Writes the file's bytes into the macro column chosen by SecurityLevel and MacroLevel.
        /// Any exception is caught and gives false. When no connection can be made, nothing is
        /// written and the method still returns true.
        /// </summary>
        public static bool Write_Macro_SQLite(
          Type_MacroProperties Macroproperties,
          string Filename,
          SQLiteConnection SQLiteConn)
        {
            bool succeeded;
            SQLiteConnection dbConnection = null;
            SQLiteCommand sqLiteCommand = null;
            // Records where the connection came from: 0 before any connection exists, 1 for the
            // caller's open connection, 2 for one opened here. Only 2 leads to a Close, in both
            // the normal path and the catch block.
            int connectionSource = 0;
            try
            {
                // Reading the file comes before any connection work. A missing or unreadable file
                // therefore throws while connectionSource is still 0, so the catch block closes
                // nothing and the method returns false.
                byte[] numArray = File.ReadAllBytes(Filename);
                // Built whatever the case, but it becomes the command's connection only when
                // connectionSource turns 2.
                dbConnection = new SQLiteConnection();
                bool connected;
                // A caller's connection is used only when it is already open. It stays open
                // afterwards, because only a connection opened here (connectionSource 2) is closed below.
                if (!Information.IsNothing(SQLiteConn) && SQLiteConn.State == ConnectionState.Open)
                {
                    connected = true;
                    connectionSource = 1;
                }
                else
                {
                    DbConnection connection = dbConnection;
                    // SQLite_Connect takes the connection by ref as a DbConnection, so it is
                    // passed through a local and cast back. If SQLite_Connect throws,
                    // connectionSource is still 0 and the catch block does not close it.
                    connected = ZENVORIA_Databases.SQLite_Connect(ref connection, Macroproperties.DatabaseMacros);
                    dbConnection = (SQLiteConnection)connection;
                    connectionSource = 2;
                }
                if (connected)
                {
                    // Only whether a row exists matters here. It matches rows of the Type that the
                    // write below uses, that carry origin 'CHACAL'.
                    string cmdText = "SELECT * FROM Tbl_Macros WHERE Id_Bewerking = @Sel_Id_Bewerking And Profiel = @Sel_Profiel AND Positie = @Sel_Positie AND Vlak = @Sel_Vlak AND Type = @Sel_Type AND Origine = 'CHACAL' ORDER BY TYPE DESC";
                    sqLiteCommand = new SQLiteCommand();
                    // Picks the caller's connection for source 1 and the one opened here
                    // otherwise.
                    sqLiteCommand.Connection = connectionSource == 1 ? SQLiteConn : dbConnection;
                    sqLiteCommand.CommandText = cmdText;
                    sqLiteCommand.Parameters.AddWithValue("@Sel_Id_Bewerking", Macroproperties.Id);
                    sqLiteCommand.Parameters.AddWithValue("@Sel_Profiel", Macroproperties.Profile);
                    sqLiteCommand.Parameters.AddWithValue("@Sel_Positie", Macroproperties.Pos);
                    sqLiteCommand.Parameters.AddWithValue("@Sel_Vlak", Conversions.ToString(Macroproperties.Face));
                    // The selection Type follows MacroRowType. For example, SecurityLevel 2,
                    // IdProject 0 and Id 1047999 look for Type 3.
                    sqLiteCommand.Parameters.AddWithValue("@Sel_Type", MacroRowType(Macroproperties));
                    SQLiteDataReader sqLiteDataReader = sqLiteCommand.ExecuteReader();
                    // Only HasRows is read. The reader is closed before the same command object is
                    // reused for the write.
                    bool hasRows = sqLiteDataReader.HasRows;
                    sqLiteDataReader.Close();
                    // Removes the five @Sel_ parameters, so the write starts with an empty
                    // parameter set on the same command.
                    sqLiteCommand.Parameters.Clear();
                    string text;
                    // Chooses the column name for an update: Makro for security level 0, otherwise
                    // Makro_ followed by MacroLevel, so level 3 gives Makro_3. The name is joined
                    // into the SQL text because a column name cannot be passed as a parameter.
                    if (Macroproperties.SecurityLevel == 0)
                    {
                        text = "Makro";
                    }
                    else
                    {
                        text = "Makro_" + Conversions.ToString(Macroproperties.MacroLevel);
                    }
                    if (hasRows)
                    {
                        // Changes only the one macro column of the matching rows. Flags, comments
                        // and dates are left as they were. The WHERE clause uses the same keys as
                        // the SELECT, with Origine passed as a parameter instead of written
                        // inline.
                        sqLiteCommand.CommandText = "UPDATE Tbl_Macros SET " + text + "=@Makro WHERE Id_Bewerking=@Id_Bewerking AND Profiel=@Profiel AND Positie=@Positie AND Vlak=@Vlak AND Type=@Type AND Origine=@Origine";
                        sqLiteCommand.Parameters.AddWithValue("@Id_Bewerking", Macroproperties.Id);
                        sqLiteCommand.Parameters.AddWithValue("@Profiel", Macroproperties.Profile);
                        sqLiteCommand.Parameters.AddWithValue("@Positie", Macroproperties.Pos);
                        sqLiteCommand.Parameters.AddWithValue("@Vlak", Macroproperties.Face);
                        sqLiteCommand.Parameters.AddWithValue("@Makro", numArray);
                        // Works out @Type with the same rule as MacroRowType, so the UPDATE aims
                        // at the row that the SELECT found.
                        if (Macroproperties.SecurityLevel == 0)
                        {
                            sqLiteCommand.Parameters.AddWithValue("@Type", 1);
                        }
                        else if (Macroproperties.IdProject == 0L)
                        {
                            if (Macroproperties.Id < 1048000L)
                            {
                                sqLiteCommand.Parameters.AddWithValue("@Type", 3);
                            }
                            else
                            {
                                sqLiteCommand.Parameters.AddWithValue("@Type", 2);
                            }
                        }
                        else
                        {
                            sqLiteCommand.Parameters.AddWithValue("@Type", Macroproperties.IdProject);
                        }
                        sqLiteCommand.Parameters.AddWithValue("@Origine", "CHACAL");
                    }
                    else
                    {
                        // Writes every column of a new row at once. Origine is not among the
                        // listed columns.
                        sqLiteCommand.CommandText = "INSERT INTO Tbl_Macros (Id_Bewerking,Bewerking,Profiel,Positie,Vlak,Makro,bSkip,Error,Makro_0,Makro_1,bSkip1,Makro_2,bSkip2,Makro_3,bSkip3,Makro_4,bSkip4,Comment,Comment_Admin,Date,DateAdmin,DateUser,DateImport,Type,ToRelease,BauxiteMirror) VALUES (@Id_Bewerking,@Bewerking,@Profiel,@Positie,@Vlak,@Makro,@bSkip,@Error,@Makro_0,@Makro_1,@bSkip1,@Makro_2,@bSkip2,@Makro_3,@bSkip3,@Makro_4,@bSkip4,@Comment,@Comment_Admin,@Date,@DateAdmin,@DateUser,@DateImport,@Type,@ToRelease,@BauxiteMirror);";
                        sqLiteCommand.Parameters.AddWithValue("@Id_Bewerking", Macroproperties.Id);
                        // Bewerking gets a fixed text here, not a value taken from
                        // Macroproperties.
                        sqLiteCommand.Parameters.AddWithValue("@Bewerking", "1234567890123456789012");
                        sqLiteCommand.Parameters.AddWithValue("@Profiel", Macroproperties.Profile);
                        sqLiteCommand.Parameters.AddWithValue("@Positie", Macroproperties.Pos);
                        sqLiteCommand.Parameters.AddWithValue("@Vlak", Macroproperties.Face);
                        // Level 0 fills the plain Makro column. Higher security levels fill the
                        // Makro_ column picked by MacroLevel, for example MacroLevel 2 fills
                        // Makro_2.
                        if (Macroproperties.SecurityLevel == 0)
                        {
                            sqLiteCommand.Parameters.AddWithValue("@Makro", numArray);
                        }
                        else
                        {
                            // For a MacroLevel outside 0 to 4, every macro column stays empty.
                            switch (Macroproperties.MacroLevel)
                            {
                                case 0:
                                    sqLiteCommand.Parameters.AddWithValue("@Makro_0", numArray);
                                    break;
                                case 1:
                                    sqLiteCommand.Parameters.AddWithValue("@Makro_1", numArray);
                                    break;
                                case 2:
                                    sqLiteCommand.Parameters.AddWithValue("@Makro_2", numArray);
                                    break;
                                case 3:
                                    sqLiteCommand.Parameters.AddWithValue("@Makro_3", numArray);
                                    break;
                                case 4:
                                    sqLiteCommand.Parameters.AddWithValue("@Makro_4", numArray);
                                    break;
                            }
                        }
                        // Macro columns that get no data are stored as NULL.
                        foreach (string makroName in new string[] { "@Makro", "@Makro_0", "@Makro_1", "@Makro_2", "@Makro_3", "@Makro_4" })
                            if (!sqLiteCommand.Parameters.Contains(makroName))
                                sqLiteCommand.Parameters.AddWithValue(makroName, DBNull.Value);
                        // A new row starts with all skip and error flags false and both comment
                        // fields set to the text Comment.
                        sqLiteCommand.Parameters.AddWithValue("@bSkip", false);
                        sqLiteCommand.Parameters.AddWithValue("@Error", false);
                        sqLiteCommand.Parameters.AddWithValue("@bSkip1", false);
                        sqLiteCommand.Parameters.AddWithValue("@bSkip2", false);
                        sqLiteCommand.Parameters.AddWithValue("@bSkip3", false);
                        sqLiteCommand.Parameters.AddWithValue("@bSkip4", false);
                        sqLiteCommand.Parameters.AddWithValue("@Comment", "Comment");
                        sqLiteCommand.Parameters.AddWithValue("@Comment_Admin", "Comment");
                        // DateTime.Today has a time of midnight, so all four date columns get the
                        // same date with no time of day.
                        sqLiteCommand.Parameters.AddWithValue("@Date", DateTime.Today);
                        sqLiteCommand.Parameters.AddWithValue("@DateAdmin", DateTime.Today);
                        sqLiteCommand.Parameters.AddWithValue("@DateUser", DateTime.Today);
                        sqLiteCommand.Parameters.AddWithValue("@DateImport", DateTime.Today);
                        sqLiteCommand.Parameters.AddWithValue("@Type", 1);
                        sqLiteCommand.Parameters.AddWithValue("@ToRelease", false);
                        sqLiteCommand.Parameters.AddWithValue("@BauxiteMirror", false);
                    }
                    // Adds @Type after either branch by the MacroRowType rule. For example,
                    // SecurityLevel 2 with IdProject 0 gives 3 for Id 1047999 and 2 for Id
                    // 1048000, while IdProject 57 gives 57.
                    if (Macroproperties.SecurityLevel == 0)
                    {
                        sqLiteCommand.Parameters.AddWithValue("@Type", 1);
                    }
                    else if (Macroproperties.IdProject == 0L)
                    {
                        if (Macroproperties.Id < 1048000L)
                        {
                            sqLiteCommand.Parameters.AddWithValue("@Type", 3);
                        }
                        else
                        {
                            sqLiteCommand.Parameters.AddWithValue("@Type", 2);
                        }
                    }
                    else
                    {
                        sqLiteCommand.Parameters.AddWithValue("@Type", Macroproperties.IdProject);
                    }
                    // Runs the UPDATE or the INSERT. The number of affected rows is not checked,
                    // so an UPDATE that matches nothing still counts as success.
                    sqLiteCommand.ExecuteNonQuery();
                    sqLiteDataReader.Close();
                    sqLiteCommand.Dispose();
                }
                // A caller's connection (source 1) stays open for the caller. Only a connection
                // opened here is closed.
                if (connectionSource == 2)
                    dbConnection.Close();
                // Reached whenever no exception was thrown, whether or not the connection attempt
                // succeeded.
                succeeded = true;
            }
            catch (Exception ex)
            {
                // Stores the exception in the Visual Basic Err state and clears it again below.
                // The exception is swallowed, and its only trace is the false result.
                ProjectData.SetProjectError(ex);
                if (sqLiteCommand != null)
                    sqLiteCommand.Dispose();
                // The connection is closed only when this method opened it. A throw inside
                // SQLite_Connect leaves connectionSource at 0, so nothing is closed in that case.
                if (connectionSource == 2)
                    dbConnection.Close();
                succeeded = false;
                ProjectData.ClearProjectError();
            }
            return succeeded;
        }

        /// <summary>
        /// Does the same write as the overload above, but without a connection argument. It uses
        /// ZENVORIA_Databases.ZENVORIA_SQLiteConnection whenever that is set, without checking its
        /// state, and otherwise opens a connection from DatabaseMacros.
        /// </summary>
        public static bool Write_Macro_SQLite(
          Type_MacroProperties Macroproperties,
          string Filename)
        {
            bool succeeded;
            SQLiteConnection dbConnection = null;
            SQLiteCommand sqLiteCommand = null;
            // In this overload 0 means the shared connection or none yet, and 1 means a connection
            // opened here. Close is called for any value other than 0.
            int connectionSource = 0;
            try
            {
                byte[] numArray = File.ReadAllBytes(Filename);
                dbConnection = new SQLiteConnection();
                bool connectFailed;
                // Here connectFailed means failure, the reverse of the other overload. A shared open
                // connection skips connecting, and connectionSource 0 marks it as not owned.
                if (Information.IsNothing(ZENVORIA_Databases.ZENVORIA_SQLiteConnection))
                {
                    DbConnection connection = dbConnection;
                    // connectionSource becomes 1 even when SQLite_Connect returns false. Close is
                    // then still called on that connection below.
                    connectFailed = !ZENVORIA_Databases.SQLite_Connect(ref connection, Macroproperties.DatabaseMacros);
                    dbConnection = (SQLiteConnection)connection;
                    connectionSource = 1;
                }
                else
                {
                    // Reuses the shared connection object directly. Commands run here therefore
                    // share it with the rest of the program.
                    dbConnection = (SQLiteConnection)ZENVORIA_Databases.ZENVORIA_SQLiteConnection;
                    connectFailed = false;
                    connectionSource = 0;
                }
                if (!connectFailed)
                {
                    string cmdText = "SELECT * FROM Tbl_Macros WHERE Id_Bewerking = @Sel_Id_Bewerking And Profiel = @Sel_Profiel AND Positie = @Sel_Positie AND Vlak = @Sel_Vlak AND Type = @Sel_Type AND Origine = 'CHACAL' ORDER BY TYPE DESC";
                    sqLiteCommand = new SQLiteCommand();
                    // Unlike the other overload, the command always uses dbConnection, which holds
                    // either the shared connection or the one opened here.
                    sqLiteCommand.Connection = dbConnection;
                    sqLiteCommand.CommandText = cmdText;
                    sqLiteCommand.Parameters.AddWithValue("@Sel_Id_Bewerking", Macroproperties.Id);
                    sqLiteCommand.Parameters.AddWithValue("@Sel_Profiel", Macroproperties.Profile);
                    sqLiteCommand.Parameters.AddWithValue("@Sel_Positie", Macroproperties.Pos);
                    sqLiteCommand.Parameters.AddWithValue("@Sel_Vlak", Conversions.ToString(Macroproperties.Face));
                    // Uses the same Type rule as the write below, so the existence test and the
                    // UPDATE look at the same row.
                    sqLiteCommand.Parameters.AddWithValue("@Sel_Type", MacroRowType(Macroproperties));
                    SQLiteDataReader sqLiteDataReader = sqLiteCommand.ExecuteReader();
                    bool hasRows = sqLiteDataReader.HasRows;
                    sqLiteDataReader.Close();
                    sqLiteCommand.Parameters.Clear();
                    string text;
                    if (Macroproperties.SecurityLevel == 0)
                    {
                        text = "Makro";
                    }
                    else
                    {
                        text = "Makro_" + Conversions.ToString(Macroproperties.MacroLevel);
                    }
                    if (hasRows)
                    {
                        // Updates one column whose name comes from the security level and
                        // MacroLevel, as in the other overload; for example, MacroLevel 4 gives
                        // Makro_4.
                        sqLiteCommand.CommandText = "UPDATE Tbl_Macros SET " + text + "=@Makro WHERE Id_Bewerking=@Id_Bewerking AND Profiel=@Profiel AND Positie=@Positie AND Vlak=@Vlak AND Type=@Type AND Origine=@Origine";
                        sqLiteCommand.Parameters.AddWithValue("@Id_Bewerking", Macroproperties.Id);
                        sqLiteCommand.Parameters.AddWithValue("@Profiel", Macroproperties.Profile);
                        sqLiteCommand.Parameters.AddWithValue("@Positie", Macroproperties.Pos);
                        sqLiteCommand.Parameters.AddWithValue("@Vlak", Macroproperties.Face);
                        sqLiteCommand.Parameters.AddWithValue("@Makro", numArray);
                        if (Macroproperties.SecurityLevel == 0)
                        {
                            sqLiteCommand.Parameters.AddWithValue("@Type", 1);
                        }
                        else if (Macroproperties.IdProject == 0L)
                        {
                            if (Macroproperties.Id < 1048000L)
                            {
                                sqLiteCommand.Parameters.AddWithValue("@Type", 3);
                            }
                            else
                            {
                                sqLiteCommand.Parameters.AddWithValue("@Type", 2);
                            }
                        }
                        else
                        {
                            sqLiteCommand.Parameters.AddWithValue("@Type", Macroproperties.IdProject);
                        }
                        sqLiteCommand.Parameters.AddWithValue("@Origine", "CHACAL");
                    }
                    else
                    {
                        // Inserts a full row with the same defaults as the other overload: fixed
                        // Bewerking text, false flags, placeholder comments and today's date.
                        sqLiteCommand.CommandText = "INSERT INTO Tbl_Macros (Id_Bewerking,Bewerking,Profiel,Positie,Vlak,Makro,bSkip,Error,Makro_0,Makro_1,bSkip1,Makro_2,bSkip2,Makro_3,bSkip3,Makro_4,bSkip4,Comment,Comment_Admin,Date,DateAdmin,DateUser,DateImport,Type,ToRelease,BauxiteMirror) VALUES (@Id_Bewerking,@Bewerking,@Profiel,@Positie,@Vlak,@Makro,@bSkip,@Error,@Makro_0,@Makro_1,@bSkip1,@Makro_2,@bSkip2,@Makro_3,@bSkip3,@Makro_4,@bSkip4,@Comment,@Comment_Admin,@Date,@DateAdmin,@DateUser,@DateImport,@Type,@ToRelease,@BauxiteMirror);";
                        sqLiteCommand.Parameters.AddWithValue("@Id_Bewerking", Macroproperties.Id);
                        sqLiteCommand.Parameters.AddWithValue("@Bewerking", "1234567890123456789012");
                        sqLiteCommand.Parameters.AddWithValue("@Profiel", Macroproperties.Profile);
                        sqLiteCommand.Parameters.AddWithValue("@Positie", Macroproperties.Pos);
                        sqLiteCommand.Parameters.AddWithValue("@Vlak", Macroproperties.Face);
                        // Level 0 stores the bytes in Makro, and higher levels store them in the
                        // Makro_ column for MacroLevel.
                        if (Macroproperties.SecurityLevel == 0)
                        {
                            sqLiteCommand.Parameters.AddWithValue("@Makro", numArray);
                        }
                        else
                        {
                            switch (Macroproperties.MacroLevel)
                            {
                                case 0:
                                    sqLiteCommand.Parameters.AddWithValue("@Makro_0", numArray);
                                    break;
                                case 1:
                                    sqLiteCommand.Parameters.AddWithValue("@Makro_1", numArray);
                                    break;
                                case 2:
                                    sqLiteCommand.Parameters.AddWithValue("@Makro_2", numArray);
                                    break;
                                case 3:
                                    sqLiteCommand.Parameters.AddWithValue("@Makro_3", numArray);
                                    break;
                                case 4:
                                    sqLiteCommand.Parameters.AddWithValue("@Makro_4", numArray);
                                    break;
                            }
                        }
                        // Gives each macro placeholder that has no value yet a NULL, so the six
                        // macro columns in the INSERT always have values.
                        foreach (string makroName in new string[] { "@Makro", "@Makro_0", "@Makro_1", "@Makro_2", "@Makro_3", "@Makro_4" })
                            if (!sqLiteCommand.Parameters.Contains(makroName))
                                sqLiteCommand.Parameters.AddWithValue(makroName, DBNull.Value);
                        sqLiteCommand.Parameters.AddWithValue("@bSkip", false);
                        sqLiteCommand.Parameters.AddWithValue("@Error", false);
                        sqLiteCommand.Parameters.AddWithValue("@bSkip1", false);
                        sqLiteCommand.Parameters.AddWithValue("@bSkip2", false);
                        sqLiteCommand.Parameters.AddWithValue("@bSkip3", false);
                        sqLiteCommand.Parameters.AddWithValue("@bSkip4", false);
                        sqLiteCommand.Parameters.AddWithValue("@Comment", "Comment");
                        sqLiteCommand.Parameters.AddWithValue("@Comment_Admin", "Comment");
                        sqLiteCommand.Parameters.AddWithValue("@Date", DateTime.Today);
                        sqLiteCommand.Parameters.AddWithValue("@DateAdmin", DateTime.Today);
                        sqLiteCommand.Parameters.AddWithValue("@DateUser", DateTime.Today);
                        sqLiteCommand.Parameters.AddWithValue("@DateImport", DateTime.Today);
                        sqLiteCommand.Parameters.AddWithValue("@Type", 1);
                        sqLiteCommand.Parameters.AddWithValue("@ToRelease", false);
                        sqLiteCommand.Parameters.AddWithValue("@BauxiteMirror", false);
                    }
                    // Adds @Type by the MacroRowType rule after either branch, as in the other
                    // overload.
                    if (Macroproperties.SecurityLevel == 0)
                    {
                        sqLiteCommand.Parameters.AddWithValue("@Type", 1);
                    }
                    else if (Macroproperties.IdProject == 0L)
                    {
                        if (Macroproperties.Id < 1048000L)
                        {
                            sqLiteCommand.Parameters.AddWithValue("@Type", 3);
                        }
                        else
                        {
                            sqLiteCommand.Parameters.AddWithValue("@Type", 2);
                        }
                    }
                    else
                    {
                        sqLiteCommand.Parameters.AddWithValue("@Type", Macroproperties.IdProject);
                    }
                    // Runs the chosen statement. A file of zero bytes is still written as an empty
                    // array.
                    sqLiteCommand.ExecuteNonQuery();
                    sqLiteDataReader.Close();
                    sqLiteCommand.Dispose();
                }
                // Only a connection opened here (connectionSource 1) is closed. The shared ZENVORIA connection
                // is left open for other users.
                if (connectionSource != 0)
                    dbConnection.Close();
                // Also reached when connecting failed and nothing was written, so true does not
                // prove that a row exists.
                succeeded = true;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (sqLiteCommand != null)
                    sqLiteCommand.Dispose();
                // Leaves the shared connection open even after an error.
                if (connectionSource != 0)
                    dbConnection.Close();
                succeeded = false;
                ProjectData.ClearProjectError();
            }
            return succeeded;
        }

        /// <summary>
        /// Doubles every single quote so the text can sit inside a quoted SQL literal, so that it's
        /// becomes it''s. A null value comes back as null.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// The Type of the row a macro write targets: 1 for security level 0, without a project
        /// 3 below Id 1048000 and 2 otherwise, else the project id.
        /// </summary>
        private static long MacroRowType(Type_MacroProperties Macroproperties)
        {
            if (Macroproperties.SecurityLevel == 0)
                return 1L;
            // Example: SecurityLevel 1 with IdProject 0 gives 3 for Id 1047999 and 2 for Id
            // 1048000. With IdProject 12 the result is 12, whatever the Id.
            if (Macroproperties.IdProject == 0L)
                return Macroproperties.Id < 1048000L ? 3L : 2L;
            return Macroproperties.IdProject;
        }

        /// <summary>
        /// Builds the OleDb query that Read_MacroList runs up to three times per entry. Only the
        /// select list and the profile change between those runs.
        /// </summary>
        private static OleDbCommand MacroListCommand(
          string selectList,
          Type_MacroProperties Macroproperties,
          string profile,
          OleDbConnection dbConnection)
        {
            // Id and IdProject are joined into the text as numbers, and the other four values use
            // positional ? markers. Rows with an empty Article and rows of type below 4 or equal
            // to the project's type also match. Empty-Article rows sort before rows for the given
            // article, and within each article higher types come first.
            string cmdText = "SELECT " + selectList + " FROM Tbl_Macros WHERE Id_Bewerking = " + Conversions.ToString(Macroproperties.Id) + " AND Profiel = ? AND (Article = ? OR Article = '') AND Positie = ? AND Vlak = ? AND (Type < 4 OR Type = " + Conversions.ToString(Macroproperties.IdProject) + ") ORDER BY ARTICLE, TYPE DESC";
            OleDbCommand command = new OleDbCommand(cmdText, dbConnection);
            // OleDb binds ? markers by position, not by name, so these four calls must stay in the
            // order Profiel, Article, Positie, Vlak. A null value becomes an empty string instead
            // of DBNull.
            command.Parameters.AddWithValue("@Profiel", profile ?? "");
            command.Parameters.AddWithValue("@Article", Macroproperties.Article ?? "");
            command.Parameters.AddWithValue("@Positie", Macroproperties.Pos ?? "");
            command.Parameters.AddWithValue("@Vlak", Conversions.ToString(Macroproperties.Face) ?? "");
            return command;
        }

        /// <summary>
        /// Builds one Type_Makro per entry in listofMacroProperties, in the same order, from one
        /// OleDb connection. It needs at least one entry, because entry 0's DatabaseMacros opens
        /// the connection. It returns null after a message box when the license check fails.
        /// </summary>
        private static List<Type_Makro> Read_MacroList(
          List<Type_MacroProperties> listofMacroProperties,
          Type_ProfileProperties ProfileProperties)
        {
            List<Type_Makro> typeMacroList;
            // Compares the stored license with Licentiecode using binary comparison, so case must
            // match exactly.
            if (Operators.CompareString(ZENVORIA_License.License, Licentiecode, false) == 0)
            {
                OleDbConnection dbConnection = new OleDbConnection();
                DbConnection connection = dbConnection;
                // The connection for the whole list comes from the first entry's DatabaseMacros.
                // Entries that name another database still read from this one.
                int connectResult = ZENVORIA_Databases.Oledb_Connect(ref connection, listofMacroProperties[0].DatabaseMacros) ? 1 : 0;
                dbConnection = (OleDbConnection)connection;
                List<Type_Makro> typeMacroList1 = new List<Type_Makro>();
                if (connectResult != 0)
                {
                    // For a list of n entries the loop runs with index 0 to n minus 1.
                    int lastIndex = checked(listofMacroProperties.Count - 1);
                    int index = 0;
                    while (index <= lastIndex)
                    {
                        string profile1 = listofMacroProperties[index].Profile;
                        Type_Makro typeMacro = new Type_Makro();
                        // An entry whose first query finds no row is added to the list in this
                        // state, with no macro data loaded.
                        typeMacro.DatabaseExists = true;
                        OleDbCommand command = MacroListCommand("*", listofMacroProperties[index], profile1, dbConnection);
                        OleDbDataReader oleDbDataReader1 = command.ExecuteReader();
                        if (oleDbDataReader1.HasRows)
                        {
                            oleDbDataReader1.Read();
                            // The Bewerking text of the first matching row is kept and later
                            // becomes Info.INaam.
                            string profile2 = Conversions.ToString(oleDbDataReader1["Bewerking"]);
                            string cmdText1;
                            // Chooses a column and a profile to follow. Level 0 and type 1 rows
                            // use Makro and follow LinkedToAdmin. Type 2 rows use the Makro_
                            // column for MacroLevel and follow LinkedToUser. Other types use that
                            // Makro_ column without following any link. A link is followed only
                            // when it is neither empty nor $MASTER.
                            if (listofMacroProperties[index].SecurityLevel == 0)
                            {
                                cmdText1 = "Makro";
                                if (Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(oleDbDataReader1["LinkedToAdmin"], "", false), Operators.CompareObjectNotEqual(oleDbDataReader1["LinkedToAdmin"], "$MASTER", false))))
                                    profile1 = Conversions.ToString(oleDbDataReader1["LinkedToAdmin"]);
                            }
                            else if (Operators.ConditionalCompareObjectEqual(oleDbDataReader1["Type"], 1, false))
                            {
                                if (Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(oleDbDataReader1["LinkedToAdmin"], "", false), Operators.CompareObjectNotEqual(oleDbDataReader1["LinkedToAdmin"], "$MASTER", false))))
                                    profile1 = Conversions.ToString(oleDbDataReader1["LinkedToAdmin"]);
                                cmdText1 = "Makro";
                            }
                            else if (Operators.ConditionalCompareObjectEqual(oleDbDataReader1["Type"], 2, false))
                            {
                                if (Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(oleDbDataReader1["LinkedToUser"], "", false), Operators.CompareObjectNotEqual(oleDbDataReader1["LinkedToUser"], "$MASTER", false))))
                                    profile1 = Conversions.ToString(oleDbDataReader1["LinkedToUser"]);
                                cmdText1 = "Makro_" + Conversions.ToString(listofMacroProperties[index].MacroLevel);
                            }
                            else
                                cmdText1 = "Makro_" + Conversions.ToString(listofMacroProperties[index].MacroLevel);
                            oleDbDataReader1.Close();
                            command.Dispose();
                            // Queries again with the chosen column and Type, this time under the
                            // profile the link may have changed.
                            command = MacroListCommand(cmdText1 + ", Type", listofMacroProperties[index], profile1, dbConnection);
                            oleDbDataReader1 = command.ExecuteReader();
                            // If the first matching row has NULL in the chosen column and
                            // MacroLevel is above 1, the read falls back to MAKRO_0. For example,
                            // MacroLevel 3 with an empty Makro_3 reads MAKRO_0, while MacroLevel 1
                            // keeps Makro_1 and reports no macro.
                            if (oleDbDataReader1.Read() && Information.IsDBNull(RuntimeHelpers.GetObjectValue(oleDbDataReader1[cmdText1])) && listofMacroProperties[index].MacroLevel > 1)
                            {
                                cmdText1 = "MAKRO_0";
                            }
                            oleDbDataReader1.Close();
                            command.Dispose();
                            // The third query reads the final column, so column 0 of this reader
                            // is the macro data and column 1 is Type.
                            command = MacroListCommand(cmdText1 + ", Type", listofMacroProperties[index], profile1, dbConnection);
                            oleDbDataReader1 = command.ExecuteReader();
                            bool hasMacro = oleDbDataReader1.Read();
                            // Type is read before the NULL test because it decides MacroLevel
                            // further down.
                            long rowType = hasMacro ? Conversions.ToLong(oleDbDataReader1["Type"]) : 0L;
                            // If no row matches or the column is still empty, the entry reports no macro at level 0.
                            if (!hasMacro || Information.IsDBNull(RuntimeHelpers.GetObjectValue(oleDbDataReader1[cmdText1])))
                            {
                                hasMacro = false;
                                typeMacro.MacroExists = false;
                                typeMacro.MacroLevel = 0;
                            }
                            else
                            {
                                hasMacro = true;
                                typeMacro.MacroExists = true;
                            }
                            if (hasMacro)
                            {
                                // The buffer starts as all zero bytes, and GetBytes copies at most
                                // 300000 bytes into it. A shorter blob is followed by zeros, which
                                // end the loop below, and a longer blob is cut to its first 300000
                                // bytes.
                                int length = 300000;
                                byte[] byte0 = new byte[300000];
                                oleDbDataReader1.GetBytes(0, 0L, byte0, 0, length);
                                int lastByteIndex = Information.UBound(byte0, 1);
                                int byteIndex = 0;
                                string[] strArray1 = new string[2];
                                int lineIndex = 1;
                                // Splits the bytes into lines and stops at the first zero byte.
                                // Line numbers start at 1, so element 0 stays null. For example,
                                // the bytes A, 13, 10, B give element 1 as A and element 2 as B.
                                while (byteIndex <= lastByteIndex && byte0[byteIndex] != 0)
                                {
                                    if (byte0[byteIndex] == 13)
                                    {
                                        ++lineIndex;
                                        // CopyArray keeps the existing lines while growing the
                                        // array, so it always has one slot more than the current
                                        // line number.
                                        strArray1 = (string[])Utils.CopyArray(strArray1, new string[checked(lineIndex + 1)]);
                                    }
                                    // Carriage returns and line feeds are dropped. Every other
                                    // byte becomes the character with the same code, so byte 233
                                    // becomes é.
                                    if (byte0[byteIndex] != 13 && byte0[byteIndex] != 10)
                                        strArray1[lineIndex] += Conversions.ToString(Convert.ToChar((int)byte0[byteIndex]));
                                    checked { ++byteIndex; }
                                }
                                // The entry returned by ImportMCR takes the place of the one built
                                // above, and the fields set below are written onto it.
                                typeMacro = ImportMCR(strArray1, listofMacroProperties[index], ProfileProperties, false, true);
                                typeMacro.Info.INaam = profile2;
                                // IMaster stays empty when no link was followed; otherwise it
                                // holds the linked profile the macro was read from.
                                if (Operators.CompareString(profile1, listofMacroProperties[index].Profile, false) == 0)
                                    typeMacro.Info.IMaster = "";
                                else
                                    typeMacro.Info.IMaster = profile1;
                                typeMacro.MacroExists = true;
                                // The level is 1 for the Makro column. Otherwise it is the row's
                                // Type when that is 1 to 3, and 999 when Type is above 3, for
                                // example a project type of 57. The comparison is binary, so the
                                // fallback column MAKRO_0 does not count as Makro.
                                if (Operators.CompareString(cmdText1, "Makro", false) == 0)
                                    typeMacro.MacroLevel = 1;
                                else if (rowType > 3L)
                                    typeMacro.MacroLevel = 999;
                                else
                                    typeMacro.MacroLevel = checked((int)rowType);
                            }
                        }
                        // Every entry adds exactly one item, so the result lines up index by index
                        // with listofMacroProperties.
                        typeMacroList1.Add(typeMacro);
                        oleDbDataReader1.Close();
                        command.Dispose();
                        checked { ++index; }
                    }
                    // Disconnects after the last entry once the loop has finished.
                    if (dbConnection.State == ConnectionState.Open)
                    {
                        connection = dbConnection;
                        ZENVORIA_Databases.Oledb_DisConnect(ref connection);
                        dbConnection = (OleDbConnection)connection;
                    }
                }
                // Runs whether or not connecting succeeded. The state test skips it when the
                // connection is not open.
                if (dbConnection.State == ConnectionState.Open)
                {
                    connection = dbConnection;
                    ZENVORIA_Databases.Oledb_DisConnect(ref connection);
                    dbConnection = (OleDbConnection)connection;
                }
                typeMacroList = typeMacroList1;
            }
            else
            {
                // Shows the message box and then returns null rather than an empty list.
                Interaction.MsgBox((object)"License incorrect!");
                typeMacroList = default(List<Type_Makro>);
            }
            return typeMacroList;
        }
    }
}
