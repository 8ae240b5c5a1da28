using System.Reflection;
using System.Windows.Forms;
using HDialogsDataModels;
using Xunit;

namespace Tests.Ccs
{
    // New permanent data as the main window's New handlers create it through the manager (behind
    // the licence check, which closes the window): the new object and its edit form.
    public class CreatePermanentDataTests
    {
        // New_GlassTable_Click: a new flat glass is created and edited; a layer added in its form
        // goes into the glass table's build-up, and while the layer's material is empty the form
        // refuses the input (its message box is answered).
        [Fact]
        public void NewGlassTableIsEditedInItsForm()
        {
            var manager = new HN_Manager();
            HN_TreeNode node = manager.CreatePermanentData(CCS_pt_type.pt_glass_flat, E_OBJECT_CREATION_MODE.E_OCM_DEFAULT);
            var glass = (HN_GlassTable)node.ItemData;
            Assert.Equal(E_DB_ACCESS.CE_ACCESS_SUCCEEDED, glass.Edit());

            var form = (Control)glass.LocalForm;
            var host = new Form();
            host.Controls.Add(form);
            host.Show();
            ((Button)form.Controls.Find("addLayer", true)[0]).PerformClick();
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in new System.Collections.ArrayList(Application.OpenForms))
                    if (open.Modal) open.DialogResult = DialogResult.OK;
            };
            timer.Start();
            bool valid = glass.CheckValidityOfDialogInputData();
            host.Dispose();
            timer.Stop();

            var model = (BRANEREN_GlassTableModel)typeof(HN_GlassTable).GetField("_glassTableModel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(glass);
            Assert.Single(model.Compositions.Compound.Components);
            Assert.False(valid);
        }

        // New_Data_Standard_Click on the hatches: a new hatch is edited in its editor, bound to the
        // hatch's model, which shows the new hatch's code.
        [Fact]
        public void NewHatchIsEditedInItsEditor()
        {
            var manager = new HN_Manager();
            var hatch = (global::Ccs.HN_Hatch)manager.CreatePermanentData(CCS_pt_type.CCS_pt_Hatch, E_OBJECT_CREATION_MODE.E_OCM_DEFAULT).ItemData;
            hatch.Edit();

            using (var host = new Form())
            {
                host.Controls.Add((Control)hatch.LocalForm);
                host.Show();
                Assert.Equal(hatch.Code, ((TextBox)host.Controls.Find("tbCode", true)[0]).Text);
            }
        }

        // A kind that no object wraps gives no node.
        [Fact]
        public void KindWithoutObjectGivesNoNode()
        {
            Assert.Null(new HN_Manager().CreatePermanentData(CCS_pt_type.pt_Palette, E_OBJECT_CREATION_MODE.E_OCM_DEFAULT));
        }
    }
}
