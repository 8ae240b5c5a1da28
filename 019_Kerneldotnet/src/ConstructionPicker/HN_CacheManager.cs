/*
 * Keeps a small SQLite cache in cache.db, one table cacheVar, of images and help texts keyed by an
 * id and an integer type. InitCache must run first: it opens the connection every other method
 * uses, and makes the table only when the file did not yet exist. InsertObjectCache stamps each
 * row with the current UTC time. GetCacheImg compares that stamp with the caller's
 * last-modification time, deletes rows that are older and reports them as a miss. CloseCache ends
 * the connection, and Dispose does no work of its own.
 */
using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.IO;
using System.Data;
using System.Data.SQLite;
using std;

namespace Kernel.dotnet.ConstructionPicker
{
    public partial class HN_CacheManager : IDisposable
    {
        /// <summary>
        /// Null until InitCache runs and again after CloseCache; every query runs on this
        /// connection.
        /// </summary>
        SQLiteConnection _connection;

        public HN_CacheManager() {}

        public void InitCache()
        {
            SQLiteCommand command;
            // The table is made only for a new file, because opening the connection creates
            // cache.db when it is missing; an existing file is opened as it is, without checking
            // for the table.
            if (!File.Exists("cache.db"))
            {
                _connection = new SQLiteConnection("Data Source=cache.db;Version=3;");
                _connection.Open();

                command = new SQLiteCommand("create table cacheVar (id text, type int, isPhoto bool, creationDate text, img blob, helpDescription text)", _connection);
                command.ExecuteNonQuery();
            }
            else
            {
                _connection = new SQLiteConnection("Data Source=cache.db;Version=3;");
                _connection.Open();
            }

            GC.KeepAlive(this);
        }

        public void CloseCache()
        {
            if(_connection != null)
            {
                _connection.Close();
                _connection = null;
            }
        }

        public void InsertObjectCache(string id, Int32 type, bool isPhoto, byte[] data, string helpDescription)
        {
            // The stamp comes from SQLite's strftime on 'now', which is UTC, in the day.month.year
            // form isCreationOlder parses; type and isPhoto go into the text as literals while id,
            // image and help are bound as parameters.
            string values2 = @"@id, '" + type + @"', '" + isPhoto + @"', strftime('%d.%m.%Y %H:%M:%S', 'now'), @data, @help";
            SQLiteCommand command2 = new SQLiteCommand(@"insert into cacheVar (id, type, isPhoto, creationDate, img, helpDescription)
                                                              values (" + values2 + @")", _connection);
            command2.Parameters.Add("@id", DbType.String).Value = id;
            command2.Parameters.Add("@data", DbType.Binary, 20).Value = data;
            command2.Parameters.Add("@help", DbType.String).Value = helpDescription;
            // Each call adds a row; an older row with the same id and type stays in place, and the
            // readers look only at the first row the query returns.
            command2.ExecuteNonQuery();

            GC.KeepAlive(this);
        }

        /// <summary>
        /// True when the cached row (creationDate as InsertObjectCache writes it, day.month.year
        /// hours:minutes:seconds in UTC) was made before the object's last modification. A
        /// modification date that cannot be read leaves the row in place.
        /// </summary>
        private static bool isCreationOlder(string creationDate, string lastModification)
        {
            DateTime created, modified;
            // An unreadable stamp counts as older, so the row is thrown away.
            if (!DateTime.TryParseExact(creationDate, "dd.MM.yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal, out created))
                return true;
            // The modification date is tried first in the cache's own format and then in any
            // invariant-culture form DateTime.TryParse accepts.
            if (!DateTime.TryParseExact(lastModification, "dd.MM.yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal, out modified)
                && !DateTime.TryParse(lastModification, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal, out modified))
                return false;
            // Equal times count as fresh: a row stamped at 10:00:00 survives a modification at
            // 10:00:00 and is dropped for one at 10:00:01.
            return created < modified;
        }

        /// <summary>
        /// Returns the cached bytes and sets isPhoto from the row, or returns null with isPhoto
        /// untouched when there is no row or the row is stale.
        /// </summary>
        public byte[] GetCacheImg(string id, int type, ref bool isPhoto, string lastModification)
        {
            var selection = @"select creationDate, img, isPhoto from cacheVar where id=@id and type=@type";
            using (SQLiteCommand command = new SQLiteCommand(selection, _connection))
            {
                command.Parameters.Add("@id", DbType.String).Value = id;
                command.Parameters.Add("@type", DbType.Int32).Value = type;
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    // Only the first matching row is examined.
                    if (reader.Read())
                    {
                        string creationDate = (string)reader["creationDate"];
                        if (isCreationOlder(creationDate, lastModification))
                        {
                            // The stale entry is removed for this id and type, so the next call
                            // misses and the caller can store a fresh one.
                            selection = @"delete from cacheVar where id=@id and type=@type";
                            using (SQLiteCommand deleteCommand = new SQLiteCommand(selection, _connection))
                            {
                                deleteCommand.Parameters.Add("@id", DbType.String).Value = id;
                                deleteCommand.Parameters.Add("@type", DbType.Int32).Value = type;
                                deleteCommand.ExecuteNonQuery();
                            }
                            GC.KeepAlive(this);
                            return null;
                        }
                        byte[] img = (byte[])reader["img"];
                        isPhoto = (bool)reader["isPhoto"];
                        GC.KeepAlive(this);
                        return img;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null both when no row matches and when the row's help text is NULL.
        /// </summary>
        public string GetCacheHelpDesc(string id, int type)
        {
            using (SQLiteCommand command = new SQLiteCommand(@"select helpDescription from cacheVar where id=@id and type=@type", _connection))
            {
                command.Parameters.Add("@id", DbType.String).Value = id;
                command.Parameters.Add("@type", DbType.Int32).Value = type;
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        string descriptions = null;
                        if (!reader.IsDBNull(0))
                        {
                            descriptions = (string)reader["helpDescription"];
                        }
                        GC.KeepAlive(this);
                        return descriptions;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Holds nothing to release here; closing the connection is left to CloseCache.
        /// </summary>
        [HandleProcessCorruptedStateExceptions] protected virtual void Dispose ( bool disposing ) {

        }
        public void Dispose() {
            this.Dispose ( true );
            GC.SuppressFinalize ( this );
            GC.KeepAlive(this);
        }
    }
}
