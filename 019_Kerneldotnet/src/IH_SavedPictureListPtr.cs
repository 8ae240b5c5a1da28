using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    /// <summary>The saved pictures of a construction (one for each picture type).</summary>
    public class IH_SavedPictureListPtr : SavedPictureListPointerBase
    {
        public unsafe IH_SavedPictureListPtr(IH_SavedPictureList* t) : base(t)
        {
        }
    }
}
