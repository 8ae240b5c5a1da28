using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    /// <summary>One part of a rod of an optimisation.</summary>
    public class HN_RodPart : RodPartPointerBase
    {
        public unsafe HN_RodPart(H_RodPart* t) : base(t)
        {
        }
    }
}
