/*
 * Copies a string into unmanaged ANSI memory and looks up entries in it by numeric id through
 * HTranslation, turning each returned pointer back into a managed string. The constructor
 * allocates that block and the finalizer frees it, so the block lives exactly as long as the
 * object. The Get overloads fall back to a default when no entry comes back, and fill numbered
 * placeholders such as @(1) with the given parameters.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.Translation
{
    public class Translation
    {
        public IntPtr Section { get; private set; }

        public Translation(string s)
        {
            // Allocates unmanaged memory owned by this instance; only the finalizer frees it.
            Section = Marshal.StringToHGlobalAnsi(s);
        }

        private static IntPtr GetTranslation(IntPtr section, int id) => HTranslation.GetTranslation(section, id);

        private static IntPtr GetTranslationl(IntPtr section, int id, int language) => HTranslation.GetTranslation(section, id, language);

        ~Translation()
        {
            Marshal.FreeHGlobal(Section);
        }

        /// <summary>
        /// Builds a temporary instance on every call, so each lookup copies s into fresh unmanaged
        /// memory.
        /// </summary>
        public static string Get(string s, int id, string def)
        {
            Translation t = new Translation(s);

            return t.Get(id, def);
        }

        public static string Get(string s, int id, string def, String[] p)
        {
            Translation t = new Translation(s);

            return t.Get(id, def, p);
        }

        protected string Get(int id, int language)
        {
            IntPtr value = GetTranslationl(Section, id, language);

            return Marshal.PtrToStringAnsi(value);
        }

        protected string Get(int id)
        {
            IntPtr value = GetTranslation(Section, id);

            return Marshal.PtrToStringAnsi(value);
        }

        public string Get(int id, string _default)
        {
            string value = Marshal.PtrToStringAnsi(GetTranslation(Section, id));
            // Keeps this object reachable until the string has been copied, so the finalizer
            // cannot free Section while the lookup is still using it.
            GC.KeepAlive(this);
            // PtrToStringAnsi returns null for a zero pointer, so a missing entry yields the
            // default.
            if (value != null)
                return value;
            return _default;
        }

        public string Get(int id, string[] parameters)
        {
            IntPtr p = GetTranslation(Section, id);
            if (p != IntPtr.Zero)
            {
                string value = Marshal.PtrToStringAnsi(p);
                return Replace(value, parameters);
            }
            return "oups";
        }

        public string Get(int id, string _default, params string[] parameters)
        {
            IntPtr p = GetTranslation(Section, id);
            if (p != IntPtr.Zero)
            {
                string value = Marshal.PtrToStringAnsi(p);
                GC.KeepAlive(this);
                return Replace(value, parameters);
            }
            return Replace(_default, parameters);
        }

        /// <summary>
        /// Replaces @(1) with parameters[0], @(2) with parameters[1], and so on; for example, "a
        /// @(1) b" with {"x"} gives "a x b", and tags without a matching parameter stay unchanged.
        /// </summary>
        static string Replace(string text, string[] parameters)
        {
            for (int i = 0; i < parameters.Length; i++)
            {
                string tag = "@(" + (i + 1) + ")";
                if (text.IndexOf(tag) >= 0)
                {
                    text = text.Replace(tag, parameters[i]);
                }
            }
            return text;
        }
    }
}
