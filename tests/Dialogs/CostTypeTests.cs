/*
 * Builds a zeroed 64-byte native record holding the test text one byte per character, then checks
 * the code HN_CostType reads back.
 */
using System.Runtime.InteropServices;
using HDialogsDataModels;
using Xunit;

namespace Tests.Dialogs
{
    public unsafe class CostTypeTests
    {
        // A cost type's code is its first three characters, short codes filled with '0'.
        [Theory]
        [InlineData("AB", "AB0")]
        [InlineData("ABCDE", "ABC")]
        public void CodeIsReadFromTheKernelRecord(string nativeText, string code)
        {
            byte* record = (byte*)Marshal.AllocHGlobal(64);
            // Zeroing first matters: for "AB", byte 2 stays zero and the code is read as "AB0".
            for (int i = 0; i < 64; i++) record[i] = 0;
            for (int i = 0; i < nativeText.Length; i++) record[i] = (byte)nativeText[i];

            var costType = new HN_CostType((H_CostType*)record);

            Assert.Equal(code, costType.Text);
            Marshal.FreeHGlobal((System.IntPtr)record);
        }
    }
}
