namespace Presentation.Winforms.PrintControl.Properties
{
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
    [global::System.Configuration.DefaultSettingValueAttribute("False")]
    public bool Maximized
    {
      get
      {
        return ((bool)(this["Maximized"]));
      }
      set
      {
        this["Maximized"] = value;
      }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("30")]
    public int DrawingScale
    {
      get
      {
        return ((int)(this["DrawingScale"]));
      }
      set
      {
        this["DrawingScale"] = value;
      }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("100")]
    public int TextScale
    {
      get
      {
        return ((int)(this["TextScale"]));
      }
      set
      {
        this["TextScale"] = value;
      }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::System.Drawing.Printing.PrinterSettings PrinterSetting
    {
      get
      {
        return ((global::System.Drawing.Printing.PrinterSettings)(this["PrinterSetting"]));
      }
      set
      {
        // Mono's settings of a CUPS printer give Duplex 0, no Duplex value, which the XML save refuses: the printer's default.
        if (value != null && !global::System.Enum.IsDefined(typeof(global::System.Drawing.Printing.Duplex), value.Duplex)) value.Duplex = global::System.Drawing.Printing.Duplex.Default;
        this["PrinterSetting"] = value;
      }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("False")]
    public bool Landscape
    {
      get
      {
        return ((bool)(this["Landscape"]));
      }
      set
      {
        this["Landscape"] = value;
      }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("\"\"")]
    public string PrinterName
    {
      get
      {
        return ((string)(this["PrinterName"]));
      }
      set
      {
        this["PrinterName"] = value;
      }
    }

    [global::System.Configuration.UserScopedSettingAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("600, 400")]
    public global::System.Drawing.Size WindowSize
    {
      get
      {
        return ((global::System.Drawing.Size)(this["WindowSize"]));
      }
      set
      {
        this["WindowSize"] = value;
      }
    }
  }
}
