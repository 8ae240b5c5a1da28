using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Kernel.dotnet.Framework;
using Kernel.dotnet.Wireframe;
using SolraVio;
using Xunit;

namespace Tests.Ccs
{
    // The framework tab of a job item whose construction has a 3D framework: the item opens the
    // framework editor (SolraVio) over that framework, modal, and takes the construction back.
    [Collection("Dialogs")]
    public class FrameworkTabTests
    {
        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        private static T Named<T>(Control parent, string name) where T : Control
        {
            return All(parent).OfType<T>().First(c => c.Name == name);
        }

        // A click on a button of the editor (its tab need not be in front).
        private static void Click(Control parent, string name)
        {
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(Named<Button>(parent, name), new object[] { EventArgs.Empty });
        }

        // Opens the item's framework tab; once the editor is shown, step runs in it (its modal
        // windows answered by answer, from a timer of their own: a timer whose tick opens a modal
        // window does not tick again until it closes), then the editor is confirmed with OK.
        private static void Edit(HN_Item item, Action<MainForm> step, Func<Form, bool> answer = null)
        {
            bool done = false;
            var steps = new Timer { Interval = 300 };
            var answers = new Timer { Interval = 300 };
            steps.Tick += (s, e) =>
            {
                SolraVioDlg dlg = Application.OpenForms.OfType<SolraVioDlg>().FirstOrDefault(f => f.Visible);
                if (dlg == null || done || Application.OpenForms.Cast<Form>().Any(f => f.Visible && f.GetType().Name.Contains("MessageBox")))
                    return;
                done = true;
                step(All(dlg).OfType<MainForm>().Single());
                dlg.DialogResult = DialogResult.OK;
            };
            answers.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && !(f is SolraVioDlg)).ToList())
                {
                    if (form.GetType().Name.Contains("MessageBox"))
                        form.Close(); // no OpenGL under Xvfb: the editor says so and goes on
                    else if (answer != null && answer(form))
                        form.DialogResult = DialogResult.OK;
                }
            };
            steps.Start();
            answers.Start();
            try
            {
                item.EditConstruction(0, IntPtr.Zero);
            }
            finally
            {
                steps.Dispose();
                answers.Dispose();
            }
            Assert.True(done);
        }

        // A grid of 3000 x 2000 in two columns drawn in the new item's framework; a node type made
        // in the node tab (the type window: the node classes it fits, here the outer class) and
        // given to one node; after OK the editor opens again with the node of that type.
        [Fact]
        public void AFrameworkDrawnAndANodeTypedAreThereWhenTheEditorOpensAgain()
        {
            HN_InheritedInterfCom.Init();
            var item = new HN_Item(0, new HN_Manager());
            NodeTypeReferencePtr made = null;
            int vertices = 0;
            {
                Edit(item, editor =>
                {
                    Click(editor, "bt_CreateGrid");
                    Click(editor.TPFormNode, "bt_add");
                    made = editor.NodeTypes.Peek().Last();
                    WireframeVertex node = editor.Framework3D.Wireframe.Verts.First();
                    editor.selectTool.Select(node.SceneNode);
                    All(editor.TPFormNode).OfType<NodeTypeItem>().Single(i => i.NodeType == made).ApplyTypeOnSelection();
                    vertices = editor.Framework3D.Wireframe.Verts.Count();
                }, form =>
                {
                    if (form is CreateInfill)
                    {
                        All(form).OfType<NumericUpDown>().ElementAt(0).Value = 3000;
                        All(form).OfType<NumericUpDown>().ElementAt(3).Value = 2;
                        return true;
                    }
                    if (form is Velranex.Dlg_WF_TypeRefClass)
                    {
                        var classes = All(form).OfType<DevComponents.AdvTree.AdvTree>().Single();
                        classes.Nodes.Cast<DevComponents.AdvTree.Node>().Single(n => n.Text == NodeClassEnum.Outer.ToString()).Checked = true;
                        return true;
                    }
                    return false;
                });
                Assert.Equal(6, vertices);
                Assert.NotNull(made);

                Edit(item, editor =>
                {
                    Assert.Equal(6, editor.Framework3D.Wireframe.Verts.Count());
                    Assert.Same(made, editor.Framework3D.Wireframe.Verts.First().NodeType);
                    Assert.Contains(made, editor.NodeTypes.Peek());
                });
            }
            var classesOfType = new List<NodeClassEnum>();
            InheritedInterface.GetNodeClassEnumList(item.Framework.NodeTypes, made.Name, classesOfType);
            Assert.Equal(new[] { NodeClassEnum.Outer }, classesOfType.ToArray());
        }
    }
}
