/*
 * Opens and closes database connections for three engines: Access through OLE DB, SQLite through
 * System.Data.SQLite, and MariaDB through MySqlConnector. Connect_Database reads the engine and
 * its settings from Machine.cfg and hands them to the matching connect method. Each connect method
 * writes its new connection back through a ref parameter and keeps a connection that is already
 * open. Each disconnect method closes and disposes the connection, then sets the caller's
 * reference to null. Most failures are swallowed and reported as a false result, some after a
 * message box. Closing an Access connection also needs ZENVORIA_License.License to hold the
 * matching licence string first.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MySqlConnector;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SQLite;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using GarneTix.My;

namespace GarneTix;

public class ZENVORIA_Databases
{
	/// <summary>
	/// Oledb_DisConnect compares this with ZENVORIA_License.License, and the Access connection is
	/// closed only when the two match exactly.
	/// </summary>
	private const string Licentiecode = "YOUR_LICENSE_CODE";

	/// <summary>
	/// Shared slot for an Access connection. The methods in this class never read or assign it
	/// themselves, so a caller passes it by ref to Oledb_Connect and Oledb_DisConnect.
	/// </summary>
	private static DbConnection m_ZENVORIA_OleDbConnection;

	private static DbConnection m_ZENVORIA_SQLiteConnection;

	private static DbConnection m_ZENVORIA_MariaDBConnection;

	/// <summary>
	/// Counts the Connect_Database calls that found no Machine.cfg, stopping at 2. Nothing in this
	/// class reads it.
	/// </summary>
	private static int connectAttempts;

	public static DbConnection ZENVORIA_OleDbConnection
	{
		get
		{
			return m_ZENVORIA_OleDbConnection;
		}
		set
		{
			DbConnection oleDbConnection = value;
			m_ZENVORIA_OleDbConnection = oleDbConnection;
		}
	}

	public static DbConnection ZENVORIA_SQLiteConnection
	{
		get
		{
			return m_ZENVORIA_SQLiteConnection;
		}
		set
		{
			DbConnection sQLiteConnection = value;
			m_ZENVORIA_SQLiteConnection = sQLiteConnection;
		}
	}

	public static DbConnection ZENVORIA_MariaDBConnection
	{
		get
		{
			return m_ZENVORIA_MariaDBConnection;
		}
		set
		{
			DbConnection mariaDBConnection = value;
			m_ZENVORIA_MariaDBConnection = mariaDBConnection;
		}
	}

	/// <summary>
	/// Asks OleDbEnumerator for the installed OLE DB providers and keeps the names containing
	/// "ACE.OLEDB" or "Jet.OLEDB". For example, "Microsoft.ACE.OLEDB.12.0" is kept and "SQLOLEDB"
	/// is dropped. The list can be empty, and Oledb_Connect then falls back to its default provider
	/// strings.
	/// </summary>
	public static List<string> Get_AllProviders()
	{
		OleDbEnumerator val = new OleDbEnumerator();
		List<string> list = new List<string>();
		DataTable elements = val.GetElements();
		list.Clear();
		IEnumerator enumerator = default(IEnumerator);
		try
		{
			enumerator = elements.Rows.GetEnumerator();
			while (enumerator.MoveNext())
			{
				DataRow val2 = (DataRow)enumerator.Current;
				string text = Conversions.ToString(val2["SOURCES_NAME"]);
				// The match is case-sensitive, and the non-short-circuit | evaluates both Contains
				// calls.
				if (text.Contains("ACE.OLEDB") | text.Contains("Jet.OLEDB"))
				{
					list.Add(Conversions.ToString(val2["SOURCES_NAME"]));
				}
			}
		}
		finally
		{
			if (enumerator is IDisposable)
			{
				(enumerator as IDisposable).Dispose();
			}
		}
		return list;
	}

	/// <summary>
	/// Connect_Database takes the settings, chooses the engine from ENGINE and returns that connect
	/// method's result. DATABASE is a file path for SQLITE and ACCESS and a schema name for
	/// MARIADB. The result is false when the file is missing, the engine is not recognised or the
	/// connect fails. On .NET Framework, the two attributes let the catch blocks below receive
	/// corrupted-state exceptions such as AccessViolationException.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	public static bool Connect_Database(ref DbConnection DbCn)
	{
		bool connected = false;
		// The config is looked up in the process's current working directory, which depends on how
		// the program was started, not on where the executable lives.
		string text = Path.Combine(Environment.CurrentDirectory, "Machine.cfg");
		string text9;
		string text10;
		string text11;
		string text12;
		string text13;
		string text14;
		// All six settings come from the TELRIVIA_CONFIG section; when the file is absent none are
		// read and the method returns before any connect is tried.
		if (File.Exists(text))
		{
			text9 = ZENVORIA_Functions.ReadValue(text, "TELRIVIA_CONFIG", "DATABASE");
			text10 = ZENVORIA_Functions.ReadValue(text, "TELRIVIA_CONFIG", "ADDRESS");
			text11 = ZENVORIA_Functions.ReadValue(text, "TELRIVIA_CONFIG", "PORT");
			text12 = ZENVORIA_Functions.ReadValue(text, "TELRIVIA_CONFIG", "USERID");
			text13 = ZENVORIA_Functions.ReadValue(text, "TELRIVIA_CONFIG", "PASSWORD");
			text14 = ZENVORIA_Functions.ReadValue(text, "TELRIVIA_CONFIG", "ENGINE");
		}
		else
		{
			if (connectAttempts < 2)
			{
				connectAttempts = checked(connectAttempts + 1);
			}
			return false;
		}
		try
		{
			// The compare is exact and case-sensitive, so "MariaDB" or "sqlite" reaches the final
			// else and the method returns false.
			if (Operators.CompareString(text14, "MARIADB", TextCompare: false) == 0)
			{
				// The arguments must follow the parameter order Database, UserID, Address, Port,
				// Password, which differs from the order the settings were read in. Swapping them
				// would pass the wrong values.
				connected = MariaDB_Connect(ref DbCn, text9, text12, text10, text11, text13);
			}
			else if (Operators.CompareString(text14, "SQLITE", TextCompare: false) == 0)
			{
				connected = SQLite_Connect(ref DbCn, text9);
			}
			else if (Operators.CompareString(text14, "ACCESS", TextCompare: false) == 0)
			{
				connected = Oledb_Connect(ref DbCn, text9);
			}
			else
			{
				connected = false;
			}
		}
		catch (Exception ex)
		{
			// An exception thrown by a connect method is shown in a message box, and connected
			// stays false.
			ProjectData.SetProjectError(ex);
			Exception ex2 = ex;
			Interaction.MsgBox(ex2.Message, MsgBoxStyle.OkOnly, null);
			ProjectData.ClearProjectError();
		}
		return connected;
	}

	/// <summary>
	/// Opens an Access file through OLE DB, trying up to three provider strings in turn. If OledbCn
	/// is already open it is kept as is and true is returned.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	public static bool Oledb_Connect(ref DbConnection OledbCn, string Database)
	{
		bool showDiagnostics = false;
		bool result = false;
		// showDiagnostics is always false, so these Ctrl-key diagnostic boxes never show.
		if (MyProject.Computer.Keyboard.CtrlKeyDown && showDiagnostics)
		{
			Interaction.MsgBox("Oledb_Connect");
		}
		// The provider list is built before the open-state check, so it is enumerated even when an
		// open connection is about to be reused.
		List<string> list = Get_AllProviders();
		if (Information.IsNothing(OledbCn) || OledbCn.State != ConnectionState.Open)
		{
			string arg;
			string text;
			string text2;
			// A 64-bit process takes the first ACE version found in the order 15.0, 12.0, 16.0, or
			// 15.0 when none is listed. For example, with only 16.0 installed the first try uses
			// 16.0, and the fallbacks are 12.0 and then 16.0 again.
			if (Environment.Is64BitProcess)
			{
				if (list.Contains("Microsoft.ACE.OLEDB.15.0"))
				{
					arg = "Provider=Microsoft.ACE.OLEDB.15.0; Data Source=" + Database + "; Persist Security Info=False;";
				}
				else if (list.Contains("Microsoft.ACE.OLEDB.12.0"))
				{
					arg = "Provider=Microsoft.ACE.OLEDB.12.0; Data Source=" + Database + "; Persist Security Info=False;";
				}
				else if (list.Contains("Microsoft.ACE.OLEDB.16.0"))
				{
					arg = "Provider=Microsoft.ACE.OLEDB.16.0; Data Source=" + Database + "; Persist Security Info=False;";
				}
				else
				{
					arg = "Provider=Microsoft.ACE.OLEDB.15.0; Data Source=" + Database + "; Persist Security Info=False;";
				}
				text = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + Database + "; Persist Security Info=False;";
				text2 = "Provider=Microsoft.ACE.OLEDB.16.0; Data Source=" + Database + "; Persist Security Info=False;";
			}
			else
			{
				// A 32-bit process tries Jet 4.0 first, then ACE 12.0 and ACE 16.0, without
				// consulting the provider list.
				arg = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Database;
				text = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + Database + "; Persist Security Info=False;";
				text2 = "Provider=Microsoft.ACE.OLEDB.16.0;Data Source=" + Database + "; Persist Security Info=False;";
			}
			try
			{
				// When the file does not exist, no provider is tried and false is returned with no
				// message. The fallback strings are used only when this first Open throws.
				if (File.Exists(Database))
				{
					OledbCn = new OleDbConnection(arg);
					OledbCn.Open();
					result = true;
				}
			}
			catch (AccessViolationException ex2)
			{
				ProjectData.SetProjectError(ex2);
				AccessViolationException ex = ex2;
				Interaction.MsgBox("AccessViolationException : " + ex.Message, MsgBoxStyle.OkOnly, null);
				Interaction.MsgBox("AccessViolationException Source : " + ex.Source, MsgBoxStyle.OkOnly, null);
				Interaction.MsgBox("AccessViolationException Stack : " + ex.StackTrace, MsgBoxStyle.OkOnly, null);
				ProjectData.ClearProjectError();
			}
			catch (StackOverflowException ex4)
			{
				ProjectData.SetProjectError(ex4);
				StackOverflowException ex3 = ex4;
				Interaction.MsgBox("StackOverflowException : " + ex3.Message, MsgBoxStyle.OkOnly, null);
				Interaction.MsgBox("StackOverflowException Source : " + ex3.Source, MsgBoxStyle.OkOnly, null);
				Interaction.MsgBox("StackOverflowException Stack: " + ex3.StackTrace, MsgBoxStyle.OkOnly, null);
				ProjectData.ClearProjectError();
			}
			catch (SEHException ex6)
			{
				ProjectData.SetProjectError(ex6);
				SEHException ex5 = ex6;
				Interaction.MsgBox("SEHException : " + ex5.Message, MsgBoxStyle.OkOnly, null);
				Interaction.MsgBox("SEHException Result : " + Conversions.ToString(ex5.ErrorCode), MsgBoxStyle.OkOnly, null);
				Interaction.MsgBox("SEHException Source : " + ex5.Source, MsgBoxStyle.OkOnly, null);
				Interaction.MsgBox("SEHException Stack: " + ex5.StackTrace, MsgBoxStyle.OkOnly, null);
				ProjectData.ClearProjectError();
			}
			catch (Exception ex8)
			{
				ProjectData.SetProjectError(ex8);
				Exception ex7 = ex8;
				try
				{
					// On failure OledbCn keeps the unopened connection from this attempt; a later
					// call sees that it is not open and connects again.
					OledbCn = new OleDbConnection(text);
					OledbCn.Open();
					result = true;
				}
				catch (AccessViolationException ex10)
				{
					ProjectData.SetProjectError(ex10);
					AccessViolationException ex9 = ex10;
					Interaction.MsgBox("AccessViolationException : " + ex9.Message, MsgBoxStyle.OkOnly, null);
					Interaction.MsgBox("AccessViolationException Source : " + ex9.Source, MsgBoxStyle.OkOnly, null);
					Interaction.MsgBox("AccessViolationException Stack : " + ex9.StackTrace, MsgBoxStyle.OkOnly, null);
					ProjectData.ClearProjectError();
				}
				catch (StackOverflowException ex12)
				{
					ProjectData.SetProjectError(ex12);
					StackOverflowException ex11 = ex12;
					Interaction.MsgBox("StackOverflowException : " + ex11.Message, MsgBoxStyle.OkOnly, null);
					Interaction.MsgBox("StackOverflowException Source : " + ex11.Source, MsgBoxStyle.OkOnly, null);
					Interaction.MsgBox("StackOverflowException Stack: " + ex11.StackTrace, MsgBoxStyle.OkOnly, null);
					ProjectData.ClearProjectError();
				}
				catch (SEHException ex14)
				{
					ProjectData.SetProjectError(ex14);
					SEHException ex13 = ex14;
					Interaction.MsgBox("SEHException : " + ex13.Message, MsgBoxStyle.OkOnly, null);
					Interaction.MsgBox("SEHException Result : " + Conversions.ToString(ex13.ErrorCode), MsgBoxStyle.OkOnly, null);
					Interaction.MsgBox("SEHException Source : " + ex13.Source, MsgBoxStyle.OkOnly, null);
					Interaction.MsgBox("SEHException Stack: " + ex13.StackTrace, MsgBoxStyle.OkOnly, null);
					ProjectData.ClearProjectError();
				}
				catch (Exception ex16)
				{
					ProjectData.SetProjectError(ex16);
					Exception ex15 = ex16;
					try
					{
						OledbCn = new OleDbConnection(text2);
						OledbCn.Open();
						result = true;
					}
					catch (AccessViolationException ex18)
					{
						ProjectData.SetProjectError(ex18);
						AccessViolationException ex17 = ex18;
						Interaction.MsgBox("AccessViolationException : " + ex17.Message, MsgBoxStyle.OkOnly, null);
						Interaction.MsgBox("AccessViolationException Source : " + ex17.Source, MsgBoxStyle.OkOnly, null);
						Interaction.MsgBox("AccessViolationException Stack : " + ex17.StackTrace, MsgBoxStyle.OkOnly, null);
						ProjectData.ClearProjectError();
					}
					catch (StackOverflowException ex20)
					{
						ProjectData.SetProjectError(ex20);
						StackOverflowException ex19 = ex20;
						Interaction.MsgBox("StackOverflowException : " + ex19.Message, MsgBoxStyle.OkOnly, null);
						Interaction.MsgBox("StackOverflowException Source : " + ex19.Source, MsgBoxStyle.OkOnly, null);
						Interaction.MsgBox("StackOverflowException Stack: " + ex19.StackTrace, MsgBoxStyle.OkOnly, null);
						ProjectData.ClearProjectError();
					}
					catch (SEHException ex22)
					{
						ProjectData.SetProjectError(ex22);
						SEHException ex21 = ex22;
						Interaction.MsgBox("SEHException : " + ex21.Message, MsgBoxStyle.OkOnly, null);
						Interaction.MsgBox("SEHException Result : " + Conversions.ToString(ex21.ErrorCode), MsgBoxStyle.OkOnly, null);
						Interaction.MsgBox("SEHException Source : " + ex21.Source, MsgBoxStyle.OkOnly, null);
						Interaction.MsgBox("SEHException Stack: " + ex21.StackTrace, MsgBoxStyle.OkOnly, null);
						ProjectData.ClearProjectError();
					}
					catch (Exception ex24)
					{
						ProjectData.SetProjectError(ex24);
						Exception ex23 = ex24;
						ProjectData.ClearProjectError();
					}
					ProjectData.ClearProjectError();
				}
				ProjectData.ClearProjectError();
			}
		}
		else
		{
			// An open connection is reused, and the Database argument is ignored. Switching to
			// another file therefore needs Oledb_DisConnect first.
			result = true;
			if (MyProject.Computer.Keyboard.CtrlKeyDown && showDiagnostics)
			{
				Interaction.MsgBox("Already existing!");
			}
		}
		if (MyProject.Computer.Keyboard.CtrlKeyDown && showDiagnostics)
		{
			Interaction.MsgBox(result);
		}
		return result;
	}

	/// <summary>
	/// Closes and disposes OledbCn and sets the caller's reference to null. This happens only when
	/// ZENVORIA_License.License equals the licence constant; otherwise a message box is shown and
	/// the connection stays open.
	/// </summary>
	public static void Oledb_DisConnect(ref DbConnection OledbCn)
	{
		bool showDiagnostics = false;
		if (MyProject.Computer.Keyboard.CtrlKeyDown && showDiagnostics)
		{
			Interaction.MsgBox("Oledb_DisConnect");
		}
		if (Operators.CompareString(ZENVORIA_License.License, Licentiecode, TextCompare: false) == 0)
		{
			try
			{
				// A null reference is a no-op. If Close or Dispose throws, the exception is
				// swallowed and the caller's reference may not be set to null.
				if (!Information.IsNothing(OledbCn))
				{
					OledbCn.Close();
					OledbCn.Dispose();
					OledbCn = null;
					if (MyProject.Computer.Keyboard.CtrlKeyDown && showDiagnostics)
					{
						Interaction.MsgBox("Disconnected");
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				ProjectData.ClearProjectError();
			}
		}
		else
		{
			Interaction.MsgBox("License incorrect!");
		}
	}

	/// <summary>
	/// SQLite_Connect builds a "Data Source=&lt;path&gt;" connection string and opens it. Any
	/// failure is swallowed without a message and gives false. An already open connection is kept,
	/// and true is returned.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	public static bool SQLite_Connect(ref DbConnection SQLiteConn, string Database)
	{
		bool showDiagnostics = false;
		bool result = false;
		if (MyProject.Computer.Keyboard.CtrlKeyDown && showDiagnostics)
		{
			Interaction.MsgBox("SQLite_Connect");
		}
		if (Information.IsNothing(SQLiteConn) || SQLiteConn.State != ConnectionState.Open)
		{
			try
			{
				File.Exists(Database);
				string connectionString = "Data Source=" + Database + "; Integrated Security=true";
				SQLiteConn = new SQLiteConnection
				{
					ConnectionString = connectionString
				};
				SQLiteConn.Open();
				result = true;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				ProjectData.ClearProjectError();
			}
		}
		else
		{
			result = true;
			if (MyProject.Computer.Keyboard.CtrlKeyDown && showDiagnostics)
			{
				Interaction.MsgBox("Already existing!");
			}
		}
		if (MyProject.Computer.Keyboard.CtrlKeyDown && showDiagnostics)
		{
			Interaction.MsgBox(result);
		}
		return result;
	}

	/// <summary>
	/// SQLite_DisConnect closes, disposes and sets the caller's reference to null, with no licence
	/// check, unlike Oledb_DisConnect. A null reference is a no-op, and exceptions are swallowed.
	/// </summary>
	public static void SQLite_DisConnect(ref DbConnection SQLiteConn)
	{
		bool showDiagnostics = false;
		if (MyProject.Computer.Keyboard.CtrlKeyDown && showDiagnostics)
		{
			Interaction.MsgBox("SQLite_DisConnect");
		}
		try
		{
			if (!Information.IsNothing(SQLiteConn))
			{
				SQLiteConn.Close();
				SQLiteConn.Dispose();
				SQLiteConn = null;
				if (MyProject.Computer.Keyboard.CtrlKeyDown && showDiagnostics)
				{
					Interaction.MsgBox("Disconnected");
				}
			}
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			Exception ex2 = ex;
			ProjectData.ClearProjectError();
		}
	}

	/// <summary>
	/// MariaDB_Connect opens a MySqlConnector connection built from the separate settings. Unlike
	/// the SQLite path, a failure shows the exception message before false is returned. An already
	/// open connection is reused, and the arguments are ignored.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	[SecurityCritical]
	public static bool MariaDB_Connect(ref DbConnection MariaDBConn, string Database, string UserID, string Address, string Port, string Password)
	{
		bool showDiagnostics = false;
		bool result = false;
		if (MyProject.Computer.Keyboard.CtrlKeyDown && showDiagnostics)
		{
			Interaction.MsgBox("SQLite_Connect");
		}
		if (Information.IsNothing(MariaDBConn) || MariaDBConn.State != ConnectionState.Open)
		{
			try
			{
				File.Exists(Database);
				// For example, Address "dbhost", Port "3306" and Database "tickets" give
				// "server=dbhost;port=3306;userid=…;password=…;database=tickets". The port stays
				// the text read from the config.
				string cs = "server=" + Address + ";port=" + Port + ";userid=" + UserID + ";password=" + Password + ";database=" + Database;
				MariaDBConn = new MySqlConnection();
				MariaDBConn.ConnectionString = cs;
				MariaDBConn.Open();
				result = true;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				Interaction.MsgBox(ex2.Message);
				ProjectData.ClearProjectError();
			}
		}
		else
		{
			result = true;
			if (MyProject.Computer.Keyboard.CtrlKeyDown && showDiagnostics)
			{
				Interaction.MsgBox("Already existing!");
			}
		}
		if (MyProject.Computer.Keyboard.CtrlKeyDown && showDiagnostics)
		{
			Interaction.MsgBox(result);
		}
		return result;
	}

	/// <summary>
	/// MariaDB_DisConnect closes, disposes and sets the caller's reference to null. A null
	/// reference is a no-op, and Close or Dispose exceptions are swallowed.
	/// </summary>
	public static void MariaDB_DisConnect(ref DbConnection MariaDBConn)
	{
		bool showDiagnostics = false;
		if (MyProject.Computer.Keyboard.CtrlKeyDown && showDiagnostics)
		{
			Interaction.MsgBox("MariaDB_DisConnect");
		}
		try
		{
			if (!Information.IsNothing(MariaDBConn))
			{
				MariaDBConn.Close();
				MariaDBConn.Dispose();
				MariaDBConn = null;
				if (MyProject.Computer.Keyboard.CtrlKeyDown && showDiagnostics)
				{
					Interaction.MsgBox("Disconnected");
				}
			}
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			Exception ex2 = ex;
			ProjectData.ClearProjectError();
		}
	}
}
