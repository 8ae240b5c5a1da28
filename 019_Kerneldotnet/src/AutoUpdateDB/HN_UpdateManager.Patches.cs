namespace Kernel.dotnet.AutoUpdateDB
{
    using System;
    using System.Runtime.InteropServices;

    // What the patch list window (047) asks of the manager beside HN_UpdateManager.cs.
    public partial class HN_UpdateManager
    {
        /// <summary>
        /// Readies the native manager for the program's version; test patches are looked for only
        /// when allowed.
        /// </summary>
        public unsafe void InitManager(string versionExe, [MarshalAs(UnmanagedType.U1)] bool allowTestPatches)
        {
            IntPtr version = Marshal.StringToHGlobalAnsi(versionExe);
            try
            {
                (*this._manager).Init((sbyte*)version, allowTestPatches);
            }
            finally
            {
                Marshal.FreeHGlobal(version);
            }
            GC.KeepAlive(this);
        }

        /// <summary>Fills Patches with the patches the manager found, each still to load.</summary>
        public unsafe void InitPatchList()
        {
            this._patches.Clear();
            int count = (*this._manager).GetPatchCount();
            for (int i = 0; i < count; i++)
            {
                HN_Patch patch = new HN_Patch();
                patch.Name = Marshal.PtrToStringAnsi((IntPtr)(*this._manager).GetPatchName(i)) ?? "";
                patch.Description = Marshal.PtrToStringAnsi((IntPtr)(*this._manager).GetPatchDescription(i)) ?? "";
                patch.DescriptionRTF = Marshal.PtrToStringAnsi((IntPtr)(*this._manager).GetPatchDescriptionRTF(i)) ?? "";
                patch.State = ePatchState.Loading;
                this._patches.Add(patch);
            }
            GC.KeepAlive(this);
        }
    }
}

