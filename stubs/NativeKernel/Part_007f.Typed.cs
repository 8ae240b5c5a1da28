// Native kernel stand-in (part of stubs/NativeKernel), typed pieces of the 007 main window's dialogs
// (ccs-main) in place of entries that the generator wrote untyped into Generated.cs: the fields of
// the DXF settings and of the data-code dialog's parameters that the dialogs read as typed values,
// the dimension configuration lists, and the fabricators' options of the PLM dialog. The generator
// (stubs/NativeKernelGen) leaves out what this file declares.
using System.Runtime.InteropServices;

/// The DXF/DWG/PDF export settings: the DWG version byte and the DXF parameter table.
[StructLayout(LayoutKind.Sequential, Size = 128)] public unsafe struct H_DxfConfig { public byte* phn; public H_SMPTable tc_Parameters; }
/// The parameters of the dialog that asks for a new data code: its layout mode.
[StructLayout(LayoutKind.Sequential, Size = 64)] public unsafe struct H_WinFormInputDataCode { public E_INPUT_DATA_CODE_UI_TYPE eIdUIType; }

internal unsafe partial class Module1
{
    /// The list of dimension configurations of a target (0 ASCII, 1 parts lists, 2 construction).
    internal static H_DimConfigurationDBList* pmb(H_DimConfigurations* configurations, int target) { return (H_DimConfigurationDBList*)NativeHeap.Block(sizeof(H_DimConfigurationDBList)); }
    /// A slot of a target's list (0 the target itself, 1..7 the dimension kinds).
    internal static void* plz(H_DimConfigurationDBList* list, int slot) { return NativeHeap.Block(64); }
    internal static void* plz(H_DimConfigurationDBList* list, uint slot) { return NativeHeap.Block(64); }
}

/// The kernel's collection of option sets; the PLM dialog reads the fabricators' set from it.
internal sealed class HN_OptionCollectionMngr
{
    private static readonly HN_OptionCollectionMngr s_Instance = new HN_OptionCollectionMngr();
    private readonly HN_FabricatorOptions m_FabricatorsOptions = new HN_FabricatorOptions();
    internal static HN_OptionCollectionMngr GetInstance() { return s_Instance; }
    internal HN_FabricatorOptions GetFabricatorsOptions() { return m_FabricatorsOptions; }
}

/// The fabricators' options; the PLM settings name the fabricator whose articles the PLM search
/// fills (none chosen: 0).
internal sealed class HN_FabricatorOptions
{
    internal sealed class PLMSettings { internal readonly HN_IntOption FabricatorOption = new HN_IntOption(); }
    private readonly PLMSettings m_PLM = new PLMSettings();
    internal static HN_FabricatorOptions GetOptions(HN_FabricatorOptions options) { return options; }
    internal PLMSettings HN_PLM_Settings() { return m_PLM; }
}

internal sealed class HN_IntOption { internal int Value; }
