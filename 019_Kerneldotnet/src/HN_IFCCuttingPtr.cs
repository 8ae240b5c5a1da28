using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    /// <summary>A cutting of an IFC export (by one, two or three planes, or several cuttings).</summary>
    public class HN_IFCCuttingPtr : IFCCuttingHandle
    {
        public unsafe HN_IFCCuttingPtr(H_IFCCutting* t) : base(t)
        {
        }
    }
}
