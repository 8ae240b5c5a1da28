// Stands in for the native enums of the C++ kernel that the parts list of 007_Ccs (and 019's part
// wrappers) read: the kind of a part, in the order of Kernel.dotnet.PartList.part_type, which the
// wrappers cast it to.
#pragma warning disable

public enum piece_type { LENGTH, PANE, PIECE, FRAME, INFILL }

internal static unsafe partial class NativeMethods
{
    // The text of a native infill id (the parts list compares infills by it); the opaque id
    // carries none here.
    internal static string hom_infill_id_string(H_InfillId* a0) { return default; }
}

// The state of a job item's LORRETOR calculation that Dlg_WU_Item sends to the main window.
public enum ePSLorretorStatus { }

// The native EPD transport record that HN_EPDTransport edits.
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 64)] public unsafe struct HP_EPDTransport { }

// The kind of a solar protection (Dlg_WU_SolarProtection's type choice, in the kernel's order).
public enum E_SolarProtectionType { }
