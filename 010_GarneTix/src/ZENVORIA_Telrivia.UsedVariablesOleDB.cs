/*
 * Reads a macro text from Tbl_Macros and flags which variables it uses in a Type_UsedVariables.
 * After a licence check, up to three queries with the same filters pick the row, the macro column
 * and maybe a linked profile, may switch to MAKRO_0, and read the column's bytes. The bytes are
 * split at carriage returns, and lines starting with X, V, C or M are searched after their first
 * "=" for IO:, X and V0 to V99. One overload takes the caller's connection, the other uses the
 * shared one or opens its own, and the public methods forward to them.
 */
using GarneTix.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Runtime.CompilerServices;

namespace GarneTix
{
    public partial class ZENVORIA_Telrivia
    {
        /// <summary>
        /// Binds the four positional values of the macro filters. OleDb matches parameters to the ?
        /// marks by order, not by name, so they are added as Profiel, Article, Positie, Vlak, the
        /// order of the ? marks in each query. A null value is sent as an empty string, which for
        /// Article makes "Article = ?" match the same rows as "Article = ''". The profile comes
        /// from the argument rather than from MacroProperties, so a linked profile can take its
        /// place.
        /// </summary>
        private static void AddMacroFilterParameters(
          OleDbCommand command,
          ZENVORIA_Telrivia.Type_MacroProperties MacroProperties,
          string MacroPathProfile)
        {
            command.Parameters.AddWithValue("@Profiel", MacroPathProfile ?? string.Empty);
            command.Parameters.AddWithValue("@Article", MacroProperties.Article ?? string.Empty);
            command.Parameters.AddWithValue("@Positie", MacroProperties.Pos ?? string.Empty);
            command.Parameters.AddWithValue("@Vlak", MacroProperties.Face ?? string.Empty);
        }

        /// <summary>
        /// Scans the macro found through the caller's connection and returns its flags. With a
        /// wrong licence or a null connection it returns a Type_UsedVariables that has not been
        /// filled. The connection is used as given and is neither opened nor closed here, so it has
        /// to be open before the call.
        /// </summary>
        internal static ZENVORIA_Telrivia.Type_UsedVariables CheckVariables_OleDB(
          ZENVORIA_Telrivia.Type_MacroProperties MacroProperties,
          OleDbConnection OledbCN_Macros)
        {
            // The result starts unfilled and also serves as the reply for each early exit; no flag
            // set on one line is cleared by a later line.
            ZENVORIA_Telrivia.Type_UsedVariables typeUsedVariables = new ZENVORIA_Telrivia.Type_UsedVariables();
            // The licence strings are compared case-sensitively. On a mismatch a modal message box
            // is shown, and the result is returned before any query runs.
            if (Operators.CompareString(ZENVORIA_License.License, ZENVORIA_Telrivia.Licentiecode, false) != 0)
            {
                int num1 = (int)Interaction.MsgBox((object)"License incorrect!", MsgBoxStyle.OkOnly, (object)null);
                return typeUsedVariables;
            }
            // Starts as the requested profile; the first row's LinkedToAdmin or LinkedToUser may
            // replace it, and the later queries then filter on that linked profile instead.
            string MacroPathProfile = MacroProperties.Profile;
            string[] strArray1 = null;
            int lineCount = 0;
            if (OledbCN_Macros != null)
            {
                // ORDER BY ARTICLE DESC, TYPE DESC decides which matching row is read first, the
                // given article's row before the generic one with an empty Article. Only that
                // first row chooses the column and the linked profile below, so changing the sort
                // changes which macro is used.
                string CmdStr = "SELECT * FROM Tbl_Macros WHERE Id_Bewerking = " + Conversions.ToString(MacroProperties.Id) + " And Profiel = ? AND (Article = ? OR Article = '') AND Positie = ? AND Vlak = ? AND (Type < 4 OR Type = " + Conversions.ToString(MacroProperties.IdProject) + ") ORDER BY ARTICLE DESC, TYPE DESC";
                OleDbCommand oleDbCommand = new OleDbCommand(CmdStr, OledbCN_Macros);
                ZENVORIA_Telrivia.AddMacroFilterParameters(oleDbCommand, MacroProperties, MacroPathProfile);
                // The first query only decides which column and profile the next queries use; its
                // macro text is not read.
                OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
                // With no matching row, lineCount stays 0 and strArray1 stays null, so the scan
                // below does nothing and the result comes back unfilled.
                if (oleDbDataReader.HasRows)
                {
                    oleDbDataReader.Read();
                    Conversions.ToString(oleDbDataReader["Bewerking"]);
                    string macroFieldName;
                    // The column comes from the security level and the row's Type: level 0 uses
                    // Makro; otherwise Type 1 uses Makro, and Type 2 or any other type uses Makro_
                    // plus MacroLevel, so MacroLevel 3 gives Makro_3.
                    if (MacroProperties.SecurityLevel == 0)
                    {
                        macroFieldName = "Makro";
                        // A link replaces the profile only if it is not null, not empty and not
                        // "$MASTER"; with LinkedToAdmin "P2" the next queries bind "P2" as the
                        // Profiel value.
                        if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(oleDbDataReader["LinkedToAdmin"])) && Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(oleDbDataReader["LinkedToAdmin"], "", false), Operators.CompareObjectNotEqual(oleDbDataReader["LinkedToAdmin"], "$MASTER", false))))
                            MacroPathProfile = Conversions.ToString(oleDbDataReader["LinkedToAdmin"]);
                    }
                    else if (Operators.ConditionalCompareObjectEqual(oleDbDataReader["Type"], 1, false))
                    {
                        // This branch is for a Type 1 row when the security level is not 0, and
                        // the same LinkedToAdmin rule applies.
                        if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(oleDbDataReader["LinkedToAdmin"])) && Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(oleDbDataReader["LinkedToAdmin"], "", false), Operators.CompareObjectNotEqual(oleDbDataReader["LinkedToAdmin"], "$MASTER", false))))
                            MacroPathProfile = Conversions.ToString(oleDbDataReader["LinkedToAdmin"]);
                        macroFieldName = "Makro";
                    }
                    else if (Operators.ConditionalCompareObjectEqual(oleDbDataReader["Type"], 2, false))
                    {
                        // Type 2 rows follow LinkedToUser instead, under the same null, empty and
                        // "$MASTER" rule.
                        if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(oleDbDataReader["LinkedToUser"])) && Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(oleDbDataReader["LinkedToUser"], "", false), Operators.CompareObjectNotEqual(oleDbDataReader["LinkedToUser"], "$MASTER", false))))
                            MacroPathProfile = Conversions.ToString(oleDbDataReader["LinkedToUser"]);
                        macroFieldName = "Makro_" + Conversions.ToString(MacroProperties.MacroLevel);
                    }
                    else
                        macroFieldName = "Makro_" + Conversions.ToString(MacroProperties.MacroLevel);
                    // The column name is joined into the SQL text because a parameter can only
                    // carry a value. Id and IdProject are also joined in as text, while the four
                    // filter values stay parameters. Only the chosen column and Type are selected,
                    // so the macro column is ordinal 0 of this result.
                    string CmdStr1 = "SELECT " + macroFieldName + ", Type FROM Tbl_Macros WHERE Id_Bewerking = " + Conversions.ToString(MacroProperties.Id) + " AND Profiel = ? AND (Article = ? OR Article = '') AND Positie = ? AND Vlak = ? AND (Type < 4 OR Type = " + Conversions.ToString(MacroProperties.IdProject) + ") ORDER BY ARTICLE DESC, TYPE DESC";
                    // The reader is closed and the command disposed before a new command runs on
                    // the same connection, so only one reader is open on it at a time.
                    oleDbDataReader.Close();
                    oleDbCommand.Dispose();
                    oleDbCommand = new OleDbCommand(CmdStr1, OledbCN_Macros);
                    // Bound again with MacroPathProfile, which now holds the linked profile if the
                    // first row named one.
                    ZENVORIA_Telrivia.AddMacroFilterParameters(oleDbCommand, MacroProperties, MacroPathProfile);
                    oleDbDataReader = oleDbCommand.ExecuteReader();
                    // If the chosen column of the first row is null and MacroLevel is above 1,
                    // MAKRO_0 is used instead. For MacroLevel 0 or 1, or when the linked profile
                    // has no row at all, the query stays as it is.
                    if (oleDbDataReader.Read() && Information.IsDBNull(RuntimeHelpers.GetObjectValue(oleDbDataReader[macroFieldName])) && MacroProperties.MacroLevel > 1)
                    {
                        macroFieldName = "MAKRO_0";
                        CmdStr1 = "SELECT " + macroFieldName + ", Type FROM Tbl_Macros WHERE Id_Bewerking = " + Conversions.ToString(MacroProperties.Id) + " AND Profiel = ? AND (Article = ? OR Article = '') AND Positie = ? AND Vlak = ? AND (Type < 4 OR Type = " + Conversions.ToString(MacroProperties.IdProject) + ") ORDER BY ARTICLE DESC, TYPE DESC";
                    }
                    oleDbDataReader.Close();
                    oleDbCommand.Dispose();
                    // The third run uses CmdStr1 as it now stands, either the chosen column or
                    // MAKRO_0, and its first row is the one whose text is read.
                    oleDbCommand = new OleDbCommand(CmdStr1, OledbCN_Macros);
                    ZENVORIA_Telrivia.AddMacroFilterParameters(oleDbCommand, MacroProperties, MacroPathProfile);
                    oleDbDataReader = oleDbCommand.ExecuteReader();
                    // hasMacro ends true only if a row exists and its chosen column is not null;
                    // otherwise nothing is read and lineCount stays 0.
                    bool hasMacro = oleDbDataReader.Read();
                    long rowType = hasMacro ? Conversions.ToLong(oleDbDataReader["Type"]) : 0L;
                    hasMacro = hasMacro && !Information.IsDBNull(RuntimeHelpers.GetObjectValue(oleDbDataReader[macroFieldName]));
                    if (hasMacro)
                    {
                        // Up to 300000 bytes of column 0, the macro column, are copied into a
                        // zeroed buffer; any longer text is cut at that length.
                        int maxBytes = 300000;
                        byte[] buffer = new byte[300000];
                        oleDbDataReader.GetBytes(0, 0L, buffer, 0, maxBytes);
                        // Lines are numbered from 1, so the array starts with two slots and slot 0
                        // is never used; each carriage return then grows the array by one, keeping
                        // what it held.
                        lineCount = 1;
                        strArray1 = new string[lineCount + 1];
                        // upperBound is 299999, the buffer's last index, which ends the scan if
                        // the text fills the whole buffer.
                        int upperBound = Information.UBound(buffer, 1);
                        int index = 0;
                        do
                        {
                            // The first zero byte ends the text, because the buffer starts zeroed;
                            // a zero byte inside the stored text also ends it at that point.
                            if (buffer[index] == 0)
                                break;
                            if (buffer[index] == 13)
                            {
                                checked { ++lineCount; }
                                strArray1 = (string[])Utils.CopyArray(strArray1, new string[lineCount + 1]);
                            }
                            // CR and LF are both left out of the line text, so CR LF and a lone CR
                            // end a line alike, while a lone LF ends none: "A", LF, "B" becomes
                            // the single line "AB". Each byte becomes the char with the same code,
                            // with no text decoding, and is appended to the current line, which is
                            // null until its first character.
                            if (!(buffer[index] == 13 | buffer[index] == 10))
                                strArray1[lineCount] = strArray1[lineCount] + Conversions.ToString(Convert.ToChar(buffer[index]));
                            checked { ++index; }
                        }
                        while (index <= upperBound);
                    }
                    // Closes the reader of the third query.
                    oleDbDataReader.Close();
                }
                // Closes the first query's reader when it had no rows; on the other path it
                // repeats the close of the third query's reader.
                oleDbDataReader.Close();

                // Disposes whichever command ran last.
                oleDbCommand.Dispose();
                
               var loopTo = lineCount;
                    // The loop runs from 1 to lineCount, so the text after the last CR is also
                    // scanned. For "A=V1\rB=V2", lineCount is 2, strArray1[1] is "A=V1" and
                    // strArray1[2] is "B=V2", and both lines are checked.
                    for (var i = 1; i <= loopTo; i++)
                    {
                        // A line with no characters, such as one between two adjacent carriage
                        // returns, stays null and is skipped.
                        if (!string.IsNullOrEmpty(strArray1[i]))
                        {
                            // Only lines whose first character is an upper-case X, V, C or M are
                            // scanned; the binary compare passes over lower-case ones.
                            var text = Strings.Left(strArray1[i], 1);
                            if (Operators.CompareString(text, "X", false) == 0 | Operators.CompareString(text, "V", false) == 0 | Operators.CompareString(text, "C", false) == 0 | Operators.CompareString(text, "M", false) == 0)
                            {
                                // Split returns every piece, and only piece 1, the text between
                                // the first and second "=", is searched; for "V1=V2=V3" that is
                                // just "V2".
                                string[] array = Strings.Split(strArray1[i], "=", -1, CompareMethod.Binary);
                                // A line needs at least one "=", and a line whose trimmed key is
                                // MTOOL is skipped, so "M1=V3" is scanned and "MTOOL=V3" is not.
                                if (Information.UBound(array, 1) > 0 & Operators.CompareString(Strings.Trim(array[0]), "MTOOL", false) != 0)
                                {
                                    // IO is set by any "IO:" in the value, and X by any upper-case
                                    // X anywhere in it, even inside a longer word.
                                    if (Strings.InStr(array[1], "IO:", CompareMethod.Binary) != 0)
                                        typeUsedVariables.IO = true;
                                    if (Strings.InStr(array[1], "X", CompareMethod.Binary) != 0)
                                        typeUsedVariables.X = true;
                        // The V0 to V9 fields go by the text alone, so "V12" also sets V1; the V
                        // array below looks at the next character and leaves V[1] as it was for
                        // "V12".
                        if (Strings.InStr(array[1], "V0", CompareMethod.Binary) != 0)
                            typeUsedVariables.V0 = true;
                        if (Strings.InStr(array[1], "V1", CompareMethod.Binary) != 0)
                            typeUsedVariables.V1 = true;
                        if (Strings.InStr(array[1], "V2", CompareMethod.Binary) != 0)
                            typeUsedVariables.V2 = true;
                        if (Strings.InStr(array[1], "V3", CompareMethod.Binary) != 0)
                            typeUsedVariables.V3 = true;
                        if (Strings.InStr(array[1], "V4", CompareMethod.Binary) != 0)
                            typeUsedVariables.V4 = true;
                        if (Strings.InStr(array[1], "V5", CompareMethod.Binary) != 0)
                            typeUsedVariables.V5 = true;
                        if (Strings.InStr(array[1], "V6", CompareMethod.Binary) != 0)
                            typeUsedVariables.V6 = true;
                        if (Strings.InStr(array[1], "V7", CompareMethod.Binary) != 0)
                            typeUsedVariables.V7 = true;
                        if (Strings.InStr(array[1], "V8", CompareMethod.Binary) != 0)
                            typeUsedVariables.V8 = true;
                        if (Strings.InStr(array[1], "V9", CompareMethod.Binary) != 0)
                            typeUsedVariables.V9 = true;
                        // V is created once, on the first qualifying line. Like IO, X and V0 to V9
                        // it is never reset, so it adds up over all lines.
                        if (typeUsedVariables.V == null)
                            typeUsedVariables.V = new bool[100];
                        // For each single digit 0 to 9, every match of "V" plus that digit is
                        // visited in turn.
                        int numIndex = 0;
                        do
                        {
                            int Start = Strings.InStr(array[1], "V" + Conversions.ToString(numIndex), CompareMethod.Binary);
                            while (Start > 0)
                            {
                                // wasUsed keeps the flag from earlier lines and matches, so a
                                // two-digit match can undo only the setting it made itself.
                                bool wasUsed = typeUsedVariables.V[numIndex];
                                typeUsedVariables.V[numIndex] = true;
                                // The three characters from each match of "V" plus this digit
                                // decide whether it was really a two-digit name. For "V12", the
                                // window "V12" contains "V12", so V[1] goes back to its value from
                                // before this match. Every match is looked at, so "V12+V1" still
                                // sets V[1] through its second match.
                                string str = Strings.Mid(array[1], Start, 3);
                                int secondDigit = 0;
                                do
                                {
                                    if (Strings.InStr(str, "V" + Conversions.ToString(numIndex) + Conversions.ToString(secondDigit), CompareMethod.Binary) != 0)
                                        typeUsedVariables.V[numIndex] = wasUsed;
                                    int nextDigit = secondDigit + 1;
                                    secondDigit = nextDigit;
                                }
                                while (secondDigit <= 9);
                                // The next search starts one character after this match, so each
                                // later match in the same value is found.
                                Start = Strings.InStr(Start + 1, array[1], "V" + Conversions.ToString(numIndex), CompareMethod.Binary);
                            }
                            int nextIndex = numIndex + 1;
                            numIndex = nextIndex;
                        }
                        while (numIndex <= 9);
                        // V[10] to V[99] are set whenever "V" plus the two digits appears anywhere
                        // in the value, so "V123" sets V[12].
                        int varNumber = 10;
                        do
                        {
                            if (Strings.InStr(array[1], "V" + Conversions.ToString(varNumber), CompareMethod.Binary) > 0)
                                typeUsedVariables.V[varNumber] = true;
                            int nextVarNumber = varNumber + 1;
                            varNumber = nextVarNumber;
                        }
                        while (varNumber <= 99);
                                }
                            }
                        }
                    }
            }
            // Returns the flags gathered from all scanned lines together.
            return typeUsedVariables;
        }

        /// <summary>
        /// Runs the same scan as the overload that takes a connection, with its own connection
        /// handling: it reuses ZENVORIA_Databases.ZENVORIA_OleDbConnection when that is set, and
        /// otherwise connects to MacroProperties.DatabaseMacros for this call alone.
        /// </summary>
        internal static ZENVORIA_Telrivia.Type_UsedVariables CheckVariables_OleDB(
          ZENVORIA_Telrivia.Type_MacroProperties MacroProperties)
        {
            ZENVORIA_Telrivia.Type_UsedVariables typeUsedVariables = new ZENVORIA_Telrivia.Type_UsedVariables();
            // As in the other overload, a licence mismatch shows the message box and returns
            // before any connection is opened.
            if (Operators.CompareString(ZENVORIA_License.License, ZENVORIA_Telrivia.Licentiecode, false) != 0)
            {
                int num1 = (int)Interaction.MsgBox((object)"License incorrect!", MsgBoxStyle.OkOnly, (object)null);
                return typeUsedVariables;
            }
            string MacroPathProfile = MacroProperties.Profile;
            // Starts null and is set either through Oledb_Connect or from the shared connection
            // below.
            OleDbConnection OledbCN_Macros = null;
            DbConnection connection;
            bool connected;
            bool ownsConnection;
            string[] strArray1 = null;
            int lineCount = 0;
            // A shared connection, when set, is used instead of opening a new one.
            if (Information.IsNothing(ZENVORIA_Databases.ZENVORIA_OleDbConnection))
            {
                // A ref argument needs a variable of the parameter's exact type, so the connection
                // goes through the DbConnection variable and is cast back after the call.
                connection = OledbCN_Macros;
                // If the connect fails, connected is false, the scan is skipped and an all-false
                // result is returned.
                connected = ZENVORIA_Databases.Oledb_Connect(ref connection, MacroProperties.DatabaseMacros);
                OledbCN_Macros = (OleDbConnection)connection;
                // ownsConnection records that this method opened the connection. Only such a connection is
                // closed at the end.
                ownsConnection = true;
            }
            else
            {
                // The shared connection is cast to OleDbConnection, and connected is set to true
                // without opening anything.
                OledbCN_Macros = (OleDbConnection)ZENVORIA_Databases.ZENVORIA_OleDbConnection;
                connected = true;
                // The shared connection belongs to the caller and must stay open, so ownsConnection is
                // false here.
                ownsConnection = false;
            }
            // The queries, the column choice, the MAKRO_0 fallback and the byte scan below work as
            // in the other overload.
            if (connected)
            {
                string CmdStr = "SELECT * FROM Tbl_Macros WHERE Id_Bewerking = " + Conversions.ToString(MacroProperties.Id) + " And Profiel = ? AND (Article = ? OR Article = '') AND Positie = ? AND Vlak = ? AND (Type < 4 OR Type = " + Conversions.ToString(MacroProperties.IdProject) + ") ORDER BY ARTICLE DESC, TYPE DESC";
                OleDbCommand oleDbCommand = new OleDbCommand(CmdStr, OledbCN_Macros);
                ZENVORIA_Telrivia.AddMacroFilterParameters(oleDbCommand, MacroProperties, MacroPathProfile);
                OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
                // With no matching row, lineCount stays 0, so only the connection cleanup at the
                // end still has an effect.
                if (oleDbDataReader.HasRows)
                {
                    oleDbDataReader.Read();
                    Conversions.ToString(oleDbDataReader["Bewerking"]);
                    string macroFieldName;
                    if (MacroProperties.SecurityLevel == 0)
                    {
                        macroFieldName = "Makro";
                        if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(oleDbDataReader["LinkedToAdmin"])) && Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(oleDbDataReader["LinkedToAdmin"], "", false), Operators.CompareObjectNotEqual(oleDbDataReader["LinkedToAdmin"], "$MASTER", false))))
                            MacroPathProfile = Conversions.ToString(oleDbDataReader["LinkedToAdmin"]);
                    }
                    else if (Operators.ConditionalCompareObjectEqual(oleDbDataReader["Type"], 1, false))
                    {
                        if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(oleDbDataReader["LinkedToAdmin"])) && Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(oleDbDataReader["LinkedToAdmin"], "", false), Operators.CompareObjectNotEqual(oleDbDataReader["LinkedToAdmin"], "$MASTER", false))))
                            MacroPathProfile = Conversions.ToString(oleDbDataReader["LinkedToAdmin"]);
                        macroFieldName = "Makro";
                    }
                    else if (Operators.ConditionalCompareObjectEqual(oleDbDataReader["Type"], 2, false))
                    {
                        if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(oleDbDataReader["LinkedToUser"])) && Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(oleDbDataReader["LinkedToUser"], "", false), Operators.CompareObjectNotEqual(oleDbDataReader["LinkedToUser"], "$MASTER", false))))
                            MacroPathProfile = Conversions.ToString(oleDbDataReader["LinkedToUser"]);
                        macroFieldName = "Makro_" + Conversions.ToString(MacroProperties.MacroLevel);
                    }
                    else
                        macroFieldName = "Makro_" + Conversions.ToString(MacroProperties.MacroLevel);
                    string CmdStr1 = "SELECT " + macroFieldName + ", Type FROM Tbl_Macros WHERE Id_Bewerking = " + Conversions.ToString(MacroProperties.Id) + " AND Profiel = ? AND (Article = ? OR Article = '') AND Positie = ? AND Vlak = ? AND (Type < 4 OR Type = " + Conversions.ToString(MacroProperties.IdProject) + ") ORDER BY ARTICLE DESC, TYPE DESC";
                    oleDbDataReader.Close();
                    oleDbCommand.Dispose();
                    oleDbCommand = new OleDbCommand(CmdStr1, OledbCN_Macros);
                    ZENVORIA_Telrivia.AddMacroFilterParameters(oleDbCommand, MacroProperties, MacroPathProfile);
                    oleDbDataReader = oleDbCommand.ExecuteReader();
                    // Falls back to MAKRO_0 under the same rule: a null chosen column and
                    // MacroLevel above 1.
                    if (oleDbDataReader.Read() && Information.IsDBNull(RuntimeHelpers.GetObjectValue(oleDbDataReader[macroFieldName])) && MacroProperties.MacroLevel > 1)
                    {
                        macroFieldName = "MAKRO_0";
                        CmdStr1 = "SELECT " + macroFieldName + ", Type FROM Tbl_Macros WHERE Id_Bewerking = " + Conversions.ToString(MacroProperties.Id) + " AND Profiel = ? AND (Article = ? OR Article = '') AND Positie = ? AND Vlak = ? AND (Type < 4 OR Type = " + Conversions.ToString(MacroProperties.IdProject) + ") ORDER BY ARTICLE DESC, TYPE DESC";
                    }
                    oleDbDataReader.Close();
                    oleDbCommand.Dispose();
                    oleDbCommand = new OleDbCommand(CmdStr1, OledbCN_Macros);
                    ZENVORIA_Telrivia.AddMacroFilterParameters(oleDbCommand, MacroProperties, MacroPathProfile);
                    oleDbDataReader = oleDbCommand.ExecuteReader();
                    bool hasMacro = oleDbDataReader.Read();
                    long rowType = hasMacro ? Conversions.ToLong(oleDbDataReader["Type"]) : 0L;
                    hasMacro = hasMacro && !Information.IsDBNull(RuntimeHelpers.GetObjectValue(oleDbDataReader[macroFieldName]));
                    if (hasMacro)
                    {
                        int maxBytes = 300000;
                        byte[] buffer = new byte[300000];
                        oleDbDataReader.GetBytes(0, 0L, buffer, 0, maxBytes);
                        // Lines are again 1-based, split at CR with LF dropped, and ended at the
                        // first zero byte.
                        lineCount = 1;
                        strArray1 = new string[lineCount + 1];
                        int upperBound = Information.UBound(buffer, 1);
                        int index = 0;
                        do
                        {
                            if (buffer[index] == 0)
                                break;
                            if (buffer[index] == 13)
                            {
                                checked { ++lineCount; }
                                strArray1 = (string[])Utils.CopyArray(strArray1, new string[lineCount + 1]);
                            }
                            if (!(buffer[index] == 13 | buffer[index] == 10))
                                strArray1[lineCount] = strArray1[lineCount] + Conversions.ToString(Convert.ToChar(buffer[index]));
                            checked { ++index; }
                        }
                        while (index <= upperBound);
                    }
                    oleDbDataReader.Close();
                }
                oleDbDataReader.Close();

                oleDbCommand.Dispose();
                
               // The same line scan as in the other overload: the text after the first "=" of each
               // X, V, C or M line other than MTOOL sets IO, X, V0 to V9 and the V array.
               var loopTo = lineCount;
                    for (var i = 1; i <= loopTo; i++)
                    {
                        if (!string.IsNullOrEmpty(strArray1[i]))
                        {
                            var text = Strings.Left(strArray1[i], 1);
                            if (Operators.CompareString(text, "X", false) == 0 | Operators.CompareString(text, "V", false) == 0 | Operators.CompareString(text, "C", false) == 0 | Operators.CompareString(text, "M", false) == 0)
                            {
                                string[] array = Strings.Split(strArray1[i], "=", -1, CompareMethod.Binary);
                                if (Information.UBound(array, 1) > 0 & Operators.CompareString(Strings.Trim(array[0]), "MTOOL", false) != 0)
                                {
                                    if (Strings.InStr(array[1], "IO:", CompareMethod.Binary) != 0)
                                        typeUsedVariables.IO = true;
                                    if (Strings.InStr(array[1], "X", CompareMethod.Binary) != 0)
                                        typeUsedVariables.X = true;
                        if (Strings.InStr(array[1], "V0", CompareMethod.Binary) != 0)
                            typeUsedVariables.V0 = true;
                        if (Strings.InStr(array[1], "V1", CompareMethod.Binary) != 0)
                            typeUsedVariables.V1 = true;
                        if (Strings.InStr(array[1], "V2", CompareMethod.Binary) != 0)
                            typeUsedVariables.V2 = true;
                        if (Strings.InStr(array[1], "V3", CompareMethod.Binary) != 0)
                            typeUsedVariables.V3 = true;
                        if (Strings.InStr(array[1], "V4", CompareMethod.Binary) != 0)
                            typeUsedVariables.V4 = true;
                        if (Strings.InStr(array[1], "V5", CompareMethod.Binary) != 0)
                            typeUsedVariables.V5 = true;
                        if (Strings.InStr(array[1], "V6", CompareMethod.Binary) != 0)
                            typeUsedVariables.V6 = true;
                        if (Strings.InStr(array[1], "V7", CompareMethod.Binary) != 0)
                            typeUsedVariables.V7 = true;
                        if (Strings.InStr(array[1], "V8", CompareMethod.Binary) != 0)
                            typeUsedVariables.V8 = true;
                        if (Strings.InStr(array[1], "V9", CompareMethod.Binary) != 0)
                            typeUsedVariables.V9 = true;
                        if (typeUsedVariables.V == null)
                            typeUsedVariables.V = new bool[100];
                        int numIndex = 0;
                        do
                        {
                            int Start = Strings.InStr(array[1], "V" + Conversions.ToString(numIndex), CompareMethod.Binary);
                            while (Start > 0)
                            {
                                // Keeps the earlier value so that a two-digit match such as "V12"
                                // can put V[1] back.
                                bool wasUsed = typeUsedVariables.V[numIndex];
                                typeUsedVariables.V[numIndex] = true;
                                string str = Strings.Mid(array[1], Start, 3);
                                int secondDigit = 0;
                                do
                                {
                                    if (Strings.InStr(str, "V" + Conversions.ToString(numIndex) + Conversions.ToString(secondDigit), CompareMethod.Binary) != 0)
                                        typeUsedVariables.V[numIndex] = wasUsed;
                                    int nextDigit = secondDigit + 1;
                                    secondDigit = nextDigit;
                                }
                                while (secondDigit <= 9);
                                Start = Strings.InStr(Start + 1, array[1], "V" + Conversions.ToString(numIndex), CompareMethod.Binary);
                            }
                            int nextIndex = numIndex + 1;
                            numIndex = nextIndex;
                        }
                        while (numIndex <= 9);
                        int varNumber = 10;
                        do
                        {
                            if (Strings.InStr(array[1], "V" + Conversions.ToString(varNumber), CompareMethod.Binary) > 0)
                                typeUsedVariables.V[varNumber] = true;
                            int nextVarNumber = varNumber + 1;
                            varNumber = nextVarNumber;
                        }
                        while (varNumber <= 99);
                                }
                            }
                        }
                    }
            }
            // Closes the connection only if this call opened it and it is still open; the shared
            // connection is left open for its owner.
            if (ownsConnection && OledbCN_Macros.State == ConnectionState.Open)
            {
                // Goes through the DbConnection variable again because Oledb_DisConnect also takes
                // it by ref.
                connection = OledbCN_Macros;
                ZENVORIA_Databases.Oledb_DisConnect(ref connection);
                OledbCN_Macros = (OleDbConnection)connection;
            }
            // With no matching row or no macro text this is the unfilled result.
            return typeUsedVariables;
        }

        public static ZENVORIA_Telrivia.Type_UsedVariables CheckUsedVariables_OleDB(
          ZENVORIA_Telrivia.Type_MacroProperties MacroProperties,
          OleDbConnection OledbCN_Macros)
        {
            // Forwards unchanged; the caller keeps ownership of OledbCN_Macros, which is neither
            // opened nor closed on this path.
            return ZENVORIA_Telrivia.CheckVariables_OleDB(MacroProperties, OledbCN_Macros);
        }

        public static ZENVORIA_Telrivia.Type_UsedVariables CheckUsedVariables_OleDB(
          ZENVORIA_Telrivia.Type_MacroProperties MacroProperties)
        {
            // Forwards unchanged; the called overload chooses between the shared connection and
            // one it opens and closes itself.
            return ZENVORIA_Telrivia.CheckVariables_OleDB(MacroProperties);
        }
    }
}
