using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Kernel.StaticConstruction.FrameworkHelper;
using _3DFramework;
using _3DfwkEditor;

public partial class HN_IfcJobExport : IDisposable
{
    private string mBrandName;
    private ConstructionExport.IFC.ApplicationInfo mApplicationInfo;
    private ConstructionExport.IFC.UserAndOrganizationInfo mUserInfo;

    public HN_IfcJobExport()
    {
        Initialize();
    }

    /// <summary>
    /// Convenience overload that passes an empty string as the fourth argument; the construction
    /// pointer goes through unchanged.
    /// </summary>
    public unsafe void DoExport(H_Construction* construction, string description, string jobNumber)
    {
        DoExport(construction, description, jobNumber, string.Empty);
    }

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
    /// Dispose pattern: runs the virtual cleanup once with disposing true, then stops finalization
    /// for this object.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
