/*
 * Reads rows of the Tbl_Macros table into a list of Type_MacroDescription values. There are two
 * overloads for OleDb databases and two for SQLite. Each method builds a WHERE clause from the
 * non-empty fields of a Type_MacroProperties, binds the text filters as parameters, runs the query
 * sorted by Bewerking and copies seven columns of each row into the list. The overloads differ
 * only in where the connection comes from: a connection passed in by the caller, a shared
 * connection held on ZENVORIA_Databases, or a private one opened from DatabaseMacros and
 * disconnected again before returning. Three of the four first compare ZENVORIA_License.License
 * with Licentiecode; on a mismatch they show a message box and return an empty list.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MySqlConnector;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Xml.Serialization;

namespace GarneTix
{
    public partial class ZENVORIA_Telrivia
    {
        /// <summary>
        /// Get all macros from the database
        /// </summary>
        public static List<ZENVORIA_Telrivia.Type_MacroDescription> ListOfMacros_oleDB(
          ZENVORIA_Telrivia.Type_MacroProperties Macroproperties,
          OleDbConnection OledbCN_Macros)
        {
            // This list is what the method returns. It stays empty when the license comparison
            // fails, when the connect call reports failure, or when no row matches the filter.
            List<ZENVORIA_Telrivia.Type_MacroDescription> typeMacroDescriptionList = new List<ZENVORIA_Telrivia.Type_MacroDescription>();
            ZENVORIA_Telrivia.Type_MacroDescription typeMacroDescription = new ZENVORIA_Telrivia.Type_MacroDescription();
                OleDbConnection oleDbConnection = null;
            string cmdText;
            bool connected;
          
            // The third argument of CompareString is false, so the comparison is binary and exact,
            // including letter case.
            if (Operators.CompareString(ZENVORIA_License.License, Licentiecode, false) == 0)
            {
               
                // str1 to str6 each hold one optional condition, and an empty string means that
                // filter is off. Id and IdProject are written into the SQL as digits, while
                // Profile, Article, Pos and Face become ? markers whose values are bound later.
                string str1 = "";
                string str2 = "";
                string str3 = "";
                string str4 = "";
                string str5 = "";
                string str6 = "";
                // An Id of 0 means no filter on Id_Bewerking.
                if (Macroproperties.Id != 0L)
                    str1 = "Id_Bewerking = " + Conversions.ToString(Macroproperties.Id);
                if (Operators.CompareString(Macroproperties.Profile, "", false) != 0)
                    str2 = "Profiel = ?";
                if (Operators.CompareString(Macroproperties.Article, "", false) != 0)
                    str6 = "Article = ?";
                if (Operators.CompareString(Macroproperties.Pos, "", false) != 0)
                    str3 = "Positie = ?";
                if (Operators.CompareString(Macroproperties.Face, "", false) != 0)
                    str4 = "Vlak = ?";
                // When IdProject is 0, the Type filter falls back to Type < 4. This means str5 is
                // never empty, so every query has at least this condition.
                if (Macroproperties.IdProject != 0L)
                    str5 = "Type = " + Conversions.ToString(Macroproperties.IdProject);
                else
                    str5 = "Type < 4";
                string str7 = "";
                // Because str5 is always set, this test is always true and str7 always begins with
                // "WHERE ".
                if (Operators.CompareString(str1, "", false) != 0 | Operators.CompareString(str2, "", false) != 0 | Operators.CompareString(str6, "", false) != 0 | Operators.CompareString(str3, "", false) != 0 | Operators.CompareString(str4, "", false) != 0 | Operators.CompareString(str5, "", false) != 0)
                {
                    // Each later clause is joined with " AND " unless str7 is still exactly "WHERE
                    // ", which means nothing has been added yet. Example: Id 0, Profile "P1",
                    // Article "", Pos "A", Face "", IdProject 0 gives "WHERE Profiel = ? AND
                    // Positie = ? AND Type < 4".
                    str7 = "WHERE ";
                    if (Operators.CompareString(str1, "", false) != 0)
                        str7 += str1;
                    // Clauses are appended in the order Profile, Article (str6), Pos, Face, which
                    // matches the order of the AddWithValue calls below. OleDb binds ? markers by
                    // position, not by name, so changing one order without the other would put
                    // values against the wrong columns.
                    if (Operators.CompareString(str2, "", false) != 0)
                        str7 = Operators.CompareString(str7, "WHERE ", false) != 0 ? str7 + " AND " + str2 : str7 + str2;
                    if (Operators.CompareString(str6, "", false) != 0)
                        str7 = Operators.CompareString(str7, "WHERE ", false) != 0 ? str7 + " AND " + str6 : str7 + str6;
                    if (Operators.CompareString(str3, "", false) != 0)
                        str7 = Operators.CompareString(str7, "WHERE ", false) != 0 ? str7 + " AND " + str3 : str7 + str3;
                    if (Operators.CompareString(str4, "", false) != 0)
                        str7 = Operators.CompareString(str7, "WHERE ", false) != 0 ? str7 + " AND " + str4 : str7 + str4;
                    if (Operators.CompareString(str5, "", false) != 0)
                        str7 = Operators.CompareString(str7, "WHERE ", false) != 0 ? str7 + " AND " + str5 : str7 + str5;
                }
                int connectionSource;
                // A connection passed in that is already open is reused and left open. Otherwise a
                // private connection to Macroproperties.DatabaseMacros is opened. connectionSource records
                // which of the two the command must use.
                if (!Information.IsNothing(OledbCN_Macros) && OledbCN_Macros.State == ConnectionState.Open)
                {
                    connected = true;
                    connectionSource = 1;
                }
                else
                {
                        // The ref parameter of Oledb_Connect is typed DbConnection, and C#
                        // requires a ref argument of exactly that type. So the local is passed
                        // through a DbConnection variable and cast back to OleDbConnection
                        // afterwards.
                        DbConnection oleDbConnectionBase = oleDbConnection;
                        bool connectSucceeded = ZENVORIA_Databases.Oledb_Connect(ref oleDbConnectionBase, Macroproperties.DatabaseMacros);
                        oleDbConnection = (OleDbConnection)oleDbConnectionBase;
                    // When the connect call reports failure, connected is false, the query is
                    // skipped and the empty list is returned.
                    connected = connectSucceeded;
                    connectionSource = 2;
                }
                if (connected)
                {
                    // The filter sits between the table name and ORDER BY. Rows come back sorted
                    // by the Bewerking column, which becomes Description.
                    cmdText = "SELECT * FROM Tbl_Macros " + str7 + " ORDER BY Bewerking";
                    // A connectionSource of 1 selects the caller's OledbCN_Macros; any other value
                    // selects the connection opened above.
                    OleDbCommand oleDbCommand = connectionSource != 1 ? new OleDbCommand(cmdText, oleDbConnection) : new OleDbCommand(cmdText, OledbCN_Macros);
                    // For OleDb the parameter names are only labels. What matters is that a
                    // parameter is added exactly when its ? marker was put into str7, so these
                    // tests repeat the empty-string tests used to build the filter.
                    if (Operators.CompareString(Macroproperties.Profile, "", false) != 0)
                        oleDbCommand.Parameters.AddWithValue("@Profiel", Macroproperties.Profile);
                    if (Operators.CompareString(Macroproperties.Article, "", false) != 0)
                        oleDbCommand.Parameters.AddWithValue("@Article", Macroproperties.Article);
                    if (Operators.CompareString(Macroproperties.Pos, "", false) != 0)
                        oleDbCommand.Parameters.AddWithValue("@Positie", Macroproperties.Pos);
                    if (Operators.CompareString(Macroproperties.Face, "", false) != 0)
                        oleDbCommand.Parameters.AddWithValue("@Vlak", Macroproperties.Face);
                    OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
                    if (oleDbDataReader.HasRows)
                    {
                        while (oleDbDataReader.Read())
                        {
                            // Each column is read by name and converted with the Visual Basic
                            // Conversions helpers, so a missing column or a value that cannot be
                            // converted to the target type throws. Vlak and Type are read as
                            // integers.
                            typeMacroDescription.ID = Conversions.ToLong(oleDbDataReader["Id_Bewerking"]);
                            typeMacroDescription.Description = Conversions.ToString(oleDbDataReader["Bewerking"]);
                            typeMacroDescription.Position = Conversions.ToString(oleDbDataReader["Positie"]);
                            typeMacroDescription.Face = Conversions.ToInteger(oleDbDataReader["Vlak"]);
                            typeMacroDescription.Profile = Conversions.ToString(oleDbDataReader["Profiel"]);
                            typeMacroDescription.Article = Conversions.ToString(oleDbDataReader["Article"]);
                            typeMacroDescription.Type = Conversions.ToInteger(oleDbDataReader["Type"]);
                            typeMacroDescriptionList.Add(typeMacroDescription);
                        }
                    }
                    // Reader and command are released here, before any private connection is
                    // disconnected below.
                    oleDbDataReader.Close();
                    oleDbCommand.Dispose();
                }
                // oleDbConnection is only assigned when this method opened its own connection, so
                // a caller-supplied OledbCN_Macros is left open. The private connection is
                // disconnected whether or not the query ran.
                if (!Information.IsNothing(oleDbConnection) && oleDbConnection.State == ConnectionState.Open)
                {
                    DbConnection oleDbConnectionBase = oleDbConnection;
                    ZENVORIA_Databases.Oledb_DisConnect(ref oleDbConnectionBase);
                    oleDbConnection = (OleDbConnection)oleDbConnectionBase;
                }
                
            }
            else
                Interaction.MsgBox((object)"License not correct!", MsgBoxStyle.OkOnly, (object)null);
            return typeMacroDescriptionList;
        }

        /// <summary>
        /// Get all macros from the database using the ZENVORIA_OleDbConnection if defined otherwise use the Macroproperties.DatabaseMacros
        /// </summary>
        /// <param name="Macroproperties">Macro Properties containing DatabaseMacros</param>
        public static List<ZENVORIA_Telrivia.Type_MacroDescription> ListOfMacros_oleDB(
          ZENVORIA_Telrivia.Type_MacroProperties Macroproperties)
        {
            // Filtering, parameter binding and row mapping work as in the two-argument OleDb
            // overload; only the source and ownership of the connection differ.
            List<ZENVORIA_Telrivia.Type_MacroDescription> typeMacroDescriptionList = new List<ZENVORIA_Telrivia.Type_MacroDescription>();
            ZENVORIA_Telrivia.Type_MacroDescription typeMacroDescription = new ZENVORIA_Telrivia.Type_MacroDescription();
                OleDbConnection oleDbConnection = null;
            bool ownsConnection;
            string cmdText;
            bool connected;
            // The same exact, case-sensitive license comparison as in the other overloads; on a
            // mismatch only the message box is shown and the empty list returned.
            if (Operators.CompareString(ZENVORIA_License.License, Licentiecode, false) == 0 )
            {
         
                string str1 = "";
                string str2 = "";
                string str3 = "";
                string str4 = "";
                string str5 = "";
                string str6 = "";
                if (Macroproperties.Id != 0L)
                    str1 = "Id_Bewerking = " + Conversions.ToString(Macroproperties.Id);
                if (Operators.CompareString(Macroproperties.Profile, "", false) != 0)
                    str2 = "Profiel = ?";
                // Here Article, Pos, Face and Type are kept in str3 to str6. So the numeric order
                // str2 to str5 is also the order of the ? markers and of the AddWithValue calls
                // below.
                if (Operators.CompareString(Macroproperties.Article, "", false) != 0)
                    str3 = "Article = ?";
                if (Operators.CompareString(Macroproperties.Pos, "", false) != 0)
                    str4 = "Positie = ?";
                if (Operators.CompareString(Macroproperties.Face, "", false) != 0)
                    str5 = "Vlak = ?";
                // str6 is always filled, either with the given IdProject or with the Type < 4
                // default, so a WHERE clause is always produced.
                if (Macroproperties.IdProject != 0L)
                    str6 = "Type = " + Conversions.ToString(Macroproperties.IdProject);
                else
                    str6 = "Type < 4";
                string str7 = "";
                if (Operators.CompareString(str1, "", false) != 0 | Operators.CompareString(str2, "", false) != 0 | Operators.CompareString(str3, "", false) != 0 | Operators.CompareString(str4, "", false) != 0 | Operators.CompareString(str5, "", false) != 0 | Operators.CompareString(str6, "", false) != 0)
                {
                    // Example: Id 7, all text fields empty and IdProject 2 give "WHERE
                    // Id_Bewerking = 7 AND Type = 2", which has no ? markers and so takes no
                    // parameters.
                    str7 = "WHERE ";
                    if (Operators.CompareString(str1, "", false) != 0)
                        str7 += str1;
                    if (Operators.CompareString(str2, "", false) != 0)
                        str7 = Operators.CompareString(str7, "WHERE ", false) != 0 ? str7 + " AND " + str2 : str7 + str2;
                    if (Operators.CompareString(str3, "", false) != 0)
                        str7 = Operators.CompareString(str7, "WHERE ", false) != 0 ? str7 + " AND " + str3 : str7 + str3;
                    if (Operators.CompareString(str4, "", false) != 0)
                        str7 = Operators.CompareString(str7, "WHERE ", false) != 0 ? str7 + " AND " + str4 : str7 + str4;
                    if (Operators.CompareString(str5, "", false) != 0)
                        str7 = Operators.CompareString(str7, "WHERE ", false) != 0 ? str7 + " AND " + str5 : str7 + str5;
                    if (Operators.CompareString(str6, "", false) != 0)
                        str7 = Operators.CompareString(str7, "WHERE ", false) != 0 ? str7 + " AND " + str6 : str7 + str6;
                }

                // If the shared ZENVORIA_OleDbConnection is set, it is used as is. Its state is not
                // checked here, so it must already be open. Otherwise a private connection is
                // opened from DatabaseMacros.
                if (Information.IsNothing(ZENVORIA_Databases.ZENVORIA_OleDbConnection))
                {
                    // The local is passed through a DbConnection variable because the ref
                    // parameter must match that type exactly.
                    DbConnection oleDbConnectionBase = oleDbConnection;
                    bool connectSucceeded = ZENVORIA_Databases.Oledb_Connect(ref oleDbConnectionBase, Macroproperties.DatabaseMacros);

                    oleDbConnection = (OleDbConnection)oleDbConnectionBase;
                    connected = connectSucceeded;
                    // ownsConnection marks that this method owns the connection and must close it. connected
                    // marks that a usable connection exists.
                    ownsConnection = true;
                }
                else
                {
                    // The cast requires the shared object to be an OleDbConnection; any other
                    // DbConnection type makes it throw InvalidCastException.
                    oleDbConnection = (OleDbConnection)ZENVORIA_Databases.ZENVORIA_OleDbConnection;
                    connected = true;
                    ownsConnection = false;
                }

                if (connected)
                {
                    cmdText = "SELECT * FROM Tbl_Macros " + str7 + " ORDER BY Bewerking";
                    // At this point oleDbConnection is either the shared connection or the private
                    // one, so a single constructor call covers both cases.
                    OleDbCommand oleDbCommand = new OleDbCommand(cmdText, oleDbConnection);
                    if (Operators.CompareString(Macroproperties.Profile, "", false) != 0)
                        oleDbCommand.Parameters.AddWithValue("@Profiel", Macroproperties.Profile);
                    if (Operators.CompareString(Macroproperties.Article, "", false) != 0)
                        oleDbCommand.Parameters.AddWithValue("@Article", Macroproperties.Article);
                    if (Operators.CompareString(Macroproperties.Pos, "", false) != 0)
                        oleDbCommand.Parameters.AddWithValue("@Positie", Macroproperties.Pos);
                    if (Operators.CompareString(Macroproperties.Face, "", false) != 0)
                        oleDbCommand.Parameters.AddWithValue("@Vlak", Macroproperties.Face);
                    OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();

                    if (oleDbDataReader.HasRows)
                    {
                        while (oleDbDataReader.Read())
                        {
                            typeMacroDescription.ID = Conversions.ToLong(oleDbDataReader["Id_Bewerking"]);
                            typeMacroDescription.Description = Conversions.ToString(oleDbDataReader["Bewerking"]);
                            typeMacroDescription.Position = Conversions.ToString(oleDbDataReader["Positie"]);
                            typeMacroDescription.Face = Conversions.ToInteger(oleDbDataReader["Vlak"]);
                            typeMacroDescription.Profile = Conversions.ToString(oleDbDataReader["Profiel"]);
                            typeMacroDescription.Article = Conversions.ToString(oleDbDataReader["Article"]);
                            typeMacroDescription.Type = Conversions.ToInteger(oleDbDataReader["Type"]);
                            typeMacroDescriptionList.Add(typeMacroDescription);
                        }
                    }
                    oleDbDataReader.Close();
                    oleDbCommand.Dispose();
                }
                // ownsConnection keeps the shared connection open for its other users, so only a
                // connection opened above is disconnected.
                if (ownsConnection && !Information.IsNothing(oleDbConnection) && oleDbConnection.State == ConnectionState.Open)
                {
                    DbConnection oleDbConnectionBase = oleDbConnection;
                    ZENVORIA_Databases.Oledb_DisConnect(ref oleDbConnectionBase);
                    oleDbConnection = (OleDbConnection)oleDbConnectionBase;
                }
            }
            else
                Interaction.MsgBox((object)"License not correct!", MsgBoxStyle.OkOnly, (object)null);
            return typeMacroDescriptionList;
        }

        /// <summary>
        /// SQLite version of the single-argument OleDb overload. It uses the shared
        /// ZENVORIA_SQLiteConnection when that is set, and otherwise opens a connection from
        /// DatabaseMacros and disconnects it at the end. It reads the macros without first
        /// comparing the license.
        /// </summary>
        public static List<ZENVORIA_Telrivia.Type_MacroDescription> ListOfMacros_SQLite(
          ZENVORIA_Telrivia.Type_MacroProperties Macroproperties)
        {
            List<ZENVORIA_Telrivia.Type_MacroDescription> typeMacroDescriptionList = new List<ZENVORIA_Telrivia.Type_MacroDescription>();
            ZENVORIA_Telrivia.Type_MacroDescription typeMacroDescription = new ZENVORIA_Telrivia.Type_MacroDescription();
            string cmdText;
            bool ownsConnection;
            bool connected;
            string str1 = "";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            string str5 = "";
            string str6 = "";
            if (Macroproperties.Id != 0L)
                str1 = "Id_Bewerking = " + Conversions.ToString(Macroproperties.Id);
            // SQLite binds parameters by name, so each condition uses a named marker such as
            // @Profiel that must match the name given to AddWithValue below. Here the order of the
            // clauses does not affect binding.
            if (Operators.CompareString(Macroproperties.Profile, "", false) != 0)
                str2 = "Profiel = @Profiel";
            if (Operators.CompareString(Macroproperties.Article, "", false) != 0)
                str3 = "Article = @Article";
            if (Operators.CompareString(Macroproperties.Pos, "", false) != 0)
                str4 = "Positie = @Positie";
            if (Operators.CompareString(Macroproperties.Face, "", false) != 0)
                str5 = "Vlak = @Vlak";
            // As in the OleDb overloads, an IdProject of 0 falls back to Type < 4, so the filter
            // is never empty.
            if (Macroproperties.IdProject != 0L)
                str6 = "Type = " + Conversions.ToString(Macroproperties.IdProject);
            else
                str6 = "Type < 4";
            string str7 = "";
            if (Operators.CompareString(str1, "", false) != 0 | Operators.CompareString(str2, "", false) != 0 | Operators.CompareString(str3, "", false) != 0 | Operators.CompareString(str4, "", false) != 0 | Operators.CompareString(str5, "", false) != 0 | Operators.CompareString(str6, "", false) != 0)
            {
                // Example: Profile "P1", Article "X", all else empty or 0 gives "WHERE Profiel =
                // @Profiel AND Article = @Article AND Type < 4".
                str7 = "WHERE ";
                if (Operators.CompareString(str1, "", false) != 0)
                    str7 += str1;
                if (Operators.CompareString(str2, "", false) != 0)
                    str7 = Operators.CompareString(str7, "WHERE ", false) != 0 ? str7 + " AND " + str2 : str7 + str2;
                if (Operators.CompareString(str3, "", false) != 0)
                    str7 = Operators.CompareString(str7, "WHERE ", false) != 0 ? str7 + " AND " + str3 : str7 + str3;
                if (Operators.CompareString(str4, "", false) != 0)
                    str7 = Operators.CompareString(str7, "WHERE ", false) != 0 ? str7 + " AND " + str4 : str7 + str4;
                if (Operators.CompareString(str5, "", false) != 0)
                    str7 = Operators.CompareString(str7, "WHERE ", false) != 0 ? str7 + " AND " + str5 : str7 + str5;
                if (Operators.CompareString(str6, "", false) != 0)
                    str7 = Operators.CompareString(str7, "WHERE ", false) != 0 ? str7 + " AND " + str6 : str7 + str6;
            }
            SQLiteConnection sqLiteConnection = null;
            // If the shared ZENVORIA_SQLiteConnection is set, it is used without checking its
            // state. Otherwise a private connection is opened and ownsConnection marks it for closing.
            if (Information.IsNothing(ZENVORIA_Databases.ZENVORIA_SQLiteConnection))
            {
                DbConnection sqLiteConnectionBase = sqLiteConnection;
                // SQLite_Connect takes its connection by ref as a DbConnection, hence the
                // base-typed variable and the cast back.
                bool connectSucceeded = ZENVORIA_Databases.SQLite_Connect(ref sqLiteConnectionBase, Macroproperties.DatabaseMacros);
                sqLiteConnection = (SQLiteConnection)sqLiteConnectionBase;
                connected = connectSucceeded;
                ownsConnection = true;
            }
            else
            {
                // The cast requires the shared object to be a SQLiteConnection, otherwise it
                // throws InvalidCastException. Its state is not checked, so it must already be
                // open.
                sqLiteConnection = (SQLiteConnection)ZENVORIA_Databases.ZENVORIA_SQLiteConnection;
                connected = true;
                ownsConnection = false;
            }
            // If the private connect fails, connected is false, nothing is queried and an empty list
            // is returned.
            if (connected)
            {
                cmdText = "SELECT * FROM Tbl_Macros " + str7 + " ORDER BY Bewerking";
                // The command is created empty and then given its connection and text, which has
                // the same effect as the constructor form used in the OleDb overloads.
                SQLiteCommand sqLiteCommand = new SQLiteCommand();
                sqLiteCommand.Connection = sqLiteConnection;
                sqLiteCommand.CommandText = cmdText;
                if (Operators.CompareString(Macroproperties.Profile, "", false) != 0)
                    sqLiteCommand.Parameters.AddWithValue("@Profiel", Macroproperties.Profile);
                if (Operators.CompareString(Macroproperties.Article, "", false) != 0)
                    sqLiteCommand.Parameters.AddWithValue("@Article", Macroproperties.Article);
                if (Operators.CompareString(Macroproperties.Pos, "", false) != 0)
                    sqLiteCommand.Parameters.AddWithValue("@Positie", Macroproperties.Pos);
                if (Operators.CompareString(Macroproperties.Face, "", false) != 0)
                    sqLiteCommand.Parameters.AddWithValue("@Vlak", Macroproperties.Face);
                // ExecuteReader runs the query with the named parameters bound. Each row is then
                // mapped with the same column names and conversions as in the OleDb overloads.
                SQLiteDataReader sqLiteDataReader = sqLiteCommand.ExecuteReader();
                if (sqLiteDataReader.HasRows)
                {
                    while (sqLiteDataReader.Read())
                    {
                        typeMacroDescription.ID = Conversions.ToLong(sqLiteDataReader["Id_Bewerking"]);
                        typeMacroDescription.Description = Conversions.ToString(sqLiteDataReader["Bewerking"]);
                        typeMacroDescription.Position = Conversions.ToString(sqLiteDataReader["Positie"]);
                        typeMacroDescription.Face = Conversions.ToInteger(sqLiteDataReader["Vlak"]);
                        typeMacroDescription.Profile = Conversions.ToString(sqLiteDataReader["Profiel"]);
                        typeMacroDescription.Article = Conversions.ToString(sqLiteDataReader["Article"]);
                        typeMacroDescription.Type = Conversions.ToInteger(sqLiteDataReader["Type"]);
                        typeMacroDescriptionList.Add(typeMacroDescription);
                    }
                }
                // The reader is closed before any private connection is disconnected below.
                sqLiteDataReader.Close();
                sqLiteCommand.Dispose();
            }
            // When the shared connection was used, ownsConnection is false and it stays open; only
            // a connection opened by this method is disconnected.
            if (ownsConnection && !Information.IsNothing(sqLiteConnection) && sqLiteConnection.State == ConnectionState.Open)
            {
                DbConnection sqLiteConnectionBase = sqLiteConnection;
                ZENVORIA_Databases.SQLite_DisConnect(ref sqLiteConnectionBase);
                sqLiteConnection = (SQLiteConnection)sqLiteConnectionBase;
            }
            return typeMacroDescriptionList;
        }

        /// <summary>
        /// SQLite version of the two-argument OleDb overload. An already open SQLiteConn_Macros
        /// from the caller is used and left open; otherwise a private connection is opened from
        /// DatabaseMacros and disconnected at the end. The license is checked first.
        /// </summary>
        public static List<ZENVORIA_Telrivia.Type_MacroDescription> ListOfMacros_SQLite(
          ZENVORIA_Telrivia.Type_MacroProperties Macroproperties,
          SQLiteConnection SQLiteConn_Macros)
        {
            List<ZENVORIA_Telrivia.Type_MacroDescription> typeMacroDescriptionList = new List<ZENVORIA_Telrivia.Type_MacroDescription>();
            ZENVORIA_Telrivia.Type_MacroDescription typeMacroDescription = new ZENVORIA_Telrivia.Type_MacroDescription();
            // Binary, case-sensitive license comparison; on a mismatch the filter is not built and
            // the empty list is returned after the message box.
            if (Operators.CompareString(ZENVORIA_License.License, Licentiecode, false) == 0 )
            {
                SQLiteConnection sqLiteConnection = null;
                string str1 = "";
                string str2 = "";
                string str3 = "";
                string str4 = "";
                string str5 = "";
                string str6 = "";
                if (Macroproperties.Id != 0L)
                    str1 = "Id_Bewerking = " + Conversions.ToString(Macroproperties.Id);
                // Named markers are bound by name in SQLite, so each marker must match the
                // parameter name added below.
                if (Operators.CompareString(Macroproperties.Profile, "", false) != 0)
                    str2 = "Profiel = @Profiel";
                if (Operators.CompareString(Macroproperties.Article, "", false) != 0)
                    str3 = "Article = @Article";
                if (Operators.CompareString(Macroproperties.Pos, "", false) != 0)
                    str4 = "Positie = @Positie";
                if (Operators.CompareString(Macroproperties.Face, "", false) != 0)
                    str5 = "Vlak = @Vlak";
                // The Type clause is always filled, with IdProject or with the Type < 4 default,
                // so str7 always starts with "WHERE ".
                if (Macroproperties.IdProject != 0L)
                    str6 = "Type = " + Conversions.ToString(Macroproperties.IdProject);
                else
                    str6 = "Type < 4";
                string str7 = "";
                if (Operators.CompareString(str1, "", false) != 0 | Operators.CompareString(str2, "", false) != 0 | Operators.CompareString(str3, "", false) != 0 | Operators.CompareString(str4, "", false) != 0 | Operators.CompareString(str5, "", false) != 0 | Operators.CompareString(str6, "", false) != 0)
                {
                    str7 = "WHERE ";
                    if (Operators.CompareString(str1, "", false) != 0)
                        str7 += str1;
                    if (Operators.CompareString(str2, "", false) != 0)
                        str7 = Operators.CompareString(str7, "WHERE ", false) != 0 ? str7 + " AND " + str2 : str7 + str2;
                    if (Operators.CompareString(str3, "", false) != 0)
                        str7 = Operators.CompareString(str7, "WHERE ", false) != 0 ? str7 + " AND " + str3 : str7 + str3;
                    if (Operators.CompareString(str4, "", false) != 0)
                        str7 = Operators.CompareString(str7, "WHERE ", false) != 0 ? str7 + " AND " + str4 : str7 + str4;
                    if (Operators.CompareString(str5, "", false) != 0)
                        str7 = Operators.CompareString(str7, "WHERE ", false) != 0 ? str7 + " AND " + str5 : str7 + str5;
                    if (Operators.CompareString(str6, "", false) != 0)
                        str7 = Operators.CompareString(str7, "WHERE ", false) != 0 ? str7 + " AND " + str6 : str7 + str6;
                }
                int connectionSource;
                bool connected;
                // The caller's connection is used only when it is non-null and already open. A
                // closed one is not opened here; a private connection is opened instead.
                if (!Information.IsNothing(SQLiteConn_Macros) && SQLiteConn_Macros.State == ConnectionState.Open)
                {
                    connected = true;
                    connectionSource = 1;
                }
                else
                {
                    DbConnection sqLiteConnectionBase = sqLiteConnection;
                    // If the connect call reports failure, connected is false, the query is
                    // skipped and an empty list is returned.
                    bool connectSucceeded = ZENVORIA_Databases.SQLite_Connect(ref sqLiteConnectionBase, Macroproperties.DatabaseMacros);
                    sqLiteConnection = (SQLiteConnection)sqLiteConnectionBase;
                    connected = connectSucceeded;
                    connectionSource = 2;
                }
                if (connected)
                {
                    string cmdText = "SELECT * FROM Tbl_Macros " + str7 + " ORDER BY Bewerking";
                    SQLiteCommand sqLiteCommand = new SQLiteCommand();
                    // connectionSource is 1 when the caller's connection is used and 2 when this method opened
                    // its own.
                    if (connectionSource == 1)
                        sqLiteCommand.Connection = SQLiteConn_Macros;
                    else
                        sqLiteCommand.Connection = sqLiteConnection;
                    sqLiteCommand.CommandText = cmdText;
                    if (Operators.CompareString(Macroproperties.Profile, "", false) != 0)
                        sqLiteCommand.Parameters.AddWithValue("@Profiel", Macroproperties.Profile);
                    if (Operators.CompareString(Macroproperties.Article, "", false) != 0)
                        sqLiteCommand.Parameters.AddWithValue("@Article", Macroproperties.Article);
                    if (Operators.CompareString(Macroproperties.Pos, "", false) != 0)
                        sqLiteCommand.Parameters.AddWithValue("@Positie", Macroproperties.Pos);
                    if (Operators.CompareString(Macroproperties.Face, "", false) != 0)
                        sqLiteCommand.Parameters.AddWithValue("@Vlak", Macroproperties.Face);
                    // Rows are mapped the same way as in the other overloads, using the same seven
                    // columns and conversions.
                    SQLiteDataReader sqLiteDataReader = sqLiteCommand.ExecuteReader();
                    if (sqLiteDataReader.HasRows)
                    {
                        while (sqLiteDataReader.Read())
                        {
                            typeMacroDescription.ID = Conversions.ToLong(sqLiteDataReader["Id_Bewerking"]);
                            typeMacroDescription.Description = Conversions.ToString(sqLiteDataReader["Bewerking"]);
                            typeMacroDescription.Position = Conversions.ToString(sqLiteDataReader["Positie"]);
                            typeMacroDescription.Face = Conversions.ToInteger(sqLiteDataReader["Vlak"]);
                            typeMacroDescription.Profile = Conversions.ToString(sqLiteDataReader["Profiel"]);
                            typeMacroDescription.Article = Conversions.ToString(sqLiteDataReader["Article"]);
                            typeMacroDescription.Type = Conversions.ToInteger(sqLiteDataReader["Type"]);
                            typeMacroDescriptionList.Add(typeMacroDescription);
                        }
                    }
                    sqLiteDataReader.Close();
                    sqLiteCommand.Dispose();
                }
                // sqLiteConnection stays null when the caller's connection was used, so only a
                // connection this method opened is disconnected.
                if (!Information.IsNothing(sqLiteConnection) && sqLiteConnection.State == ConnectionState.Open)
                {
                    DbConnection sqLiteConnectionBase = sqLiteConnection;
                    ZENVORIA_Databases.SQLite_DisConnect(ref sqLiteConnectionBase);
                    sqLiteConnection = (SQLiteConnection)sqLiteConnectionBase;
                }
            }
            else
                Interaction.MsgBox((object)"License not correct!", MsgBoxStyle.OkOnly, (object)null);
            // On a license mismatch this returns the empty list created at the start.
            return typeMacroDescriptionList;
        }
    }
}
