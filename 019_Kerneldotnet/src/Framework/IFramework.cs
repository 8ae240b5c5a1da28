using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.Framework
{
    /// <summary>
    /// The 3D framework (model) that the framework builder works on: the program's 3D framework
    /// (Framework3D.VirtualDatabase.Framework) gives its dimensions and frees its wireframe objects.
    /// </summary>
    public interface IFramework
    {
        DimensionInfo GenerateDimensions();

        void FreeWireframeModelObjects();
    }
}
