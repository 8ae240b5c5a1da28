/*
 * Builds a ClipboardBuffer from three clippable objects and casts it back to a list. Known types
 * come back as new instances in their original order, and an object whose type name isn't known is
 * dropped.
 */
using System.Collections.Generic;
using Kernel.dotnet;
using Kernel.dotnet.Framework;
using Xunit;

namespace Tests.KernelParts
{
    public class ClipboardBufferTests
    {
        /// <summary>
        /// Reports a type name that no factory knows, one item to copy and a buffer size of zero.
        /// </summary>
        private class Unregistered : IClippable
        {
            public string GetTypeName() { return "NotAFactoryType"; }
            public int BufferSize() { return 0; }
            public int CountItemsCopy() { return 1; }
            public void InitElement() { }
        }

        [Fact]
        public void ClipboardBuffer_RebuildsTheCopiedTypesAndSkipsUnknownOnes()
        {
            var copied = new List<IClippable> { new NodeTypeReferencePtr(), new Unregistered(), new EdgeTypeReferencePtr() };
            var buffer = new ClipboardBuffer(copied);

            List<IClippable> pasted = (List<IClippable>)buffer;
            Assert.Equal(2, pasted.Count);
            Assert.IsType<NodeTypeReferencePtr>(pasted[0]);
            Assert.IsType<EdgeTypeReferencePtr>(pasted[1]);
            // The pasted object is a new instance of the same type, not the reference that was
            // copied.
            Assert.NotSame(copied[0], pasted[0]);
        }
    }
}
