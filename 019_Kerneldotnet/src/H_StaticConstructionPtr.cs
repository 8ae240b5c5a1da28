using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    /// <summary>The static construction (statics data) of a job item.</summary>
    public class H_StaticConstructionPtr : StaticConstructionPointerBase
    {
        public unsafe H_StaticConstructionPtr(H_StaticConstruction* t) : base(t)
        {
        }
    }
}
