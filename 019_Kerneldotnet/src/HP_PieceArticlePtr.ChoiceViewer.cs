using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    // What the choice viewer (047 Dlg_WPF_ChoiceViewer) asks of a piece article beside HP_PieceArticlePtr.cs:
    // the article of a code, whether it is sold in the current country, its picture and its technical text.
    public partial class HP_PieceArticlePtr
    {
        /// <summary>The piece article of that code; null when the kernel knows none.</summary>
        public static unsafe HP_PieceArticlePtr Get(string code)
        {
            IntPtr text = Marshal.StringToHGlobalAnsi(code ?? string.Empty);
            HP_PieceArticle* p = Module1.HP_PieceArticle_Get((sbyte*)text);
            Marshal.FreeHGlobal(text);
            return p == null ? null : new HP_PieceArticlePtr(p);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsAvailableForCurrentCountry()
        {
            bool available = Module1.HP_PieceArticle_IsAvailableForCurrentCountry(pointer);
            GC.KeepAlive(this);
            return available;
        }

        public unsafe H_ImagePtr GetImage()
        {
            var image = new H_ImagePtr(Module1.HP_PieceArticle_GetImage(pointer));
            GC.KeepAlive(this);
            return image;
        }

        public unsafe string GetTechnicalText()
        {
            string text = Marshal.PtrToStringAnsi(Module1.HP_PieceArticle_GetTechnicalText(pointer));
            GC.KeepAlive(this);
            return text ?? "";
        }
    }
}
