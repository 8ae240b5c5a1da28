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
        // New_GlassTable_Click: a new flat glass is created, edited, and a layer added in its form
        // goes into the glass table's build-up.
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
            var description = (TextBox)form.Controls.Find("tbDescription", true)[0];
            description.Text = "Float 4 mm";
            description.GetType().GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(description, new object[] { System.EventArgs.Empty });
            ((Button)form.Controls.Find("addLayer", true)[0]).PerformClick();
            host.Hide();

            var model = (BRANEREN_GlassTableModel)typeof(HN_GlassTable).GetField("_glassTableModel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(glass);
            Assert.Equal("Float 4 mm", model.Description.GetTextInCurrentLanguage(model.DBFabricatorIsK));
            Assert.Single(model.Compositions.Compound.Components);
        }

        // A kind that no object wraps gives no node, and creating it for editing edits nothing.
        [Fact]
        public void KindWithoutObjectGivesNoNodeAndNoEdit()
        {
            var manager = new HN_Manager();
            Assert.Null(manager.CreatePermanentData(CCS_pt_type.pt_Palette, E_OBJECT_CREATION_MODE.E_OCM_DEFAULT));
            manager.CreateWFObject(CCS_pt_type.pt_Palette);
            Assert.Null(manager.CurrentEditedObject);
            Assert.Null(manager.EmbededForm);
        }
    }
}
