/*
 * Looks up a macro's text in the Tbl_Macros table of a SQLite database and reports which variables
 * and markers its assignment lines use, as a Type_UsedVariables value. Both CheckVariables_SQLite
 * overloads run the same three queries. The first query picks the best matching row and, from the
 * security level and that row's Type, the macro column and any linked profile. The second and
 * third queries read that column, falling back to MAKRO_0, and the bytes are split into lines at
 * CR and scanned for IO:, X and V0–V99. The overloads differ only in where the connection comes
 * from, and each disconnects only a connection it opened itself; the public
 * CheckUsedVariables_SQLite methods forward to them, and MacroList2XmlSimplified_OleDB picks an
 * OleDB or SQLite reader by file extension and converts each macro to a simplified form.
 */
using GarneTix.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;

namespace GarneTix
{
    public partial class ZENVORIA_Telrivia
    {
        private static void SetMacroParameters(SQLiteCommand command, Type_MacroProperties MacroProperties, string profile)
        {
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@Id", MacroProperties.Id);
            command.Parameters.AddWithValue("@Profiel", profile);
            command.Parameters.AddWithValue("@Article", MacroProperties.Article);
            command.Parameters.AddWithValue("@Positie", MacroProperties.Pos);
            command.Parameters.AddWithValue("@Vlak", MacroProperties.Face);
            command.Parameters.AddWithValue("@IdProject", MacroProperties.IdProject);
        }

        /// <summary>
        /// Returns default(Type_UsedVariables) unchanged in these cases: the license check fails,
        /// the connection cannot be made, no row matches, or the chosen macro column is null. A
        /// passed connection is used only when it is non-null and already open. Otherwise a
        /// connection is opened from MacroProperties.DatabaseMacros and closed again before
        /// returning.
        /// </summary>
        internal static Type_UsedVariables CheckVariables_SQLite(Type_MacroProperties MacroProperties, SQLiteConnection SQLiteConn)
        {
            bool showDiagnostics = false;
            // showDiagnostics is always false here, so this debug message never appears.
            if (MyProject.Computer.Keyboard.CtrlKeyDown & showDiagnostics)
            {
                Interaction.MsgBox("CheckVariables_SQLite");
            }
            Type_UsedVariables result = default(Type_UsedVariables);
            string[] lines = null;
            int lineCount = 0;
            // All database work depends on the license string matching Licentiecode exactly, as a
            // binary, case-sensitive compare. Otherwise a message box is shown and the default
            // result is returned.
            if (Operators.CompareString(ZENVORIA_License.License, Licentiecode, false) == 0)
            {
                // Created up front so the disconnect check at the end always has an object to
                // test. It is replaced by whatever SQLite_Connect hands back through the ref
                // argument.
                SQLiteConnection ownConnection = new SQLiteConnection();
                bool connected;
                bool useGivenConnection;
                // A caller's connection is borrowed only when it is open; a closed or null one is
                // ignored rather than opened. useGivenConnection then stays false, so the caller's
                // connection is never disconnected here.
                if (!Information.IsNothing(SQLiteConn) && SQLiteConn.State == ConnectionState.Open)
                {
                    connected = true;
                    useGivenConnection = true;
                }
                else
                {
                    DbConnection connection = ownConnection;
                    // SQLite_Connect takes a DbConnection by ref, so the local is passed as the
                    // base type and cast back afterwards. When it reports failure, connected is
                    // false, every query is skipped and the default result comes back.
                    connected = ZENVORIA_Databases.SQLite_Connect(ref connection, MacroProperties.DatabaseMacros);
                    ownConnection = (SQLiteConnection)connection;
                    useGivenConnection = false;
                }
                // Copied to a local because a linked profile found in the first row replaces it
                // for the second and third queries.
                string profile = MacroProperties.Profile;
                if (connected)
                {
                    // The first query reads the whole best row, used to pick the macro column and
                    // any linked profile. Rows with Article '' act as a fallback for the given
                    // article. Because rows are sorted by ARTICLE DESC, the given article's row
                    // comes first when both match, and the higher Type wins among rows with the
                    // same article.
                    string query = "SELECT * FROM Tbl_Macros WHERE Id_Bewerking = @Id And Profiel = @Profiel AND (Article = @Article OR Article = '') AND Positie = @Positie AND Vlak = @Vlak AND (Type < 4 OR Type = @IdProject) ORDER BY ARTICLE DESC, TYPE DESC";
                    SQLiteCommand command = new SQLiteCommand();
                    command.Connection = useGivenConnection ? SQLiteConn : ownConnection;
                    command.CommandText = query;
                    SetMacroParameters(command, MacroProperties, profile);
                    // HasRows tells whether any row matched at all. With no match nothing is read,
                    // lineCount stays 0 and the default result is returned.
                    SQLiteDataReader reader = command.ExecuteReader();
                    if (reader.HasRows)
                    {
                        reader.Read();
                        Conversions.ToString(reader["Bewerking"]);
                        string column;
                        // SecurityLevel 0 always reads Makro and follows LinkedToAdmin. Otherwise
                        // the row's Type decides: Type 1 reads Makro and follows LinkedToAdmin,
                        // Type 2 reads Makro_<MacroLevel> and follows LinkedToUser, and any other
                        // Type reads Makro_<MacroLevel> with no redirect. For example,
                        // SecurityLevel 1, Type 2 and MacroLevel 3 give column Makro_3. A link
                        // value that is DBNull, empty or $MASTER leaves the profile unchanged.
                        if (MacroProperties.SecurityLevel == 0)
                        {
                            column = "Makro";
                            if (!Information.IsDBNull(reader["LinkedToAdmin"]) && Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(reader["LinkedToAdmin"], "", false), Operators.CompareObjectNotEqual(reader["LinkedToAdmin"], "$MASTER", false))))
                            {
                                profile = Conversions.ToString(reader["LinkedToAdmin"]);
                            }
                        }
                        else if (Operators.ConditionalCompareObjectEqual(reader["Type"], 1, false))
                        {
                            if (!Information.IsDBNull(reader["LinkedToAdmin"]) && Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(reader["LinkedToAdmin"], "", false), Operators.CompareObjectNotEqual(reader["LinkedToAdmin"], "$MASTER", false))))
                            {
                                profile = Conversions.ToString(reader["LinkedToAdmin"]);
                            }
                            column = "Makro";
                        }
                        else if (Operators.ConditionalCompareObjectEqual(reader["Type"], 2, false))
                        {
                            if (!Information.IsDBNull(reader["LinkedToUser"]) && Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(reader["LinkedToUser"], "", false), Operators.CompareObjectNotEqual(reader["LinkedToUser"], "$MASTER", false))))
                            {
                                profile = Conversions.ToString(reader["LinkedToUser"]);
                            }
                            column = "Makro_" + Conversions.ToString(MacroProperties.MacroLevel);
                        }
                        else
                        {
                            column = "Makro_" + Conversions.ToString(MacroProperties.MacroLevel);
                        }
                        // The chosen column name is spliced into the text. Type is selected
                        // second, so the macro column is ordinal 0, which GetBytes relies on
                        // further down.
                        query = "SELECT " + column + ", Type FROM Tbl_Macros WHERE Id_Bewerking = @Id AND Profiel = @Profiel AND (Article = @Article OR Article = '') AND Positie = @Positie AND Vlak = @Vlak AND (Type < 4 OR Type = @IdProject) ORDER BY ARTICLE DESC, TYPE DESC";
                        reader.Close();
                        command.CommandText = query;
                        // Binds again with the possibly redirected profile, so this query can land
                        // on a different row than the first one did.
                        SetMacroParameters(command, MacroProperties, profile);
                        reader = command.ExecuteReader();
                        // If the first row's chosen column is null and MacroLevel is above 1, the
                        // final query reads MAKRO_0 instead. The test uses MacroLevel even when
                        // the column is Makro, so a null Makro with MacroLevel 2 also switches.
                        // With MacroLevel 1, or when this query finds no row, the query text is
                        // kept as built above.
                        if (reader.Read() && Information.IsDBNull(reader[column]) && MacroProperties.MacroLevel > 1)
                        {
                            column = "MAKRO_0";
                            query = "SELECT " + column + ", Type FROM Tbl_Macros WHERE Id_Bewerking = @Id AND Profiel = @Profiel AND (Article = @Article OR Article = '') AND Positie = @Positie AND Vlak = @Vlak AND (Type < 4 OR Type = @IdProject) ORDER BY ARTICLE DESC, TYPE DESC";
                        }
                        reader.Close();
                        command.Dispose();
                        // A fresh command runs the final query. When no fallback applied, it runs
                        // the same text as the second query again.
                        command = new SQLiteCommand();
                        command.Connection = useGivenConnection ? SQLiteConn : ownConnection;
                        command.CommandText = query;
                        SetMacroParameters(command, MacroProperties, profile);
                        reader = command.ExecuteReader();
                        bool hasMacro = reader.Read();
                        if (hasMacro)
                        {
                            Conversions.ToLong(reader["Type"]);
                        }
                        // True only when the final query returned a row and its macro column is
                        // not DBNull.
                        hasMacro = hasMacro && !Information.IsDBNull(reader[column]);
                        if (hasMacro)
                        {
                            // At most 300000 bytes are copied from the start of the column; text
                            // beyond that is not scanned. The new buffer starts zeroed, so a
                            // shorter value is followed by zero bytes that end the split loop.
                            int maxLength = 300000;
                            byte[] buffer = new byte[300000];
                            reader.GetBytes(0, 0L, buffer, 0, maxLength);
                            // lines is 1-based: index 0 is never filled, and lineCount is the
                            // index of the line being built.
                            lineCount = 1;
                            lines = new string[lineCount + 1];
                            // UBound gives 299999, so the whole buffer is walked only when no zero
                            // byte appears earlier.
                            int lastIndex = Information.UBound(buffer, 1);
                            for (int index = 0; index <= lastIndex; index++)
                            {
                                // A zero byte marks either the end of the copied data or a zero
                                // inside the value, and in both cases it stops the split.
                                if (buffer[index] == 0)
                                {
                                    break;
                                }
                                // Each CR starts a new line and grows the array by one through
                                // CopyArray, which keeps the earlier lines. LF is dropped but
                                // never starts a line, so "X=1\rV=2" gives two lines while
                                // "X=1\nV=2" stays one line, "X=1V=2".
                                if (buffer[index] == 13)
                                {
                                    lineCount++;
                                    lines = (string[])Utils.CopyArray(lines, new string[lineCount + 1]);
                                }
                                if (!(buffer[index] == 13 | buffer[index] == 10))
                                {
                                    // Each byte becomes the char with the same code, 0 to 255, so
                                    // a multi-byte character turns into several chars.
                                    lines[lineCount] = lines[lineCount] + Conversions.ToString(Convert.ToChar(buffer[index]));
                                }
                            }
                        }
                        reader.Close();
                    }
                    // When the first query found no rows, its reader is closed here.
                    // command.Dispose then frees whichever command is current.
                    reader.Close();
                    command.Dispose();
                    // The scan runs up to lineCount, so the last line, the text after the final
                    // CR, is checked too. With "A\r\nB", lineCount is 2 and both lines are scanned.
                    // If no macro was read, lineCount stays 0 and the loop runs no times.
                    int lastLine = lineCount;
                    for (int lineIndex = 1; lineIndex <= lastLine; lineIndex++)
                    {
                        // Lines that were never written are still null and are skipped along with
                        // empty ones.
                        if (!string.IsNullOrEmpty(lines[lineIndex]))
                        {
                            string firstChar = Strings.Left(lines[lineIndex], 1);
                            // Only lines whose first character is X, V, C or M, compared
                            // case-sensitively, are scanned. A line starting with a space or a
                            // lower-case letter is ignored.
                            if ((Operators.CompareString(firstChar, "X", false) == 0) | (Operators.CompareString(firstChar, "V", false) == 0) | (Operators.CompareString(firstChar, "C", false) == 0) | (Operators.CompareString(firstChar, "M", false) == 0))
                            {
                                // The line is split at every '=', and only parts[1], the text
                                // between the first and second '=', is scanned. For "V1=V2+V3=X"
                                // the scan sees "V2+V3", and the X after the second '=' does not
                                // count.
                                string[] parts = Strings.Split(lines[lineIndex], "=");
                                // A line with no '=' yields one part and is skipped. So is a line
                                // whose trimmed key is exactly MTOOL.
                                if (Information.UBound(parts, 1) > 0 & (Operators.CompareString(Strings.Trim(parts[0]), "MTOOL", false) != 0))
                                {
                                    // IO: and X are plain case-sensitive substring checks, so any
                                    // upper-case X on the right side, even inside a longer name,
                                    // sets X.
                                    if (Strings.InStr(parts[1], "IO:") != 0)
                                    {
                                        result.IO = true;
                                    }
                                    if (Strings.InStr(parts[1], "X") != 0)
                                    {
                                        result.X = true;
                                    }
                                    // The V0–V9 flags are plain substring checks, unlike V[]
                                    // below: "V12" sets V1 but does not set V[1].
                                    if (Strings.InStr(parts[1], "V0") != 0)
                                    {
                                        result.V0 = true;
                                    }
                                    if (Strings.InStr(parts[1], "V1") != 0)
                                    {
                                        result.V1 = true;
                                    }
                                    if (Strings.InStr(parts[1], "V2") != 0)
                                    {
                                        result.V2 = true;
                                    }
                                    if (Strings.InStr(parts[1], "V3") != 0)
                                    {
                                        result.V3 = true;
                                    }
                                    if (Strings.InStr(parts[1], "V4") != 0)
                                    {
                                        result.V4 = true;
                                    }
                                    if (Strings.InStr(parts[1], "V5") != 0)
                                    {
                                        result.V5 = true;
                                    }
                                    if (Strings.InStr(parts[1], "V6") != 0)
                                    {
                                        result.V6 = true;
                                    }
                                    if (Strings.InStr(parts[1], "V7") != 0)
                                    {
                                        result.V7 = true;
                                    }
                                    if (Strings.InStr(parts[1], "V8") != 0)
                                    {
                                        result.V8 = true;
                                    }
                                    if (Strings.InStr(parts[1], "V9") != 0)
                                    {
                                        result.V9 = true;
                                    }
                                    // The array is created on the first matching line and then
                                    // kept, so V[] builds up over all matching lines. The flags
                                    // IO, X and V0–V9 above are only ever set to true, so they
                                    // build up over all lines.
                                    if (result.V == null)
                                    {
                                        // Sized 100 so indices 0–99 line up with the V0–V99 scans
                                        // below. It stays null when no line passes the filters
                                        // above.
                                        result.V = new bool[100];
                                    }
                                    // For each single digit every occurrence is visited in turn.
                                    // InStr is 1-based and returns 0 when nothing is found, which
                                    // ends the while loop.
                                    for (int i = 0; i <= 9; i++)
                                    {
                                        int position = Strings.InStr(parts[1], "V" + Conversions.ToString(i));
                                        while (position > 0)
                                        {
                                            bool matched = true;
                                            // A match is dropped when it is followed by another
                                            // digit, so "V12" does not count as V1. The three
                                            // characters starting at the match are tested: "V1+3"
                                            // sets V[1] true, but "V12" does not. Every match is
                                            // tested, so "V12+V1" sets V[1] through its second
                                            // match.
                                            string expression = Strings.Mid(parts[1], position, 3);
                                            for (int digit = 0; digit <= 9; digit++)
                                            {
                                                if (Strings.InStr(expression, "V" + Conversions.ToString(i) + Conversions.ToString(digit)) != 0)
                                                {
                                                    matched = false;
                                                }
                                            }
                                            if (matched)
                                            {
                                                result.V[i] = true;
                                            }
                                            // Searching again from position + 1 moves past the
                                            // current match, so the loop ends after the last
                                            // occurrence.
                                            position = Strings.InStr(position + 1, parts[1], "V" + Conversions.ToString(i));
                                        }
                                    }
                                    // Two-digit names are not checked for a following digit, so
                                    // "V123" sets V[12]. One hit anywhere in parts[1] is enough,
                                    // so occurrences are not looped over.
                                    for (int j = 10; j <= 99; j = checked(j + 1))
                                    {
                                        int position = Strings.InStr(parts[1], "V" + Conversions.ToString(j));
                                        if (position > 0)
                                        {
                                            result.V[j] = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Only a connection opened in this call is disconnected; an open connection
                // borrowed from the caller is left open.
                if (!useGivenConnection && ownConnection != null && ownConnection.State == ConnectionState.Open)
                {
                    DbConnection connection = ownConnection;
                    ZENVORIA_Databases.SQLite_DisConnect(ref connection);
                    ownConnection = (SQLiteConnection)connection;
                }
            }
            else
            {
                // Reached when the license string does not match; the caller still gets the
                // default result.
                Interaction.MsgBox("License incorrect!");
            }
            return result;
        }

        /// <summary>
        /// This works the same way as the overload above, but it uses the shared
        /// ZENVORIA_SQLiteConnection when one exists. That shared connection is taken as open
        /// without any check and is never closed here. Only a connection opened inside this method
        /// is disconnected.
        /// </summary>
        internal static Type_UsedVariables CheckVariables_SQLite(Type_MacroProperties MacroProperties)
        {
            bool showDiagnostics = false;
            if (MyProject.Computer.Keyboard.CtrlKeyDown & showDiagnostics)
            {
                Interaction.MsgBox("CheckVariables_SQLite");
            }
            Type_UsedVariables result = default(Type_UsedVariables);
            // Starts null. When no shared connection exists, SQLite_Connect receives this null
            // through the ref argument and hands back the connection it makes.
            SQLiteConnection SQLiteConn = null;
            string[] lines = null;
            int lineCount = 0;
            if (Operators.CompareString(ZENVORIA_License.License, Licentiecode, false) == 0)
            {
                string profile = MacroProperties.Profile;
                DbConnection connection;
                bool connected;
                bool ownsConnection;
                if (Information.IsNothing(ZENVORIA_Databases.ZENVORIA_SQLiteConnection))
                {
                    connection = SQLiteConn;
                    connected = ZENVORIA_Databases.SQLite_Connect(ref connection, MacroProperties.DatabaseMacros);
                    SQLiteConn = (SQLiteConnection)connection;
                    ownsConnection = true;
                }
                else
                {
                    SQLiteConn = (SQLiteConnection)ZENVORIA_Databases.ZENVORIA_SQLiteConnection;
                    connected = true;
                    ownsConnection = false;
                }
                if (connected)
                {
                    // Uses the same query, row order and column choice as the overload taking a
                    // connection.
                    string query = "SELECT * FROM Tbl_Macros WHERE Id_Bewerking = @Id And Profiel = @Profiel AND (Article = @Article OR Article = '') AND Positie = @Positie AND Vlak = @Vlak AND (Type < 4 OR Type = @IdProject) ORDER BY ARTICLE DESC, TYPE DESC";
                    SQLiteCommand command = new SQLiteCommand();
                    command.Connection = SQLiteConn;
                    command.CommandText = query;
                    SetMacroParameters(command, MacroProperties, profile);
                    SQLiteDataReader reader = command.ExecuteReader();
                    if (reader.HasRows)
                    {
                        reader.Read();
                        Conversions.ToString(reader["Bewerking"]);
                        string column;
                        if (MacroProperties.SecurityLevel == 0)
                        {
                            column = "Makro";
                            if (!Information.IsDBNull(reader["LinkedToAdmin"]) && Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(reader["LinkedToAdmin"], "", false), Operators.CompareObjectNotEqual(reader["LinkedToAdmin"], "$MASTER", false))))
                            {
                                profile = Conversions.ToString(reader["LinkedToAdmin"]);
                            }
                        }
                        else if (Operators.ConditionalCompareObjectEqual(reader["Type"], 1, false))
                        {
                            if (!Information.IsDBNull(reader["LinkedToAdmin"]) && Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(reader["LinkedToAdmin"], "", false), Operators.CompareObjectNotEqual(reader["LinkedToAdmin"], "$MASTER", false))))
                            {
                                profile = Conversions.ToString(reader["LinkedToAdmin"]);
                            }
                            column = "Makro";
                        }
                        else if (Operators.ConditionalCompareObjectEqual(reader["Type"], 2, false))
                        {
                            if (!Information.IsDBNull(reader["LinkedToUser"]) && Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(reader["LinkedToUser"], "", false), Operators.CompareObjectNotEqual(reader["LinkedToUser"], "$MASTER", false))))
                            {
                                profile = Conversions.ToString(reader["LinkedToUser"]);
                            }
                            column = "Makro_" + Conversions.ToString(MacroProperties.MacroLevel);
                        }
                        else
                        {
                            column = "Makro_" + Conversions.ToString(MacroProperties.MacroLevel);
                        }
                        // Unlike the other overload, the second query runs on a new command rather
                        // than the reused one. SetMacroParameters binds the possibly redirected
                        // profile in both cases.
                        query = "SELECT " + column + ", Type FROM Tbl_Macros WHERE Id_Bewerking = @Id AND Profiel = @Profiel AND (Article = @Article OR Article = '') AND Positie = @Positie AND Vlak = @Vlak AND (Type < 4 OR Type = @IdProject) ORDER BY ARTICLE DESC, TYPE DESC";
                        reader.Close();
                        command.Dispose();
                        command = new SQLiteCommand();
                        command.Connection = SQLiteConn;
                        command.CommandText = query;
                        SetMacroParameters(command, MacroProperties, profile);
                        reader = command.ExecuteReader();
                        // Only the first row is tested. If that row is missing, no fallback
                        // applies and the third query runs the second query's text again.
                        if (reader.Read() && Information.IsDBNull(reader[column]) && MacroProperties.MacroLevel > 1)
                        {
                            column = "MAKRO_0";
                            query = "SELECT " + column + ", Type FROM Tbl_Macros WHERE Id_Bewerking = @Id AND Profiel = @Profiel AND (Article = @Article OR Article = '') AND Positie = @Positie AND Vlak = @Vlak AND (Type < 4 OR Type = @IdProject) ORDER BY ARTICLE DESC, TYPE DESC";
                        }
                        reader.Close();
                        command.Dispose();
                        command = new SQLiteCommand();
                        command.Connection = SQLiteConn;
                        command.CommandText = query;
                        SetMacroParameters(command, MacroProperties, profile);
                        reader = command.ExecuteReader();
                        bool hasMacro = reader.Read();
                        if (hasMacro)
                        {
                            Conversions.ToLong(reader["Type"]);
                        }
                        hasMacro = hasMacro && !Information.IsDBNull(reader[column]);
                        if (hasMacro)
                        {
                            int maxLength = 300000;
                            byte[] buffer = new byte[300000];
                            // Reads ordinal 0, the macro column, because the final SELECT lists it
                            // before Type.
                            reader.GetBytes(0, 0L, buffer, 0, maxLength);
                            lineCount = 1;
                            lines = new string[lineCount + 1];
                            int lastIndex = Information.UBound(buffer, 1);
                            for (int index = 0; index <= lastIndex; index++)
                            {
                                if (buffer[index] == 0)
                                {
                                    break;
                                }
                                if (buffer[index] == 13)
                                {
                                    lineCount++;
                                    lines = (string[])Utils.CopyArray(lines, new string[lineCount + 1]);
                                }
                                if (!(buffer[index] == 13 | buffer[index] == 10))
                                {
                                    lines[lineCount] = lines[lineCount] + Conversions.ToString(Convert.ToChar(buffer[index]));
                                }
                            }
                        }
                        reader.Close();
                    }
                    // Also closes the first reader when no row matched. command.Dispose then frees
                    // whichever command is current.
                    reader.Close();
                    command.Dispose();
                    // When the connection failed or no macro text was read, lineCount is 0 and
                    // lines is null, so the loop body never runs and the default result is
                    // returned.
                    int lastLine = lineCount;
                    for (int lineIndex = 1; lineIndex <= lastLine; lineIndex++)
                    {
                        if (!string.IsNullOrEmpty(lines[lineIndex]))
                        {
                            string firstChar = Strings.Left(lines[lineIndex], 1);
                            if ((Operators.CompareString(firstChar, "X", false) == 0) | (Operators.CompareString(firstChar, "V", false) == 0) | (Operators.CompareString(firstChar, "C", false) == 0) | (Operators.CompareString(firstChar, "M", false) == 0))
                            {
                                string[] parts = Strings.Split(lines[lineIndex], "=");
                                if (Information.UBound(parts, 1) > 0 & (Operators.CompareString(Strings.Trim(parts[0]), "MTOOL", false) != 0))
                                {
                                    if (Strings.InStr(parts[1], "IO:") != 0)
                                    {
                                        result.IO = true;
                                    }
                                    if (Strings.InStr(parts[1], "X") != 0)
                                    {
                                        result.X = true;
                                    }
                                    if (Strings.InStr(parts[1], "V0") != 0)
                                    {
                                        result.V0 = true;
                                    }
                                    if (Strings.InStr(parts[1], "V1") != 0)
                                    {
                                        result.V1 = true;
                                    }
                                    if (Strings.InStr(parts[1], "V2") != 0)
                                    {
                                        result.V2 = true;
                                    }
                                    if (Strings.InStr(parts[1], "V3") != 0)
                                    {
                                        result.V3 = true;
                                    }
                                    if (Strings.InStr(parts[1], "V4") != 0)
                                    {
                                        result.V4 = true;
                                    }
                                    if (Strings.InStr(parts[1], "V5") != 0)
                                    {
                                        result.V5 = true;
                                    }
                                    if (Strings.InStr(parts[1], "V6") != 0)
                                    {
                                        result.V6 = true;
                                    }
                                    if (Strings.InStr(parts[1], "V7") != 0)
                                    {
                                        result.V7 = true;
                                    }
                                    if (Strings.InStr(parts[1], "V8") != 0)
                                    {
                                        result.V8 = true;
                                    }
                                    if (Strings.InStr(parts[1], "V9") != 0)
                                    {
                                        result.V9 = true;
                                    }
                                    // V[] is created on the first line that passes the filters and
                                    // is kept, so indices set by earlier lines stay true.
                                    if (result.V == null)
                                    {
                                        result.V = new bool[100];
                                    }
                                    for (int i = 0; i <= 9; i++)
                                    {
                                        int position = Strings.InStr(parts[1], "V" + Conversions.ToString(i));
                                        while (position > 0)
                                        {
                                            bool matched = true;
                                            string expression = Strings.Mid(parts[1], position, 3);
                                            for (int digit = 0; digit <= 9; digit++)
                                            {
                                                if (Strings.InStr(expression, "V" + Conversions.ToString(i) + Conversions.ToString(digit)) != 0)
                                                {
                                                    matched = false;
                                                }
                                            }
                                            if (matched)
                                            {
                                                result.V[i] = true;
                                            }
                                            position = Strings.InStr(position + 1, parts[1], "V" + Conversions.ToString(i));
                                        }
                                    }
                                    for (int j = 10; j <= 99; j = checked(j + 1))
                                    {
                                        int position = Strings.InStr(parts[1], "V" + Conversions.ToString(j));
                                        if (position > 0)
                                        {
                                            result.V[j] = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The State check skips disconnecting when a connection made here is not open.
                if (ownsConnection && (SQLiteConn.State == ConnectionState.Open))
                {
                    connection = SQLiteConn;
                    ZENVORIA_Databases.SQLite_DisConnect(ref connection);
                    SQLiteConn = (SQLiteConnection)connection;
                }
            }
            else
            {
                Interaction.MsgBox("License incorrect!");
            }
            return result;
        }

        /// <summary>
        /// Public entry point that forwards to the overload taking a connection. A null or closed
        /// SQLiteConn_Macros makes that overload open and close its own connection.
        /// </summary>
        public static Type_UsedVariables CheckUsedVariables_SQLite(Type_MacroProperties MacroProperties, SQLiteConnection SQLiteConn_Macros)
        {
            bool showDiagnostics = false;
            if (MyProject.Computer.Keyboard.CtrlKeyDown & showDiagnostics)
            {
                Interaction.MsgBox("CheckUsedVariables_SQLite");
            }
            return CheckVariables_SQLite(MacroProperties, SQLiteConn_Macros);
        }

        /// <summary>
        /// Public entry point that forwards to the overload that uses the shared
        /// ZENVORIA_SQLiteConnection when one is set.
        /// </summary>
        public static Type_UsedVariables CheckUsedVariables_SQLite(Type_MacroProperties MacroProperties)
        {
            bool showDiagnostics = false;
            if (MyProject.Computer.Keyboard.CtrlKeyDown & showDiagnostics)
            {
                Interaction.MsgBox("CheckUsedVariables_SQLite");
            }
            return CheckVariables_SQLite(MacroProperties);
        }

        /// <summary>
        /// Reads full macros for the entries of ListOfMacroProperties and converts each into a
        /// Type_Makro_Simplified, returned in input order. The reader for the whole batch is chosen
        /// once, from the first entry's DatabaseMacros, so an empty list throws at
        /// ListOfMacroProperties[0].
        /// </summary>
        public static List<Type_Makro_Simplified> MacroList2XmlSimplified_OleDB(List<Type_MacroProperties> ListOfMacroProperties, Type_ProfileProperties ProfileProperties)
        {
            bool showDiagnostics = false;
            if (MyProject.Computer.Keyboard.CtrlKeyDown & showDiagnostics)
            {
                Interaction.MsgBox("MacroList2XmlSimplified_OleDB");
            }
            List<Type_Makro_Simplified> list = new List<Type_Makro_Simplified>();
            List<Type_Makro> list2 = null;
            string extension = Path.GetExtension(ListOfMacroProperties[0].DatabaseMacros);
            // Extension matching is case-insensitive through UCase, so data.sqlite and DATA.SQLITE
            // both pick the SQLite reader. Any other extension leaves list2 null.
            if (Operators.CompareString(Strings.UCase(extension), ".MDB", false) == 0)
            {
                list2 = Read_MacroList_OleDB(ListOfMacroProperties, ProfileProperties);
            }
            else if (Operators.CompareString(Strings.UCase(extension), ".SQLITE", false) == 0)
            {
                list2 = Read_MacroList_SQLite(ListOfMacroProperties, ProfileProperties);
            }
            checked
            {
                // The array has one slot more than there are entries. The last slot is never
                // written, and the returned list holds the same converted values.
                Type_Makro_Simplified[] array = new Type_Makro_Simplified[ListOfMacroProperties.Count + 1];
                int lastMacroIndex = ListOfMacroProperties.Count - 1;
                for (int i = 0; i <= lastMacroIndex; i++)
                {
                    // Pairs list2[i] with input entry i, so the reader has to return at least as
                    // many macros as there are entries, in input order. Mirrored and Conditions
                    // come from the input entry, not from the macro that was read.
                    array[i] = Convert_Macro2Simplified(list2[i], ProfileProperties, ListOfMacroProperties[i].Mirrored, ListOfMacroProperties[i].Conditions);
                    list.Add(array[i]);
                }
                return list;
            }
        }
    }
}
