using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests.Ccs
{
    // Permanent data through the main window's handlers (behind the licence check): the kinds'
    // lists and groups, the edit forms placed in the window, the clipboard and the recycle bin, over
    // the records that the kernel keeps for the session.
    public class PermanentDataWindowTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static HN_Manager Manager(global::Ccs.Dlg_WF_Main main) { return MainWindow.Get<HN_Manager>(main, "m_pManager"); }

        private static List<HN_TreeNode> Nodes(HN_Manager manager) { return manager.AllNodes(manager.TreeViewGroup.Nodes).ToList(); }

        private static HN_TreeNode Node(HN_Manager manager, HN_EditedObject item) { return Nodes(manager).First(n => n.ItemData.Code == item.Code && n.ItemData.TypeObject == item.TypeObject); }

        private static HN_EditedObject New(global::Ccs.Dlg_WF_Main main, string item = "MI_NewPermanentData")
        {
            MainWindow.Click(main, item);
            return Manager(main).CurrentEditedObject;
        }

        private static void Select(global::Ccs.Dlg_WF_Main main, HN_EditedObject item)
        {
            main.TreeViewGroup.SelectedNode = Node(Manager(main), item);
        }

        private static T Field<T>(object owner, string name) { return (T)owner.GetType().GetField(name, Any).GetValue(owner); }

        private static object Invoke(object owner, string name, params object[] args) { return owner.GetType().GetMethod(name, Any).Invoke(owner, args); }

        // Runs a job that shows a modal window of type W: the window, once shown (a tick after it
        // is seen), is handed to look (which may answer it) and then closed.
        private static void OnModal<W>(System.Action job, System.Action<W> look) where W : Form
        {
            using (var timer = new Timer { Interval = 100 })
            {
                W seen = null;
                timer.Tick += (s, e) =>
                {
                    W window = Application.OpenForms.OfType<W>().FirstOrDefault(f => f.Visible);
                    if (window == null || window != seen) { seen = window; return; }
                    timer.Stop();
                    look(window);
                    if (window.Visible) window.Close();
                };
                timer.Start();
                job();
            }
        }

        // A kind chosen lists its records, and no other kind's; F5 reads the same kind again from
        // the kernel, with what was stored meanwhile, and New still makes that kind.
        [Fact]
        public void KindListsItsObjectsAndRefreshReloadsIt()
        {
            using (var main = MainWindow.Open())
            {
                var manager = Manager(main);
                MainWindow.Click(main, "_RB_Btn_PermanentData_Hatch");
                HN_EditedObject hatch = New(main);
                MainWindow.Click(main, "_RB_Btn_PermanentData_Material");
                HN_EditedObject material = New(main);

                var records = Nodes(manager).Where(n => !(n.ItemData is HN_Group)).ToList();
                Assert.Contains(records, n => n.ItemData == material);
                Assert.All(records, n => Assert.Equal(CCS_pt_type.mph_material, n.ItemData.TypeObject));
                Assert.Equal("Material", manager.RootGroup.Description);

                HN_EditedObject elsewhere = new HN_Manager().CreatePermanentData(CCS_pt_type.mph_material, E_OBJECT_CREATION_MODE.E_OCM_DEFAULT).ItemData;
                Assert.DoesNotContain(Nodes(manager), n => n.ItemData.Code == elsewhere.Code);
                MainWindow.Call(main, "Dlg_WF_Main_KeyDown", main, new KeyEventArgs(Keys.F5));
                Assert.Equal(CCS_pt_type.mph_material, manager.DataTypeObjectComboIndex);
                Assert.Contains(Nodes(manager), n => n.ItemData.Code == elsewhere.Code && n.Parent.ItemData == manager.RootGroup);
                Assert.Equal(CCS_pt_type.mph_material, New(main).TypeObject);

                MainWindow.Click(main, "_RB_Btn_PermanentData_Hatch");
                Assert.Contains(Nodes(manager), n => n.ItemData.Code == hatch.Code);
                Assert.DoesNotContain(Nodes(manager), n => n.ItemData.Code == material.Code);

                // The thermal-only mode's addresses and glazing tables are kinds of the list.
                MainWindow.Click(main, "MI_ThermalStandaloneAdresses");
                Assert.IsType<HN_Address>(New(main));
                MainWindow.Click(main, "MI_ThermalStandaloneGlassTables");
                Assert.Equal(CCS_pt_type.CCS_GLASS_TABLE, manager.DataTypeObjectComboIndex);
            }
        }

        // The article-integrity window (MI_CheckPermanentData) opens over the libraries that the
        // stored records name (a kind's groups name the system's and the user's) and offers them
        // as the supplier's and the palette's prefixes, the first one chosen.
        [Fact]
        public void ArticleIntegrityWindowOffersTheLibraries()
        {
            using (var main = MainWindow.Open())
            {
                MainWindow.Click(main, "_RB_Btn_PermanentData_Material");
                var offered = new List<object>();
                OnModal<global::Ccs.Dlg_WF_CheckArticleIntegrity>(() => MainWindow.Call(main, "MI_CheckPermanentData_DoClick"), window =>
                {
                    var supplier = Field<ComboBox>(window, "cob_SupChoose");
                    offered.AddRange(supplier.Items.Cast<object>());
                    offered.Add(supplier.SelectedIndex);
                });
                Assert.Contains("K", offered);
                Assert.Contains("ZENVORIA", offered);
                Assert.Equal(0, offered.Last());
            }
        }

        // A material typed in its form (placed in the window) and saved is offered to the layers of
        // a new glass table: two layers of it, and the table is saved, listed and read again with
        // them. The form refuses a density that is no number and a layer without material.
        [Fact]
        public void MaterialAndGlassTableWithTwoLayersAreSavedAndListed()
        {
            using (var main = MainWindow.Open())
            using (new Answers())
            {
                main.Show();
                var manager = Manager(main);
                MainWindow.Click(main, "_RB_Btn_PermanentData_Material");
                var material = (HN_Material)New(main);
                var form = (Control)material.LocalForm;
                Assert.Same(main.GetPDTabControl().SelectedTab, form.Parent);
                Assert.Equal(material.Code, main.GetPDTabControl().SelectedTab.Text);
                Field<TextBox>(form, "_descriptionTextBox").Text = "Float glass";
                Field<CheckBox>(form, "_glassCheckBox").Checked = true;
                var density = Field<TextBox>(form, "_densityTextBox");
                density.Text = "2500";
                MainWindow.Click(main, "MI_Save");
                density.Text = "heavy";
                Invoke(form, "OnDensityTextBoxValidating", density, new System.ComponentModel.CancelEventArgs());
                Assert.Equal("The Value is not Valid", Field<ErrorProvider>(form, "_errorProvider").GetError(density));
                MainWindow.Click(main, "MI_Save");
                Assert.Equal(2500, material.Density());
                Assert.Contains("Float glass", Node(manager, material).Text);

                MainWindow.Click(main, "_RB_Btn_PermanentData_Glass");
                var glass = (HN_GlassTable)New(main, "MI_NewGlassTable");
                var table = (HDialogs.GlassPanelTable.Dlg_WU_GlassPanelTable)((Control)glass.LocalForm).Controls.OfType<HDialogs.GlassPanelTable.Dlg_WU_GlassPanelTable>().First();
                var grid = Field<DataGridView>(table, "compositeGrid");
                var column = Field<DataGridViewComboBoxColumn>(table, "tcMaterial");
                var offered = ((IEnumerable<object>)column.DataSource).OfType<HDialogsDataModels.HN_MaterialModel>().ToList();
                var floatGlass = offered.Single(m => m.MaterialId == material.Code);
                Assert.Equal("Float glass", floatGlass.Name);
                // a material of the list, not one of its captions: of the kind the layer asked for
                Assert.Equal((byte)PARENT_MATERIAL_TYPE.E_MATERIAL_GLASS, floatGlass.ParentType);
                Invoke(table, "addLayer_Click", null, System.EventArgs.Empty);
                Invoke(table, "addLayer_Click", null, System.EventArgs.Empty);
                var empty = (DataGridViewCellValidatingEventArgs)typeof(DataGridViewCellValidatingEventArgs).GetConstructors(Any)[0].Invoke(new object[] { column.Index, 0, null });
                Invoke(table, "compositeGrid_CellValidating", grid, empty);
                Assert.True(empty.Cancel);
                foreach (DataGridViewRow row in grid.Rows)
                {
                    grid.CurrentCell = row.Cells[column.Index];
                    Invoke(table, "Combo_SelectedMaterialValueChanged", new ComboBox { Items = { floatGlass }, SelectedIndex = 0 }, System.EventArgs.Empty);
                }
                Assert.True(glass.CheckValidityOfDialogInputData());
                var description = Field<TextBox>(table, "tbDescription");
                Assert.False(description.ReadOnly);
                description.Text = "Double float";
                Invoke(description, "OnLeave", System.EventArgs.Empty);
                MainWindow.Click(main, "MI_Save");

                MainWindow.Call(main, "Dlg_WF_Main_KeyDown", main, new KeyEventArgs(Keys.F5));
                Assert.Contains(Nodes(manager), n => n.ItemData.Code == glass.Code && n.ItemData is HN_GlassTable && n.Text.Contains("Double float"));

                // read again from the kernel and edited, the glass table has its two layers
                MainWindow.Click(main, "_RB_Btn_PermanentData_Material");
                MainWindow.Click(main, "_RB_Btn_PermanentData_Glass");
                Select(main, glass);
                MainWindow.Call(main, "Edit_Click_DoClick");
                Assert.NotSame(glass, manager.CurrentEditedObject);
                table = ((Control)manager.CurrentEditedObject.LocalForm).Controls.OfType<HDialogs.GlassPanelTable.Dlg_WU_GlassPanelTable>().First();
                var layers = Field<System.ComponentModel.BindingList<HDialogsDataModels.BRANEREN_GlassTableModel_Component>>(table, "componentBindingList");
                Assert.Equal(new[] { material.Code, material.Code }, layers.Select(l => l.MaterialData.MaterialId));
            }
        }
    
        // A new metal sheet (MI_NewGlassMetalSheet) opens its glass table form on the metal sheet
        // page, whose palette column offers the table's palettes.
        [Fact]
        public void NewMetalSheetOpensOnItsPalettePage()
        {
            using (var main = MainWindow.Open())
            {
                MainWindow.Click(main, "_RB_Btn_PermanentData_Glass");
                var sheet = (HN_GlassTable)New(main, "MI_NewGlassMetalSheet");
                var table = ((Control)sheet.LocalForm).Controls.OfType<HDialogs.GlassPanelTable.Dlg_WU_GlassPanelTable>().First();
                Assert.True(Field<DataGridView>(table, "dgvMetalSheetTable").Enabled);
            }
        }

        // A layer added to a new composite (MI_NewGlassComposite) is picked in the kernel's picker
        // of glass tables: it lists the stored glass tables, and the one chosen is the layer's panel.
        [Fact]
        public void PickerListsTheRecordsOfItsKindAndReturnsTheChoice()
        {
            using (var main = MainWindow.Open())
            {
                MainWindow.Click(main, "_RB_Btn_PermanentData_Glass");
                HN_EditedObject pane = New(main, "MI_NewGlassTable");
                var composite = (HN_GlassTable)New(main, "MI_NewGlassComposite");
                var table = ((Control)composite.LocalForm).Controls.OfType<HDialogs.GlassPanelTable.Dlg_WU_GlassPanelTable>().First();
                var listed = new List<HN_EditedObject>();
                OnModal<global::Ccs.Dlg_WF_PickerSelection>(() => Invoke(table, "addLayer_Click", null, System.EventArgs.Empty), picker =>
                {
                    var grid = Field<DataGridView>(picker, "PickerGridView");
                    var rows = grid.Rows.Cast<DataGridViewRow>().ToList();
                    listed.AddRange(rows.Select(r => (HN_EditedObject)r.Cells[0].Value));
                    grid.CurrentCell = rows.First(r => ((HN_EditedObject)r.Cells[0].Value).Code == pane.Code).Cells[4];
                    Field<Button>(picker, "BT_Ok").PerformClick();
                });
                Assert.Contains(listed, o => o.Code == pane.Code);
                Assert.All(listed, o => Assert.Equal(CCS_pt_type.CCS_GLASS_TABLE, o.TypeObject));
                var layers = Field<System.ComponentModel.BindingList<HDialogsDataModels.BRANEREN_GlassTableModel_Component>>(table, "componentBindingList");
                Assert.Equal(pane.Code, layers.Single().PanelId.Code);
            }
        }

        // A hatch's description typed in its editor is kept with its record: the hatch read again
        // from the kernel shows it. The editor refuses an empty code.
        [Fact]
        public void HatchDescriptionIsKept()
        {
            using (var main = MainWindow.Open())
            {
                var manager = Manager(main);
                MainWindow.Click(main, "_RB_Btn_PermanentData_Hatch");
                HN_EditedObject hatch = New(main);
                var editor = ((Control)hatch.LocalForm).Controls.OfType<DrariDor.Hatch.Dlg_WU_HatchEditor>().Single();
                Field<TextBox>(editor, "_descriptionTextBox").Text = "Diagonal lines";
                MainWindow.Click(main, "MI_Save");

                MainWindow.Click(main, "_RB_Btn_PermanentData_Material");
                MainWindow.Click(main, "_RB_Btn_PermanentData_Hatch");
                Select(main, hatch);
                MainWindow.Call(main, "Edit_Click_DoClick");
                HN_EditedObject reread = manager.CurrentEditedObject;
                Assert.NotSame(hatch, reread);
                editor = ((Control)reread.LocalForm).Controls.OfType<DrariDor.Hatch.Dlg_WU_HatchEditor>().Single();
                Assert.Equal("Diagonal lines", Field<TextBox>(editor, "_descriptionTextBox").Text);
                Assert.Contains("Diagonal lines", Node(manager, reread).Text);
                Field<HDialogsDataModels.HN_HatchModel>(editor, "_model").Code = "";
                Assert.False(reread.CheckValidityOfDialogInputData());
            }
        }

        // Copy and paste makes a new record, a copy of the copied one, in the group pasted into; cut
        // and paste link moves the other record's link there.
        [Fact]
        public void CopyAndCutArePastedIntoTheUserGroup()
        {
            using (var main = MainWindow.Open())
            {
                var manager = Manager(main);
                MainWindow.Click(main, "_RB_Btn_PermanentData_Material");
                HN_EditedObject copied = New(main);
                Field<TextBox>(copied.LocalForm, "_descriptionTextBox").Text = "Copied";
                MainWindow.Click(main, "MI_Save");
                HN_EditedObject cut = New(main);

                Select(main, copied);
                MainWindow.Click(main, "MI_MenuEditCopy");
                Select(main, manager.UserGroup);
                MainWindow.Click(main, "MI_MenuEditPaste");
                HN_TreeNode copy = Node(manager, manager.UserGroup).Nodes.OfType<HN_TreeNode>().Single(n => n.ItemData.Description == "Copied");
                Assert.NotEqual(copied.Code, copy.ItemData.Code);

                Select(main, cut);
                MainWindow.Click(main, "MI_MenuEditCut");
                Select(main, manager.UserGroup);
                Node(manager, manager.UserGroup).Expand();
                MainWindow.Click(main, "MI_MenuEditPasteLink");
                MainWindow.Call(main, "BT_RefreshTreeView_Click", null, System.EventArgs.Empty);
                Assert.Equal(manager.UserGroup, Node(manager, cut).Parent.ItemData);
                Assert.Single(Nodes(manager), n => n.ItemData.Code == cut.Code);
                Assert.Equal(manager.UserGroup, Node(manager, copy.ItemData).Parent.ItemData);
            }
        }

        // Sent to the recycle bin, a record leaves its group for the bin and comes back to the root
        // group when restored; emptying the bin deletes the records it holds.
        [Fact]
        public void RecycleBinTakesAndRestoresRecords()
        {
            using (var main = MainWindow.Open())
            using (new Answers())
            {
                var manager = Manager(main);
                MainWindow.Click(main, "_RB_Btn_PermanentData_Material");
                HN_EditedObject kept = New(main);
                HN_EditedObject deleted = New(main);

                Select(main, kept);
                MainWindow.Click(main, "MI_MenuEditSendToRecycleBin");
                Assert.Equal(manager.RecycleBinGroup, Node(manager, kept).Parent.ItemData);
                Assert.True(manager.IsInRecycleBin(kept));
                MainWindow.Click(main, "MI_MenuEditRestoreAllFromBin");
                Assert.Equal(manager.RootGroup, Node(manager, kept).Parent.ItemData);

                Select(main, deleted);
                MainWindow.Click(main, "MI_MenuEditSendToRecycleBin");
                MainWindow.Click(main, "MI_MenuEditEmptyRecycleBin");
                MainWindow.Call(main, "Dlg_WF_Main_KeyDown", main, new KeyEventArgs(Keys.F5));
                Assert.DoesNotContain(Nodes(manager), n => n.ItemData.Code == deleted.Code);
                Assert.Contains(Nodes(manager), n => n.ItemData.Code == kept.Code);
            }
        }

        // A new group is edited in its form, whose description can be typed and is kept; in its
        // parent group it moves up, and the group's links are sorted by code.
        [Fact]
        public void GroupDescriptionIsTypedAndItsLinksOrdered()
        {
            using (var main = MainWindow.Open())
            {
                var manager = Manager(main);
                MainWindow.Click(main, "_RB_Btn_PermanentData_Material");
                HN_EditedObject first = New(main);
                Select(main, manager.RootGroup);
                HN_EditedObject group = New(main, "MI_NewGroup");
                var description = Field<TextBox>(group.LocalForm, "E_Description");
                Assert.True(description.Enabled);
                description.Text = "Panels";
                MainWindow.Click(main, "MI_Save");

                var root = Node(manager, manager.RootGroup).Nodes;
                int at = root.IndexOf(Node(manager, group));
                Select(main, group);
                MainWindow.Click(main, "MI_MenuEditUp");
                Assert.Equal(at - 1, Node(manager, manager.RootGroup).Nodes.IndexOf(Node(manager, group)));
                Select(main, manager.RootGroup);
                MainWindow.Call(main, "BTN_SortGroup_Click", null, System.EventArgs.Empty);
                var codes = Node(manager, manager.RootGroup).Nodes.OfType<HN_TreeNode>().Select(n => n.ItemData.Code).ToList();
                Assert.Equal(codes.OrderBy(c => c, System.StringComparer.CurrentCulture), codes);
                MainWindow.Click(main, "_RB_Btn_PermanentData_Hatch");
                MainWindow.Click(main, "_RB_Btn_PermanentData_Material");
                Assert.Contains("Panels", Node(manager, group).Text);
            }
        }
    }
}
