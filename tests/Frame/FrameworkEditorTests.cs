/*
 * Drives the framework editor and its tools on small wireframes built in code. The tests cover a
 * dialog that gives a node a type and saves it into a native framework block, grid creation with
 * edge classing, support editing, node moves, and the slope tool. Native framework blocks are
 * allocated and zeroed by hand. The host hooks are set before the editor dialog is built. The
 * slope helper answers the tool's value dialog through a timer and private members reached by
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Framework3D.SyrotecInterface;
using Framework3D.VirtualDatabase;
using Kernel.dotnet;
using Kernel.dotnet.Framework;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using SolraVio;
using Xunit;

namespace Tests.Frame
{
    /// <summary>
    /// Tests in the Dialogs collection do not run in parallel with one another.
    /// </summary>
    [Collection("Dialogs")]
    public class FrameworkEditorTests
    {
        // What the program that opens the editor hands in (the host's hooks): a wind zone preview
        // and the native cross-section drawings of the editor's panels.
        private class Preview : Framework3D.Static3D.StaticWindZonesVisualization
        {
            public override void Init(WindLoad.H_WindLoadResultSerializerWrapper serializer) { }
            public override void UpdateDrawing(string selectedZone) { }
        }

        /// <summary>
        /// Set as the static syrotecInterface before the editor is built, so that the editor's
        /// requests for a wind zone preview and for cross-section drawings land in these overrides.
        /// </summary>
        private unsafe class Host : InterfClass
        {
            public override Framework3D.Static3D.StaticWindZonesVisualization CreateStaticWindZonesVisualization() { return new Preview(); }

            private static H_CrossSection3DInfoPtr Drawing()
            {
                var info = (H_CrossSection3DInfo*)Marshal.AllocHGlobal(sizeof(H_CrossSection3DInfo));
                // AllocHGlobal leaves memory uninitialised, so every byte is cleared to give an
                // empty drawing record. Each call hands out a new block.
                for (int i = 0; i < sizeof(H_CrossSection3DInfo); i++) ((byte*)info)[i] = 0;
                return new H_CrossSection3DInfoPtr(info);
            }

            public override H_CrossSection3DInfoPtr getDrawingFromLengthEdges(IntPtr selection, bool shrink, CrossSectionDimensionsTypeEnum dimensions,
                CrossSectionDirectionEnum direction, double position, Vect3 indicator, float planeDistance, Vect3 planeNormal) { return Drawing(); }

            public override H_CrossSection3DInfoPtr displayCrossSectionBeforeExecution(IntPtr selection, List<CutEdge> edges, Matrix3x3 matrix, bool shrink,
                CrossSectionDimensionsTypeEnum dimensions, CrossSectionDirectionEnum direction, double position, Vect3 indicator, float planeDistance, Vect3 planeNormal) { return Drawing(); }
        }

        /// <summary>
        /// Yields every descendant depth-first, each control before its own children.
        /// </summary>
        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control c in All(child)) yield return c;
            }
        }

        [Fact]
        public unsafe void TheEditorGivesTheSelectedNodeATypeAndOkSavesItIntoTheFramework()
        {
            InterfClass.syrotecInterface = new Host();
            var block = (H_3DFramework*)Marshal.AllocHGlobal(sizeof(H_3DFramework));
            // Cleared byte by byte because AllocHGlobal memory starts with arbitrary contents; the
            // framework wrapper then starts from an empty native block. The other tests below do
            // the same.
            for (int i = 0; i < sizeof(H_3DFramework); i++) ((byte*)block)[i] = 0;
            var cFramework = new FrameworkPtr(block);
            var framework = new Framework(cFramework);
            WireframeModel model = framework.Wireframe;
            model.BeginOperation();
            // A 1000 by 1000 square in the plane y = 0, its corners joined in order a-b-c-d-a.
            WireframeVertex a = model.AddVertex(new Vect3(0, 0, 0)), b = model.AddVertex(new Vect3(1000, 0, 0));
            WireframeVertex c = model.AddVertex(new Vect3(1000, 0, 1000)), d = model.AddVertex(new Vect3(0, 0, 1000));
            model.AddEdge(a, b); model.AddEdge(b, c); model.AddEdge(c, d); model.AddEdge(d, a);
            model.EndOperation();
            model.UpdateCoveringFaces();
            // Writes the wireframe into cFramework, which both the editor and the reopened
            // Framework below read.
            framework.SaveWireframeToSyrotec();
            var corner = new NodeTypeReferencePtr();
            corner.PtrName = "Corner";
            // The only node type on offer; it is matched later by reference.
            cFramework.NodeTypes.Add(corner);

            SolraVioDlg dlg;
            using (new Servers.Dialogs()) // no OpenGL under Xvfb: the editor says so and goes on
                dlg = new SolraVioDlg(cFramework, new M_Error());
            using (dlg)
            {
                dlg.Show();
                Application.DoEvents();
                // Single throws unless exactly one MainForm sits among the dialog's nested
                // controls.
                MainForm editor = All(dlg).OfType<MainForm>().Single();
                // The type goes on the editor's first vertex; the last check expects it on the
                // first vertex after reloading.
                WireframeVertex node = editor.Framework3D.Wireframe.Verts.First();
                editor.selectTool.Select(node.SceneNode);
                All(editor.TPFormNode).OfType<NodeTypeItem>().Single(item => item.NodeType == corner).ApplyTypeOnSelection();
                // Setting OK before Close, as the OK button would, is what the test expects to
                // write the node types back into cFramework.
                dlg.DialogResult = DialogResult.OK;
                dlg.Close();
            }

            var reopened = new Framework(cFramework);
            Assert.True(reopened.LoadWireframeFromSyrotec(new M_Error()));
            // Only the first vertex carries a type; the other three have none.
            Assert.Equal(new[] { "Corner", null, null, null }, reopened.Wireframe.Verts.Select(v => v.NodeType?.Name));
        }

        // The editor's "create grid" for a pergola: a grid of two panes, then the edge classes it
        // takes. The outer posts border one pane each and are classed as end posts.
        [Fact]
        public void AGridCreatedForAPergolaHasItsPostsClassed()
        {
            WireframeModel model = new Structure().Wireframe;
            Assert.True(new Framework3D.Tools.WireframeGenerator(model).AddGrid(3000, 2000, 1, 2, true));
            model.UpdateCoveringFaces();

            Framework3D.Geometry.EdgeClass.ModelAnalysis(model.RootEdges, BuildingTypeEnum.Pergola);

            // The two panes share a middle post, which gives three vertical edges; of these, only
            // the outer two take the end post class.
            List<WireframeEdge> posts = model.RootEdges.Where(e => e.IsVertical).ToList();
            Assert.Equal(3, posts.Count);
            Assert.Equal(2, posts.Count(e => e.EdgeClass == EdgeClassEnum.PostVerLeftPergola));
        }

        [Fact]
        public unsafe void SupportsOpenOnANodeThatNoCoveringFaceHoldsAndStandFromTheBottom()
        {
            var block = (H_3DFramework*)Marshal.AllocHGlobal(sizeof(H_3DFramework));
            for (int i = 0; i < sizeof(H_3DFramework); i++) ((byte*)block)[i] = 0;
            var framework = new Framework(new FrameworkPtr(block));
            WireframeModel model = framework.Wireframe;
            model.BeginOperation();
            WireframeVertex a = model.AddVertex(new Vect3(0, 0, 0)), b = model.AddVertex(new Vect3(1000, 0, 0));
            model.AddEdge(a, b);
            model.EndOperation();
            model.UpdateCoveringFaces();
            var scene = new FrameworkScene(framework.Structure) { ShowStatic = true }; // supports are edited in the static view
            // SceneUpdater passes model changes to this scene, and Update builds the scene before
            // the form opens on it.
            model.SceneUpdater = scene.SceneUpdater;
            scene.Update();

            // Opening the form on a, which has no support yet, is expected to give it exactly one
            // support, pointing up along (0, 0, 1).
            using (new SolraVio.Forms.EditSupportsForm(scene, null, new List<WireframeVertex> { a }))
                Assert.Equal(new Vect3(0, 0, 1), a.SupportProperties.Single().RotationVector);
        }

        // Moving a node (the node translation panel's apply) turns each of its supports to the
        // neighbour it pointed at, the second as well as the first.
        [Fact]
        public void MovingANodeTurnsEachOfItsSupportsToItsNeighbour()
        {
            var model = new WireframeModel();
            model.BeginOperation();
            WireframeVertex a = model.AddVertex(new Vect3(0, 0, 0)), b = model.AddVertex(new Vect3(1000, 0, 0)), c = model.AddVertex(new Vect3(0, 0, 1000));
            model.AddEdge(a, b);
            model.AddEdge(a, c);
            model.EndOperation();
            // Both pinned supports sit on a: towardB's offset points 100 along +x toward b, and
            // towardC's points 100 along +z toward c.
            var towardB = new TelterelStaticSupportProperties(a, new Vect3(0, 0, 1), new Vect3(100, 0, 0), TelterelStaticSupportType.Pinned);
            var towardC = new TelterelStaticSupportProperties(a, new Vect3(0, 0, 1), new Vect3(0, 0, 100), TelterelStaticSupportType.Pinned);
            a.SupportProperties.Add(towardB);
            a.SupportProperties.Add(towardC);

            // a moves to (0, 1000, 0). Then b − a = (1000, −1000, 0), so towardB must become about
            // (70.71, −70.71, 0), and towardC becomes (0, −70.71, 70.71): each keeps its length of
            // 100 and turns to its own neighbour.
            model.MoveNodes(new HashSet<WireframeVertex> { a }, new Vect3(0, 1000, 0), model.RootGroup);

            Assert.True((towardB.Translate - (b.Coords - a.Coords).Normalized * 100).Length < 1e-6);
            Assert.True((towardC.Translate - (c.Coords - a.Coords).Normalized * 100).Length < 1e-6);
        }

        // The modeler's slope tool on the edge, as the editor's slope button starts it: the vertex
        // picked (as a click on it does; picking a node needs the native renderer's node shapes),
        // then in its dialog the value typed and the direction's button clicked.
        private static void Slope(Framework framework, WireframeEdge edge, WireframeVertex picked, string value, string button, Action<FrameworkScene> previewed = null)
        {
            var scene = new FrameworkScene(framework.Structure);
            // RefreshScene is replaced by a no-op, so the tool needs no live view.
            var tool = new SolraVio.Tools.Modeler.SlopeTool(edge.Vertices.ToList(), framework, scene, new[] { edge }) { RefreshScene = () => { } };
            // The dialog's fields and the tool's members used here are private instance members.
            const System.Reflection.BindingFlags own = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            using (var view = new Form())
            using (var answer = new Timer { Interval = 100 })
            {
                // Polls every 100 ms until the value dialog is open, then stops so that it answers
                // only once. It types the value, lets the caller inspect the preview scene, then
                // clicks the direction's radio button.
                answer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<SolraVio.Forms.Dimensions.SimpleValueMoveForm>().FirstOrDefault();
                    if (dialog == null) return;
                    answer.Stop();
                    ((TextBox)dialog.GetType().GetField("tb_value", own).GetValue(dialog)).Text = value;
                    previewed?.Invoke(scene);
                    ((RadioButton)dialog.GetType().GetField("btn_" + button, own).GetValue(dialog)).PerformClick();
                };
                answer.Start();
                view.Show();
                // The picked vertex is set first and the possible vertices are computed from
                // there, in the order a click on the vertex gives.
                typeof(SolraVio.Tools.Modeler.SlopeTool).GetField("SelectedVertex", own).SetValue(tool, picked);
                typeof(SolraVio.Tools.Modeler.SlopeTool).GetMethod("InitializePossibleVertices", own).Invoke(tool, null);
                // The timer was started before this call, so its ticks can answer the dialog while
                // DisplayDialog is running.
                typeof(SolraVio.Tools.Modeler.SlopeTool).GetMethod("DisplayDialog", own).Invoke(tool, new object[] { view, new System.Drawing.Point(0, 0) });
            }
        }

        // The slope tool on a lone edge (no face, no other edge at its ends): its picked end,
        // given 100 up, rises 100, and while the value is typed the preview is the one line from
        // its other end to where the raised end goes.
        [Fact]
        public unsafe void TheSlopeToolRaisesTheEndOfALoneEdge()
        {
            var block = (H_3DFramework*)Marshal.AllocHGlobal(sizeof(H_3DFramework));
            for (int i = 0; i < sizeof(H_3DFramework); i++) ((byte*)block)[i] = 0;
            var framework = new Framework(new FrameworkPtr(block));
            WireframeModel model = framework.Wireframe;
            model.BeginOperation();
            WireframeVertex a = model.AddVertex(new Vect3(0, 0, 0)), b = model.AddVertex(new Vect3(1000, 0, 0));
            WireframeEdge edge = model.AddEdge(a, b);
            model.EndOperation();
            // Filled by the callback while the dialog is open; it stays null if the dialog never
            // appears.
            List<Kernel.dotnet.SceneGraph.Line> preview = null;

            // The preview is every Line among the scene root's grandchildren.
            Slope(framework, edge, b, "100", "up", scene => preview = scene.Root.Children.SelectMany(c => c.Children).OfType<Kernel.dotnet.SceneGraph.Line>().ToList());

            Assert.True((b.Coords - new Vect3(1000, 0, 100)).Length < 1e-6, b.Coords.ToString());
            Assert.True(a.Coords.Length < 1e-6);
            // Exactly one line, from a at the origin to b's raised position at (1000, 0, 100).
            Assert.Equal(new[] { new GlmSharp.vec3(0, 0, 0), new GlmSharp.vec3(1000, 0, 100) }, preview.SelectMany(l => new[] { l.Start, l.End }));
        }

        // The slope tool on an edge with a post below its start: its picked end, given 100 with
        // the down button, sinks 100.
        [Fact]
        public unsafe void TheSlopeToolLowersTheEndWithTheDownButton()
        {
            var block = (H_3DFramework*)Marshal.AllocHGlobal(sizeof(H_3DFramework));
            for (int i = 0; i < sizeof(H_3DFramework); i++) ((byte*)block)[i] = 0;
            var framework = new Framework(new FrameworkPtr(block));
            WireframeModel model = framework.Wireframe;
            model.BeginOperation();
            WireframeVertex a = model.AddVertex(new Vect3(0, 0, 0)), b = model.AddVertex(new Vect3(1000, 0, 0));
            WireframeEdge edge = model.AddEdge(a, b);
            // A post from a down to (0, 0, −1000).
            model.AddEdge(a, model.AddVertex(new Vect3(0, 0, -1000)));
            model.EndOperation();

            Slope(framework, edge, b, "100", "down");

            Assert.True((b.Coords - new Vect3(1000, 0, -100)).Length < 1e-6, b.Coords.ToString());
        }
    }
}
