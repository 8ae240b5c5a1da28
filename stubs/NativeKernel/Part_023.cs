// Stand-in for the native C runtime (023_vc): the exception record that the frame-unwind filter
// takes (an opaque block like the generated ones), and the runtime's start-up state that the
// module's start and unload read: no native start has run, and no loader lock is held.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 16)] public unsafe struct _EXCEPTION_POINTERS { }

internal enum __scrt_native_startup_state { uninitialized, initializing, initialized }

internal unsafe partial class Module1
{
    // No DllMain call is under way (the runtime's NO_REASON).
    internal static uint __scrt_native_dllmain_reason = uint.MaxValue;
    internal static __scrt_native_startup_state __scrt_current_native_startup_state;
    // Per-domain and native initialization done, the native part's own start, the process's start.
    internal static bool hr, hx, hu, hp;
    // References to the module's start-up.
    internal static int hs;
    // The module's exit list: its begin and end, and its size in entries.
    internal static delegate*<void>* kb, kf;
    internal static ulong kc;
}
