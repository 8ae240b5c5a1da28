using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.Sketch
{
    /// <summary>
    /// What the sketch window (047 Dlg_Sketch) asks of the manager beside HN_SketchManager.cs: the job's cut
    /// sketches as length parts, the scene of the profile preview, and each part's drawing (a head read from
    /// a DXF template, the sketch drawn under it) shown, printed as a picture or saved as DXF.
    /// </summary>
    public partial class HN_SketchManager
    {
        /// <summary>Shows the part's drawing in the profile preview.</summary>
        public unsafe void DrawProfilePreviewFrom(HN_SketchLengthPart part)
        {
            Module1.Sketch_DrawInScene(_nativeScene, part.printDrawing);
        }

        /// <summary>Reads the head of the drawing from the DXF template at <paramref name="path"/>.</summary>
        public unsafe void LoadHeadDxf(HN_SketchLengthPart part, string path)
        {
            IntPtr text = Marshal.StringToHGlobalAnsi(path);
            try
            {
                part.headDrawing = Module1.Sketch_LoadHeadDxf((sbyte*)text);
            }
            finally
            {
                Marshal.FreeHGlobal(text);
            }
        }

        /// <summary>Draws the part's sketch under its head, with the frame or without it (1:1 for DXF).</summary>
        public unsafe void MakeDrawingWithHead(HN_SketchLengthPart part, bool prepareForDxfWithoutFrame)
        {
            part.printDrawing = Module1.Sketch_MakeDrawing(part.pCutSketch, part.headDrawing, prepareForDxfWithoutFrame);
        }

        public unsafe void SaveSketch(HN_SketchLengthPart part, string fileName)
        {
            IntPtr text = Marshal.StringToHGlobalAnsi(fileName);
            try
            {
                Module1.Sketch_SaveDxf(part.printDrawing, (sbyte*)text);
            }
            finally
            {
                Marshal.FreeHGlobal(text);
            }
        }

        /// <summary>The part's drawing as a picture (an image file's bytes) of the printable area; null when none is drawn.</summary>
        public unsafe byte[] GetDrawing(HN_SketchLengthPart part, double height, double width)
        {
            int length = 0;
            byte* picture = Module1.Sketch_RenderDrawing(part.printDrawing, height, width, &length);
            if (picture == null || length <= 0)
                return null;
            byte[] bytes = new byte[length];
            Marshal.Copy((IntPtr)picture, bytes, 0, length);
            return bytes;
        }
    }

    public partial class HN_SketchLengthPart
    {
        internal const int TextId = 0, TextJobName = 1, TextLength = 2, TextAngle = 3, TextWorks = 4, TextBarName = 5,
            TextWicPosition = 6, TextWicEdvNumber = 7, TextWicCommissionNumber = 8;

        internal static unsafe string Text(cxSketch* cut, int field)
        {
            sbyte* text = cut == null ? null : Module1.Sketch_CutText(cut, field);
            return text == null ? string.Empty : new string(text);
        }

        public unsafe string GetWicPosText() { return Text(pCutSketch, TextWicPosition); }
        public unsafe string GetWicEdvNrText() { return Text(pCutSketch, TextWicEdvNumber); }
        public unsafe string GetWicComNrText() { return Text(pCutSketch, TextWicCommissionNumber); }
    }
}
