using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    /// <summary>A group of trims of the trims scene.</summary>
    public class JALDENOR_TrimsGroupPtr : TrimsGroupPtrBase
    {
        public unsafe JALDENOR_TrimsGroupPtr(JALDENOR_TrimsGroup* t) : base(t)
        {
        }

        /// <summary>The value (an article id or a "$variable") of a kind of trims of the edge.</summary>
        public unsafe string GetValue(Trims.eTrimsType type)
        {
            string value = new string(Module1.H_TrimsGroup_GetValue(pointer, (int)type));
            GC.KeepAlive(this);
            return value;
        }

        public unsafe void UpdateValue(Trims.eTrimsType type, string value)
        {
            Module1.H_TrimsGroup_SetValue(pointer, (int)type, value);
            GC.KeepAlive(this);
        }

        /// <summary>The side of the construction that the edge lies on.</summary>
        public unsafe Trims.eTrimsEdgeSide GetSide()
        {
            Trims.eTrimsEdgeSide side = (Trims.eTrimsEdgeSide)Module1.H_TrimsGroup_GetSide(pointer);
            GC.KeepAlive(this);
            return side;
        }
    }
}
