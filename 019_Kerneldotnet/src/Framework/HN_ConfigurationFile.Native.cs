using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public partial class HN_ConfigurationFile
    {
        /// <summary>Récupère une entrée de type string du fichier ini (Ccs.ini), par le noyau.</summary>
        public static unsafe string GetINIString(string category, string key, string def, [MarshalAs(UnmanagedType.U1)] bool A_3)
        {
            IntPtr c = Marshal.StringToHGlobalAnsi(category), k = Marshal.StringToHGlobalAnsi(key), d = Marshal.StringToHGlobalAnsi(def);
            try
            {
                return Marshal.PtrToStringAnsi((IntPtr)Module1.ConfigurationFile_GetString((sbyte*)c, (sbyte*)k, (sbyte*)d, A_3)) ?? def;
            }
            finally
            {
                Marshal.FreeHGlobal(c);
                Marshal.FreeHGlobal(k);
                Marshal.FreeHGlobal(d);
            }
        }

        /// <summary>Récupère une entrée de type int du fichier ini; une entrée qui n'est pas un nombre donne def.</summary>
        public static int GetINIInt(string category, string key, int def, [MarshalAs(UnmanagedType.U1)] bool A_3)
        {
            int value;
            return int.TryParse(GetINIString(category, key, def.ToString(), A_3).Trim(), out value) ? value : def;
        }

        /// <summary>Récupère une entrée de type bool du fichier ini: un nombre non nul ou "true" vaut vrai.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool GetINIBool(string category, string key, [MarshalAs(UnmanagedType.U1)] bool def, [MarshalAs(UnmanagedType.U1)] bool A_3)
        {
            string text = GetINIString(category, key, "", A_3).Trim();
            int number;
            if (int.TryParse(text, out number))
                return number != 0;
            bool boolValue;
            return bool.TryParse(text, out boolValue) ? boolValue : def;
        }
    }
}
