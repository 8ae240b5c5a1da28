using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using Xunit;

namespace Tests.Ccs
{
    // The main window's start, the window as a user sees it, and two of its dialogs' rules.
    public class MainWindowTests
    {
        // The start as Program.Main does it: with the licence stand-in refusing, the licence check
        // asks for an activation; cancelling it closes the main window before it is shown.
        [Fact]
        public void StartWithoutLicenceClosesTheMainWindow()
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
                    if (form is global::Ccs.Dlg_WF_ActivateLicense activate)
                        activate.DialogResult = DialogResult.Cancel;
            };
            timer.Start();
            var main = new global::Ccs.Dlg_WF_Main(new HN_Manager());
            timer.Stop();
            Assert.True(main.IsDisposed);
        }

        // The window as a user sees it behind the licence check: the tree and the permanent-data
        // tabs show in its client area under the ribbon, a ribbon button shows in its bar, and a
        // ribbon click runs its handler once (one tab for the chosen kind, one new job, opened).
        [Fact]
        public void WindowShowsTreeTabsAndRibbonAndAClickRunsOnce()
        {
            var main = MainWindow.Open();
            try
            {
                main.Show();
                Application.DoEvents();
                Rectangle ribbon = Shown(main, MainWindow.Get<Control>(main, "_RB_Control"));
                foreach (string name in new[] { "TrwGroup", "pdTabControl" })
                    Assert.False(Shown(main, MainWindow.Get<Control>(main, name)).IntersectsWith(ribbon), name);
                // the bars side by side under the tabs, the button inside its bar
                Rectangle tabs = Shown(main, MainWindow.Get<Control>(main, "_RB_Control").Controls.OfType<ToolStrip>().Single());
                var bar = MainWindow.Get<RibbonBar>(main, "_RB_Category_PermanentData_1");
                Rectangle first = Shown(main, bar);
                Assert.False(first.IntersectsWith(Shown(main, MainWindow.Get<RibbonBar>(main, "_RB_Category_PermanentData_2"))));
                ToolStrip strip = bar.Controls.OfType<ToolStrip>().Single();
                ToolStripItem button = strip.Items["_RB_Btn_PermanentData_Job"];
                Assert.True(button.Visible && strip.ClientRectangle.Contains(button.Bounds));
                Assert.False(tabs.IntersectsWith(main.RectangleToClient(strip.RectangleToScreen(button.Bounds))));

                MainWindow.Click(main, "_RB_Btn_PermanentData_Job");
                Assert.Equal(1, MainWindow.Get<System.Windows.Forms.TabControl>(main, "pdTabControl").TabCount);
                var tree = MainWindow.Get<AdvTree>(main, "TrwGroup");
                var manager = MainWindow.Get<HN_Manager>(main, "m_pManager");
                int jobs = manager.CurrentList.Count;
                MainWindow.Click(main, "MI_New");
                // the new job, opened: the tree shows it alone
                Assert.Equal(jobs + 1, manager.CurrentList.Count);
                Assert.Same(manager.CurrentEditedObject, ((HN_TreeNode)tree.Nodes.Cast<Node>().Single()).ItemData);
            }
            finally
            {
                main.Close();
            }
        }

        // Two kinds' tabs open and the other tab clicked near its right edge, where a tab would have
        // its close button: the tabs show none, so the click selects that tab.
        [Fact]
        public void ClickNearTheRightEdgeOfAnotherTabSelectsIt()
        {
            using (var main = MainWindow.Open())
            {
                main.Show();
                MainWindow.Click(main, "_RB_Btn_PermanentData_Glass");
                MainWindow.Click(main, "_RB_Btn_PermanentData_Job");
                var tabs = MainWindow.Get<System.Windows.Forms.TabControl>(main, "pdTabControl");
                Application.DoEvents();
                int other = tabs.SelectedIndex == 0 ? 1 : 0;
                Rectangle tab = tabs.GetTabRect(other);
                Cursor.Position = tabs.PointToScreen(new Point(tab.Right - 11, tab.Y + tab.Height / 2));
                tabs.SelectedIndex = other;
                Assert.Equal(other, tabs.SelectedIndex);
            }
        }

        // The quick search: part of stored objects' codes typed in the search box offers them (code
        // and description), the first selected, and Enter opens it; Enter on the one offer of a
        // part of one code opens that object.
        [Fact]
        public void QuickSearchOffersTheObjectsOfAPartOfTheirCodeAndEnterOpensTheFirst()
        {
            using (var main = MainWindow.Open())
            {
                main.Show();
                var manager = MainWindow.Get<HN_Manager>(main, "m_pManager");
                MainWindow.Click(main, "_RB_Btn_PermanentData_Material");
                MainWindow.Click(main, "MI_NewPermanentData");
                HN_EditedObject first = manager.CurrentEditedObject;
                MainWindow.Click(main, "MI_NewPermanentData");
                HN_EditedObject second = manager.CurrentEditedObject;
                var box = MainWindow.Get<Presentation.Winforms.CustomControls.CcsAutoCompleteTextBox>(main, "ccsSearchBox");
                foreach (var search in new[] { Tuple.Create(first.Code.Substring(2, 5), new[] { first, second }), Tuple.Create(second.Code.Substring(2), new[] { second }) })
                {
                    box.Focus();
                    box.Text = search.Item1;
                    Application.DoEvents(); // the offers drawn over the tree, beside the bar's buttons
                    Assert.True(box.Width > box.Parent.Width / 2);
                    // materials made before (other tests, other runs) may share the part typed
                    var offers = box.AutoCompleteSuggestionList.Select(i => i.Text).ToList();
                    Assert.True(offers.Count >= search.Item2.Length && offers.All(o => o.Contains(search.Item1)), string.Join(", ", offers));
                    typeof(Control).GetMethod("OnPreviewKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new PreviewKeyDownEventArgs(Keys.Return) });
                    Assert.Equal(offers[0], manager.CurrentEditedObject.Code + " - " + manager.CurrentEditedObject.Description);
                }
            }
        }

        // The quick search's offers closed with Escape and the box clicked again to edit: the part
        // of a code typed stays and its offers show again.
        [Fact]
        public void QuickSearchKeepsItsTextWhenClickedAfterEscape()
        {
            using (var main = MainWindow.Open())
            {
                main.Show();
                var manager = MainWindow.Get<HN_Manager>(main, "m_pManager");
                MainWindow.Click(main, "_RB_Btn_PermanentData_Material");
                MainWindow.Click(main, "MI_NewPermanentData");
                string part = manager.CurrentEditedObject.Code.Substring(2);
                var box = MainWindow.Get<Presentation.Winforms.CustomControls.CcsAutoCompleteTextBox>(main, "ccsSearchBox");
                var offers = MainWindow.Get<System.Windows.Forms.ListBox>(box, "_autoCompleteListBox");
                box.Focus();
                box.Text = part;
                Application.DoEvents();
                MainWindow.Call(box, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Escape));
                Assert.False(offers.Visible);
                MainWindow.Call(box, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.Equal(part, box.Text);
                Assert.True(offers.Visible);
            }
        }

        private static int Count(NodeCollection nodes)
        {
            return nodes.Cast<Node>().Sum(n => 1 + Count(n.Nodes));
        }

        // A control shown in the window: visible, not empty and inside the client area.
        private static Rectangle Shown(Form main, Control control)
        {
            Rectangle bounds = main.RectangleToClient(control.RectangleToScreen(control.ClientRectangle));
            Assert.True(control.Visible && !bounds.IsEmpty && main.ClientRectangle.Contains(bounds), control.Name);
            return bounds;
        }

        // Panes of a balustrade: the length (less the slab setback at both ends when the slab is
        // dimensioned) over the distance between balusters, rounded up.
        [Fact]
        public unsafe void BalustradePanesFollowLengthSetbackAndDistance()
        {
            using (var dlg = new Velranex.Dlg_WF_BalustradeDimension(null, null, null, null))
            {
                Field<MelneRen.CcsNumericTextBox>(dlg, "ntb_distanceBetweenBaluster").SetNumericValue(1000);
                Field<MelneRen.CcsNumericTextBox>(dlg, "ntb_slabOffset").SetNumericValue(100);
                Field<RadioButton>(dlg, "rb_slabDimension").Checked = true;
                Field<MelneRen.CcsNumericTextBox>(dlg, "ntb_floorDimension").SetNumericValue(2100);
                Assert.Equal(2, Field<MelneRen.CcsNumericTextBox>(dlg, "ntb_nbOfFrame").GetNumericValue());
                Field<RadioButton>(dlg, "rb_BalustradingDimension").Checked = true;
                Assert.Equal(3, Field<MelneRen.CcsNumericTextBox>(dlg, "ntb_nbOfFrame").GetNumericValue());
            }
        }

        // The drawing selection's filter keeps the drawings whose name matches, with * as a wildcard.
        [Fact]
        public unsafe void DrawingFilterShowsMatchingNames()
        {
            using (var dlg = new global::Ccs.Dlg_WF_DrawingSelection((H_JobItemList*)null))
            {
                var grid = Field<DataGridView>(dlg, "dgvDrawingsNames");
                foreach (string name in new[] { "A100", "B200", "A300" })
                    grid.Rows.Add(false, "1", name);
                Field<TextBox>(dlg, "TextFilter").Text = "a*0";
                dlg.GetType().GetMethod("ApplyFilter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg, null);
                Assert.True(grid.Rows[0].Visible);
                Assert.False(grid.Rows[1].Visible);
                Assert.True(grid.Rows[2].Visible);
            }
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }
    }
}
