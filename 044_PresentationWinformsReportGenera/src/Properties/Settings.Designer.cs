namespace Presentation.Winforms.ReportGenerator.Properties
{
  /// <summary>
  /// The editor window's place, size and state, kept between sessions (LoadAppSettings / SaveAppSettings).
  /// </summary>
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.10.0.0")]
  internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
  {
    private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

    public static Settings Default
    {
      get
      {
        return defaultInstance;
      }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("1065, 768")]
    public global::System.Drawing.Size LastWindowSize
    {
      get
      {
        return ((global::System.Drawing.Size)(this["LastWindowSize"]));
      }
      set
      {
        this["LastWindowSize"] = value;
      }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
    public global::System.Drawing.Point LastWindowPos
    {
      get
      {
        return ((global::System.Drawing.Point)(this["LastWindowPos"]));
      }
      set
      {
        this["LastWindowPos"] = value;
      }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("Maximized")]
    public global::System.Windows.Forms.FormWindowState LastWindowState
    {
      get
      {
        return ((global::System.Windows.Forms.FormWindowState)(this["LastWindowState"]));
      }
      set
      {
        this["LastWindowState"] = value;
      }
    }
  }
}
