using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ccs;
using DevComponents.AdvTree;
using Xunit;

namespace Tests.Ccs
{
    // A job worked on from the main window as a user does it (behind the licence check): the job
    // opened in the job's view of the tree, its items and phases as nodes under it, each edited in
    // its form, saved to and loaded from files, its construction executed and its commands run.
    [Collection("Dialogs")]
    public class JobWindowTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "ccs-jobs-" + Guid.NewGuid().ToString("N"));
        private readonly HN_Manager _manager = new HN_Manager();
        private readonly Dlg_WF_Main _main;

        public JobWindowTests()
        {
            Directory.CreateDirectory(_folder);
            _main = MainWindow.Open(_manager);
            MainWindow.Click(_main, "_RB_Btn_PermanentData_Job");
            MainWindow.Click(_main, "MI_NewJob");
        }

        public void Dispose()
        {
            _main.Close();
            Directory.Delete(_folder, true);
        }

        private AdvTree Tree => MainWindow.Get<AdvTree>(_main, "TrwGroup");
        private HN_Job Job => (HN_Job)((HN_TreeNode)Tree.Nodes[0]).ItemData;

        private HN_EditedObject[] Children(Node node) => node.Nodes.Cast<HN_TreeNode>().Select(n => n.ItemData).ToArray();

        // New items, each with its quantity, width and description typed in its form.
        private void NewItems(params string[][] typed)
        {
            foreach (string[] values in typed)
            {
                MainWindow.Click(_main, "MI_NewJobItemEmpty");
                var item = (Dlg_WU_Item)_manager.EmbededForm;
                MainWindow.Get<TextBox>(item, "textBox3").Text = values[0];
                MainWindow.Get<TextBox>(item, "textBoxWidth").Text = values[1];
                MainWindow.Call(item, "textBoxWidth_Validating", item, new System.ComponentModel.CancelEventArgs());
                Assert.True((bool)MainWindow.Call(item, "ValidateQuantity"));
                MainWindow.Get<Control>(item, "textBoxDescription").Text = values[2];
            }
        }

        private static string Values(HN_Item item) => string.Join(" ", item.ItemNumber, item.Quantity, item.GetDimensions(), item.Description);

        // A node clicked as a user clicks it.
        private void Select(HN_EditedObject item) => Tree.SelectedNode = _manager.SearchNode(Tree.Nodes, item);

        // The job left for another kind and opened again from the job list.
        private void OpenJobAgain()
        {
            string code = Job.Code;
            MainWindow.Click(_main, "_RB_Btn_PermanentData_Glass");
            MainWindow.Click(_main, "_RB_Btn_PermanentData_Job");
            Tree.SelectedNode = _manager.AllNodes(Tree.Nodes).First(n => n.ItemData.Code == code);
            MainWindow.Call(_main, "Edit_Click_DoClick");
        }

        // New job: the job's view, with the job alone; new items (from the job menu and the ribbon)
        // and phases become nodes under the job in their order, a second phase and an item after a
        // phase too; an item made by copy copies the item selected; a replaced item leaves its
        // place to the new one; an article from the ribbon makes an item. The job's description typed in its form is its node's text once
        // the form is left, and each node selected shows its object's form.
        [Fact]
        public void JobItemsAndPhasesAreNodesUnderTheJob()
        {
            Assert.Equal(E_TREE_VIEW_MODE.E_TVM_COMMISSIONED, _manager.TreeViewMode);
            Assert.Single(Tree.Nodes);
            Assert.Empty(Tree.Nodes[0].Nodes);
            MainWindow.Get<TextBox>(_manager.EmbededForm, "tbDescription").Text = "Facade";
            int jobs = _manager.CurrentList.Count;

            MainWindow.Click(_main, "MI_NewJobItemEmpty");
            MainWindow.Click(_main, "MI_NewJobItemEmpty");
            MainWindow.Click(_main, "MI_NewPhase");
            MainWindow.Click(_main, "MI_JobItemNew");
            MainWindow.Click(_main, "MI_NewPhase");
            Assert.Contains("Facade", Tree.Nodes[0].Text);
            HN_EditedObject[] children = Children(Tree.Nodes[0]);
            Assert.Equal(new[] { typeof(HN_Item), typeof(HN_Item), typeof(HN_Phase), typeof(HN_Item), typeof(HN_Phase) }, children.Select(c => c.GetType()));
            Assert.Equal(new[] { "1", "2", "3" }, children.OfType<HN_Item>().Select(i => i.ItemNumber));
            Assert.Equal(jobs, _manager.CurrentList.Count);

            var first = (HN_Item)children[0];
            Select(first);
            Assert.Same(first, ((Dlg_WU_Item)_manager.EmbededForm).CurrentItem);
            MainWindow.Get<Control>(_manager.EmbededForm, "textBoxDescription").Text = "Window";
            MainWindow.Click(_main, "MI_NewJobItemByCopy");
            Assert.Equal("Window", ((HN_Item)Children(Tree.Nodes[0]).Last()).Description);

            Select(first);
            MainWindow.Click(_main, "MI_ReplaceJobItemByGeneral");
            children = Children(Tree.Nodes[0]);
            Assert.Equal(6, children.Length);
            Assert.DoesNotContain(first, children);
            Assert.Equal("1", ((HN_Item)children[0]).ItemNumber);

            // an article added from the ribbon goes to a new item, the one edited
            MainWindow.Click(_main, "MI_JobItemArticleGlass");
            Assert.Same(Children(Tree.Nodes[0]).Last(), _manager.CurrentEditedObject);

            Select(Job);
            Assert.IsType<Dlg_WU_Job>(_manager.EmbededForm);
        }

        // An item selected is saved to a file and loaded into another job: the new job's one node
        // is an item with the quantity typed in the first one's form; loaded into an item
        // selected, the file replaces its construction.
        [Fact]
        public unsafe void ItemSavedToAFileIsLoadedIntoAnotherJob()
        {
            MainWindow.Click(_main, "MI_NewJobItemEmpty");
            var form = (Dlg_WU_Item)_manager.EmbededForm;
            MainWindow.Get<TextBox>(form, "textBox3").Text = "4";
            Assert.True((bool)MainWindow.Call(form, "ValidateQuantity"));
            string file = Path.Combine(_folder, "item.con");
            using (new Answers(file))
                MainWindow.Click(_main, "MI_MenuEditSaveJobItemInFile");
            Assert.True(File.Exists(file));

            MainWindow.Click(_main, "MI_NewJob");
            HN_Job other = Job;
            using (new Answers(file))
                MainWindow.Click(_main, "MI_NewJobItemFromFile");
            var loaded = (HN_Item)Children(Tree.Nodes[0]).Single();
            Assert.Same(other, loaded.JobParent);
            Assert.Equal(4, loaded.JobItem->QuantityValue);
            Assert.Same(loaded, ((Dlg_WU_Item)_manager.EmbededForm).CurrentItem);

            // the construction of an item selected replaced by the file's
            MainWindow.Click(_main, "MI_NewJobItemEmpty");
            var replaced = (HN_Item)_manager.CurrentEditedObject;
            using (new Answers(file))
                MainWindow.Click(_main, "MI_MenuEditLoadJobItemFromFile");
            Assert.Equal(4, replaced.JobItem->QuantityValue);

            // a file that is no construction's makes no item
            File.WriteAllText(file, "no construction");
            using (new Answers(file))
                MainWindow.Click(_main, "MI_NewJobItemFromFile");
            Assert.Equal(2, Children(Tree.Nodes[0]).Length);
        }

        // An item's numbers, quantity, width and height typed in its form and left: the job number
        // box (under its label, first in the row) writes the job number and the item number box
        // the item number; selected again after the job, the item's form shows them each in its
        // box, and the job's item list reads its dimensions; a quantity of 0 and an empty item number
        // are refused.
        [Fact]
        public void ItemFormShowsWhatWasTypedWhenSelectedAgain()
        {
            MainWindow.Click(_main, "MI_NewJobItemEmpty");
            var item = (HN_Item)_manager.CurrentEditedObject;
            var form = (Dlg_WU_Item)_manager.EmbededForm;
            System.ComponentModel.CancelEventArgs leave;
            foreach (var refused in new[] { Tuple.Create("textBox3", "0"), Tuple.Create("textBox2", "") })
            {
                MainWindow.Get<TextBox>(form, refused.Item1).Text = refused.Item2;
                leave = new System.ComponentModel.CancelEventArgs();
                using (var answers = new Answers())
                {
                    MainWindow.Call(form, refused.Item1 + "_Validating", form, leave);
                    Assert.Single(answers.Titles);
                }
                Assert.True(leave.Cancel);
            }
            MainWindow.Get<TextBox>(form, "textBox1").Text = "A-7";
            foreach (var typed in new[] { Tuple.Create("textBox2", "5"), Tuple.Create("textBox3", "3"), Tuple.Create("textBoxWidth", "1200"), Tuple.Create("textBoxHeight", "800.5") })
            {
                MainWindow.Get<TextBox>(form, typed.Item1).Text = typed.Item2;
                leave = new System.ComponentModel.CancelEventArgs();
                MainWindow.Call(form, typed.Item1 + "_Validating", form, leave);
                Assert.False(leave.Cancel);
            }

            MainWindow.Call(form, "textBox1_Validated", form, EventArgs.Empty);
            MainWindow.Call(form, "textBox2_Validated", form, EventArgs.Empty);
            Assert.Equal(new[] { "A-7", "5" }, new[] { item.JobNumber, item.ItemNumber });

            Select(Job);
            Select(item);
            form = (Dlg_WU_Item)_manager.EmbededForm;
            Assert.Equal(new[] { "A-7", "5", "3", "1200", "800.5" }, new[] { "textBox1", "textBox2", "textBox3", "textBoxWidth", "textBoxHeight" }.Select(b => MainWindow.Get<TextBox>(form, b).Text));
            Assert.Equal("1200 x 800.5", item.GetDimensions());
        }

        // An item's description typed in its form's label and Enter pressed, then left: selected
        // again, the form shows it, and an item never typed in takes none (not the form's
        // placeholder); so too for a job opened after a kind's tab without a record (nothing
        // edited) was selected. The job left for another kind and opened again from the list has
        // its items with their descriptions.
        [Fact]
        public void ItemDescriptionIsKeptWhenSelectedAgain()
        {
            _main.Show();
            MainWindow.Click(_main, "_RB_Btn_PermanentData_Glass");
            var tabs = MainWindow.Get<TabControl>(_main, "pdTabControl");
            TabPage jobs = tabs.TabPages.Cast<TabPage>().First(t => t.Text == "Job");
            MainWindow.Call(_main, "evSelectedPermanentDataTab", tabs, new TabControlEventArgs(jobs, tabs.TabPages.IndexOf(jobs), TabControlAction.Selected));
            MainWindow.Click(_main, "MI_NewJob");
            MainWindow.Click(_main, "MI_NewJobItemEmpty");
            MainWindow.Click(_main, "MI_NewJobItemEmpty");
            HN_Item[] items = Children(Tree.Nodes[0]).Cast<HN_Item>().ToArray();
            Control Box() => MainWindow.Get<Control>(_manager.EmbededForm, "textBoxDescription");

            Select(items[0]);
            var label = Box();
            MainWindow.Call(label, "EditableLabel_Click", label, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            var edit = MainWindow.Get<TextBox>(label, "_edit");
            edit.Text = "Window";
            MainWindow.Call(label, "edit_KeyDown", edit, new KeyEventArgs(Keys.Return));
            Select(items[1]);
            Assert.Equal(items[1].Code, Box().Text);
            Select(items[0]);
            Assert.Equal("Window", Box().Text);
            Assert.Equal(new[] { "Window", "" }, items.Select(i => i.Description));
            Select(items[1]);
            Box().Text = "Door";

            OpenJobAgain();
            Assert.NotSame(items[0].JobParent, Job);
            Assert.Equal(new[] { "1 0 0 x 0 Window", "2 0 0 x 0 Door" }, Children(Tree.Nodes[0]).Cast<HN_Item>().Select(Values));
        }

        // The job saved to a file with two items (quantity, sizes and description typed in their
        // forms) and loaded back: the form shows the offer date that was saved; New job from file
        // makes a job of the file, with its description and the two items; a file that is no job's
        // is refused, the job staying as it is, and makes no job. The new job keeps its own number
        // and none of the saved record's addresses (which mean nothing in another run).
        [Fact]
        public unsafe void JobIsSavedToAFileAndLoadedBack()
        {
            var form = (Dlg_WU_Job)_manager.EmbededForm;
            MainWindow.Get<TextBox>(form, "tbDescription").Text = "Facade";
            var offered = MainWindow.Get<MelneRen.CcsCustomDateTimePicker>(form, "dtpOffered");
            offered.Value = new DateTime(2031, 5, 6);
            NewItems(new[] { "2", "1200", "Window" }, new[] { "3", "900", "Door" });
            Select(Job);
            // the job's record holds an address of this run (its customer's, as the form writes it)
            Job.WriteCustomerAddressToCCSObject();
            string file = Path.Combine(_folder, "job.job");
            using (new Answers(file))
                MainWindow.Click(_main, "MI_MenuEditSaveToFile");

            offered.Value = new DateTime(2030, 1, 1);
            form.JobLeaveRoutine();
            using (new Answers(file))
                MainWindow.Click(_main, "MI_MenuEditLoadFromFile");
            Assert.Equal(new DateTime(2031, 5, 6), offered.Value.Date);
            Assert.Equal(new DateTime(2031, 5, 6), Job.OfferDate.Date);
            Assert.Equal(2, Children(Tree.Nodes[0]).Length);

            HN_Job saved = Job;
            using (new Answers(file))
                MainWindow.Click(_main, "MI_NewJobFromFile");
            Assert.NotSame(saved, Job);
            Assert.Equal("Facade", Job.Description);
            var items = Children(Tree.Nodes[0]).Cast<HN_Item>().ToArray();
            Assert.Equal(new[] { "1 2 1200 x 0 Window", "2 3 900 x 0 Door" }, items.Select(Values));
            Assert.All(items, i => Assert.Same(Job, i.JobParent));
            // what the saved job's record pointed to is none of the new job's, which keeps its number
            Assert.True(Job.GetJob()->customerAddress == null);
            Assert.Equal(uint.Parse(Job.Code), Job.GetJob()->jobNumber);

            File.WriteAllText(file, "no job");
            HN_Job made = Job;
            int jobs = _manager.CurrentList.Count;
            using (new Answers(file))
                MainWindow.Click(_main, "MI_MenuEditLoadFromFile");
            Assert.Equal(2, Children(Tree.Nodes[0]).Length);
            using (new Answers(file))
                MainWindow.Click(_main, "MI_NewJobFromFile");
            Assert.Same(made, Job);
            Assert.Equal(jobs, _manager.CurrentList.Count);
        }

        // An item copied and another replaced by the copy: the item at its place, under its number,
        // has the copied one's quantity, sizes and description. With the copied item deleted, the
        // job left for another kind and opened again from the list has that item alone (numbered
        // in turn).
        [Fact]
        public void ItemIsReplacedByTheCopiedOne()
        {
            NewItems(new[] { "2", "1200", "Window" }, new[] { "3", "900", "Door" });
            HN_Item[] items = Children(Tree.Nodes[0]).Cast<HN_Item>().ToArray();
            Select(items[0]);
            MainWindow.Click(_main, "MI_MenuEditCopy");
            Select(items[1]);
            MainWindow.Click(_main, "MI_ReplaceJobItemByCopy");
            var replaced = (HN_Item)Children(Tree.Nodes[0])[1];
            Assert.NotSame(items[1], replaced);
            Assert.Equal("2 2 1200 x 0 Window", Values(replaced));

            Select(items[0]);
            using (new Answers())
                MainWindow.Click(_main, "MI_MenuEditDelete");
            OpenJobAgain();
            Assert.Equal(new[] { "1 2 1200 x 0 Window" }, Children(Tree.Nodes[0]).Cast<HN_Item>().Select(Values));
        }

        // A phase's spreading amount changed and then cancelled in the spreading and enforcement
        // window (which reads the job's amounts back): its price is its price plus the amount
        // stored, 30, the price it offers to be forced to.
        [Fact]
        public void CancelledSpreadingLeavesThePhasePriceAsStored()
        {
            MainWindow.Click(_main, "MI_NewPhase");
            var phase = (HN_Phase)Children(Tree.Nodes[0]).Single();
            phase.SpreadingAmount = 30;
            phase.WriteEnforcementPropertyToCCSObject();
            phase.SpreadingAmount = 50;
            Job.ReadEnforcementPropertyFromCCSObjectForAllJob();
            Assert.Equal(30, phase.SpreadingAmount);
            phase.IsForced = true;
            Assert.Equal(30, phase.GetTotalFinalPrice());
        }

        // An item after a phase cut and pasted at its place (itself selected): it stays where it
        // was, before the item that follows it.
        [Fact]
        public void ItemCutAfterAPhaseIsPastedAtItsPlace()
        {
            MainWindow.Click(_main, "MI_NewPhase");
            MainWindow.Click(_main, "MI_JobItemNew");
            MainWindow.Click(_main, "MI_JobItemNew");
            Select(Children(Tree.Nodes[0])[1]);
            MainWindow.Click(_main, "MI_MenuEditCut");
            MainWindow.Click(_main, "MI_MenuEditPaste");
            Assert.Equal(new[] { "1", "2" }, Job.JobItemList.Cast<HN_EditedObject>().OfType<HN_Item>().Select(i => i.ItemNumber));
        }

        // F7 on an item, and its form's construction button: the construction is executed once
        // (each returns) and the item's node shows the description typed before.
        [Fact]
        public void F7RunsTheItemsConstruction()
        {
            MainWindow.Click(_main, "MI_NewJobItemEmpty");
            var form = (Dlg_WU_Item)_manager.EmbededForm;
            MainWindow.Get<Control>(form, "textBoxDescription").Text = "Door";
            MainWindow.Call(_main, "Dlg_WF_Main_KeyDown", _main, new KeyEventArgs(Keys.F7));
            Assert.Contains("Door", Tree.Nodes[0].Nodes[0].Text);
            MainWindow.Get<Control>(form, "textBoxDescription").Text = "Gate";
            form.OnExecuteButtonClick(null, EventArgs.Empty);
            Assert.Contains("Gate", Tree.Nodes[0].Nodes[0].Text);
        }

        // A job command from the ribbon while an item's form is shown: the job's form is put back
        // with what it shows written into the job, and the command runs (spreading and
        // enforcement first marks every node of the job to be calculated).
        [Fact]
        public void JobCommandRunsFromTheJobsView()
        {
            MainWindow.Click(_main, "MI_NewJobItemEmpty");
            Assert.IsType<Dlg_WU_Item>(_manager.EmbededForm);
            MainWindow.Click(_main, "MI_JobSpreadingEnforcement");
            Assert.IsType<Dlg_WU_Job>(_manager.EmbededForm);
            Assert.True(Tree.Nodes[0].Checked && Tree.Nodes[0].Nodes[0].Checked);
        }
    }
}
