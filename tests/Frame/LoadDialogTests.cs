/*
 * Checks the point load edit form. Values typed into its fields are written to the load it was
 * given, each change is reported through OnValueChanged, and the accept button reports apply
 * through Exit. With no load, the form still takes an edit and closes with apply.
 */
using System.Linq;
using System.Windows.Forms;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using SolraVio.Forms;
using Xunit;

namespace Tests.Frame
{
    public class LoadDialogTests
    {
        [Fact]
        public void EditingAPointLoadWritesTheValueToTheLoadAndOkAppliesIt()
        {
            var structure = new Structure();
            WireframeModel model = structure.Wireframe;
            model.BeginOperation();
            WireframeEdge edge = model.AddEdge(model.AddVertex(new Vect3(0, 0, 0)), model.AddVertex(new Vect3(0, 0, 2000)));
            model.EndOperation();
            var load = new WireframePointLoad(edge, 1000, new Vect3(0, 0, -500), new Vect3(0, 0, 0));
            int changes = 0;
            bool? applied = null;

            using (var form = new EditPointLoadsForm())
            {
                form.Init(load, model);
                form.OnValueChanged = () => changes++;
                // Exit receives whether the form closed applying; null means it was never called.
                form.Exit = apply => applied = apply;
                form.Show();
                // The ForceZ field is found by the position of the ForceZ label among the table's
                // labels. This works only while labels and fields appear in the same order.
                NumericUpDown forceZ = form.Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<NumericUpDown>()
                    .ElementAt(form.Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<Label>().ToList().FindIndex(l => l.Text == "ForceZ"));
                // One edit, so OnValueChanged is expected to fire once.
                forceZ.Value = -750;
                form.AcceptButton.PerformClick();
            }

            // Compared to 6 decimal places.
            Assert.Equal(-750, load.ForceZ, 6);
            Assert.Equal(1, changes);
            Assert.True(applied);
        }

        // With no point load attached the fields show zero, and a field edited then has no load
        // to go to: the form goes on and closes with OK.
        [Fact]
        public void EditingAFieldWithNoPointLoadAttachedGoesOn()
        {
            using (var form = new EditPointLoadsForm())
            {
                bool? applied = null;
                // With no load given, every field shows zero and an edit has nowhere to be
                // written.
                form.Init(null, new Structure().Wireframe);
                form.Exit = apply => applied = apply;
                form.Show();
                NumericUpDown forceZ = form.Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<NumericUpDown>()
                    .ElementAt(form.Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<Label>().ToList().FindIndex(l => l.Text == "ForceZ"));
                Assert.Equal(0, forceZ.Value);
                forceZ.Value = -750;
                form.AcceptButton.PerformClick();
                Assert.True(applied);
            }
        }
    }
}
