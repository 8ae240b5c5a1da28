/*
 * Helpers of the piece-article dialog control that read and write fields of the current main-table
 * row (unit, suffix flags, language, subtype, order code), maintain the "pricetable" DataTable and
 * its grid, and build the 3D scene viewer on first use. The price table has five fixed columns
 * (palette, paletteID, artID, surfaceFinish, refCode), and every other column counts as a
 * package-unit column. ClearPriceTable drops all rows and then all those extra columns from both
 * the table and the grid. The getters and setters work directly on m_CurrentMainTableRow, so that
 * row must be set before any of them is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Kernel.dotnet;
using Kernel.dotnet.SceneGraph;
using Presentation.Winforms.GraphicPanel;
using Presentation.Winforms.SceneGraphViewer.Tools;

namespace Ccs
{
    public partial class Dlg_WU_PieceArticleTabsCtrl : UserControl, IDlg_WU_ManagedAncestorEdit, IDlg_WU_ManagedAncestor, IDlg_WU_SaveControlsConfiguration
    {
        /// <summary>
        /// Columns are classified by exclusion, so a new fixed column must be named here too or
        /// ClearPriceTable will delete it.
        /// </summary>
        private bool IsPackageUnitColumn(DataColumn PriceTableColumn)
        {
            string columnName = PriceTableColumn.ColumnName;
            return columnName != "palette"
                && columnName != "paletteID"
                && columnName != "artID"
                && columnName != "surfaceFinish"
                && columnName != "refCode";
        }

        private bool IsImageEmpty()
        {
            return DRW_SmalPicture.Image == null;
        }

        private byte GetTimeId(int iTimeTableRowIdx)
        {
            DataRow[] timeRows = m_CurrentMainTableRow.GetChildRows("TimeRelation");
            // A stored Nr of 0 becomes 1, so Nr 0 returns 1 and Nr 3 returns 3; the index must lie
            // within the row's "TimeRelation" child rows.
            int nr = (int)timeRows[iTimeTableRowIdx]["Nr"];
            return nr != 0 ? (byte)nr : (byte)1;
        }

        private unsafe void CreatePriceTableRows(H_PriceColumnList* pPriceTable)
        {
            // One price-table row is built per DataTable row, in table order.
            for (int rowIdx = 0; rowIdx < dataSet1.Tables["pricetable"].Rows.Count; rowIdx++)
            {
                CreatePriceTableRow(pPriceTable, rowIdx);
            }
        }

        private byte GetUnitOfQuantity()
        {
            // An empty unit reads as 0, although SetUnitOfQuantity never stores 0.
            if (DBNull.Value != m_CurrentMainTableRow["unit"])
            {
                return (byte)m_CurrentMainTableRow["unit"];
            }
            return 0;
        }

        private bool GetSuffixPackageUnit()
        {
            if (DBNull.Value != m_CurrentMainTableRow["suffixVE"])
            {
                return (bool)m_CurrentMainTableRow["suffixVE"];
            }
            return false;
        }

        private bool GetSuffixColor()
        {
            if (DBNull.Value != m_CurrentMainTableRow["suffixColor"])
            {
                return (bool)m_CurrentMainTableRow["suffixColor"];
            }
            return false;
        }

        private void SetSuffixColor(bool bShowSuffixColor)
        {
            m_CurrentMainTableRow["suffixColor"] = bShowSuffixColor;
        }

        private void SetLanguage(language_type Language)
        {
            m_CurrentMainTableRow["language"] = (int)Language;
        }

        private void SetTotalWeight(double dTotalWeight)
        {
            TXT_Weight.SetNumericValue(dTotalWeight);
        }

        private void ClearPriceTable()
        {
            // All rows are cleared first, so only the fixed columns are left for the next load.
            dataSet1.Tables["pricetable"].Rows.Clear();
            RemovePackageUnitColumns();
        }

        private void RemovePackageUnitColumns()
        {
            DataTable priceTable = dataSet1.Tables["pricetable"];
            if (priceTable != null && priceTable.Columns != null)
            {
                for (int colIdx = 0; colIdx < priceTable.Columns.Count; colIdx++)
                {
                    DataColumn column = priceTable.Columns[colIdx];
                    if (IsPackageUnitColumn(column))
                    {
                        priceTable.Columns.Remove(column);
                        // Removing a column shifts the later ones down one place, so the index
                        // steps back to recheck the same slot; removing column 5 moves the old
                        // column 6 to index 5.
                        colIdx--;
                    }
                }
            }

            // The grid is walked backwards so removals never skip a column; besides the fixed
            // names it keeps the sPaletteHeaderTxt column and the refCode column under its grid
            // name.
            for (int colIdx = DGV_PalettePricesList.Columns.Count - 1; colIdx >= 0; colIdx--)
            {
                string columnName = DGV_PalettePricesList.Columns[colIdx].Name;
                if (columnName != "artID"
                    && columnName != sPaletteHeaderTxt
                    && columnName != "palette"
                    && columnName != "paletteID"
                    && columnName != "surfaceFinish"
                    && columnName != dataGridViewTextBoxColumnPrice_RefCode.Name)
                {
                    DGV_PalettePricesList.Columns.Remove(columnName);
                }
            }
        }

        private void SetUnitOfQuantity(byte byUnitOfQuantity)
        {
            // A unit of 0 is stored as 1, so the row always holds a positive unit after this call.
            int unit = byUnitOfQuantity > 0 ? byUnitOfQuantity : 1;
            m_CurrentMainTableRow["unit"] = unit;
        }

        private void SetSuffixPackageUnit(bool bUseSuffixPackageUnit)
        {
            m_CurrentMainTableRow["suffixVE"] = bUseSuffixPackageUnit;
        }

        private unsafe void SetSurfaceFinishOrderCode(H_DbId* SurfaceFinish)
        {
            // With no price rows bound, the order code is set to an empty string instead of being
            // looked up.
            if (bindingSourcePriceTable.Count > 0)
            {
                m_CurrentMainTableRow["standartTextOrderCode"] = GetSurfaceFinishOrderCode(SurfaceFinish);
            }
            else
            {
                m_CurrentMainTableRow["standartTextOrderCode"] = "";
            }
        }

        private HN_IPA_Manager IpaManager()
        {
            return Manager.IpaManager();
        }

        private void setArticleSubType(byte type)
        {
            m_CurrentMainTableRow["articleSubType"] = (int)type;
        }

        private Presentation.Winforms.SceneGraphViewer.SceneGraphViewer GetOrCreateSceneGraphViewer()
        {
            if (sceneGraphViewer == null)
            {
                sceneGraphViewer = new Presentation.Winforms.SceneGraphViewer.SceneGraphViewer();

                // A missing key gives "-1", which matches no case, so the viewer keeps its own
                // anti-aliasing; only 0, 2, 4, 8 and 16 are applied, and a non-numeric entry makes
                // int.Parse throw.
                int antiAliasing = int.Parse(HN_ConfigurationFile.GetINIString("3DFRAMEWORK", "ANTI_ALIASING", "-1"));
                switch (antiAliasing)
                {
                    case 0:
                    case 2:
                    case 4:
                    case 8:
                    case 16:
                        sceneGraphViewer.AntiAliasing = (AALevel)antiAliasing;
                        break;
                }

                CameraControlTool cameraTool = new CameraControlTool(sceneGraphViewer.Camera);
                sceneGraphViewer.GraphicsAPI = GraphicsAPI.DirectX11;
                sceneGraphViewer.ShowCameraButtons = true;
                sceneGraphViewer.AddTool(cameraTool);
                sceneGraphViewer.Dock = DockStyle.Fill;
                sceneGraphViewer.Camera.View = DefaultView.Front;
                // The setup and first refresh run only when the viewer is created; later calls
                // return the same instance unchanged.
                RefreshSceneGraphViewer();
            }
            return sceneGraphViewer;
        }

        private void OnViewChanged(DefaultView view)
        {
            switch (view)
            {
                case DefaultView.Front:
                case DefaultView.Left:
                case DefaultView.Top:
                case DefaultView.Iso:
                    // Only the four standard views show a name from m_viewSideNames; any other
                    // view clears the label.
                    lbSelectedView.Text = m_viewSideNames[view];
                    break;
                default:
                    lbSelectedView.Text = "";
                    break;
            }
        }
    }
}
