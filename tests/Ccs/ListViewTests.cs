/*
 * Opens the main window behind the licence check, makes a material and leaves it, then runs the
 * List View handler. The embedded form must be the generic list form, parented to the manager's
 * list panel, and its grid must include the material. After switching to glass, a new table and
 * the root group's first node selected show the glass table list, and the handler run again
 * returns the manager to single view.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Ccs;
using Xunit;

namespace Tests.Ccs
{
    // The main window's List View button: the kind's list form takes the edit panel and lists the
    // objects of the selected group; the button again leaves the list mode.
    public class ListViewTests
    {
        [Fact]
        public void ListViewShowsTheKindsListFormOverTheGroup()
        {
            using (var main = MainWindow.Open())
            {
                var manager = MainWindow.Get<HN_Manager>(main, "m_pManager");
                MainWindow.Click(main, "_RB_Btn_PermanentData_Material");
                MainWindow.Click(main, "MI_NewPermanentData");
                HN_EditedObject material = manager.CurrentEditedObject;
                manager.ExitCurrentObject(true);

                // Calls the handler directly with a null sender rather than clicking a ribbon
                // item.
                MainWindow.Call(main, "BT_ListView_Click", null, EventArgs.Empty);
                var list = Assert.IsType<Dlg_WU_ListGeneric>(manager.EmbededForm);
                Assert.Same(manager.PanelEditListContainer, list.Parent);
                // Each grid row is bound to a DataRowView whose "Data" column holds the listed
                // object.
                Assert.Contains(material, MainWindow.Get<DataGridView>(list, "L_List").Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem)["Data"]));

                MainWindow.Click(main, "_RB_Btn_PermanentData_Glass");
                MainWindow.Click(main, "MI_NewGlassTable");
                main.TreeViewGroup.SelectedNode = manager.RootGroup.TreeNodeList[0];
                Assert.IsType<Dlg_WU_GlassTableList>(manager.EmbededForm);

                MainWindow.Call(main, "BT_ListView_Click", null, EventArgs.Empty);
                Assert.Equal(E_SHOW_MODE_TYPE.SMT_SINGLEVIEW, manager.ShowModeType);
            }
        }
    }
}
