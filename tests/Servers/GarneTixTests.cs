/*
 * Runs the macro-reading and macro-conversion methods of ZENVORIA_Telrivia against a SQLite file
 * or a MariaDB schema that each test fills itself. Every read test builds the database first, then
 * calls the code under test inside a Dialogs scope so that message boxes are closed and their
 * texts kept for the assertions. Private helpers (WorkGroup2Macro, Mirror_TreatmentVector and
 * Mirror_Patterns2) are reached by reflection and fed hand-built work records. xUnit makes a new
 * instance for each test, so each test gets its own temporary directory, which Dispose deletes.
 */
using System;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Text;
using GarneTix;
using MySqlConnector;
using Xunit;
using T = GarneTix.ZENVORIA_Telrivia;

namespace Tests.Servers
{
    /// <summary>
    /// Macro conversion (010_GarneTix) from a SQLite file and a MariaDB database made here. No
    /// licence code is set, so the import of the macro text refuses with its message, as it must.
    /// </summary>
    [Collection("Dialogs")]
    public class GarneTixTests : IDisposable
    {
        /// <summary>
        /// MariaDBDatabase drops and recreates this schema, and the MariaDB tests pass it as
        /// DatabaseMacros. It is put into the SQL text as it stands, so it must stay a plain
        /// identifier.
        /// </summary>
        private const string Schema = "garnetix_test";
        /// <summary>
        /// Holds macros.db, macro.xml and macro.mcr. The Guid makes it unique to this test
        /// instance.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "garnetix-" + Guid.NewGuid().ToString("N"));

        // CR separates lines; the import skips the first and the last one.
        private static readonly byte[] MacroText = Encoding.ASCII.GetBytes("[MACRO]\rMH=V3*2\rX=IO:1\r[END]");

        /// <summary>
        /// The eleven columns are in the order that Fill's INSERT gives its values. SQLite takes
        /// the MySQL type names (VARCHAR, LONGBLOB) as declared types, so one statement serves both
        /// databases.
        /// </summary>
        private const string CreateMacros = "CREATE TABLE Tbl_Macros (Id_Bewerking INT, Bewerking VARCHAR(50), Profiel VARCHAR(50), " +
            "Article VARCHAR(50), Positie VARCHAR(10), Vlak VARCHAR(10), Type INT, LinkedToAdmin VARCHAR(50), " +
            "LinkedToUser VARCHAR(50), Makro LONGBLOB, Makro_1 LONGBLOB)";

        /// <summary>
        /// The directory must exist before SQLiteDatabase opens a file in it.
        /// </summary>
        public GarneTixTests()
        {
            Directory.CreateDirectory(_dir);
        }

        /// <summary>
        /// The recursive delete removes the database and any files that the code under test wrote
        /// there.
        /// </summary>
        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// These key fields match the row that Fill inserts: Id 7, profile P100, empty article,
        /// position L, face 1. database is a file path for SQLite and OleDb and a schema name for
        /// MariaDB.
        /// </summary>
        private static T.Type_MacroProperties Properties(string database)
        {
            return new T.Type_MacroProperties
            {
                DatabaseMacros = database, Id = 7, Profile = "P100", Article = "", Pos = "L", Face = "1",
                IdProject = 0, SecurityLevel = 0, MacroLevel = 1
            };
        }

        /// <summary>
        /// P100 matches the Profiel column. The blade test depends on Length 2000.
        /// </summary>
        private static T.Type_ProfileProperties Profile()
        {
            return new T.Type_ProfileProperties { Reference = "P100", Length = 2000, Width = 50, Height = 60 };
        }

        /// <summary>
        /// Uses only DbConnection and DbCommand, so the same code fills a SQLite file and a MariaDB
        /// schema. With withMacros false only Tbl_Version is made, which is what the missing-table
        /// and write tests need.
        /// </summary>
        private static void Fill(DbConnection connection, byte[] macro, bool withMacros = true)
        {
            void Run(string sql, params (string, object)[] values)
            {
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    foreach (var (name, value) in values)
                    {
                        DbParameter parameter = command.CreateParameter();
                        parameter.ParameterName = name;
                        // A null value becomes DBNull, so SQLiteDatabase(null) stores a NULL
                        // Makro.
                        parameter.Value = value ?? DBNull.Value;
                        command.Parameters.Add(parameter);
                    }
                    command.ExecuteNonQuery();
                }
            }
            Run("CREATE TABLE Tbl_Version (Version INT)");
            Run("INSERT INTO Tbl_Version VALUES (100)");
            if (withMacros)
            {
                Run(CreateMacros);
                // The Makro_1 column stays NULL. Only @m carries the macro bytes.
                Run("INSERT INTO Tbl_Macros VALUES (7, 'Drill', 'P100', '', 'L', '1', 1, '', '', @m, NULL)", ("@m", macro));
            }
        }

        /// <summary>
        /// Always writes macros.db, so a test may call this only once. A second call would run
        /// CREATE TABLE on tables that already exist. The connection is closed before the path is
        /// returned, so the code under test opens the file itself.
        /// </summary>
        private string SQLiteDatabase(byte[] macro, bool withMacros = true)
        {
            string file = Path.Combine(_dir, "macros.db");
            using (var connection = new SQLiteConnection("Data Source=" + file))
            {
                connection.Open();
                Fill(connection, macro, withMacros);
            }
            return file;
        }

        /// <summary>
        /// MariaDBDownGivesNoDatabaseAndAMessage passes port 1 to get a connection that fails.
        /// </summary>
        private static T.Type_Parameters_MariaDB MariaDB(string port = "3306")
        {
            // The loopback account that .ci/hosts/mariadb.sh makes.
            return new T.Type_Parameters_MariaDB { Address = "127.0.0.1", Port = port, UserID = "garnetix", Password = "garnetix" };
        }

        private static void MariaDBDatabase(byte[] macro)
        {
            T.Type_Parameters_MariaDB p = MariaDB();
            using (var connection = new MySqlConnection($"server={p.Address};port={p.Port};userid={p.UserID};password={p.Password}"))
            {
                connection.Open();
                // Dropping the schema first means each run starts with only the two tables that
                // Fill makes.
                new MySqlCommand($"DROP DATABASE IF EXISTS {Schema}; CREATE DATABASE {Schema}; USE {Schema};", connection).ExecuteNonQuery();
                Fill(connection, macro);
            }
        }

        [Fact]
        public void MacroFromSQLiteIsReadAndConvertedUpToTheLicenceRefusal()
        {
            T.Type_MacroProperties properties = Properties(SQLiteDatabase(MacroText));
            string xml = Path.Combine(_dir, "macro.xml");
            using (var dialogs = new Dialogs())
            {
                // The macro text has MH=V3*2 and X=IO:1, so V3 and IO are marked used and V1 is
                // not. IName comes from the Bewerking column.
                T.Type_Makro_Simplified macro = T.Macro2XmlSimplified_SQLite(properties, Profile(), new T.Type_Variables(), xml, false);

                Assert.True(macro.MacroExists);
                Assert.Equal("Drill", macro.Info.IName);
                Assert.Equal(1, macro.MacroType);
                Assert.True(macro.Variables.V3.Used);
                Assert.True(macro.Variables.IO.Used);
                Assert.False(macro.Variables.V1.Used);
                // The licence is in force: the macro text is not imported into operations.
                Assert.Empty(macro.Bewerkingen.Bewerking);
                Assert.Contains("License incorrect!", dialogs.Texts);
            }
            // This is checked after the Dialogs scope ends. The XML file is written even though
            // the import was refused.
            Assert.Contains("<IName>Drill</IName>", File.ReadAllText(xml));
        }

        [Fact]
        public void MacroFromMariaDBIsReadAndConvertedUpToTheLicenceRefusal()
        {
            // Needs a MariaDB server on the loopback address with the account that MariaDB()
            // gives.
            MariaDBDatabase(MacroText);
            using (var dialogs = new Dialogs())
            {
                T.Type_Makro_Simplified macro = T.Macro2XmlSimplified_MariaDB(Properties(Schema), Profile(), new T.Type_Variables(), false, MariaDB());

                Assert.True(macro.DatabaseExists);
                Assert.True(macro.MacroExists);
                Assert.Equal("Drill", macro.Info.IName);
                Assert.True(macro.Variables.V3.Used);
                Assert.Contains("License incorrect!", dialogs.Texts);
            }
        }

        [Fact]
        public void MariaDBDownGivesNoDatabaseAndAMessage()
        {
            using (var dialogs = new Dialogs())
            {
                T.Type_Makro macro = T.Read_Macro_MariaDB(Properties(Schema), Profile(), new T.Type_Variables(), false, false, MariaDB("1"));

                Assert.False(macro.DatabaseExists);
                Assert.False(macro.MacroExists);
                // Only the number of messages is checked. Their text is not.
                Assert.Single(dialogs.Texts);
            }
        }

        [Fact]
        public void AClosedConnectionIsOpenedForTheMacroRead()
        {
            T.Type_MacroProperties properties = Properties(SQLiteDatabase(MacroText));
            using (var dialogs = new Dialogs())
            {
                // The new SQLiteConnection has no connection string and is closed. DatabaseExists
                // and MacroExists can only be true if the read reaches the file named in
                // properties.DatabaseMacros.
                T.Type_Makro macro = T.Read_Macro_SQLite(properties, Profile(), new T.Type_Variables(), false, new SQLiteConnection(), false);

                Assert.True(macro.DatabaseExists);
                Assert.True(macro.MacroExists);
                // The exact sequence shows that the licence refusal is the only message.
                Assert.Equal(new[] { "License incorrect!" }, dialogs.Texts);
            }
        }

        [Fact]
        public void AMacroLinkedToAProfileWithoutOneIsReportedMissing()
        {
            T.Type_MacroProperties properties = Properties(SQLiteDatabase(MacroText));
            using (var connection = new SQLiteConnection("Data Source=" + properties.DatabaseMacros))
            {
                connection.Open();
                // LinkedToAdmin P200 no longer matches Profile's P100. The row is still there, so
                // DatabaseExists stays true.
                new SQLiteCommand("UPDATE Tbl_Macros SET LinkedToAdmin = 'P200'", connection).ExecuteNonQuery();
            }
            using (var dialogs = new Dialogs())
            {
                T.Type_Makro macro = T.Read_Macro_SQLite(properties, Profile(), new T.Type_Variables(), false, false);

                Assert.True(macro.DatabaseExists);
                Assert.False(macro.MacroExists);
                // A macro missing for this reason raises no message.
                Assert.Empty(dialogs.Texts);
            }
        }

        [Fact]
        public void AWrittenMacroIsStoredUnderItsOwnKeyAndReadBack()
        {
            T.Type_MacroProperties properties = Properties(SQLiteDatabase(null, withMacros: false));
            string file = Path.Combine(_dir, "macro.mcr");
            File.WriteAllBytes(file, MacroText);
            using (var connection = new SQLiteConnection("Data Source=" + properties.DatabaseMacros))
            {
                connection.Open();
                // This wider table is built by hand instead of from CreateMacros. Its defaults
                // keep Article and the two link columns empty, as in Fill's row, when the insert
                // leaves them out. SQLite accepts the columns that have no declared type, such as
                // bSkip.
                new SQLiteCommand("CREATE TABLE Tbl_Macros (Id_Bewerking INT, Bewerking TEXT, Profiel TEXT, Article TEXT DEFAULT '', " +
                    "Positie TEXT, Vlak TEXT, Type INT, LinkedToAdmin TEXT DEFAULT '', LinkedToUser TEXT DEFAULT '', Origine TEXT, " +
                    "Makro BLOB, Makro_0 BLOB, Makro_1 BLOB, Makro_2 BLOB, Makro_3 BLOB, Makro_4 BLOB, bSkip, bSkip1, bSkip2, bSkip3, bSkip4, " +
                    "Error, Comment, Comment_Admin, Date, DateAdmin, DateUser, DateImport, ToRelease, BauxiteMirror)", connection).ExecuteNonQuery();

                // Copies macro.mcr into a row keyed by properties. The read that follows finds the
                // row only if that key matches.
                Assert.True(T.Write_Macro_SQLite(properties, file, connection));
            }
            using (var dialogs = new Dialogs())
            {
                T.Type_Makro macro = T.Read_Macro_SQLite(properties, Profile(), new T.Type_Variables(), false, false);

                Assert.True(macro.MacroExists);
                Assert.True(macro.Variables.V3.Used);
            }
        }

        [Fact]
        public void MissingMacroTableIsReportedAsNoConnection()
        {
            T.Type_MacroProperties properties = Properties(SQLiteDatabase(MacroText, withMacros: false));
            using (var dialogs = new Dialogs())
            {
                T.Type_Makro macro = T.Read_Macro_SQLite(properties, Profile(), new T.Type_Variables(), false, false);

                Assert.False(macro.MacroExists);
                // When Tbl_Macros is missing, the only message is this one, not the licence text.
                Assert.Equal(new[] { "No connection!" }, dialogs.Texts);
            }
        }

        [Fact]
        public void EmptyMacroFieldMeansNoMacroAndNoImport()
        {
            // Makro is stored as NULL. The read then reports MacroLevel 0, even though Properties
            // asks for level 1, and it shows no message.
            T.Type_MacroProperties properties = Properties(SQLiteDatabase(null));
            using (var dialogs = new Dialogs())
            {
                T.Type_Makro macro = T.Read_Macro_SQLite(properties, Profile(), new T.Type_Variables(), false, false);

                Assert.True(macro.DatabaseExists);
                Assert.False(macro.MacroExists);
                Assert.Equal(0, macro.MacroLevel);
                Assert.Empty(dialogs.Texts);
            }
        }

        [Fact]
        public void AccessMacrosStopAtTheLicenceBeforeAnyOleDbProvider()
        {
            // OleDb has no provider under Mono; the Access path refuses before it needs one.
            using (var dialogs = new Dialogs())
            {
                // macros.mdb is never created in _dir. The assertions show the licence check runs
                // before anything touches the file.
                T.Type_Makro macro = T.Read_Macro_OleDB(Properties(Path.Combine(_dir, "macros.mdb")), Profile(), new T.Type_Variables(), false, false);

                Assert.False(macro.DatabaseExists);
                Assert.Equal(new[] { "License incorrect!" }, dialogs.Texts);
            }
        }

        [Fact]
        public void TheActionRowWithItsShortTextBlobIsRead()
        {
            // Read_Actions opens this fixed file; off Windows it is a file of that name in the
            // working directory.
            const string file = "c:\\TempTELVIMEX\\ccsbase.sqlite";
            try
            {
                using (var connection = new SQLiteConnection("Data Source=" + file))
                {
                    connection.Open();
                    new SQLiteCommand("CREATE TABLE HP_Action (id INT, code VARCHAR(50), m_shorttextblob BLOB)", connection).ExecuteNonQuery();
                    var insert = new SQLiteCommand("INSERT INTO HP_Action VALUES (1, 'ZENVORIA 4194305', @text)", connection);
                    // Encoding.Unicode gives UTF-16 little-endian bytes for the short-text blob.
                    insert.Parameters.AddWithValue("@text", Encoding.Unicode.GetBytes("Drill"));
                    insert.ExecuteNonQuery();
                }

                Assert.Null(T.Read_Actions());
            }
            finally
            {
                // Closes any pooled connections that still hold the file, so it can be deleted.
                SQLiteConnection.ClearAllPools();
                File.Delete(file);
            }
        }

        /// <summary>
        /// Coordinates, directions and sizes are strings, as the record holds them. DIR1.X is
        /// always 0, so each direction lies in the Y-Z plane.
        /// </summary>
        private static T.Type_Work2 Work(string type, string x, string y, string z, string dirY, string dirZ)
        {
            var depths = new T.Type_DepthTable { DEPTHRECORD = new[] { new T.Type_DepthRecord { Depth = "5", Milling = 1 } } };
            return new T.Type_Work2
            {
                TreatType = type, Side = "1", OnlyContour = "1", INSP = new T.Type_Point3D { X = x, Y = y, Z = z },
                DIR1 = new T.Type_Point3D { X = "0", Y = dirY, Z = dirZ }, DIAM = new T.Type_Diam { Diam = "8" }, DEPTHTABLE = depths
            };
        }

        private static T.Type_Makro WorkGroup2Macro(params T.Type_Work2[] works)
        {
            var group = new T.Type_Workgroup();
            // Number_of_Works is set to the last zero-based index, one less than the count. Two
            // works give 1.
            group.WORKGROUP.WORKS = new T.Type_Work1 { Number_of_Works = works.Length - 1, WORK = works };
            return (T.Type_Makro)typeof(T).GetMethod("WorkGroup2Macro", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { group, new T.Type_MacroProperties { Pos = "L" }, Profile(), "" });
        }

        [Fact]
        public void AnObliqueEndCutTakesTheNearestFaceForItsVector()
        {
            // Sloped between -Y (angle 270) and +Z (angle 360), nearer +Z: the top face.
            T.Type_Makro macro = WorkGroup2Macro(Work("1001", "100", "10", "20", "0", "1"), Work("1003", "10", "30", "40", "-0.6", "0.8"));

            // Referentiepijl on an operation is 1000 plus the index of its vector. Operations and
            // vectors are counted from 1, so the second work is Bewerking[2].
            T.Type_TreatmentVector vector = macro.Referentiepijl[macro.Bewerking[2].Referentiepijl - 1000];
            // The direction (Y -0.6, Z 0.8) is 36.87 degrees from +Z toward -Y, because atan(0.6 /
            // 0.8) = 36.87. Measured the same way as the 360 of +Z, that gives 360 - 36.87 =
            // 323.13.
            Assert.Equal(323.13, vector.Angle, 2);
            Assert.Equal(25f, vector.W);
            Assert.Equal(60f, vector.H);
            Assert.Equal(-20f, vector.DepthTable[1].EndDepth);
        }

        [Fact]
        public void AnEndCutAsTheFirstWorkGetsItsOwnDepthTable()
        {
            T.Type_Makro macro = WorkGroup2Macro(Work("1003", "1990", "25", "40", "0", "1"));

            Assert.Equal("MB", macro.Bewerking[1].Type);
            // Par1 10 is Profile's length 2000 minus the work's X of 1990.
            Assert.Equal(10f, macro.Bewerking[1].Par1);
            Assert.Equal(-20f, macro.Referentiepijl[1].DepthTable[1].EndDepth);
        }

        [Fact]
        public void AWorkOfAnUnhandledTypeAddsNoOperation()
        {
            T.Type_Makro macro = WorkGroup2Macro(Work("1001", "100", "10", "20", "0", "1"), Work("1005", "300", "10", "20", "0", "1"));

            // Only the 1001 work gives an operation. The 1005 work adds none.
            Assert.Equal(1, macro.Aantal_Bewerkingen);
        }

        [Fact]
        public void AnObliqueBladeInTheFarHalfIsMeasuredFromTheFarEnd()
        {
            var blade = new T.Type_Work2
            {
                TreatType = "1003", INSP = new T.Type_Point3D { X = "1500", Y = "10" }, ENDP = new T.Type_Point3D { X = "1600" },
                DIR1 = new T.Type_Point3D { X = "0.5", Y = "0", Z = "0.866" }, DIR2 = new T.Type_Point3D { Y = "1", Z = "0" }, WIDTH = new T.Type_Width { Width = "4" }
            };

            T.Type_Bewerking_Simplified operation = T.Convert_Work2BewerkingSimplified_old(blade, Profile());

            // X is the far end, Profile's length 2000, not the insertion point.
            Assert.Equal(2000f, operation.X);
            Assert.Equal(30, operation.P2, 1);
            Assert.Equal(800, operation.P1, 0);
        }

        private static object Mirror(string name, object value)
        {
            // Each mirror method is called with the record and 1. The record goes in as object, so
            // the array is object[] and 1 is boxed.
            return typeof(T).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new[] { value, 1 });
        }

        [Fact]
        public void MirroringRewritesTheWidthAndPatternReferencesAsText()
        {
            // Any message box shown during mirroring is closed, so the calls cannot block the
            // test.
            using (new Dialogs())
            {
                var vector = (T.Type_TreatmentVector)Mirror("Mirror_TreatmentVector", new T.Type_TreatmentVector { FW = "10", WCorr = 2 });
                var pattern = (T.Type_Pattern)Mirror("Mirror_Patterns2", new T.Type_Pattern { Type = "FIXNUMBER", FPar1 = "100", FPar2 = "L/3" });

                Assert.Equal("W-10", vector.FW);
                Assert.Equal(-2, vector.WCorr);
                Assert.Equal("L-100", pattern.FPar1);
                // L/3 measured from the other end is L - L/3 = 2L/3, which the mirroring writes as
                // L/1.5.
                Assert.Equal("L/1.5", pattern.FPar2);
            }
        }
    }
}
