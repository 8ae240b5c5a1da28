using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Xunit;

namespace Tests.Ccs
{
    // The memory image of a record (HN_EditedObject.GenerateMemoryBuffer / OpenCCSObjectFromMemory):
    // the record's native object is written to a kernel memory buffer and read back from it. The
    // records are 007_Ccs's and come into the build with the rest of its files; until then the
    // program holds none of them, hence .pending.
    public class MemoryImageTests
    {
        private static readonly Assembly Program = typeof(HN_PermanentDataListItem).Assembly;

        [Fact]
        public unsafe void OpeningFromTheMemoryImageRestoresTheNativeObject()
        {
            Type manager = Program.GetType("Ccs.HN_Manager") ?? Program.GetType("HN_Manager");
            Type record = Program.GetType("HN_EmptyDataType");
            object emptyType = Activator.CreateInstance(record, "E1", "Empty", Activator.CreateInstance(manager));
            IntPtr block = Marshal.AllocHGlobal(64);
            for (int i = 0; i < 64; i++) Marshal.WriteByte(block, i, (byte)i);
            record.GetMethod("SetHPObject").Invoke(emptyType, new object[] { Pointer.Box(block.ToPointer(), Program.GetType("PermanentData").MakePointerType()) });

            object image = record.GetMethod("GenerateMemoryBuffer").Invoke(emptyType, new object[] { false });
            Assert.NotEqual(IntPtr.Zero, (IntPtr)Pointer.Unbox(image));
            for (int i = 0; i < 64; i++) Marshal.WriteByte(block, i, 0xFF);
            record.GetMethod("OpenCCSObjectFromMemory").Invoke(emptyType, new object[] { Pointer.Box(null, Program.GetType("H_Error").MakePointerType()) });

            for (int i = 0; i < 64; i++) Assert.Equal((byte)i, Marshal.ReadByte(block, i));
        }

        [Fact]
        public unsafe void OpeningWithoutAMemoryImageIsRefused()
        {
            Type manager = Program.GetType("Ccs.HN_Manager") ?? Program.GetType("HN_Manager");
            Type record = Program.GetType("HN_EmptyDataType");
            object emptyType = Activator.CreateInstance(record, "E2", "Empty", Activator.CreateInstance(manager));

            object access = record.GetMethod("OpenCCSObjectFromMemory").Invoke(emptyType, new object[] { Pointer.Box(null, Program.GetType("H_Error").MakePointerType()) });

            Assert.Equal(Enum.Parse(access.GetType(), "READ_ONLY"), access);
        }
    }
}
