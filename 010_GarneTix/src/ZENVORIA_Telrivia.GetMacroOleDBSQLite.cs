/*
 * Loads a stored macro for one operation from a macros database and turns its text into a
 * Type_Makro through ImportMCR, with parallel versions for an OleDb connection and a SQLite
 * connection. Each Get_Macro method first checks whether Tbl_Macros has an Article column and, if
 * it does, resolves a master article from Tbl_Articles. It then selects the best matching
 * Tbl_Macros row, chooses which macro column to read from the security level and the row's Type,
 * and may redirect to a linked profile. It re-queries for just that column, falls back to MAKRO_0
 * when the chosen level is empty, splits the stored bytes into lines and parses them. When
 * Variables.Mirrored is set, the parsed operations are mirrored in place, and the
 * AddMacroParameters helpers bind the same parameter set for every Tbl_Macros query.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Data.OleDb;
using System.Runtime.CompilerServices;

namespace GarneTix
{
  public partial class ZENVORIA_Telrivia
  {
    private static void AddMacroParameters_OleDB(
      OleDbCommand command,
      ZENVORIA_Telrivia.Type_MacroProperties MacroProperties,
      string profile,
      string master,
      bool withArticle)
    {
      // Id fills Id_Bewerking, the first placeholder.
      command.Parameters.AddWithValue("@Id", MacroProperties.Id);
      command.Parameters.AddWithValue("@Profile", profile ?? "");
      if (withArticle)
        command.Parameters.AddWithValue("@Article", master ?? "");
      command.Parameters.AddWithValue("@Pos", MacroProperties.Pos ?? "");
      command.Parameters.AddWithValue("@Face", MacroProperties.Face ?? "");
      // IdProject is bound last and compared with the Type column, so a row passes when its Type
      // is below 4 or equals this value.
      command.Parameters.AddWithValue("@IdProject", MacroProperties.IdProject);
    }

    private static void AddMacroParameters_SQLite(
      System.Data.SQLite.SQLiteCommand command,
      ZENVORIA_Telrivia.Type_MacroProperties MacroProperties,
      string profile,
      string master,
      bool withArticle)
    {
      command.Parameters.AddWithValue("@Id", MacroProperties.Id);
      command.Parameters.AddWithValue("@Profile", profile ?? "");
      if (withArticle)
        command.Parameters.AddWithValue("@Article", master ?? "");
      command.Parameters.AddWithValue("@Pos", MacroProperties.Pos ?? "");
      command.Parameters.AddWithValue("@Face", MacroProperties.Face ?? "");
      command.Parameters.AddWithValue("@IdProject", MacroProperties.IdProject);
    }

    /// <summary>
    /// Returns the parsed macro for MacroProperties, or a Type_Makro with MacroExists false when no
    /// row or no stored text is found; DatabaseExists is set true on every return path.
    /// DatabaseCN_Macros is cast to OleDbConnection. The profile may be replaced by a linked
    /// profile taken from the chosen row, and Info.IMaster reports that.
    /// </summary>
    private static ZENVORIA_Telrivia.Type_Makro Get_Macro_OleDB(
      ZENVORIA_Telrivia.Type_MacroProperties MacroProperties,
      ZENVORIA_Telrivia.Type_ProfileProperties ProfileProperties,
      ZENVORIA_Telrivia.Type_Variables Variables,
      bool XRefFromMacro,
      bool ConvertCylinder,
      DbConnection DatabaseCN_Macros)
    {
      string profile = MacroProperties.Profile;
      string article = MacroProperties.Article;
      string master = default (string);
      int version;
      string sql;
      string macroColumn;
      ZENVORIA_Telrivia.Type_Makro tPMakro = default (ZENVORIA_Telrivia.Type_Makro);
      OleDbCommand oleDbCommand;
      OleDbDataReader oleDbDataReader;
      // The Article column is optional in Tbl_Macros. Whether it exists decides if master-article
      // resolution runs and which query text and parameter list are used.
      bool hasArticleField = ZENVORIA_Telrivia.checkField((OleDbConnection) DatabaseCN_Macros, "Tbl_Macros", "Article");
      if (hasArticleField)
      {
        // Reads the schema version from the first Tbl_Version row; an empty table counts as
        // version 0.
        sql = "SELECT * FROM Tbl_Version";
        oleDbCommand = new OleDbCommand(sql, (OleDbConnection) DatabaseCN_Macros);
        oleDbDataReader = oleDbCommand.ExecuteReader();
        if (oleDbDataReader.HasRows)
        {
          oleDbDataReader.Read();
          version = Conversions.ToInteger(oleDbDataReader["Version"]);
        }
        else
          version = 0;
        // From version 104 on, Tbl_Articles may map the article to a master article for this
        // operation Id. When it has no matching row, or for older versions, master is the article
        // itself.
        if (version >= 104)
        {
          sql = "SELECT * FROM Tbl_Articles WHERE ActionID = ? AND Article = ?";
          oleDbCommand = new OleDbCommand(sql, (OleDbConnection) DatabaseCN_Macros);
          oleDbCommand.Parameters.AddWithValue("@Id", MacroProperties.Id);
          oleDbCommand.Parameters.AddWithValue("@Article", article ?? "");
          oleDbDataReader = oleDbCommand.ExecuteReader();
          if (oleDbDataReader.HasRows)
          {
            oleDbDataReader.Read();
            master = Conversions.ToString(oleDbDataReader["Master"]);
          }
          else
            master = article;
        }
        else
          master = article;
        // Rows whose Article equals master and rows whose Article is empty both match. ARTICLE
        // DESC puts a specific article ahead of the empty one, and TYPE DESC then prefers the
        // highest Type, so the first row read is the most specific match.
        sql = "SELECT * FROM Tbl_Macros WHERE Id_Bewerking = ? And Profiel = ? AND (Article = ? OR Article = '') AND Positie = ? AND Vlak = ? AND (Type < 4 OR Type = ?) ORDER BY ARTICLE DESC, TYPE DESC";
      }
      else
        sql = "SELECT * FROM Tbl_Macros WHERE Id_Bewerking = ? And Profiel = ? AND Positie = ? AND Vlak = ? AND (Type < 4 OR Type = ?) ORDER BY TYPE DESC";
      oleDbCommand = new OleDbCommand(sql, (OleDbConnection) DatabaseCN_Macros);
      ZENVORIA_Telrivia.AddMacroParameters_OleDB(oleDbCommand, MacroProperties, profile, master, hasArticleField);
      oleDbDataReader = oleDbCommand.ExecuteReader();
      // Only the first, best-ordered row is used. With no rows, the method skips to the end and
      // returns an empty macro with DatabaseExists true.
      if (oleDbDataReader.HasRows)
      {
        oleDbDataReader.Read();
        // The operation name is kept here because the later queries select only the macro column
        // and Type.
        string operationName = Conversions.ToString(oleDbDataReader["Bewerking"]);
        // Security level 0 always reads the Makro column; any other level reads Makro_ plus
        // MacroLevel unless the row's Type is 1. Level 0 and Type 1 follow LinkedToAdmin, and Type
        // 2 follows LinkedToUser. A link replaces profile only when it is not null, not empty and
        // not "$MASTER". Example: SecurityLevel 2, MacroLevel 3, Type 2 and LinkedToUser "P10"
        // give column Makro_3 and profile "P10".
        if (MacroProperties.SecurityLevel == 0)
        {
          macroColumn = "Makro";
          if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(oleDbDataReader["LinkedToAdmin"])) && Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(oleDbDataReader["LinkedToAdmin"], "", false), Operators.CompareObjectNotEqual(oleDbDataReader["LinkedToAdmin"], "$MASTER", false))))
            profile = Conversions.ToString(oleDbDataReader["LinkedToAdmin"]);
        }
        else if (Operators.ConditionalCompareObjectEqual(oleDbDataReader["Type"], 1, false))
        {
          if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(oleDbDataReader["LinkedToAdmin"])) && Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(oleDbDataReader["LinkedToAdmin"], "", false), Operators.CompareObjectNotEqual(oleDbDataReader["LinkedToAdmin"], "$MASTER", false))))
            profile = Conversions.ToString(oleDbDataReader["LinkedToAdmin"]);
          macroColumn = "Makro";
        }
        else if (Operators.ConditionalCompareObjectEqual(oleDbDataReader["Type"], 2, false))
        {
          if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(oleDbDataReader["LinkedToUser"])) && Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(oleDbDataReader["LinkedToUser"], "", false), Operators.CompareObjectNotEqual(oleDbDataReader["LinkedToUser"], "$MASTER", false))))
            profile = Conversions.ToString(oleDbDataReader["LinkedToUser"]);
          macroColumn = "Makro_" + Conversions.ToString(MacroProperties.MacroLevel);
        }
        else
          macroColumn = "Makro_" + Conversions.ToString(MacroProperties.MacroLevel);
        // The query is rebuilt to return just the chosen column plus Type, so column 0 is the
        // macro text that GetBytes reads later. It runs with the possibly redirected profile,
        // which can select a different row than the first query did.
        if (hasArticleField)
          sql = "SELECT " + macroColumn + ", Type FROM Tbl_Macros WHERE Id_Bewerking = ? AND Profiel = ? AND (Article = ? OR Article = '') AND Positie = ? AND Vlak = ? AND (Type < 4 OR Type = ?) ORDER BY ARTICLE DESC, TYPE DESC";
        else
          sql = "SELECT " + macroColumn + ", Type FROM Tbl_Macros WHERE Id_Bewerking = ? AND Profiel = ? AND Positie = ? AND Vlak = ? AND (Type < 4 OR Type = ?) ORDER BY TYPE DESC";
        // The reader is closed before a new command runs on the same connection.
        oleDbDataReader.Close();
        oleDbCommand.Dispose();
        oleDbCommand = new OleDbCommand(sql, (OleDbConnection) DatabaseCN_Macros);
        ZENVORIA_Telrivia.AddMacroParameters_OleDB(oleDbCommand, MacroProperties, profile, master, hasArticleField);
        oleDbDataReader = oleDbCommand.ExecuteReader();
        // The redirected profile may have no matching row; in that case an empty macro is returned
        // with DatabaseExists true.
        if (!oleDbDataReader.Read())
        {
          oleDbDataReader.Close();
          oleDbCommand.Dispose();
          tPMakro.DatabaseExists = true;
          return tPMakro;
        }
        // When the chosen level column is null for this row and MacroLevel is above 1, the lookup
        // falls back to MAKRO_0. For MacroLevel 0 or 1 there is no fallback, and the null leads to
        // MacroExists false.
        if (Information.IsDBNull(RuntimeHelpers.GetObjectValue(oleDbDataReader[macroColumn])) && MacroProperties.MacroLevel > 1)
        {
          macroColumn = "MAKRO_0";
          if (hasArticleField)
            sql = "SELECT " + macroColumn + ", Type FROM Tbl_Macros WHERE Id_Bewerking = ? AND Profiel = ? AND (Article = ? OR Article = '') AND Positie = ? AND Vlak = ? AND (Type < 4 OR Type = ?) ORDER BY ARTICLE DESC, TYPE DESC";
          else
            sql = "SELECT " + macroColumn + ", Type FROM Tbl_Macros WHERE Id_Bewerking = ? AND Profiel = ? AND Positie = ? AND Vlak = ? AND (Type < 4 OR Type = ?) ORDER BY TYPE DESC";
        }
        // The query runs once more, either with the fallback column or unchanged, so the reader
        // below is positioned on the row that holds the final column.
        oleDbDataReader.Close();
        oleDbCommand.Dispose();
        oleDbCommand = new OleDbCommand(sql, (OleDbConnection) DatabaseCN_Macros);
        ZENVORIA_Telrivia.AddMacroParameters_OleDB(oleDbCommand, MacroProperties, profile, master, hasArticleField);
        oleDbDataReader = oleDbCommand.ExecuteReader();
        // The result of Read is not checked here, because the previous query with the same WHERE
        // clause and parameters returned a row.
        oleDbDataReader.Read();
        int macroType = Conversions.ToInteger(oleDbDataReader["Type"]);
        bool MacroExists;
        // A null in the final column means there is no macro text. MacroLevel is reset to 0, and
        // the method goes straight to closing the reader and returning.
        if (Information.IsDBNull(RuntimeHelpers.GetObjectValue(oleDbDataReader[macroColumn])))
        {
          MacroExists = false;
          tPMakro.MacroExists = false;
          tPMakro.MacroLevel = 0;
        }
        else
        {
          MacroExists = true;
          tPMakro.MacroExists = true;
        }
        if (MacroExists)
        {
          // Up to 300000 bytes of column 0 are copied into the buffer. The unused tail stays zero,
          // and the first zero byte stops the scan below.
          int upperbound = 300000;
          byte[] buffer = new byte[300000];
          oleDbDataReader.GetBytes(0, 0L, buffer, 0, upperbound);
          string[] array;
          // Lines are stored from index 1, so index 0 stays null. Each carriage return (13) grows
          // the array by one and moves to the next slot, while carriage returns and line feeds
          // (10) are never appended. Example: bytes "G1", 13, 10, "X5", 0 give array[1] = "G1" and
          // array[2] = "X5" in an array of length 3. Every other byte becomes the char with the
          // same code.
          int lineCount = 1;
          array = new string[checked (lineCount + 1)];
          int lastIndex = Information.UBound(buffer, 1);
          for (int index = 0; index <= lastIndex; ++index)
          {
            byte value = buffer[index];
            if (value == 0)
              break;
            if (value == 13)
            {
              lineCount = checked (lineCount + 1);
              array = (string[]) Utils.CopyArray(array, new string[checked(lineCount + 1)]);
            }
            int character = value;
            if (character != 13 && character != 10)
              array[lineCount] = array[lineCount] + Conversions.ToString(Convert.ToChar(value));
          }
          // Variables reach the parser through MacroProperties before ImportMCR runs.
          MacroProperties.Variables = Variables;
          // ImportMCR replaces tPMakro entirely, so the MacroExists value set above is lost and is
          // set again once the header fields are filled.
          tPMakro = ZENVORIA_Telrivia.ImportMCR(array, MacroProperties, ProfileProperties, XRefFromMacro, ConvertCylinder);
          // The variable list from ImportMCR is passed to Get_UsedVariables together with the raw
          // lines, and the result replaces it.
          tPMakro.Variables = ZENVORIA_Telrivia.Get_UsedVariables(array, tPMakro.Variables);
          tPMakro.Info.INaam = operationName;
          // IMaster stays empty when the profile was not redirected; otherwise it names the linked
          // profile the macro came from. The comparison is ordinal and case-sensitive.
          if (Operators.CompareString(profile, MacroProperties.Profile, false) == 0)
            tPMakro.Info.IMaster = "";
          else
            tPMakro.Info.IMaster = profile;
          tPMakro.MacroExists = true;
          // The check is case-sensitive, so the MAKRO_0 fallback does not count as Makro. Makro
          // keeps the requested MacroLevel. For any other column, a Type above 3 gets 999; such a
          // row can only be the one whose Type equals IdProject. Lower Types keep the requested
          // level.
          if (Operators.CompareString(macroColumn, "Makro", false) == 0)
            tPMakro.MacroLevel = MacroProperties.MacroLevel;
          else if (macroType > 3)
            tPMakro.MacroLevel = 999;
          else
            tPMakro.MacroLevel = MacroProperties.MacroLevel;
          tPMakro.MacroType = macroType;
          // Mirroring runs over operations 1 to Aantal_Bewerkingen, so Bewerking is used as a
          // 1-based array. Every operation gets its formula FXCorr wrapped as "-(...)". MH, MC,
          // MR, MS and MA also negate XCorr; other types keep their numeric XCorr.
          if (Variables.Mirrored)
          {
            int amountOfOperations = tPMakro.Aantal_Bewerkingen;
            int operationIndex = 1;
            while (operationIndex <= amountOfOperations)
            {
              tPMakro.Bewerking[operationIndex].FXCorr = "-(" + tPMakro.Bewerking[operationIndex].FXCorr + ")";
              if (Operators.CompareString(tPMakro.Bewerking[operationIndex].Type, "MH", false) == 0)
                tPMakro.Bewerking[operationIndex].XCorr = -tPMakro.Bewerking[operationIndex].XCorr;
              else if (Operators.CompareString(tPMakro.Bewerking[operationIndex].Type, "MC", false) == 0)
              {
                // The angle is reflected as 180 minus the angle and made non-negative by adding
                // 360. Example: 30 becomes 150, while 270 becomes -90 and then 270. FPar4 and
                // Angle are refreshed from the new value so the text, angle and parameter agree.
                tPMakro.Bewerking[operationIndex].Par4 = 180f - tPMakro.Bewerking[operationIndex].Par4;
                if (tPMakro.Bewerking[operationIndex].Par4 < 0.0)
                  tPMakro.Bewerking[operationIndex].Par4 += 360f;
                tPMakro.Bewerking[operationIndex].FPar4 = Conversions.ToString(tPMakro.Bewerking[operationIndex].Par4);
                tPMakro.Bewerking[operationIndex].Angle = tPMakro.Bewerking[operationIndex].Par4;
                tPMakro.Bewerking[operationIndex].XCorr = -tPMakro.Bewerking[operationIndex].XCorr;
              }
              else if (Operators.CompareString(tPMakro.Bewerking[operationIndex].Type, "MR", false) == 0)
              {
                tPMakro.Bewerking[operationIndex].Par4 = 180f - tPMakro.Bewerking[operationIndex].Par4;
                if (tPMakro.Bewerking[operationIndex].Par4 < 0.0)
                  tPMakro.Bewerking[operationIndex].Par4 += 360f;
                tPMakro.Bewerking[operationIndex].FPar4 = Conversions.ToString(tPMakro.Bewerking[operationIndex].Par4);
                tPMakro.Bewerking[operationIndex].Angle = tPMakro.Bewerking[operationIndex].Par4;
                tPMakro.Bewerking[operationIndex].XCorr = -tPMakro.Bewerking[operationIndex].XCorr;
              }
              else if (Operators.CompareString(tPMakro.Bewerking[operationIndex].Type, "MS", false) == 0)
              {
                // MS keeps its angle in Par3 rather than Par4 but is reflected the same way; for
                // example, 200 becomes -20 and then 340.
                tPMakro.Bewerking[operationIndex].Par3 = 180f - tPMakro.Bewerking[operationIndex].Par3;
                if (tPMakro.Bewerking[operationIndex].Par3 < 0.0)
                  tPMakro.Bewerking[operationIndex].Par3 += 360f;
                tPMakro.Bewerking[operationIndex].FPar3 = Conversions.ToString(tPMakro.Bewerking[operationIndex].Par3);
                tPMakro.Bewerking[operationIndex].Angle = tPMakro.Bewerking[operationIndex].Par3;
                tPMakro.Bewerking[operationIndex].XCorr = -tPMakro.Bewerking[operationIndex].XCorr;
              }
              else if (Operators.CompareString(tPMakro.Bewerking[operationIndex].Type, "MA", false) == 0)
              {
                // MA reflects both angles and swaps them, so the range keeps its order: Par1 30
                // and Par2 60 become Par1 120 and Par2 150. par1 holds the old Par1 because Par1
                // is overwritten first.
                float par1 = tPMakro.Bewerking[operationIndex].Par1;
                tPMakro.Bewerking[operationIndex].Par1 = 180f - tPMakro.Bewerking[operationIndex].Par2;
                tPMakro.Bewerking[operationIndex].Par2 = 180f - par1;
                tPMakro.Bewerking[operationIndex].FPar1 = Conversions.ToString(tPMakro.Bewerking[operationIndex].Par1);
                tPMakro.Bewerking[operationIndex].FPar2 = Conversions.ToString(tPMakro.Bewerking[operationIndex].Par2);
                tPMakro.Bewerking[operationIndex].XCorr = -tPMakro.Bewerking[operationIndex].XCorr;
              }
              checked { ++operationIndex; }
            }
          }
        }
      }
      // Reached after a successful parse, when the macro column was null, or when the first query
      // found no row; each case returns with DatabaseExists true.
      oleDbDataReader.Close();
      oleDbCommand.Dispose();
      tPMakro.DatabaseExists = true;
      return tPMakro;
    }

    /// <summary>
    /// Runs the same lookup as Get_Macro_OleDB for a SQLite connection, which is passed as object
    /// and cast to SQLiteConnection. It differs in using named parameters and in catching a failure
    /// of the first Tbl_Macros query.
    /// </summary>
    private static ZENVORIA_Telrivia.Type_Makro Get_Macro_SQLite(
      ZENVORIA_Telrivia.Type_MacroProperties MacroProperties,
      ZENVORIA_Telrivia.Type_ProfileProperties ProfileProperties,
      ZENVORIA_Telrivia.Type_Variables Variables,
      bool XRefFromMacro,
      bool ConvertCylinder,
      object DatabaseCN_Macros)
    {
      string profile = MacroProperties.Profile;
      string article = MacroProperties.Article;
      ZENVORIA_Telrivia.Type_Makro tPMakro = default (ZENVORIA_Telrivia.Type_Makro);
      string master = default (string);
      string sql;
      string macroColumn;
      int version;
      System.Data.SQLite.SQLiteCommand sqLiteCommand;
      System.Data.SQLite.SQLiteDataReader sqLiteDataReader;
      // Whether the Article column exists decides if master resolution runs and which query and
      // parameter set are used.
      bool hasArticleField = ZENVORIA_Telrivia.checkField_SQLite((System.Data.SQLite.SQLiteConnection) DatabaseCN_Macros, "Tbl_Macros", "Article");
      if (hasArticleField)
      {
        sql = "SELECT * FROM Tbl_Version";
        sqLiteCommand = new System.Data.SQLite.SQLiteCommand(sql, (System.Data.SQLite.SQLiteConnection) DatabaseCN_Macros);
        sqLiteDataReader = sqLiteCommand.ExecuteReader();
        if (sqLiteDataReader.HasRows)
        {
          sqLiteDataReader.Read();
          version = Conversions.ToInteger(sqLiteDataReader["Version"]);
        }
        else
          version = 0;
        // Version 104 and above look up a master article in Tbl_Articles. Otherwise, or when no
        // mapping row exists, the article is used as master.
        if (version >= 104)
        {
          sql = "SELECT * FROM Tbl_Articles WHERE ActionID = @Id AND Article = @Article";
          sqLiteCommand = new System.Data.SQLite.SQLiteCommand(sql, (System.Data.SQLite.SQLiteConnection) DatabaseCN_Macros);
          sqLiteCommand.Parameters.AddWithValue("@Id", MacroProperties.Id);
          sqLiteCommand.Parameters.AddWithValue("@Article", article ?? "");
          sqLiteDataReader = sqLiteCommand.ExecuteReader();
          if (sqLiteDataReader.HasRows)
          {
            sqLiteDataReader.Read();
            master = Conversions.ToString(sqLiteDataReader["Master"]);
          }
          else
            master = article;
        }
        else
          master = article;
        // ARTICLE DESC ranks a row for the specific article above the empty-article row, and TYPE
        // DESC then ranks higher Types first.
        sql = "SELECT * FROM Tbl_Macros WHERE Id_Bewerking = @Id And Profiel = @Profile AND (Article = @Article OR Article = '') AND Positie = @Pos AND Vlak = @Face AND (Type < 4 OR Type = @IdProject) ORDER BY ARTICLE DESC, TYPE DESC";
      }
      else
        sql = "SELECT * FROM Tbl_Macros WHERE Id_Bewerking = @Id And Profiel = @Profile AND Positie = @Pos AND Vlak = @Face AND (Type < 4 OR Type = @IdProject) ORDER BY TYPE DESC";
      sqLiteCommand = new System.Data.SQLite.SQLiteCommand(sql, (System.Data.SQLite.SQLiteConnection) DatabaseCN_Macros);
      ZENVORIA_Telrivia.AddMacroParameters_SQLite(sqLiteCommand, MacroProperties, profile, master, hasArticleField);
      // A failure here shows a message box and returns a default Type_Makro whose DatabaseExists
      // stays false, unlike the not-found returns, which set it true.
      try
      {
        sqLiteDataReader = sqLiteCommand.ExecuteReader();
      }
      catch (Exception ex)
      {
        ProjectData.SetProjectError(ex);
        Interaction.MsgBox("No connection!");
        ProjectData.ClearProjectError();
        return default (ZENVORIA_Telrivia.Type_Makro);
      }
      if (sqLiteDataReader.HasRows)
      {
        sqLiteDataReader.Read();
        string operationName = Conversions.ToString(sqLiteDataReader["Bewerking"]);
        // Column and link choice follow the OleDb version. Level 0 and Type 1 read Makro and
        // follow LinkedToAdmin; Type 2 reads Makro_ plus MacroLevel and follows LinkedToUser;
        // anything else reads Makro_ plus MacroLevel with no redirect. Empty and "$MASTER" links
        // are ignored.
        if (MacroProperties.SecurityLevel == 0)
        {
          macroColumn = "Makro";
          if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(sqLiteDataReader["LinkedToAdmin"])) && Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(sqLiteDataReader["LinkedToAdmin"], "", false), Operators.CompareObjectNotEqual(sqLiteDataReader["LinkedToAdmin"], "$MASTER", false))))
            profile = Conversions.ToString(sqLiteDataReader["LinkedToAdmin"]);
        }
        else if (Operators.ConditionalCompareObjectEqual(sqLiteDataReader["Type"], 1, false))
        {
          if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(sqLiteDataReader["LinkedToAdmin"])) && Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(sqLiteDataReader["LinkedToAdmin"], "", false), Operators.CompareObjectNotEqual(sqLiteDataReader["LinkedToAdmin"], "$MASTER", false))))
            profile = Conversions.ToString(sqLiteDataReader["LinkedToAdmin"]);
          macroColumn = "Makro";
        }
        else if (Operators.ConditionalCompareObjectEqual(sqLiteDataReader["Type"], 2, false))
        {
          if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(sqLiteDataReader["LinkedToUser"])) && Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(sqLiteDataReader["LinkedToUser"], "", false), Operators.CompareObjectNotEqual(sqLiteDataReader["LinkedToUser"], "$MASTER", false))))
            profile = Conversions.ToString(sqLiteDataReader["LinkedToUser"]);
          macroColumn = "Makro_" + Conversions.ToString(MacroProperties.MacroLevel);
        }
        else
          macroColumn = "Makro_" + Conversions.ToString(MacroProperties.MacroLevel);
        // Selecting only the chosen column and Type makes the macro text column 0 for GetBytes.
        if (hasArticleField)
          sql = "SELECT " + macroColumn + ", Type FROM Tbl_Macros WHERE Id_Bewerking = @Id AND Profiel = @Profile AND (Article = @Article OR Article = '') AND Positie = @Pos AND Vlak = @Face AND (Type < 4 OR Type = @IdProject) ORDER BY ARTICLE DESC, TYPE DESC";
        else
          sql = "SELECT " + macroColumn + ", Type FROM Tbl_Macros WHERE Id_Bewerking = @Id AND Profiel = @Profile AND Positie = @Pos AND Vlak = @Face AND (Type < 4 OR Type = @IdProject) ORDER BY TYPE DESC";
        sqLiteDataReader.Close();
        sqLiteCommand.Dispose();
        sqLiteCommand = new System.Data.SQLite.SQLiteCommand(sql, (System.Data.SQLite.SQLiteConnection) DatabaseCN_Macros);
        ZENVORIA_Telrivia.AddMacroParameters_SQLite(sqLiteCommand, MacroProperties, profile, master, hasArticleField);
        sqLiteDataReader = sqLiteCommand.ExecuteReader();
        // If the redirected profile has no row, an empty macro is returned with DatabaseExists
        // true.
        if (!sqLiteDataReader.Read())
        {
          sqLiteDataReader.Close();
          sqLiteCommand.Dispose();
          tPMakro.DatabaseExists = true;
          return tPMakro;
        }
        // A null level column with MacroLevel above 1 falls back to MAKRO_0; levels 0 and 1 get no
        // fallback.
        if (Information.IsDBNull(RuntimeHelpers.GetObjectValue(sqLiteDataReader[macroColumn])) && MacroProperties.MacroLevel > 1)
        {
          macroColumn = "MAKRO_0";
          if (hasArticleField)
            sql = "SELECT " + macroColumn + ", Type FROM Tbl_Macros WHERE Id_Bewerking = @Id AND Profiel = @Profile AND (Article = @Article OR Article = '') AND Positie = @Pos AND Vlak = @Face AND (Type < 4 OR Type = @IdProject) ORDER BY ARTICLE DESC, TYPE DESC";
          else
            sql = "SELECT " + macroColumn + ", Type FROM Tbl_Macros WHERE Id_Bewerking = @Id AND Profiel = @Profile AND Positie = @Pos AND Vlak = @Face AND (Type < 4 OR Type = @IdProject) ORDER BY TYPE DESC";
        }
        sqLiteDataReader.Close();
        sqLiteCommand.Dispose();
        sqLiteCommand = new System.Data.SQLite.SQLiteCommand(sql, (System.Data.SQLite.SQLiteConnection) DatabaseCN_Macros);
        ZENVORIA_Telrivia.AddMacroParameters_SQLite(sqLiteCommand, MacroProperties, profile, master, hasArticleField);
        // This final query, repeated even when there was no fallback, leaves the reader on the row
        // whose column is parsed.
        sqLiteDataReader = sqLiteCommand.ExecuteReader();
        sqLiteDataReader.Read();
        int macroType = Conversions.ToInteger(sqLiteDataReader["Type"]);
        bool MacroExists;
        // A null final column yields MacroExists false and MacroLevel 0.
        if (Information.IsDBNull(RuntimeHelpers.GetObjectValue(sqLiteDataReader[macroColumn])))
        {
          MacroExists = false;
          tPMakro.MacroExists = false;
          tPMakro.MacroLevel = 0;
        }
        else
        {
          MacroExists = true;
          tPMakro.MacroExists = true;
        }
        if (MacroExists)
        {
          // At most 300000 bytes are read, and scanning stops at the first zero byte.
          int upperbound = 300000;
          byte[] buffer = new byte[300000];
          sqLiteDataReader.GetBytes(0, 0L, buffer, 0, upperbound);
          string[] array;
          // Lines start at index 1. Each carriage return opens a new slot, and carriage returns
          // and line feeds are dropped from the text.
          int lineCount = 1;
          array = new string[checked (lineCount + 1)];
          int lastIndex = Information.UBound(buffer, 1);
          for (int index = 0; index <= lastIndex; ++index)
          {
            byte value = buffer[index];
            if (value == 0)
              break;
            if (value == 13)
            {
              lineCount = checked (lineCount + 1);
              array = (string[]) Utils.CopyArray(array, new string[checked(lineCount + 1)]);
            }
            int character = value;
            if (character != 13 && character != 10)
              array[lineCount] = array[lineCount] + Conversions.ToString(Convert.ToChar(value));
          }
          MacroProperties.Variables = Variables;
          // ImportMCR overwrites tPMakro, so MacroExists and the level are set again afterwards.
          tPMakro = ZENVORIA_Telrivia.ImportMCR(array, MacroProperties, ProfileProperties, XRefFromMacro, ConvertCylinder);
          tPMakro.Variables = ZENVORIA_Telrivia.Get_UsedVariables(array, tPMakro.Variables);
          tPMakro.Info.INaam = operationName;
          if (Operators.CompareString(profile, MacroProperties.Profile, false) == 0)
            tPMakro.Info.IMaster = "";
          else
            tPMakro.Info.IMaster = profile;
          tPMakro.MacroExists = true;
          // The comparison is ordinal, so the MAKRO_0 fallback is not "Makro" and its level
          // depends on Type, with 999 for the IdProject row (Type above 3).
          if (Operators.CompareString(macroColumn, "Makro", false) == 0)
            tPMakro.MacroLevel = MacroProperties.MacroLevel;
          else if (macroType > 3)
            tPMakro.MacroLevel = 999;
          else
            tPMakro.MacroLevel = MacroProperties.MacroLevel;
          tPMakro.MacroType = macroType;
          // Mirroring matches the OleDb version. FXCorr is wrapped as "-(...)" for every
          // operation, XCorr is negated for MH, MC, MR, MS and MA, and their angles become 180
          // minus the angle, kept non-negative.
          if (Variables.Mirrored)
          {
            int amountOfOperations = tPMakro.Aantal_Bewerkingen;
            int operationIndex = 1;
            while (operationIndex <= amountOfOperations)
            {
              tPMakro.Bewerking[operationIndex].FXCorr = "-(" + tPMakro.Bewerking[operationIndex].FXCorr + ")";
              if (Operators.CompareString(tPMakro.Bewerking[operationIndex].Type, "MH", false) == 0)
                tPMakro.Bewerking[operationIndex].XCorr = -tPMakro.Bewerking[operationIndex].XCorr;
              else if (Operators.CompareString(tPMakro.Bewerking[operationIndex].Type, "MC", false) == 0)
              {
                tPMakro.Bewerking[operationIndex].Par4 = 180f - tPMakro.Bewerking[operationIndex].Par4;
                if (tPMakro.Bewerking[operationIndex].Par4 < 0.0)
                  tPMakro.Bewerking[operationIndex].Par4 += 360f;
                tPMakro.Bewerking[operationIndex].FPar4 = Conversions.ToString(tPMakro.Bewerking[operationIndex].Par4);
                tPMakro.Bewerking[operationIndex].Angle = tPMakro.Bewerking[operationIndex].Par4;
                tPMakro.Bewerking[operationIndex].XCorr = -tPMakro.Bewerking[operationIndex].XCorr;
              }
              else if (Operators.CompareString(tPMakro.Bewerking[operationIndex].Type, "MR", false) == 0)
              {
                tPMakro.Bewerking[operationIndex].Par4 = 180f - tPMakro.Bewerking[operationIndex].Par4;
                if (tPMakro.Bewerking[operationIndex].Par4 < 0.0)
                  tPMakro.Bewerking[operationIndex].Par4 += 360f;
                tPMakro.Bewerking[operationIndex].FPar4 = Conversions.ToString(tPMakro.Bewerking[operationIndex].Par4);
                tPMakro.Bewerking[operationIndex].Angle = tPMakro.Bewerking[operationIndex].Par4;
                tPMakro.Bewerking[operationIndex].XCorr = -tPMakro.Bewerking[operationIndex].XCorr;
              }
              else if (Operators.CompareString(tPMakro.Bewerking[operationIndex].Type, "MS", false) == 0)
              {
                tPMakro.Bewerking[operationIndex].Par3 = 180f - tPMakro.Bewerking[operationIndex].Par3;
                if (tPMakro.Bewerking[operationIndex].Par3 < 0.0)
                  tPMakro.Bewerking[operationIndex].Par3 += 360f;
                tPMakro.Bewerking[operationIndex].FPar3 = Conversions.ToString(tPMakro.Bewerking[operationIndex].Par3);
                tPMakro.Bewerking[operationIndex].Angle = tPMakro.Bewerking[operationIndex].Par3;
                tPMakro.Bewerking[operationIndex].XCorr = -tPMakro.Bewerking[operationIndex].XCorr;
              }
              else if (Operators.CompareString(tPMakro.Bewerking[operationIndex].Type, "MA", false) == 0)
              {
                // The old Par1 is saved before Par1 is overwritten; both angles are then reflected
                // and swapped.
                float par1 = tPMakro.Bewerking[operationIndex].Par1;
                tPMakro.Bewerking[operationIndex].Par1 = 180f - tPMakro.Bewerking[operationIndex].Par2;
                tPMakro.Bewerking[operationIndex].Par2 = 180f - par1;
                tPMakro.Bewerking[operationIndex].FPar1 = Conversions.ToString(tPMakro.Bewerking[operationIndex].Par1);
                tPMakro.Bewerking[operationIndex].FPar2 = Conversions.ToString(tPMakro.Bewerking[operationIndex].Par2);
                tPMakro.Bewerking[operationIndex].XCorr = -tPMakro.Bewerking[operationIndex].XCorr;
              }
              checked { ++operationIndex; }
            }
          }
        }
      }
      // Every path that does not throw and does not return early ends here with DatabaseExists
      // true.
      sqLiteDataReader.Close();
      sqLiteCommand.Dispose();
      tPMakro.DatabaseExists = true;
      return tPMakro;
    }
  }
}
