// Stands in for the native C++ kernel's files of a job item's construction (007_Ccs's "save job item
// in file" and "new job item / replace from file") and of a job (the main window's "save / load job
// to file", "new job from file"). The kernel itself is not rebuilt: the file holds what of the
// record means something in another run of the program, its bytes less its pointer fields (addresses
// of this run's blocks, which a record read back keeps its own of) and its plain values (texts,
// numbers, flags), and loading puts them back into the record. A job's file holds, after the job's
// record, its description (the stored record's that holds the job) and its items in the job's order,
// each its record and plain values (quantity, sizes, description, surface finish, glass); loading
// gives the job new items of those in place of its own, and the job keeps its own number (its
// stored record's code). A file that is missing or not such a file is not read (false).
#pragma warning disable
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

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

    internal static void SaveConstructionToFile(H_Construction* a0, string a1) { SaveRecordToFile(a0, typeof(H_Construction), ConstructionFileMark, a1); }

    internal static bool LoadConstructionFromFile(H_Construction* a0, string a1) { return LoadRecordFromFile(a0, typeof(H_Construction), ConstructionFileMark, a1); }

    internal static void SaveJobToFile(H_Job* job, string path)
    {
        using (var writer = new BinaryWriter(File.Create(path)))
        {
            writer.Write("H_Job");
            WriteRecord(writer, job, typeof(H_Job));
            writer.Write(JobRecord(job)?.Description ?? "");
            var items = H_JobItemList.Items(H_JobItemList.FromJob(job));
            writer.Write(items.Count);
            foreach (IntPtr item in items) WriteRecord(writer, (void*)item, typeof(H_JobItem));
        }
    }

    internal static bool LoadJobFromFile(H_Job* job, string path)
    {
        return ReadFile(path, "H_Job", reader =>
        {
            var record = ReadRecord(reader, typeof(H_Job));
            string description = reader.ReadString();
            var items = new System.Collections.Generic.List<Action<IntPtr>>();
            for (int n = reader.ReadInt32(); n > 0; n--) items.Add(ReadRecord(reader, typeof(H_JobItem)));
            return () =>
            {
                uint number = job->jobNumber;
                record((IntPtr)job);
                job->jobNumber = number;
                PermanentDataStore.Record stored = JobRecord(job);
                if (stored != null) stored.Description = description;
                H_JobItemList.Clear(H_JobItemList.FromJob(job));
                foreach (var item in items)
                {
                    var jobItem = (H_JobItem*)NativeHeap.Block(sizeof(H_JobItem));
                    item((IntPtr)jobItem);
                    jobItem->JobItem_SetJob(job);
                    H_JobItemList.Add(H_JobItemList.FromJob(job), (H_Construction*)jobItem);
                }
            };
        });
    }

    // The stored job record that holds the job.
    private static PermanentDataStore.Record JobRecord(H_Job* job)
    {
        foreach (PermanentDataStore.Record stored in PermanentDataStore.OfType(CCS_pt_type.JOB_PT_TYPE))
            if (NativeRecordValues.Get<IntPtr>((void*)stored.Block, "Job") == (IntPtr)job) return stored;
        return null;
    }

    private static void SaveRecordToFile(void* a0, Type type, string mark, string a1)
    {
        using (var writer = new BinaryWriter(File.Create(a1)))
        {
            writer.Write(mark);
            WriteRecord(writer, a0, type);
        }
    }

    private static bool LoadRecordFromFile(void* a0, Type type, string mark, string a1)
    {
        return ReadFile(a1, mark, reader =>
        {
            var record = ReadRecord(reader, type);
            return () => record((IntPtr)a0);
        });
    }

    private static void WriteRecord(BinaryWriter writer, void* a0, Type type)
    {
        bool[] addresses = Addresses(type);
        for (int i = 0; i < addresses.Length; i++) writer.Write(addresses[i] ? (byte)0 : ((byte*)a0)[i]);
        var plain = NativeRecordValues.Plain(a0);
        writer.Write(plain.Count);
        foreach (var value in plain)
        {
            writer.Write(value.Item1);
            writer.Write(value.Item2.GetType().FullName);
            writer.Write(Convert.ToString(value.Item2, CultureInfo.InvariantCulture));
        }
    }

    // A record read from the file, put into the record given.
    private static Action<IntPtr> ReadRecord(BinaryReader reader, Type record)
    {
        bool[] addresses = Addresses(record);
        byte[] bytes = reader.ReadBytes(addresses.Length);
        if (bytes.Length != addresses.Length) throw new EndOfStreamException();
        var values = new System.Collections.Generic.List<System.Tuple<string, object>>();
        for (int n = reader.ReadInt32(); n > 0; n--)
        {
            string name = reader.ReadString();
            Type type = Type.GetType(reader.ReadString());
            values.Add(System.Tuple.Create(name, Convert.ChangeType(reader.ReadString(), type, CultureInfo.InvariantCulture)));
        }
        return target =>
        {
            for (int i = 0; i < bytes.Length; i++)
                if (!addresses[i]) ((byte*)target)[i] = bytes[i];
            foreach (var value in values) NativeRecordValues.Set((void*)target, value.Item1, value.Item2);
        };
    }

    // The bytes of a record of that type that its pointer fields take.
    private static bool[] Addresses(Type type)
    {
        var addresses = new bool[Marshal.SizeOf(type)];
        foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            if (field.FieldType.IsPointer || field.FieldType == typeof(IntPtr))
                for (int i = 0; i < IntPtr.Size; i++) addresses[(int)Marshal.OffsetOf(type, field.Name) + i] = true;
        return addresses;
    }

    // The file read whole first; what it holds is put in place only when all of it was read.
    private static bool ReadFile(string path, string mark, Func<BinaryReader, Action> read)
    {
        if (!File.Exists(path)) return false;
        Action apply;
        try
        {
            using (var reader = new BinaryReader(File.OpenRead(path)))
            {
                if (reader.ReadString() != mark) return false;
                apply = read(reader);
            }
        }
        catch (Exception e) when (e is EndOfStreamException || e is IOException || e is FormatException || e is ArgumentException || e is InvalidCastException)
        {
            return false;
        }
        apply();
        return true;
    }
}
