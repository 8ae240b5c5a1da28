using System;
using System.Runtime.InteropServices;
using HDialogsDataModels;
using Kernel.dotnet;

namespace HDialogsControllers
{
    /// <summary>
    /// The hatch editor's work that the kernel does on the model's native hatch: reading a pattern
    /// file into it, laying its lines over an area of a scene, and drawing its thumbnail.
    /// </summary>
    public partial class HN_HatchController
    {
        private unsafe std.H_Hatch* NativeHatch()
        {
            HN_HatchModel model = _model as HN_HatchModel;
            return model == null ? null : model.GetNativeHatch();
        }

        public virtual unsafe bool LoadHatchFromFile(string fileName)
        {
            IntPtr path = Marshal.StringToHGlobalAnsi(fileName);
            try
            {
                return Module1.LoadHatchFromFile(NativeHatch(), (sbyte*)path);
            }
            finally
            {
                Marshal.FreeHGlobal(path);
            }
        }

        /// <summary>
        /// False where there is no scene to draw on or the kernel draws no line.
        /// </summary>
        private unsafe bool ReloadLinesOnScene(HN_Scene scene, int xSize, int ySize, double scale)
        {
            if (scene == null)
                return false;
            return Module1.ReloadHatchLines(NativeHatch(), xSize, ySize, scale);
        }

        private unsafe void CreatePreview(int xSize, int ySize, double scale)
        {
            Module1.CreateHatchPreview(NativeHatch(), xSize, ySize, scale);
        }
    }
}
