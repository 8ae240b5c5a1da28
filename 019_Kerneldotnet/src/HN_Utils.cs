/*
 * Static helpers with no shared state: quitting the application, mapping a language code to a
 * culture, copying native bytes into a managed array, replacing characters that cannot appear in a
 * path, and destroying a native window. Each helper stands alone.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace Kernel.dotnet
{
    public partial class HN_Utils
    {
        /// <summary>
        /// The brand's icon for the title bars; its art is not in the commit, so the system's
        /// application icon stands as the blank placeholder.
        /// </summary>
        public static System.Drawing.Icon GetBrandIcon()
        {
            return System.Drawing.SystemIcons.Application;
        }

        public static void ApplicationExit()
        {
            Module1.H_QUIT();
        }

        static public System.Globalization.CultureInfo GetCurrentCultureInfo(eLanguageCode language)
        {
            switch (language)
            {
                case eLanguageCode.GERMAN: return new System.Globalization.CultureInfo("de-DE");
                case eLanguageCode.FRENCH: return new System.Globalization.CultureInfo("fr-FR");
                case eLanguageCode.ITALIAN: return new System.Globalization.CultureInfo("it-IT");
                case eLanguageCode.SPANISH: return new System.Globalization.CultureInfo("es-ES");
                // Any other value falls back to en-GB.
                default: return new System.Globalization.CultureInfo("en-GB");
            }
        }

        unsafe public static byte[] ByteCPPToByteCSharp(byte* data, int length)
        {
            // Copies length bytes into a new managed array, so the result stays valid after the
            // native buffer is freed. A length of 0 gives an empty array, and a negative length
            // throws when the array is created.
            IntPtr impl_handle = new IntPtr(data);
            byte[] buffer = new byte[length];
            Marshal.Copy(impl_handle, buffer, 0, length);
            return buffer;
        }

        public static string ReplaceNotPermittedCharInPath(string text, string replacment)
        {
            // forbidden characters in a path: >, <, *, \, /, ?, |
            text = text.Replace(">", replacment);
            text = text.Replace("<", replacment);
            text = text.Replace("*", replacment);
            text = text.Replace("\\", replacment);
            text = text.Replace("/", replacment);
            text = text.Replace("?", replacment);
            text = text.Replace("|", replacment);
            // For example, "a<b>?c" with "_" becomes "a_b__c". A null text throws at the first
            // Replace.
            return text;
        }

        unsafe public static void DestroyWindowHWND(object context, IntPtr hwnd)
        {
            // The context is disposed before the window is destroyed. A null context, or one that
            // is not IDisposable, is skipped, and the window is still destroyed.
            IDisposable disposable = context as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            Module1.DestroyWindow((HWND__*)hwnd.ToPointer());
        }

    }
}
