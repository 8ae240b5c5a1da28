using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    /// <summary>A category of a sum list (the parts summed under one heading).</summary>
    public class H_SumListCategoryPtr : global::Kernel.dotnet.NativeHandle
    {
        public unsafe H_SumListCategoryPtr(H_SumListCategory* t) : base(t)
        {
        }
    }
}
