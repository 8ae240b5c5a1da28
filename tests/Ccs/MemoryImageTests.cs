using System;
using System.Runtime.InteropServices;
using Xunit;

namespace Tests.Ccs
{
    // The memory image of a record (HN_EditedObject.GenerateMemoryBuffer / OpenCCSObjectFromMemory):
    // the record's native object is written to a kernel memory buffer and read back from it.
    public class MemoryImageTests
    {
        [Fact]
        public unsafe void OpeningFromTheMemoryImageRestoresTheNativeObject()
        {
            var emptyType = new HN_EmptyDataType("E1", "Empty", new HN_Manager());
            byte* block = (byte*)Marshal.AllocHGlobal(sizeof(PermanentData));
            for (int i = 0; i < sizeof(PermanentData); i++) block[i] = (byte)i;
            emptyType.SetHPObject((PermanentData*)block);

            Assert.True(emptyType.GenerateMemoryBuffer(false) != null);
            for (int i = 0; i < sizeof(PermanentData); i++) block[i] = 0xFF;
            emptyType.OpenCCSObjectFromMemory(null);

            for (int i = 0; i < sizeof(PermanentData); i++) Assert.Equal((byte)i, block[i]);
        }

        [Fact]
        public unsafe void OpeningWithoutAMemoryImageIsRefused()
        {
            var emptyType = new HN_EmptyDataType("E2", "Empty", new HN_Manager());

            Assert.Equal(E_DB_ACCESS.READ_ONLY, emptyType.OpenCCSObjectFromMemory(null));
        }
    }
}
