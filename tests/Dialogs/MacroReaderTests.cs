/*
 * Lays out by hand, in unmanaged memory, the vector of variable records the kernel hands over,
 * then checks that VariableCollection reads names, types and expressions from it, and how Remove,
 * Dispose and Clear affect that vector. The tests read the vector's begin and end words directly
 * to see what changed.
 */
using System;
using System.Runtime.InteropServices;
using Kernel.dotnet.Treatment;
using Xunit;

namespace Tests.Dialogs
{
    /// <summary>
    /// The macro reader wraps the kernel's macro records: a list is a vector of shared pointers,
    /// a variable record holds its name, type and expression as std::strings 32 bytes apart.
    /// </summary>
    public unsafe class MacroReaderTests
    {
        // Lays out what the kernel hands over: one vector of shared pointers to variable records.
        private static long* VariableList(params string[][] variables)
        {
            // 16 bytes per element: the record's address, then a second word left at zero.
            long* elements = (long*)Marshal.AllocHGlobal(16 * variables.Length);
            for (int i = 0; i < variables.Length; i++)
            {
                // Three 32-byte string slots at offsets 16, 48 and 80 hold name, type and
                // expression, so 16 + 3 × 32 = 112 bytes.
                byte* record = (byte*)Marshal.AllocHGlobal(112);
                for (int slot = 0; slot < 3; slot++)
                {
                    WriteString(record + 16 + 32 * slot, variables[i][slot]);
                }
                elements[2 * i] = (long)record;
                elements[2 * i + 1] = 0;
            }
            long* vector = (long*)Marshal.AllocHGlobal(24);
            vector[0] = (long)elements;
            // End and capacity end both point just past the last element, so the vector is exactly
            // full.
            vector[1] = vector[2] = (long)(elements + 2 * variables.Length);
            return vector;
        }

        private static void WriteString(byte* at, string text)
        {
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(text);
            byte* target = at;
            // Texts of 16 bytes or more get their own zero-terminated block, whose address goes in
            // the slot's first word; shorter ones sit inline with capacity 15. "DrillDepthFromTop"
            // (17 bytes) gets an 18-byte block, length 17 and capacity 17.
            if (bytes.Length >= 16)
            {
                target = (byte*)Marshal.AllocHGlobal(bytes.Length + 1);
                *(long*)at = (long)target;
            }
            Marshal.Copy(bytes, 0, (IntPtr)target, bytes.Length);
            target[bytes.Length] = 0;
            *(long*)(at + 16) = bytes.Length;
            *(long*)(at + 24) = bytes.Length >= 16 ? bytes.Length : 15;
        }

        [Fact]
        public void VariablesAreReadFromTheKernelList()
        {
            long* native = VariableList(
                new[] { "X", "double", "12.5" },
                new[] { "DrillDepthFromTop", "double", "ProfileHeight - 2 * WallThickness" });

            var variables = new VariableCollection((std.bo*)native);

            Assert.Equal(2, variables.Count);
            Assert.Equal("X", variables[0].Name);
            Assert.Equal("12.5", variables[0].Expression);
            Assert.Equal("DrillDepthFromTop", variables[1].Name);
            Assert.Equal("double", variables[1].Type);
            Assert.Equal("ProfileHeight - 2 * WallThickness", variables[1].Expression);
        }

        [Fact]
        public void ClearEmptiesTheSharedKernelListAndDisposeLeavesIt()
        {
            long* native = VariableList(new[] { "X", "double", "1" }, new[] { "Y", "double", "2" });
            var variables = new VariableCollection((std.bo*)native);

            // An item taken from a second wrapper over the same list is not removed; one from this
            // collection is.
            Assert.False(variables.Remove(new VariableCollection((std.bo*)native)[0]));
            Assert.True(variables.Remove(variables[1]));
            Assert.Single(variables);
            Assert.NotEqual(native[0], native[1]);

            // Not owned by the collection: disposing keeps the kernel's list intact.
            variables.Dispose();
            Assert.NotEqual(0, native[0]);
            // Remove changed only this collection's view: a fresh wrapper still counts both
            // records.
            Assert.Equal(2, new VariableCollection((std.bo*)native).Count);

            variables = new VariableCollection((std.bo*)native);
            variables.Clear();
            Assert.Empty(variables);
            // Clear sets end back to begin, which empties the vector itself.
            Assert.Equal(native[0], native[1]);
            Assert.Empty(new VariableCollection((std.bo*)native));
        }
    }
}
