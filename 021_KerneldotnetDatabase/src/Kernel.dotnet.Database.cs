/*
 * Wraps a native database library: DataBase gets a handle by name, runs a query on it and walks
 * the returned cursor, building one T per row through IItem.Set. IDatas owns that cursor handle:
 * Next advances it, GetString reads a column as ANSI text, and Dispose passes the handle to the
 * native finalize call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.Database
{
    public class DataBase
    {
        nint database;
        public string Name { get; set; }
        public DataBase(string name)
        {
            Name = name;
            database = API.dbGetBase(name);
        }

        /// <summary>
        /// Rows are appended to whatever the list already holds, and true is returned once the
        /// cursor is exhausted.
        /// </summary>
        public bool Execute<T>(List<T> list, string query) where T : IItem, new()
        {
            var data = Execute(query);
            while (data.Next())
            {
                var item = new T();
                // Set reads columns while the cursor rests on the row Next just reached.
                item.Set(data);
                list.Add(item);
            }
            data.Dispose();
            return true;
        }

        IDatas Execute(string query)
        {
            return new IDatas(API.dbExecute(database, query));
        }

    }

    public class IDatas : IDisposable
    {

        nint Datas { get; set; }

        public IDatas(nint datas)
        {
            Datas = datas;
        }

        public bool Next()
        {
            // A zero pointer from the native call means there are no more rows.
            return API.dbNext(Datas) != IntPtr.Zero;
        }

        public string GetString(int index)
        {
            // PtrToStringAnsi yields null when the native call returns a zero pointer.
            return Marshal.PtrToStringAnsi(API.dbGetString(Datas, index));
        }

        public void Dispose()
        {
            API.dbFinalize(Datas);
            Datas = IntPtr.Zero;
        }
    }

    static class API
    {
        [DllImport("HDataBase.dll")] public static extern nint dbGetBase(string name);
        [DllImport("HDataBase.dll")] public static extern nint dbExecute(nint database, string name);

        [DllImport("HDataBase.dll")] public static extern nint dbNext(nint datas);
        [DllImport("HDataBase.dll")] public static extern nint dbGetString(nint datas, int index);

        [DllImport("HDataBase.dll")] public static extern void dbFinalize(nint datas);
    }

    public interface IItem
    {
        void Set(IDatas data);
    }
}
