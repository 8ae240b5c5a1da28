/*
 * Exports one construction to an IFC file. The constructor fills the application record and the
 * user record once, using the Windows Forms application's product name, company name and version,
 * and each DoExport call reuses them. DoExport packs the brand, description and job number into a
 * ConstructionInfo that starts with empty part dictionaries. Module1.GenerateConstructionScene
 * then receives that info and a fresh scene root built from the native construction, and
 * IFCConstructionExporter gets all of it. Dispose has nothing to release.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Kernel.StaticConstruction.FrameworkHelper;
using _3DFramework;
using _3DfwkEditor;

public partial class HN_IfcJobExport : IDisposable
{
    /// <summary>
    /// Product name, read once in Initialize; it is written both as the application name and as
    /// each export's Brand.
    /// </summary>
    private string mBrandName;
    private ConstructionExport.IFC.ApplicationInfo mApplicationInfo;
    private ConstructionExport.IFC.UserAndOrganizationInfo mUserInfo;

    public HN_IfcJobExport()
    {
        Initialize();
    }

    public unsafe void DoExport(H_Construction* construction, string description, string jobNumber)
    {
        DoExport(construction, description, jobNumber, string.Empty);
    }

    /// <summary>The application and the user that the IFC file names as its author.</summary>
    private void Initialize()
    {
        mBrandName = System.Windows.Forms.Application.ProductName;
        mApplicationInfo = new ConstructionExport.IFC.ApplicationInfo();
        mApplicationInfo.ApplicationName = mBrandName;
        mApplicationInfo.ApplicationOrganization = System.Windows.Forms.Application.CompanyName;
        mApplicationInfo.ApplicationVersion = System.Windows.Forms.Application.ProductVersion;
        mUserInfo = GetUserAndOrganization();
    }

    /// <summary>
    /// Writes the construction to an IFC file named after its description, in exportFolder (the
    /// user picks the file when it is empty): the kernel builds the construction's scene, which
    /// the exporter walks, and the data of its parts.
    /// </summary>
    public unsafe void DoExport(H_Construction* construction, string description, string jobNumber, string exportFolder)
    {
        // A null construction writes no file and raises no error.
        if (construction == null)
            return;
        ConstructionExport.IFC.ConstructionInfo info = new ConstructionExport.IFC.ConstructionInfo();
        info.Brand = mBrandName;
        info.Label = description;
        info.Comment = jobNumber;
        // All four collections are created before GenerateConstructionScene, so the info it
        // receives never holds a null dictionary.
        info.edgePartData = new System.Collections.Generic.Dictionary<uint, ConstructionExport.IFC.EdgePartInfo>();
        info.glassData = new System.Collections.Generic.Dictionary<uint, ConstructionExport.IFC.GlassInfo>();
        info.glassPartData = new System.Collections.Generic.Dictionary<uint, ConstructionExport.IFC.GlassPartInfo>();
        info.MetaData = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.SortedDictionary<string, string>>();
        Kernel.dotnet.SceneGraph.GraphElement sceneRoot = new Kernel.dotnet.SceneGraph.GraphElement();
        Module1.GenerateConstructionScene(construction, sceneRoot, info);
        // A new exporter is used for each call, and null goes in as its second argument.
        new ConstructionExport.IFC.IFCConstructionExporter().Export(info, null, sceneRoot, mApplicationInfo, mUserInfo, exportFolder);
    }

    /// <summary>
    /// Builds the user and organization record that Initialize stores for every later export.
    /// </summary>
    private ConstructionExport.IFC.UserAndOrganizationInfo GetUserAndOrganization()
    {
        ConstructionExport.IFC.UserAndOrganizationInfo userInfo = new ConstructionExport.IFC.UserAndOrganizationInfo();
        userInfo.UserName = "test";
        userInfo.OrganizationName = "Corp";
        return userInfo;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }

    /// <summary>
    /// Dispose(true) then SuppressFinalize, and KeepAlive keeps this object reachable until both
    /// have returned.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
