/*
 * Saves and restores this control's layout in a per-user registry key: the selected tab on the
 * right and the split positions of three splitters, with two flags written only by Save. Save
 * writes each splitter as a percentage of its first panel. Load reads those values back, clamps
 * each to 1..100 and scales it by the splitter's current client width or height. Piece articles
 * keep their right and bottom splitter values under separate value names from other articles, so
 * the two layouts do not overwrite each other. Load runs the tab-change handler itself after
 * setting the tab.
 */
namespace Ccs
{
    using Microsoft.Win32;
    using System;
    using System.Windows.Forms;

    public partial class Dlg_WU_IPA : UserControl
    {
        public virtual void LoadControlsConfiguration()
        {
            int bottomPercent;
            int storedPieceRightPercent;
            int rightPercent;
            int storedBottomPercent;
            int leftPercent;
            int storedRightPercent;
            int storedLeftPercent;
            int pieceRightPercent;
            int pieceBottomPercent;
            // OpenSubKey returns null when Save has never run for this user; that case falls
            // through to the piece-article defaults below.
            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Telnetix\Ccs\Settings\Dlg_WU_IPA");
            if (key != null)
            {
                object obj2 = key.GetValue("SelecteRigthTab");
                if (obj2 != null)
                {
                    // The stored tab index is cast straight to int, so the value must be a DWORD
                    // as Save writes it. The next two calls refresh the panels that depend on the
                    // tab, since only the handler called directly here is sure to do that.
                    this.tabControlDefinitionElements.SelectedIndex = (int) obj2;
                    this.UpdateSubPropertyGridWinformControl(this.propertyGridPieceArticleElement);
                    this.tabControlDefinitionElements_SelectedIndexChanged(this, null);
                }
                // A missing value defaults to 30 percent. Clamping keeps a bad stored number from
                // producing a negative or oversized splitter distance.
                storedLeftPercent = (int) key.GetValue("IPALeftSplitter", 30);
                if (storedLeftPercent < 1)
                {
                    leftPercent = 1;
                }
                else if (storedLeftPercent > 100)
                {
                    leftPercent = 100;
                }
                else
                {
                    leftPercent = storedLeftPercent;
                }
                // Percent is turned into pixels by integer division, e.g. a width of 800 at 30
                // percent gives 800*30/100 = 240.
                this.expandableSplitterVariables.SplitterDistance = (int) ((((uint) (this.expandableSplitterVariables.ClientSize.Width * leftPercent)) / 100));
                if (this.isPieceArticle())
                {
                    // A second-panel minimum of 2 pixels lets the 100 percent default push the
                    // splitter almost to the edge, collapsing the advanced panel for piece
                    // articles.
                    this.expandableSplitterIPAAdvanced.Panel2MinSize = 2;
                    storedPieceRightPercent = (int) key.GetValue("IPARightSplitterPieceArt", 100);
                    if (storedPieceRightPercent < 1)
                    {
                        pieceRightPercent = 1;
                    }
                    else if (storedPieceRightPercent > 100)
                    {
                        pieceRightPercent = 100;
                    }
                    else
                    {
                        pieceRightPercent = storedPieceRightPercent;
                    }
                    this.expandableSplitterIPAAdvanced.SplitterDistance = (int) ((((uint) (this.expandableSplitterIPAAdvanced.ClientSize.Width * pieceRightPercent)) / 100));
                    // The bottom splitter works on height, not width. A stored 50 on a height of
                    // 600 gives a distance of 300.
                    bottomPercent = (int) key.GetValue("IPABottomDxfVariablesSplitterPieceArt", 100);
                    if (bottomPercent < 1)
                    {
                        pieceBottomPercent = 1;
                    }
                    else if (bottomPercent > 100)
                    {
                        pieceBottomPercent = 100;
                    }
                    else
                    {
                        pieceBottomPercent = bottomPercent;
                    }
                    this.expandableSplitterDxfUserVariables.Panel2MinSize = 2;
                    this.expandableSplitterDxfUserVariables.SplitterDistance = (int) ((((uint) (this.expandableSplitterDxfUserVariables.ClientSize.Height * pieceBottomPercent)) / 100));
                }
                else
                {
                    storedRightPercent = (int) key.GetValue("IPARightSplitter", 70);
                    if (storedRightPercent < 1)
                    {
                        rightPercent = 1;
                    }
                    else if (storedRightPercent > 100)
                    {
                        rightPercent = 100;
                    }
                    else
                    {
                        rightPercent = storedRightPercent;
                    }
                    this.expandableSplitterIPAAdvanced.SplitterDistance = (int) ((((uint) (this.expandableSplitterIPAAdvanced.ClientSize.Width * rightPercent)) / 100));
                    // The default is 75 percent of the height for non-piece articles.
                    storedBottomPercent = (int) key.GetValue("IPABottomDxfVariablesSplitter", 0x4b);
                    if (storedBottomPercent < 1)
                    {
                        bottomPercent = 1;
                    }
                    else if (storedBottomPercent > 100)
                    {
                        bottomPercent = 100;
                    }
                    else
                    {
                        bottomPercent = storedBottomPercent;
                    }
                    this.expandableSplitterDxfUserVariables.SplitterDistance = (int) ((((uint) (this.expandableSplitterDxfUserVariables.ClientSize.Height * bottomPercent)) / 100));
                }
            }
            else if (this.isPieceArticle())
            {
                // With no saved settings, piece articles start with both splitters 2 pixels from
                // the far edge, matching the 100 percent defaults above.
                this.expandableSplitterIPAAdvanced.SplitterDistance = this.expandableSplitterIPAAdvanced.ClientSize.Width - 2;
                this.expandableSplitterDxfUserVariables.SplitterDistance = this.expandableSplitterDxfUserVariables.ClientSize.Height - 2;
            }
            // This runs on every path, including when no key exists.
            this.SetStyleDataGridViewDefinitionVariables();
        }

        public virtual void SaveControlsConfiguration()
        {
            // CreateSubKey opens the key, or creates it when it is missing.
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Telnetix\Ccs\Settings\Dlg_WU_IPA");
            if (key != null)
            {
                int bottomPercent;
                int rightPercent;
                int leftPercent;
                bool dxfViewShown = this.panelMainView.Controls.Contains(this.m_DefinitionDxf);
                // A bool written as a DWORD is stored as 1 or 0. It records whether the DXF view
                // is currently among the main panel's children.
                key.SetValue("IPAPanelViewControl", dxfViewShown, RegistryValueKind.DWord);
                key.SetValue("SelecteRigthTab", this.tabControlDefinitionElements.SelectedIndex);
                leftPercent = Module1.calcProcentWidthFirstPanel(this.expandableSplitterVariables);
                key.SetValue("IPALeftSplitter", leftPercent);
                // Both percentages are measured the same way for every article. Only the value
                // names chosen below differ, so Load must test isPieceArticle the same way to read
                // back the matching pair.
                rightPercent = Module1.calcProcentWidthFirstPanel(this.expandableSplitterIPAAdvanced);
                bottomPercent = Module1.calcProcentHeightFirstPanel(this.expandableSplitterDxfUserVariables);
                if (this.isPieceArticle())
                {
                    key.SetValue("IPARightSplitterPieceArt", rightPercent);
                    key.SetValue("IPABottomDxfVariablesSplitterPieceArt", bottomPercent);
                }
                else
                {
                    key.SetValue("IPARightSplitter", rightPercent);
                    key.SetValue("IPABottomDxfVariablesSplitter", bottomPercent);
                }
            }
            // Keeps this instance reachable by the garbage collector until after the registry
            // writes have finished.
            GC.KeepAlive(this);
        }
    }
}
