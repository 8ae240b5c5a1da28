/*
 * Looks up one stored macro for each entry of a list of macro properties in the Tbl_Macros table
 * and turns each macro text into a Type_Makro through ImportMCR. There is one variant for an OleDb
 * connection and two for SQLite. Every variant runs the same three queries per entry. The first
 * picks the preferred row and decides which macro column to read and whether the profile is
 * redirected to a linked one. The second checks that column, and the third reads its bytes,
 * falling back to MAKRO_0 when the chosen column holds no value. Whenever a connection was
 * available, the result has one entry per input entry in input order, and the AddMacroParameters
 * overloads bind the four values all the queries share.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SQLite;
using Microsoft.VisualBasic;

namespace GarneTix
{
    public partial class ZENVORIA_Telrivia
    {
        /// <summary>
        /// Uses the caller's connection exactly as given and never opens or closes it. It returns
        /// null after a message box when ZENVORIA_License.License differs from Licentiecode, and an
        /// empty list when the connection is null or not open.
        /// </summary>
        public static List<Type_Makro> Read_MacroList_OleDB(List<Type_MacroProperties> listofMacroProperties, Type_ProfileProperties ProfileProperties, OleDbConnection OledbCN_Macros)
        {
            List<Type_Makro> function_return_value = null;
            if (ZENVORIA_License.License == Licentiecode)
            {
                string Profile;
                string MacroLevel;
                string Query;
                OleDbCommand OledbCommand;
                OleDbDataReader ackReader;
                int m_iBytesCount;
                byte[] BestgData;
                int Ti;
                string[] sTemp;
                bool isOK;
                long i_Type;
                // One Type_Makro is appended per loop pass, found or not, so index j of the result
                // always matches index j of listofMacroProperties.
                List<Type_Makro> Macros = new List<Type_Makro>();
                bool ConnectionOK;
                Type_Makro Macro;
                string MakroName;

                ConnectionOK = false;

                // A null connection and a connection in any state other than Open are treated
                // alike: ConnectionOK stays false, the loop is skipped and the empty list is
                // returned.
                if (OledbCN_Macros != null)
                {
                    if (OledbCN_Macros.State == ConnectionState.Open)
                    {
                        ConnectionOK = true;
                    }
                }
                if (ConnectionOK)
                {
                    // An empty input list gives an empty result without any query being run.
                    for (int j = 0; j <= listofMacroProperties.Count - 1; j++)
                    {
                        // Profile starts each pass as the entry's own profile and may be replaced
                        // by a linked profile below. Comparing it with the entry's profile at the
                        // end tells whether a link was followed.
                        Profile = listofMacroProperties[j].Profile;
                        // If the first query finds no row, this object is added as it is, with
                        // DatabaseExists true and MacroExists left at its default.
                        Macro = new Type_Makro();
                        Macro.DatabaseExists = true;
                        // Type < 4 admits the general levels 1 to 3, and a row whose Type equals
                        // IdProject adds a project-specific macro. In descending order a filled
                        // Article sorts before the empty one, so the row for the given article is
                        // read first and the empty Article is the fallback. Within one Article the
                        // highest Type comes first.
                        Query = "SELECT * FROM Tbl_Macros WHERE Id_Bewerking = " + listofMacroProperties[j].Id + " And Profiel = ? AND (Article = ? OR Article = '') AND Positie = ? AND Vlak = ? AND (Type < 4 OR Type = " + listofMacroProperties[j].IdProject + ") ORDER BY ARTICLE DESC, TYPE DESC";
                        OledbCommand = new OleDbCommand(Query, OledbCN_Macros);
                        // OleDb binds "?" markers by position, so the values must be added in the
                        // order Profiel, Article, Positie, Vlak, as the markers appear in the
                        // query text.
                        AddMacroParameters(OledbCommand, Profile, listofMacroProperties[j]);

                        ackReader = OledbCommand.ExecuteReader();
                        // Only the first row is used. Given the ordering, that is the
                        // article-specific row with the highest Type if one exists, otherwise the
                        // highest-Type row with an empty Article.
                        if (ackReader.HasRows)
                        {
                            ackReader.Read();

                            // The macro name is taken from this first row and kept, even when
                            // later queries read a linked profile's row instead.
                            MakroName = Convert.ToString(ackReader["Bewerking"]);
                            // SecurityLevel 0 always reads the base column "Makro" with the admin
                            // link. Otherwise the row's Type decides: Type 1 reads "Makro" with
                            // the admin link, Type 2 reads the level column with the user link,
                            // and any other Type reads the level column with no redirection.
                            // Example: SecurityLevel 2, MacroLevel 2 and a Type 2 row select
                            // column Makro_2.
                            if (listofMacroProperties[j].SecurityLevel == 0)
                            {
                                MacroLevel = "Makro";
                                // Convert.ToString turns DBNull into an empty string, so a NULL
                                // link counts as no link. A link replaces Profile only when it is
                                // neither empty nor "$MASTER", and from then on every query for
                                // this entry looks up the linked profile's rows.
                                if (Convert.ToString(ackReader["LinkedToAdmin"]) != "" && Convert.ToString(ackReader["LinkedToAdmin"]) != "$MASTER")
                                {
                                    Profile = Convert.ToString(ackReader["LinkedToAdmin"]);
                                }
                            }
                            else
                            {
                                if (Convert.ToInt64(ackReader["Type"]) == 1)
                                {
                                    if (Convert.ToString(ackReader["LinkedToAdmin"]) != "" && Convert.ToString(ackReader["LinkedToAdmin"]) != "$MASTER")
                                    {
                                        Profile = Convert.ToString(ackReader["LinkedToAdmin"]);
                                    }
                                    MacroLevel = "Makro";
                                }
                                else if (Convert.ToInt64(ackReader["Type"]) == 2)
                                {
                                    if (Convert.ToString(ackReader["LinkedToUser"]) != "" && Convert.ToString(ackReader["LinkedToUser"]) != "$MASTER")
                                    {
                                        Profile = Convert.ToString(ackReader["LinkedToUser"]);
                                    }

                                    MacroLevel = "Makro_" + listofMacroProperties[j].MacroLevel;
                                }
                                else
                                {
                                    MacroLevel = "Makro_" + listofMacroProperties[j].MacroLevel;
                                }
                            }
                            // The chosen column is listed first, so the later GetBytes call on
                            // ordinal 0 reads the macro data. The query is the same as the first
                            // one apart from the column list, but it is bound with the possibly
                            // redirected Profile.
                            Query = "SELECT " + MacroLevel + ", Type FROM Tbl_Macros WHERE Id_Bewerking = " + listofMacroProperties[j].Id + " AND Profiel = ? AND (Article = ? OR Article = '') AND Positie = ? AND Vlak = ? AND (Type < 4 OR Type = " + listofMacroProperties[j].IdProject + ") ORDER BY ARTICLE DESC, TYPE DESC";
                            // The first reader is closed and its command disposed before a new
                            // command is created on the same connection.
                            ackReader.Close();
                            OledbCommand.Dispose();
                            OledbCommand = new OleDbCommand(Query, OledbCN_Macros);
                            AddMacroParameters(OledbCommand, Profile, listofMacroProperties[j]);
                            ackReader = OledbCommand.ExecuteReader();
                            // If the first row of this lookup holds no value in the chosen column,
                            // levels above 1 switch to MAKRO_0. Level 1 or lower keeps the column,
                            // and the entry then ends up without a macro. When no row comes back,
                            // or the value is present, Query stays unchanged and the next step
                            // simply runs the same query again.
                            if (ackReader.Read() && Convert.IsDBNull(ackReader[MacroLevel]))
                            {
                                if (listofMacroProperties[j].MacroLevel > 1)
                                {
                                    MacroLevel = "MAKRO_0";
                                    Query = "SELECT " + MacroLevel + ", Type FROM Tbl_Macros WHERE Id_Bewerking = " + listofMacroProperties[j].Id + " AND Profiel = ? AND (Article = ? OR Article = '') AND Positie = ? AND Vlak = ? AND (Type < 4 OR Type = " + listofMacroProperties[j].IdProject + ") ORDER BY ARTICLE DESC, TYPE DESC";
                                }
                            }
                            ackReader.Close();
                            OledbCommand.Dispose();
                            // This third query is either the MAKRO_0 fallback or a rerun of the
                            // previous one. Its first row is the one that is actually imported.
                            OledbCommand = new OleDbCommand(Query, OledbCN_Macros);
                            AddMacroParameters(OledbCommand, Profile, listofMacroProperties[j]);
                            ackReader = OledbCommand.ExecuteReader();
                            isOK = ackReader.Read();

                            // Type is read only when a row exists. Without a row i_Type is 0 and
                            // is not used afterwards.
                            i_Type = isOK ? Convert.ToInt64(ackReader["Type"]) : 0;
                            // A missing row or a NULL in the macro column marks the entry as
                            // having no macro, with MacroLevel 0. The entry is still added to the
                            // list below.
                            if (!isOK || Convert.IsDBNull(ackReader[MacroLevel]))
                            {
                                isOK = false;
                                Macro.MacroExists = false;
                                Macro.MacroLevel = 0;
                            }
                            else
                            {
                                isOK = true;
                                Macro.MacroExists = true;
                            }

                            if (isOK)
                            {
                                // At most 300000 bytes are copied. Positions GetBytes does not
                                // fill stay 0, and that zero is what ends the conversion loop when
                                // the stored data is shorter than the buffer.
                                m_iBytesCount = 300000;
                                BestgData = new byte[300000];
                                // Lees de bytes van het macroveld
                                ackReader.GetBytes(0, 0, BestgData, 0, m_iBytesCount);
                                // Converteer de betreffende bytes naar een string
                                // Bij elk teken 13 begint een nieuwe regel
                                sTemp = new string[2];
                                // sTemp starts with two slots, and text is always appended to the
                                // last slot, so slot 0 stays null and the first line lands in slot
                                // 1. Example: the bytes 'A', 13, 10, 'B', 0 give { null, "A", "B"
                                // }. Convert.ToChar maps each byte to the char with the same code,
                                // 0 to 255.
                                for (Ti = 0; Ti <= BestgData.Length - 1; Ti++)
                                {
                                    // The first zero byte ends the text, so stored data with an
                                    // embedded zero byte is cut off at that point.
                                    if (BestgData[Ti] == 0) break;
                                    if (BestgData[Ti] == 13)
                                    {
                                        Array.Resize(ref sTemp, sTemp.Length + 1);
                                    }
                                    // Tekens 13 en 10 worden niet overgenomen
                                    if (!((BestgData[Ti] == 13) | (BestgData[Ti] == 10)))
                                    {
                                        sTemp[sTemp.Length - 1] = sTemp[sTemp.Length - 1] + Convert.ToChar(BestgData[Ti]);
                                    }
                                }

                                // ImportMCR returns a new Type_Makro that replaces the object
                                // created at the start of the pass. Only the fields set after this
                                // call are applied to the returned object by this method.
                                Macro = ImportMCR(sTemp, listofMacroProperties[j], ProfileProperties, false, true);
                                Macro.Info.INaam = MakroName;
                                // IMaster holds the linked profile whose row was read, or is empty
                                // when the entry's own profile was used.
                                if (Profile == listofMacroProperties[j].Profile)
                                {
                                    Macro.Info.IMaster = "";
                                }
                                else
                                {
                                    Macro.Info.IMaster = Profile;
                                }
                                Macro.MacroExists = true;
                                // Level 1 means the base "Makro" column was read. Otherwise the
                                // level comes from the row's Type: any Type above 3, which the
                                // filter admits only as IdProject, becomes 999. Example: a Type 3
                                // row read from Makro_2 gives MacroLevel 3, and a row with Type 12
                                // gives 999.
                                if (MacroLevel == "Makro")
                                {
                                    Macro.MacroLevel = 1;
                                }
                                else
                                {
                                    if (i_Type > 3)
                                    {
                                        Macro.MacroLevel = 999;
                                    }
                                    else
                                    {
                                        // checked makes a Type outside the int range throw
                                        // OverflowException instead of wrapping.
                                        Macro.MacroLevel = checked((int)i_Type);
                                    }
                                }
                            }
                        }
                        Macros.Add(Macro);
                        // Closes whichever reader is current. That is the first reader when the
                        // first query had no rows, otherwise the third one.
                        ackReader.Close();
                        OledbCommand.Dispose();
                    }
                }

                function_return_value = Macros;
            }
            else
            {
                // On a licence mismatch no query runs: a modal message box is shown and null is
                // returned.
                Interaction.MsgBox("License incorrect!", MsgBoxStyle.OkOnly);
            }
            return function_return_value;
        }

        /// <summary>
        /// Adds the four OleDb values without clearing the collection, and every call site passes a
        /// newly created command. A null property is sent as an empty string, so a null Article
        /// only matches the generic rows whose Article is ''.
        /// </summary>
        private static void AddMacroParameters(OleDbCommand command, string profile, Type_MacroProperties macroProperties)
        {
            command.Parameters.AddWithValue("?", profile ?? "");
            command.Parameters.AddWithValue("?", macroProperties.Article ?? "");
            command.Parameters.AddWithValue("?", macroProperties.Pos ?? "");
            command.Parameters.AddWithValue("?", macroProperties.Face ?? "");
        }

        #region Sqlite
        /// <summary>
        /// The shared ZENVORIA_SQLiteConnection is used when one is set. Otherwise this method opens
        /// its own connection to the database named in the first entry and closes it again before
        /// returning. DBExists is true only in that second case, meaning this method owns the
        /// connection.
        /// </summary>
        public static List<Type_Makro> Read_MacroList_SQLite(List<Type_MacroProperties> listofMacroProperties, Type_ProfileProperties ProfileProperties)
        {
            string Profile;
            string MacroLevel;
            string Query;
            SQLiteCommand SqliteCommand;
            SQLiteDataReader ackReader;
            int m_iBytesCount;
            byte[] BestgData;
            int Ti;
            string[] sTemp;
            bool isOK;
            long i_Type;
            List<Type_Makro> Macros = new List<Type_Makro>();
            bool DBExists;
            bool ConnectionOK;
            Type_Makro Macro;
            SQLiteConnection SQLiteConn = null;
            DbConnection Connection;
            string MakroName;

            // Whether the shared connection is set decides ownership, and the shared one is never
            // closed here. The own connection is opened from entry 0's DatabaseMacros, so on this
            // path an empty list makes the index 0 access throw ArgumentOutOfRangeException.
            if (ZENVORIA_Databases.ZENVORIA_SQLiteConnection == null)
            {
                Connection = SQLiteConn;
                // SQLite_Connect takes a DbConnection by reference, so the value is passed through
                // Connection and cast back, picking up whatever connection the call leaves there.
                ConnectionOK = ZENVORIA_Databases.SQLite_Connect(ref Connection, listofMacroProperties[0].DatabaseMacros);
                SQLiteConn = (SQLiteConnection)Connection;
                DBExists = true;
            }
            else
            {
                // ConnectionOK is set to true here without checking the shared connection's State.
                SQLiteConn = (SQLiteConnection)ZENVORIA_Databases.ZENVORIA_SQLiteConnection;
                ConnectionOK = true;
                DBExists = false;
            }
            if (ConnectionOK)
            {
                for (int j = 0; j <= listofMacroProperties.Count - 1; j++)
                {
                    Profile = listofMacroProperties[j].Profile;
                    Macro = new Type_Makro();
                    Macro.DatabaseExists = true;
                    // Runs the same three-query chain as the OleDb variant, with named @-markers,
                    // and this overload performs no licence check.
                    Query = "SELECT * FROM Tbl_Macros WHERE Id_Bewerking = " + listofMacroProperties[j].Id + " And Profiel = @Profiel AND (Article = @Article OR Article = '') AND Positie = @Positie AND Vlak = @Vlak AND (Type < 4 OR Type = " + listofMacroProperties[j].IdProject + ") ORDER BY ARTICLE DESC, TYPE DESC";
                    SqliteCommand = new SQLiteCommand();
                    SqliteCommand.Connection = SQLiteConn;
                    SqliteCommand.CommandText = Query;
                    AddMacroParameters(SqliteCommand, Profile, listofMacroProperties[j]);
                    ackReader = SqliteCommand.ExecuteReader();
                    if (ackReader.HasRows)
                    {
                        ackReader.Read();
                        MakroName = Convert.ToString(ackReader["Bewerking"]);
                        if (listofMacroProperties[j].SecurityLevel == 0)
                        {
                            MacroLevel = "Makro";
                            if (Convert.ToString(ackReader["LinkedToAdmin"]) != "" && Convert.ToString(ackReader["LinkedToAdmin"]) != "$MASTER")
                            {
                                Profile = Convert.ToString(ackReader["LinkedToAdmin"]);
                            }
                        }
                        else
                        {
                            // Convert.ToInt64 raises InvalidCastException when Type is NULL in the
                            // first row, so every candidate row needs a Type.
                            if (Convert.ToInt64(ackReader["Type"]) == 1)
                            {
                                if (Convert.ToString(ackReader["LinkedToAdmin"]) != "" && Convert.ToString(ackReader["LinkedToAdmin"]) != "$MASTER")
                                {
                                    Profile = Convert.ToString(ackReader["LinkedToAdmin"]);
                                }
                                MacroLevel = "Makro";
                            }
                            else if (Convert.ToInt64(ackReader["Type"]) == 2)
                            {
                                if (Convert.ToString(ackReader["LinkedToUser"]) != "" && Convert.ToString(ackReader["LinkedToUser"]) != "$MASTER")
                                {
                                    Profile = Convert.ToString(ackReader["LinkedToUser"]);
                                }

                                MacroLevel = "Makro_" + listofMacroProperties[j].MacroLevel;
                            }
                            else
                            {
                                MacroLevel = "Makro_" + listofMacroProperties[j].MacroLevel;
                            }
                        }
                        // Bound below with the possibly redirected Profile, so a followed link
                        // makes this query read the linked profile's row while the name from the
                        // first query is kept.
                        Query = "SELECT " + MacroLevel + ", Type FROM Tbl_Macros WHERE Id_Bewerking = " + listofMacroProperties[j].Id + " AND Profiel = @Profiel AND (Article = @Article OR Article = '') AND Positie = @Positie AND Vlak = @Vlak AND (Type < 4 OR Type = " + listofMacroProperties[j].IdProject + ") ORDER BY ARTICLE DESC, TYPE DESC";

                        ackReader.Close();
                        SqliteCommand.Dispose();
                        // A new command object is created with the new text, and AddMacroParameters
                        // clears the old parameters first so they are not duplicated.
                        SqliteCommand = new SQLiteCommand(Query, SQLiteConn);
                        AddMacroParameters(SqliteCommand, Profile, listofMacroProperties[j]);
                        ackReader = SqliteCommand.ExecuteReader();
                        // Read must succeed before the column is tested. Without a row the test is
                        // skipped and Query stays as set above.
                        if (ackReader.Read() && Convert.IsDBNull(ackReader[MacroLevel]))
                        {
                            if (listofMacroProperties[j].MacroLevel > 1)
                            {
                                MacroLevel = "MAKRO_0";
                                Query = "SELECT " + MacroLevel + ", Type FROM Tbl_Macros WHERE Id_Bewerking = " + listofMacroProperties[j].Id + " AND Profiel = @Profiel AND (Article = @Article OR Article = '') AND Positie = @Positie AND Vlak = @Vlak AND (Type < 4 OR Type = " + listofMacroProperties[j].IdProject + ") ORDER BY ARTICLE DESC, TYPE DESC";
                            }
                        }
                        ackReader.Close();
                        SqliteCommand.Dispose();
                        SqliteCommand = new SQLiteCommand(Query, SQLiteConn);
                        AddMacroParameters(SqliteCommand, Profile, listofMacroProperties[j]);
                        ackReader = SqliteCommand.ExecuteReader();
                        // isOK tells whether the final query returned a row. It is overwritten
                        // below with whether that row actually holds macro data.
                        isOK = ackReader.Read();

                        i_Type = isOK ? Convert.ToInt64(ackReader["Type"]) : 0;
                        if (!isOK || Convert.IsDBNull(ackReader[MacroLevel]))
                        {
                            isOK = false;
                            Macro.MacroExists = false;
                            Macro.MacroLevel = 0;
                        }
                        else
                        {
                            isOK = true;
                            Macro.MacroExists = true;
                        }

                        if (isOK)
                        {
                            m_iBytesCount = 300000;
                            // Only up to 300000 bytes of the macro column are read, and unfilled
                            // bytes stay 0 to stop the loop below.
                            BestgData = new byte[300000];
                            // Lees de bytes van het macroveld
                            ackReader.GetBytes(0, 0, BestgData, 0, m_iBytesCount);
                            // Converteer de betreffende bytes naar een string
                            // Bij elk teken 13 begint een nieuwe regel
                            sTemp = new string[2];
                            for (Ti = 0; Ti <= BestgData.Length - 1; Ti++)
                            {
                                if (BestgData[Ti] == 0) break;
                                if (BestgData[Ti] == 13)
                                {
                                    Array.Resize(ref sTemp, sTemp.Length + 1);
                                }
                                // Tekens 13 en 10 worden niet overgenomen
                                if (!((BestgData[Ti] == 13) | (BestgData[Ti] == 10)))
                                {
                                    sTemp[sTemp.Length - 1] = sTemp[sTemp.Length - 1] + Convert.ToChar(BestgData[Ti]);
                                }
                            }
                            // The imported macro replaces the placeholder, and its name, master
                            // profile and level are set afterwards from the values collected by
                            // the queries.
                            Macro = ImportMCR(sTemp, listofMacroProperties[j], ProfileProperties, false, true);
                            Macro.Info.INaam = MakroName;
                            if (Profile == listofMacroProperties[j].Profile)
                            {
                                Macro.Info.IMaster = "";
                            }
                            else
                            {
                                Macro.Info.IMaster = Profile;
                            }
                            Macro.MacroExists = true;
                            if (MacroLevel == "Makro")
                            {
                                Macro.MacroLevel = 1;
                            }
                            else
                            {
                                if (i_Type > 3)
                                {
                                    Macro.MacroLevel = 999;
                                }
                                else
                                {
                                    Macro.MacroLevel = checked((int)i_Type);
                                }
                            }
                        }
                    }
                    // The placeholder or the imported macro is added in every pass, so the count
                    // of the result equals the count of the input.
                    Macros.Add(Macro);
                    ackReader.Close();
                    SqliteCommand.Dispose();
                }
                // Only an owned connection is closed, and the shared ZENVORIA_SQLiteConnection is
                // left open.
                if (DBExists)
                {
                    if (SQLiteConn != null)
                    {
                        if (SQLiteConn.State == ConnectionState.Open)
                        {
                            Connection = SQLiteConn;
                            ZENVORIA_Databases.SQLite_DisConnect(ref Connection);
                            SQLiteConn = (SQLiteConnection)Connection;
                        }
                    }
                }
            }
            // This check runs even when ConnectionOK is false, and it acts only while an owned
            // connection is still reported Open.
            if (DBExists)
            {
                if (SQLiteConn != null)
                {
                    if (SQLiteConn.State == ConnectionState.Open)
                    {
                        Connection = SQLiteConn;
                        ZENVORIA_Databases.SQLite_DisConnect(ref Connection);
                        SQLiteConn = (SQLiteConnection)Connection;
                    }
                }
            }
            return Macros;
        }

        /// <summary>
        /// Uses the caller's connection when it is open and leaves it open. Otherwise it opens a
        /// local connection from entry 0's DatabaseMacros and closes it before returning. Like the
        /// OleDb variant, it returns null after a message box on a licence mismatch.
        /// </summary>
        public static List<Type_Makro> Read_MacroList_SQLite(List<Type_MacroProperties> listofMacroProperties, Type_ProfileProperties ProfileProperties, SQLiteConnection SQLiteConn)
        {
            List<Type_Makro> function_return_value = null;
            if (ZENVORIA_License.License == Licentiecode)
            {
                string Profile;
                string MacroLevel;
                string Query;
                SQLiteCommand SqliteCommand;
                SQLiteDataReader ackReader;
                int m_iBytesCount;
                byte[] BestgData;
                int Ti;
                string[] sTemp;
                bool isOK;
                long i_Type;
                List<Type_Makro> Macros = new List<Type_Makro>();
                bool ConnectionOK;
                Type_Makro Macro;
                string MakroName;
                // 1 means the caller's connection is used and 2 the local one, and every command
                // below picks its connection from this value.
                int ConnectionMode;
                // Created in both modes, but only opened and used in mode 2.
                SQLiteConnection LocalConnection = new SQLiteConnection();

                if (SQLiteConn != null && SQLiteConn.State == ConnectionState.Open)
                {
                    ConnectionOK = true;
                    ConnectionMode = 1;
                }
                else
                {
                    DbConnection Connection = LocalConnection;
                    // A caller connection that is not null but not open is not reused. A new local
                    // connection is opened in its place, and that also requires a non-empty list.
                    ConnectionOK = ZENVORIA_Databases.SQLite_Connect(ref Connection, listofMacroProperties[0].DatabaseMacros);
                    LocalConnection = (SQLiteConnection)Connection;
                    ConnectionMode = 2;
                }
                if (ConnectionOK)
                {
                    for (int j = 0; j <= listofMacroProperties.Count - 1; j++)
                    {
                        Profile = listofMacroProperties[j].Profile;
                        Macro = new Type_Makro();
                        Macro.DatabaseExists = true;
                        Query = "SELECT * FROM Tbl_Macros WHERE Id_Bewerking = " + listofMacroProperties[j].Id + " And Profiel = @Profiel AND (Article = @Article OR Article = '') AND Positie = @Positie AND Vlak = @Vlak AND (Type < 4 OR Type = " + listofMacroProperties[j].IdProject + ") ORDER BY ARTICLE DESC, TYPE DESC";
                        SqliteCommand = new SQLiteCommand();
                        // The first command of each pass gets its connection according to
                        // ConnectionMode, and the two later commands use the same choice through
                        // the conditional in their constructor.
                        if (ConnectionMode == 1)
                        {
                            SqliteCommand.Connection = SQLiteConn;
                        }
                        else
                        {
                            SqliteCommand.Connection = LocalConnection;
                        }
                        SqliteCommand.CommandText = Query;
                        AddMacroParameters(SqliteCommand, Profile, listofMacroProperties[j]);
                        ackReader = SqliteCommand.ExecuteReader();
                        // When no row matches the filter, nothing further is queried and the
                        // placeholder from the start of the pass is added.
                        if (ackReader.HasRows)
                        {
                            ackReader.Read();
                            MakroName = Convert.ToString(ackReader["Bewerking"]);
                            if (listofMacroProperties[j].SecurityLevel == 0)
                            {
                                MacroLevel = "Makro";
                                if (Convert.ToString(ackReader["LinkedToAdmin"]) != "" && Convert.ToString(ackReader["LinkedToAdmin"]) != "$MASTER")
                                {
                                    Profile = Convert.ToString(ackReader["LinkedToAdmin"]);
                                }
                            }
                            else
                            {
                                if (Convert.ToInt64(ackReader["Type"]) == 1)
                                {
                                    if (Convert.ToString(ackReader["LinkedToAdmin"]) != "" && Convert.ToString(ackReader["LinkedToAdmin"]) != "$MASTER")
                                    {
                                        Profile = Convert.ToString(ackReader["LinkedToAdmin"]);
                                    }
                                    MacroLevel = "Makro";
                                }
                                else if (Convert.ToInt64(ackReader["Type"]) == 2)
                                {
                                    if (Convert.ToString(ackReader["LinkedToUser"]) != "" && Convert.ToString(ackReader["LinkedToUser"]) != "$MASTER")
                                    {
                                        Profile = Convert.ToString(ackReader["LinkedToUser"]);
                                    }

                                    MacroLevel = "Makro_" + listofMacroProperties[j].MacroLevel;
                                }
                                else
                                {
                                    MacroLevel = "Makro_" + listofMacroProperties[j].MacroLevel;
                                }
                            }
                            // Same column query as the first one, bound with the possibly
                            // redirected Profile by AddMacroParameters.
                            Query = "SELECT " + MacroLevel + ", Type FROM Tbl_Macros WHERE Id_Bewerking = " + listofMacroProperties[j].Id + " AND Profiel = @Profiel AND (Article = @Article OR Article = '') AND Positie = @Positie AND Vlak = @Vlak AND (Type < 4 OR Type = " + listofMacroProperties[j].IdProject + ") ORDER BY ARTICLE DESC, TYPE DESC";

                            ackReader.Close();
                            SqliteCommand.Dispose();
                            // A new command object is created with the new text, and its parameters
                            // are added again.
                            SqliteCommand = new SQLiteCommand(Query, ConnectionMode == 1 ? SQLiteConn : LocalConnection);
                            AddMacroParameters(SqliteCommand, Profile, listofMacroProperties[j]);
                            ackReader = SqliteCommand.ExecuteReader();
                            // Falls back to MAKRO_0 only for levels above 1. In every other case
                            // Query is unchanged and the next command repeats it.
                            if (ackReader.Read() && Convert.IsDBNull(ackReader[MacroLevel]))
                            {
                                if (listofMacroProperties[j].MacroLevel > 1)
                                {
                                    MacroLevel = "MAKRO_0";
                                    Query = "SELECT " + MacroLevel + ", Type FROM Tbl_Macros WHERE Id_Bewerking = " + listofMacroProperties[j].Id + " AND Profiel = @Profiel AND (Article = @Article OR Article = '') AND Positie = @Positie AND Vlak = @Vlak AND (Type < 4 OR Type = " + listofMacroProperties[j].IdProject + ") ORDER BY ARTICLE DESC, TYPE DESC";
                                }
                            }
                            ackReader.Close();
                            SqliteCommand.Dispose();
                            SqliteCommand = new SQLiteCommand(Query, ConnectionMode == 1 ? SQLiteConn : LocalConnection);
                            AddMacroParameters(SqliteCommand, Profile, listofMacroProperties[j]);
                            ackReader = SqliteCommand.ExecuteReader();
                            isOK = ackReader.Read();

                            // Type comes from the row that will be imported, so a MAKRO_0 fallback
                            // still takes its level from that row's Type.
                            i_Type = isOK ? Convert.ToInt64(ackReader["Type"]) : 0;
                            if (!isOK || Convert.IsDBNull(ackReader[MacroLevel]))
                            {
                                isOK = false;
                                Macro.MacroExists = false;
                                Macro.MacroLevel = 0;
                            }
                            else
                            {
                                isOK = true;
                                Macro.MacroExists = true;
                            }

                            if (isOK)
                            {
                                // The buffer is always 300000 bytes, so longer stored data is cut,
                                // and the zero bytes after shorter data end the loop below.
                                m_iBytesCount = 300000;
                                BestgData = new byte[300000];
                                // Lees de bytes van het macroveld
                                ackReader.GetBytes(0, 0, BestgData, 0, m_iBytesCount);
                                // Converteer de betreffende bytes naar een string
                                // Bij elk teken 13 begint een nieuwe regel
                                sTemp = new string[2];
                                for (Ti = 0; Ti <= BestgData.Length - 1; Ti++)
                                {
                                    if (BestgData[Ti] == 0) break;
                                    if (BestgData[Ti] == 13)
                                    {
                                        Array.Resize(ref sTemp, sTemp.Length + 1);
                                    }
                                    // Tekens 13 en 10 worden niet overgenomen
                                    if (!((BestgData[Ti] == 13) | (BestgData[Ti] == 10)))
                                    {
                                        sTemp[sTemp.Length - 1] = sTemp[sTemp.Length - 1] + Convert.ToChar(BestgData[Ti]);
                                    }
                                }
                                // ImportMCR receives the lines with slot 0 null and the text
                                // starting at slot 1.
                                Macro = ImportMCR(sTemp, listofMacroProperties[j], ProfileProperties, false, true);
                                Macro.Info.INaam = MakroName;
                                if (Profile == listofMacroProperties[j].Profile)
                                {
                                    Macro.Info.IMaster = "";
                                }
                                else
                                {
                                    Macro.Info.IMaster = Profile;
                                }
                                Macro.MacroExists = true;
                                // "Makro" maps to level 1. Every other column, including the
                                // MAKRO_0 fallback, maps to the row's Type, or to 999 above 3.
                                if (MacroLevel == "Makro")
                                {
                                    Macro.MacroLevel = 1;
                                }
                                else
                                {
                                    if (i_Type > 3)
                                    {
                                        Macro.MacroLevel = 999;
                                    }
                                    else
                                    {
                                        Macro.MacroLevel = checked((int)i_Type);
                                    }
                                }
                            }
                        }
                        Macros.Add(Macro);
                        ackReader.Close();
                        SqliteCommand.Dispose();
                    }
                }
                // Only the local connection is closed, only in mode 2, and only while it is still
                // open. The caller's connection stays as it was.
                if (ConnectionMode == 2 && LocalConnection != null && LocalConnection.State == ConnectionState.Open)
                {
                    DbConnection Connection = LocalConnection;
                    ZENVORIA_Databases.SQLite_DisConnect(ref Connection);
                    LocalConnection = (SQLiteConnection)Connection;
                }

                function_return_value = Macros;
            }
            else
            {
                Interaction.MsgBox("License incorrect!", MsgBoxStyle.OkOnly);
            }
            return function_return_value;
        }

        /// <summary>
        /// Clear ensures the parameter list holds only these four values. Names must match the
        /// @-markers in the query text, and null values are sent as
        /// empty strings.
        /// </summary>
        private static void AddMacroParameters(SQLiteCommand command, string profile, Type_MacroProperties macroProperties)
        {
            // A command that already has parameters gets exactly these four afterwards and no
            // duplicates.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@Profiel", profile ?? "");
            command.Parameters.AddWithValue("@Article", macroProperties.Article ?? "");
            command.Parameters.AddWithValue("@Positie", macroProperties.Pos ?? "");
            command.Parameters.AddWithValue("@Vlak", macroProperties.Face ?? "");
        }
        #endregion
    }
}
