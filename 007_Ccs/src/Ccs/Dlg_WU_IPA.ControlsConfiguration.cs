namespace Ccs
{
    using Microsoft.Win32;
    using System;
    using System.Windows.Forms;

    public partial class Dlg_WU_IPA : UserControl
    {
        public virtual void LoadControlsConfiguration()
        {
            int num;
            int num2;
            int num3;
            int num4;
            int num5;
            int num6;
            int num7;
            int num8;
            int num9;
            // Only the current-user hive is read. With no saved key, only piece articles get their
            // layout set, and other elements keep the designer layout.
            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Telnetix\Ccs\Settings\Dlg_WU_IPA");
            if (key != null)
            {
                object obj2 = key.GetValue("SelecteRigthTab");
                if (obj2 != null)
                {
                    // Registry DWORD values come back boxed as int, so the cast holds for values
                    // written by SaveControlsConfiguration.
                    this.tabControlDefinitionElements.SelectedIndex = (int) obj2;
                    this.UpdateSubPropertyGridWinformControl(this.propertyGridPieceArticleElement);
                    // Setting SelectedIndex alone may not run the tab-change logic, so the handler
                    // is called directly with null event args.
                    this.tabControlDefinitionElements_SelectedIndexChanged(this, null);
                }
                num7 = (int) key.GetValue("IPALeftSplitter", 30);
                // Clamping to 1..100 keeps a damaged or hand-edited value from placing the
                // splitter outside the panel.
                if (num7 < 1)
                {
                    num5 = 1;
                }
                else if (num7 > 100)
                {
                    num5 = 100;
                }
                else
                {
                    num5 = num7;
                }
                // The stored value is a percentage of the current client size, so the layout
                // follows a resized panel. Example: width 800 at 30 gives a distance of 240.
                this.expandableSplitterVariables.SplitterDistance = (int) ((((uint) (this.expandableSplitterVariables.ClientSize.Width * num5)) / 100));
                if (this.isPieceArticle())
                {
                    // Panel2MinSize must be set before SplitterDistance, because the distance is
                    // checked against the minimum sizes when it is assigned.
                    this.expandableSplitterIPAAdvanced.Panel2MinSize = 2;
                    // Piece articles default to 100, which collapses the second panel down to its
                    // 2-pixel minimum.
                    num2 = (int) key.GetValue("IPARightSplitterPieceArt", 100);
                    if (num2 < 1)
                    {
                        num8 = 1;
                    }
                    else if (num2 > 100)
                    {
                        num8 = 100;
                    }
                    else
                    {
                        num8 = num2;
                    }
                    this.expandableSplitterIPAAdvanced.SplitterDistance = (int) ((((uint) (this.expandableSplitterIPAAdvanced.ClientSize.Width * num8)) / 100));
                    num = (int) key.GetValue("IPABottomDxfVariablesSplitterPieceArt", 100);
                    if (num < 1)
                    {
                        num9 = 1;
                    }
                    else if (num > 100)
                    {
                        num9 = 100;
                    }
                    else
                    {
                        num9 = num;
                    }
                    this.expandableSplitterDxfUserVariables.Panel2MinSize = 2;
                    this.expandableSplitterDxfUserVariables.SplitterDistance = (int) ((((uint) (this.expandableSplitterDxfUserVariables.ClientSize.Height * num9)) / 100));
                }
                else
                {
                    // Other elements use their own keys and defaults, 70 here and 75 below, so the
                    // two layouts never overwrite each other.
                    num6 = (int) key.GetValue("IPARightSplitter", 70);
                    if (num6 < 1)
                    {
                        num3 = 1;
                    }
                    else if (num6 > 100)
                    {
                        num3 = 100;
                    }
                    else
                    {
                        num3 = num6;
                    }
                    this.expandableSplitterIPAAdvanced.SplitterDistance = (int) ((((uint) (this.expandableSplitterIPAAdvanced.ClientSize.Width * num3)) / 100));
                    num4 = (int) key.GetValue("IPABottomDxfVariablesSplitter", 0x4b);
                    if (num4 < 1)
                    {
                        num = 1;
                    }
                    else if (num4 > 100)
                    {
                        num = 100;
                    }
                    else
                    {
                        num = num4;
                    }
                    this.expandableSplitterDxfUserVariables.SplitterDistance = (int) ((((uint) (this.expandableSplitterDxfUserVariables.ClientSize.Height * num)) / 100));
                }
            }
            else if (this.isPieceArticle())
            {
                // With no saved settings, piece articles collapse both second panels to 2 pixels,
                // matching the saved default of 100.
                this.expandableSplitterIPAAdvanced.SplitterDistance = this.expandableSplitterIPAAdvanced.ClientSize.Width - 2;
                this.expandableSplitterDxfUserVariables.SplitterDistance = this.expandableSplitterDxfUserVariables.ClientSize.Height - 2;
            }
            this.SetStyleDataGridViewDefinitionVariables();
        }

        public virtual void SaveControlsConfiguration()
        {
            // CreateSubKey opens the key if it exists and creates it otherwise, so later loads
            // find the settings.
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Telnetix\Ccs\Settings\Dlg_WU_IPA");
            if (key != null)
            {
                int num;
                int num2;
                int num3;
                bool flag = this.panelMainView.Controls.Contains(this.m_DefinitionDxf);
                // The flag is stored as a DWORD, so it reads back as 0 or 1.
                key.SetValue("IPAPanelViewControl", flag, RegistryValueKind.DWord);
                key.SetValue("SelecteRigthTab", this.tabControlDefinitionElements.SelectedIndex);
                num3 = Module1.calcProcentWidthFirstPanel(this.expandableSplitterVariables);
                key.SetValue("IPALeftSplitter", num3);
                num2 = Module1.calcProcentWidthFirstPanel(this.expandableSplitterIPAAdvanced);
                num = Module1.calcProcentHeightFirstPanel(this.expandableSplitterDxfUserVariables);
                // These are written under the same per-kind key names that
                // LoadControlsConfiguration reads back.
                if (this.isPieceArticle())
                {
                    key.SetValue("IPARightSplitterPieceArt", num2);
                    key.SetValue("IPABottomDxfVariablesSplitterPieceArt", num);
                }
                else
                {
                    key.SetValue("IPARightSplitter", num2);
                    key.SetValue("IPABottomDxfVariablesSplitter", num);
                }
            }
            // Keeps this control reachable until the registry writes have finished.
            GC.KeepAlive(this);
        }
    }
}
