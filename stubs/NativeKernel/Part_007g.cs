// Stands in for the native C++ kernel's files of a job item's construction (007_Ccs's "save job item
// in file" and "new job item / replace from file") and of a job (the main window's "save / load job
// to file"). The kernel itself is not rebuilt: the file holds the record's bytes and its plain values
// (texts, numbers, flags), and loading puts them back into the record. A file that is missing or not
// such a file is not read (false).
#pragma warning disable
using System;
using System.Globalization;
using System.IO;

internal static unsafe partial class NativeRecordValues
{
    // The record's values that mean something outside this run (no addresses or owned blocks).
    internal static System.Collections.Generic.List<System.Tuple<string, object>> Plain(void* record)
    {
        var plain = new System.Collections.Generic.List<System.Tuple<string, object>>();
        lock (values)
            foreach (var pair in values)
                if (pair.Key.Item1 == (IntPtr)record && (pair.Value is string || (pair.Value != null && pair.Value.GetType().IsPrimitive && !(pair.Value is IntPtr))))
                    plain.Add(System.Tuple.Create(pair.Key.Item2, pair.Value));
        return plain;
    }
}

internal unsafe partial class Module1
{
    private const string ConstructionFileMark = "H_Construction";

    internal static void SaveConstructionToFile(H_Construction* a0, string a1) { SaveRecordToFile(a0, sizeof(H_Construction), ConstructionFileMark, a1); }

    internal static bool LoadConstructionFromFile(H_Construction* a0, string a1) { return LoadRecordFromFile(a0, sizeof(H_Construction), ConstructionFileMark, a1); }

    internal static void SaveJobToFile(H_Job* job, string path) { SaveRecordToFile(job, sizeof(H_Job), "H_Job", path); }

    internal static bool LoadJobFromFile(H_Job* job, string path) { return LoadRecordFromFile(job, sizeof(H_Job), "H_Job", path); }

    private static void SaveRecordToFile(void* a0, int size, string mark, string a1)
    {
        using (var writer = new BinaryWriter(File.Create(a1)))
        {
            writer.Write(mark);
            for (int i = 0; i < size; i++) writer.Write(((byte*)a0)[i]);
            var plain = NativeRecordValues.Plain(a0);
            writer.Write(plain.Count);
            foreach (var value in plain)
            {
                writer.Write(value.Item1);
                writer.Write(value.Item2.GetType().FullName);
                writer.Write(Convert.ToString(value.Item2, CultureInfo.InvariantCulture));
            }
        }
    }

    private static bool LoadRecordFromFile(void* a0, int size, string mark, string a1)
    {
        if (!File.Exists(a1)) return false;
        try
        {
            using (var reader = new BinaryReader(File.OpenRead(a1)))
            {
                if (reader.ReadString() != mark) return false;
                byte[] bytes = reader.ReadBytes(size);
                if (bytes.Length != size) return false;
                var values = new System.Collections.Generic.List<System.Tuple<string, object>>();
                for (int n = reader.ReadInt32(); n > 0; n--)
                {
                    string name = reader.ReadString();
                    Type type = Type.GetType(reader.ReadString());
                    values.Add(System.Tuple.Create(name, Convert.ChangeType(reader.ReadString(), type, CultureInfo.InvariantCulture)));
                }
                for (int i = 0; i < bytes.Length; i++) ((byte*)a0)[i] = bytes[i];
                foreach (var value in values) NativeRecordValues.Set(a0, value.Item1, value.Item2);
                return true;
            }
        }
        catch (Exception e) when (e is EndOfStreamException || e is IOException || e is FormatException || e is ArgumentException)
        {
            return false;
        }
    }
}
