// The start of the program and the settings it starts with, which the main window (Ccs.Dlg_WF_Main)
// reads through Program.*: the master settings come from the program's configuration file
// (appSettings: DirectMode, RestoreSession, RestoreSessionFile, EntryPoint, ApplicationModeVersion,
// ApplicationModes, LicenseServerUrl: the web licence's address); a key that is absent leaves its default.
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Windows.Forms;

public static partial class Program
{
    // The start: the main window with its manager. The window's start-up (InitData) runs the licence
    // check; with no licence it asks for an activation and, when that fails too, closes the window
    // before it is shown, so Run is not reached.
    [STAThread]
    static void Main()
    {
        // What the kernel's start-up hands on to the managed parts.
        Module1.InitTLSProtocol();
        Module1.InitGlobalTool();
        Module1.InitManageLanguageItemList();
        Module1.InitFramework3DInterface();
        Module1.InitWYSIWYGReportGeneratorInterface();
        LicenseWeb.WebManager.BaseUrl = ConfigurationManager.AppSettings["LicenseServerUrl"];
        var w = new Ccs.Dlg_WF_Main(new HN_Manager());
        if (!w.IsDisposed)
            Application.Run(w);
    }

    public sealed class MasterSettings
    {
        public bool DirectMode;
        public bool RestoreSession;
        public string RestoreSessionFile = "";
    }

    private static MasterSettings s_masterSettings;

    public static MasterSettings GetMasterSettings()
    {
        if (s_masterSettings == null)
        {
            NameValueCollection app = ConfigurationManager.AppSettings;
            s_masterSettings = new MasterSettings
            {
                DirectMode = string.Equals(app["DirectMode"], "true", StringComparison.OrdinalIgnoreCase),
                RestoreSession = string.Equals(app["RestoreSession"], "true", StringComparison.OrdinalIgnoreCase),
                RestoreSessionFile = app["RestoreSessionFile"] ?? "",
            };
        }
        return s_masterSettings;
    }

    public static bool IsDirectMode(MasterSettings settings) { return settings.DirectMode; }
    public static bool GetRestoreSession(MasterSettings settings) { return settings.RestoreSession; }

    public static bool HasRestoreSessionPendingFile(MasterSettings settings)
    {
        return settings.RestoreSessionFile.Length > 0 && System.IO.File.Exists(settings.RestoreSessionFile);
    }

    public static string GetEntryPoint() { return ConfigurationManager.AppSettings["EntryPoint"] ?? ""; }
    public static bool IsDorretecEntryPoint(string entryPoint) { return entryPoint == "Dorretec"; }

    public static int GetApplicationModeVersion()
    {
        int version;
        return int.TryParse(ConfigurationManager.AppSettings["ApplicationModeVersion"], out version) ? version : 0;
    }

    /// The running instance of the program (its module handle).
    public static IntPtr GetCurrentInstance()
    {
        return System.Runtime.InteropServices.Marshal.GetHINSTANCE(typeof(Program).Module);
    }

    /// The application modes that this installation runs in (appSettings ApplicationModes, a list
    /// of numbers).
    public static bool HasApplicationMode(IntPtr instance, int mode)
    {
        string modes = ConfigurationManager.AppSettings["ApplicationModes"] ?? "";
        return Array.IndexOf(modes.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries), mode.ToString()) >= 0;
    }
}
