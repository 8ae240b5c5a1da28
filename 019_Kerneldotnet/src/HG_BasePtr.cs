using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    /// <summary>A graphic element of a drawing (a line, a text, ...).</summary>
    public class HG_BasePtr : GraphicBase
    {
        public unsafe HG_BasePtr(HG_Base* t) : base(t)
        {
        }

        public HG_BasePtr()
        {
        }
    }
}
