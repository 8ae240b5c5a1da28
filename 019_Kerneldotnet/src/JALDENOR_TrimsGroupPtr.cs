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
    }
}
