using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Kernel.StaticConstruction.FrameworkHelper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Presentation.StaticConstruction;
using Presentation.StaticConstruction.Controller;
using Presentation.StaticConstruction.Dialog;
using Presentation.StaticConstruction.Dialog.Geometry;
using Presentation.StaticConstruction.View3d;
using Presentation.StaticConstruction.View3d.Tool;
using Xunit;

namespace Tests.Static
{
    [Collection("WinForms")]
    public class StaticCalculationDialogTests
    {
        private class NoCcs : ICcsCaller
        {
            public void CreateNewStaticConstruction() { }
            public string OpenLengthArticlePickerAndGetSelectedItem(double maxIX, double maxIY, double maxWX, double maxWY) { return null; }
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static T Property<T>(object owner, string name)
        {
            return (T)owner.GetType().GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// The wizard of a one-pane roof (10 m long, 20 m high and deep) as the program builds it:
        /// on the parameters step, "configure" opens the wind module; saved with its defaults (the
        /// first canton of Ain, wind region 2, vb 24 m/s, terrain 0) it gives the roof's highest wind
        /// load: at 45 degrees zone F has cpe -1.5, so 1.7 qp(20 m) = 1.7 x 1170.38 = 1989.64 N/m2,
        /// which the step shows in kN/m2 x 100.
        /// </summary>
        [Fact]
        public unsafe void ParametersStepOpensTheWindModuleAndTakesItsLoads()
        {
            var roof = new OnePaneModel { Length = 10000, Height = 20000, B = 20000, Rafters = 1, Transoms = 1 };
            var construction = new StaticConstruction((H_StaticConstruction*)null) { ShapeModel = roof };
            using (var helper = new ShapeGeometryHelper())
                helper.UpdateGeometry(construction);

            var factory = new StaticConstructionInterfaceFactory(construction, new NoCcs());
            StaticConstructionMainController main = factory.MainController;
            using (Form host = new Form())
            {
                host.Controls.Add(factory.ContentControlProvider.GetControl());
                host.Show();
                // The step forms are built in the background, on the window's thread.
                DateTime end = DateTime.Now.AddSeconds(30);
                while (main.IsDuringFormInitialization() && DateTime.Now < end)
                    Application.DoEvents();

                main.StepChange(StaticConstructionWizardStep.Parameters);
                var parameters = (StaticCalculationParametersForm)main.GetActiveWizardStepForm();
                WindLoadForm wind = ConfigureWind(parameters);

                Assert.Equal(DialogResult.OK, wind.DialogResult);
                Assert.Equal((1989.64 * 0.1).ToString("N3"), Field<TextBox>(parameters, "tbWind").Text);
                factory.CloseApplication();
            }
        }

        /// <summary>
        /// A window stored with a deflection limit of 1/250 for its mullion, which the parameters
        /// step does not list, opens in the wizard and is saved again with that limit.
        /// </summary>
        [Fact]
        public unsafe void AWindowStoredWithAnUnlistedLimitIsSavedAgainWithIt()
        {
            var limits = new StaticLimitChannelDisplacement();
            limits.Add(LimitChannelDisplacementType.ALIGNMENT_INTERMEDIATE_PROP, 0, 250);
            var construction = new StaticConstruction((H_StaticConstruction*)null) { ShapeModel = new WindowModel { Length = 1000, Height = 2000 }, LimitChannelDisplacements = limits };
            using (var helper = new ShapeGeometryHelper())
                helper.UpdateGeometry(construction);

            var factory = new StaticConstructionInterfaceFactory(construction, new NoCcs());
            using (Form host = new Form())
            {
                host.Controls.Add(factory.ContentControlProvider.GetControl());
                host.Show();
                Wait(factory.MainController);
                factory.MainController.StepChange(StaticConstructionWizardStep.Parameters);
                factory.SaveToModel();
                Assert.Equal(250, construction.LimitChannelDisplacements.GetRelLimit(LimitChannelDisplacementType.ALIGNMENT_INTERMEDIATE_PROP));
                factory.CloseApplication();
            }
        }

        // "Configure" on the parameters step opens the wind module, saved with its defaults.
        private static WindLoadForm ConfigureWind(StaticCalculationParametersForm parameters)
        {
            WindLoadForm wind = Field<WindLoadForm>(parameters, "_WindLoadForm");
            wind.Shown += (s, e) => Field<Button>(wind, "btnSave").PerformClick();
            // The site altitude (0) is below the default canton's lowest point: the module
            // says so and takes that point (184 m).
            using (var answer = new Timer { Interval = 100 })
            {
                answer.Tick += (s, e) =>
                {
                    foreach (Form open in new System.Collections.ArrayList(Application.OpenForms))
                        if (open.GetType().FullName.Contains("MessageBox")) open.Close();
                };
                answer.Start();
                Field<Button>(parameters, "btnWindConfigure").PerformClick();
            }
            return wind;
        }

        /// <summary>
        /// A beam stored with the limit 1/300 and the 5 mm cap in one direction (not the combined
        /// 1/300 + 5mm choice, stored as -300) keeps its ratio 300 when the parameters step saves it
        /// again.
        /// </summary>
        [Fact]
        public unsafe void ABeamStoredWith300And5mmKeepsItsRatio()
        {
            var limits = new StaticLimitChannelDisplacement();
            limits.Add(LimitChannelDisplacementType.SETTING_BLOCK_HORIZONTAL, 0.5, 300);
            limits.Add(LimitChannelDisplacementType.SETTING_BLOCK_VERTICALLY, 0, 300);
            var construction = new StaticConstruction((H_StaticConstruction*)null) { ShapeModel = new BeamModel(), LimitChannelDisplacements = limits };
            using (var helper = new ShapeGeometryHelper())
                helper.UpdateGeometry(construction);

            var factory = new StaticConstructionInterfaceFactory(construction, new NoCcs());
            using (Form host = new Form())
            {
                host.Controls.Add(factory.ContentControlProvider.GetControl());
                host.Show();
                Wait(factory.MainController);
                factory.MainController.StepChange(StaticConstructionWizardStep.Parameters);
                factory.SaveToModel();
                Assert.Equal(300, construction.LimitChannelDisplacements.GetRelLimit(LimitChannelDisplacementType.SETTING_BLOCK_HORIZONTAL));
                Assert.Equal(0.5, construction.LimitChannelDisplacements.GetAbsLimit(LimitChannelDisplacementType.SETTING_BLOCK_HORIZONTAL));
                factory.CloseApplication();
            }
        }

        // A new static construction from the main window's permanent data (its ribbon's kind, New).
        private static StaticConstructionMainController New(global::Ccs.Dlg_WF_Main window)
        {
            window.Show();
            Tests.Ccs.MainWindow.Click(window, "_RB_Btn_PermanentData_StaticConstruction");
            Tests.Ccs.MainWindow.Click(window, "MI_NewPermanentData");
            return Edited(window);
        }

        // The shape chosen on the wizard's shape step (a change confirmed), then Next to its geometry.
        private static void ChooseShape(StaticConstructionMainController main, ShapeType shape)
        {
            main.StepChange(StaticConstructionWizardStep.Shape);
            using (new Tests.Ccs.Answers())
                Field<System.Collections.Generic.Dictionary<ShapeType, RadioButton>>((Control)main.GetActiveWizardStepForm(), "_radioButtons")[shape].PerformClick();
            main.NextStep();
        }

        // The supports' vertical reactions that the calculation reports (each range's first value).
        private static System.Collections.Generic.List<double> VerticalReactions(StaticConstruction model)
        {
            return System.Text.RegularExpressions.Regex.Matches(model.CalculationResults, @"Ry (-?\d+)\.\.").Cast<System.Text.RegularExpressions.Match>().Select(m => double.Parse(m.Groups[1].Value)).ToList();
        }

        // The elements step's Add, then a click on the first member's middle in the 3D view and one
        // to confirm: the point load put there (Fy -5 daN).
        private static Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D.StaticPointLoad PutPointLoad(StaticConstructionMainController main, StaticConstruction model)
        {
            Field<Button>((Control)main.GetActiveWizardStepForm(), "btnPLAdd").PerformClick();
            var rafter = model.Framework.Beams[0].Edges[0];
            var at = main.ViewToolsManager.GetPointLoadTool().GetPositionOnScreen((rafter.BeginNode.GetPosition() + rafter.EndNode.GetPosition()) / 2);
            var view = Field<Control>(Property<Control>(main, "_mainForm"), "staticCalculation3DControl");
            for (int click = 0; click < 2; click++)
                typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)at.x, (int)at.y, 0) });
            return model.Framework.PointLoads.Single();
        }

        // The wizard of the construction that the main window edits, its step forms built.
        private static StaticConstructionMainController Edited(global::Ccs.Dlg_WF_Main window)
        {
            HN_EditedObject construction = Tests.Ccs.MainWindow.Get<HN_Manager>(window, "m_pManager").CurrentEditedObject;
            StaticConstructionMainController main = Field<StaticConstructionInterfaceFactory>(construction, "_interfaceFactory").MainController;
            Wait(main);
            return main;
        }

        // The construction of the code opened again from the list, after another kind was chosen.
        private static StaticConstructionMainController OpenAgain(global::Ccs.Dlg_WF_Main window, string code)
        {
            var manager = Tests.Ccs.MainWindow.Get<HN_Manager>(window, "m_pManager");
            Tests.Ccs.MainWindow.Click(window, "_RB_Btn_PermanentData_Glass");
            Tests.Ccs.MainWindow.Click(window, "_RB_Btn_PermanentData_StaticConstruction");
            window.TreeViewGroup.SelectedNode = manager.AllNodes(manager.TreeViewGroup.Nodes).First(n => n.ItemData.Code == code);
            Tests.Ccs.MainWindow.Call(window, "Edit_Click_DoClick");
            return Edited(window);
        }

        private static void Wait(StaticConstructionMainController main)
        {
            // The step forms are built in the background, on the window's thread.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (main.IsDuringFormInitialization() && DateTime.Now < end)
                Application.DoEvents();
        }

        /// <summary>
        /// A new static construction from the main window's permanent data, through its wizard as
        /// a user steps it: the window that the shape step offers first stands on its sill and
        /// lintel, pinned at its four corners; calculated, the corners carry the window's dead load
        /// (200 N/m2 over its area), a quarter each, and the report gives the section each kind of
        /// member needs, which the resources step shows; the validation step checks the chosen
        /// profiles against it and refuses the kinds that have none (length articles are the
        /// kernel's records, which the program makes none of), so the report step is not reached.
        /// </summary>
        [Fact]
        public void ANewConstructionIsCalculatedAndItsResourcesAndValidationShowTheResults()
        {
            using (var window = Tests.Ccs.MainWindow.Open())
            {
                StaticConstructionMainController main = New(window);
                var model = (StaticConstruction)typeof(StaticConstructionMainController).GetProperty("Model", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                main.NextStep();
                main.NextStep();
                // The geometry step: a window of 1000 x 2000.
                var dimensions = Sizes(main);
                dimensions[0].Text = "1000";
                dimensions[1].Text = "2000";
                for (int i = 0; i < 3; i++)
                    main.NextStep();
                var calculation = (StaticCalculationCalculationForm)main.GetActiveWizardStepForm();
                Field<Button>(calculation, "btnCalculate").PerformClick();

                var shape = (WindowModel)model.ShapeModel;
                Assert.True(model.CalculationSuccess, model.CalculationResults);
                Assert.Equal(4, model.Framework.Supports.Count);
                var vertical = VerticalReactions(model);
                double deadLoad = 200 * shape.Length / 1000.0 * shape.Height / 1000.0;
                Assert.Equal(4, vertical.Count);
                Assert.All(vertical, r => Assert.Equal(deadLoad / 4, r, 0));

                main.NextStep();
                var resources = (StaticCalculationResourcesForm)main.GetActiveWizardStepForm();
                var rows = Field<ListView>(resources, "_profiles").Items.Cast<ListViewItem>().ToList();
                Assert.Equal(model.SectionMinMaxValuesList.Count, rows.Count);
                Assert.Contains(rows, r => r.Text == "Mullion" && r.SubItems[1].Text == "(needed)");
                Assert.All(model.SectionMinMaxValuesList, needed => Assert.Contains(
                    ((StaticSectionMinMaxValuesTypes)needed.GetID()) + ": Ix " + needed.GetMaxIX().ToString("F2", System.Globalization.CultureInfo.InvariantCulture), model.CalculationResults));

                main.NextStep();
                var validation = (StaticCalculationValidationForm)main.GetActiveWizardStepForm();
                Field<Control>(validation, "_result").Parent.Controls.OfType<Button>().Single().PerformClick();
                Assert.False(model.ValidationSuccess);
                Assert.Contains("Mullion: no profile", Field<RichTextBox>(validation, "_result").Text);
                main.NextStep();
                Assert.Same(validation, main.GetActiveWizardStepForm());
                main.CloseApplication();
            }
        }

        /// <summary>
        /// The wizard's one-pane roof (6000 x 3000 at 45 degrees) with its default rafters and
        /// transoms, from the main window: the nodes where they cross inside a member join it, so
        /// the roof calculates, and its supports carry its dead load, 200 N/m2 over its pane, and
        /// the point load put on a rafter in the elements step.
        /// </summary>
        [Fact]
        public void ANewRoofWithItsRaftersAndTransomsIsCalculated()
        {
            using (var window = Tests.Ccs.MainWindow.Open())
            {
                StaticConstructionMainController main = New(window);
                ChooseShape(main, ShapeType.OnePane);
                var roof = (Control)main.StaticConstructionGeometryController.GetActiveForm();
                Field<TextBox>(roof, "tbLength").Text = "6000";
                Field<TextBox>(roof, "tbHeight").Text = "3000";
                Field<TextBox>(roof, "tbAlpha").Text = "45";
                main.NextStep();
                main.NextStep();
                var model = Property<StaticConstruction>(main, "Model");
                PutPointLoad(main, model);
                main.NextStep();
                Field<Button>((Control)main.GetActiveWizardStepForm(), "btnCalculate").PerformClick();

                var shape = (OnePaneModel)model.ShapeModel;
                Assert.Equal(2, shape.Rafters);
                Assert.True(model.CalculationSuccess, model.CalculationResults);
                // the pane's dead load and the point load's 50 N
                Assert.Equal(200 * shape.Length / 1000.0 * System.Math.Sqrt(shape.Height * shape.Height + shape.B * shape.B) / 1000.0 + 50, VerticalReactions(model).Sum(), 0);
                main.CloseApplication();
            }
        }

        /// <summary>
        /// The wizard's beam (3000 long) from the main window, pinned at both ends, given a constant
        /// load of 100 daN/m over its first segment and 50 daN at the segment's middle, then an
        /// inner support, which makes that segment the beam's first half: it calculates on its
        /// three supports, which carry its 2000 N; saved and opened again from the list, its
        /// Calculation step shows that result.
        /// </summary>
        [Fact]
        public void ANewBeamWithItsSupportsAndLoadsIsCalculated()
        {
            using (var window = Tests.Ccs.MainWindow.Open())
            {
                StaticConstructionMainController main = New(window);
                ChooseShape(main, ShapeType.Beam);
                main.NextStep();
                var parameters = (Control)main.GetActiveWizardStepForm();
                Field<ComboBox>(parameters, "cbBeamBeginSup").SelectedValue = BeamLoadSupportType.Pinned;
                Field<ComboBox>(parameters, "cbBeamEndSup").SelectedValue = BeamLoadSupportType.Pinned;
                Field<TextBox>(parameters, "tbLoadName").Text = "G";
                Field<Button>(parameters, "btnAddLoad").PerformClick();
                var loads = Field<BeamLoadForm>(parameters, "_BeamLoadForm");
                loads.Shown += (s, e) =>
                {
                    Field<TextBox>(loads, "tbVDistPL1").Text = "100";
                    Field<TextBox>(loads, "tbVDistX1").Text = "0";
                    Field<TextBox>(loads, "tbVDistX2").Text = "1";
                    Field<TextBox>(loads, "tbVPointF").Text = "50";
                    Field<TextBox>(loads, "tbVPointX").Text = "0.5";
                    Field<Button>(loads, "btnVPointAdd").PerformClick();
                    Field<Button>(loads, "btnOK").PerformClick();
                };
                Field<Button>(parameters, "btnLoadValues").PerformClick();
                Field<TextBox>(parameters, "tbBeamSupportsCount").Text = "1";
                main.NextStep();
                main.NextStep();
                Field<Button>((Control)main.GetActiveWizardStepForm(), "btnCalculate").PerformClick();

                var model = Property<StaticConstruction>(main, "Model");
                Assert.True(model.CalculationSuccess, model.CalculationResults);
                var vertical = VerticalReactions(model);
                Assert.Equal(3, vertical.Count);
                // daN in N, each reaction shown to the newton
                Assert.Equal(10 * (100 * 1.5 + 50), vertical.Sum(), 1.5);

                string code = Tests.Ccs.MainWindow.Get<HN_Manager>(window, "m_pManager").CurrentEditedObject.Code;
                Tests.Ccs.MainWindow.Click(window, "MI_Save");
                main = OpenAgain(window, code);
                main.StepChange(StaticConstructionWizardStep.Calculation);
                model = Property<StaticConstruction>(main, "Model");
                Assert.True(model.CalculationSuccess);
                Assert.Equal(vertical, VerticalReactions(model));
                main.CloseApplication();
            }
        }

        /// <summary>
        /// The wizard's facade (3500 x 2800, mullions at 1000 and 2500, a transom at 1400) from the
        /// main window, on the bottom and top supports chosen in its geometry step, Pinned and Move:
        /// it calculates on its sill's and its top's four nodes each, each listed once, and their
        /// vertical reactions carry its dead load (200 N/m2); with None at both it has no supports.
        /// </summary>
        [Fact]
        public void AFacadeIsCalculatedOnItsChosenBottomAndTopSupports()
        {
            using (var window = Tests.Ccs.MainWindow.Open())
            {
                StaticConstructionMainController main = New(window);
                ChooseShape(main, ShapeType.Facade);
                var facade = (Control)main.StaticConstructionGeometryController.GetActiveForm();
                var sizes = Sizes(main);
                sizes[0].Text = "3500";
                sizes[1].Text = "2800";
                sizes[2].Text = "2";
                sizes[3].Text = "1000;1500";
                sizes[4].Text = "1";
                sizes[5].Text = "1400";
                var supports = Field<SupportsFixationForm>(facade, "_supportsFixationForm");
                Action calculate = () =>
                {
                    for (int i = 0; i < 4; i++)
                        main.NextStep();
                    Field<Button>((Control)main.GetActiveWizardStepForm(), "btnCalculate").PerformClick();
                };
                Field<ComboBox>(supports, "cbBottom").SelectedValue = BeamLoadSupportType.Pinned;
                Field<ComboBox>(supports, "cbTop").SelectedValue = BeamLoadSupportType.BLST_MOVE;
                calculate();

                var model = Property<StaticConstruction>(main, "Model");
                Assert.True(model.CalculationSuccess, model.CalculationResults);
                var held = model.Framework.Supports.Select(s => s.Node).ToList();
                Assert.Equal(8, held.Distinct().Count());
                Assert.Equal(4, held.Count(n => n.PositionY == 0 && n.ConnectedSupports.Single().Type == StaticSupportDisplayType.SSDT_PINNED));
                Assert.Equal(4, held.Count(n => n.PositionY == 2800 && n.ConnectedSupports.Single().Type == StaticSupportDisplayType.SSDT_MOVABLE));
                Assert.Equal(8, VerticalReactions(model).Count);
                Assert.Equal(200 * 3.5 * 2.8, VerticalReactions(model).Sum(), 4);

                main.StepChange(StaticConstructionWizardStep.Geometry);
                Field<ComboBox>(supports, "cbBottom").SelectedValue = BeamLoadSupportType.None;
                Field<ComboBox>(supports, "cbTop").SelectedValue = BeamLoadSupportType.None;
                calculate();
                Assert.False(model.CalculationSuccess);
                Assert.Empty(model.Framework.Supports);
                Assert.Contains("No supports", model.CalculationResults);
                main.CloseApplication();
            }
        }

        /// <summary>
        /// A one-pane roof (6000 x 3000 at 45 degrees) made through the wizard from the main
        /// window, its wind configured and a point load put on a rafter in the elements step (Add,
        /// then a click on the rafter in the 3D view and one to confirm), is saved when another
        /// kind of permanent data is chosen (the 3D view's scene, replaced with the shape, gives
        /// the model its camera and the view's tools their scene) and opened again from the list
        /// with its sizes, wind load and point load, which its steps show.
        /// </summary>
        [Fact]
        public void ALeftConstructionOpensAgainWithItsSizesAndWindLoad()
        {
            using (var window = Tests.Ccs.MainWindow.Open())
            {
                StaticConstructionMainController main = New(window);
                string code = Tests.Ccs.MainWindow.Get<HN_Manager>(window, "m_pManager").CurrentEditedObject.Code;
                ChooseShape(main, ShapeType.OnePane);
                var sizes = new[] { "tbLength", "tbHeight", "tbB", "tbAlpha" };
                var roof = (Control)main.StaticConstructionGeometryController.GetActiveForm();
                Field<TextBox>(roof, "tbLength").Text = "6000";
                Field<TextBox>(roof, "tbHeight").Text = "3000";
                Field<TextBox>(roof, "tbAlpha").Text = "45";
                main.NextStep();
                ConfigureWind((StaticCalculationParametersForm)main.GetActiveWizardStepForm());
                string wind = Field<TextBox>((Control)main.GetActiveWizardStepForm(), "tbWind").Text;
                main.NextStep();
                var model = Property<StaticConstruction>(main, "Model");
                var load = PutPointLoad(main, model).GetPosition();

                main = OpenAgain(window, code);
                main.StepChange(StaticConstructionWizardStep.Geometry);
                roof = Assert.IsType<GeometrySlopedPaneFacadeForm>(main.StaticConstructionGeometryController.GetActiveForm());
                Assert.Equal(new[] { "6000", "3000", "3000", "45" }, sizes.Select(box => Field<TextBox>(roof, box).Text));
                main.NextStep();
                Assert.Equal(wind, Field<TextBox>((Control)main.GetActiveWizardStepForm(), "tbWind").Text);
                main.NextStep();
                var loads = Field<ListBox>((Control)main.GetActiveWizardStepForm(), "lbPointLoads");
                Assert.Equal("ID: 1 Fx: 0.00 Fy: -5.00 Fz: 0.00", loads.GetItemText(loads.Items.Cast<object>().Single()));
                model = Property<StaticConstruction>(main, "Model");
                Assert.Equal(0, (model.Framework.PointLoads.Single().GetPosition() - load).Length, 3);
                Assert.Single(main.ViewToolsManager.GetPointLoadTool().PointLoads.ToStaticList());
            }
        }

        /// <summary>
        /// A static construction copied and pasted in the main window's list is a construction of
        /// its own: the copy's window made 1500 wide, the original keeps its 1000 and its geometry.
        /// </summary>
        [Fact]
        public void APastedConstructionKeepsItsOwnSizes()
        {
            using (var window = Tests.Ccs.MainWindow.Open())
            {
                var manager = Tests.Ccs.MainWindow.Get<HN_Manager>(window, "m_pManager");
                StaticConstructionMainController main = New(window);
                string original = manager.CurrentEditedObject.Code;
                main.StepChange(StaticConstructionWizardStep.Geometry);
                Sizes(main)[0].Text = "1000";
                main.NextStep();
                Tests.Ccs.MainWindow.Click(window, "_RB_Btn_PermanentData_Glass");
                Tests.Ccs.MainWindow.Click(window, "_RB_Btn_PermanentData_StaticConstruction");
                window.TreeViewGroup.SelectedNode = manager.AllNodes(manager.TreeViewGroup.Nodes).First(n => n.ItemData.Code == original);
                var listed = manager.AllNodes(manager.TreeViewGroup.Nodes).Select(n => n.ItemData.Code).ToList();
                Tests.Ccs.MainWindow.Click(window, "MI_MenuEditCopy");
                Tests.Ccs.MainWindow.Click(window, "MI_MenuEditPaste");
                window.TreeViewGroup.SelectedNode = manager.AllNodes(manager.TreeViewGroup.Nodes).Single(n => !listed.Contains(n.ItemData.Code));
                Tests.Ccs.MainWindow.Call(window, "Edit_Click_DoClick");
                main = Edited(window);
                main.StepChange(StaticConstructionWizardStep.Geometry);
                Assert.Equal("1000", Sizes(main)[0].Text);
                Sizes(main)[0].Text = "1500";
                main.NextStep();

                window.TreeViewGroup.SelectedNode = manager.AllNodes(manager.TreeViewGroup.Nodes).First(n => n.ItemData.Code == original);
                Tests.Ccs.MainWindow.Call(window, "Edit_Click_DoClick");
                main = Edited(window);
                main.StepChange(StaticConstructionWizardStep.Geometry);
                Assert.Equal("1000", Sizes(main)[0].Text);
                Assert.Equal(1000, Property<StaticConstruction>(main, "Model").Framework.Nodes.Max(n => n.PositionX), 1);
            }
        }

        /// <summary>
        /// A window's wizard closed while its step forms are still being built, the builder waiting
        /// for the window's thread to add the next one, closes (a watchdog frees it after 10 s).
        /// </summary>
        [Fact]
        public unsafe void AWizardClosedWhileItsStepsAreBuiltCloses()
        {
            var construction = new StaticConstruction((H_StaticConstruction*)null) { ShapeModel = new WindowModel { Length = 1000, Height = 2000 } };
            using (var helper = new ShapeGeometryHelper())
                helper.UpdateGeometry(construction);

            var factory = new StaticConstructionInterfaceFactory(construction, new NoCcs());
            using (Form host = new Form())
            {
                bool closed = false, stuck = false;
                var built = Field<System.Threading.AutoResetEvent>(Field<StaticConstructionComponentsLoadingController>(factory, "_componentsLoader"), "_componentsLoaderFinishedHandle");
                Control steps = Property<Presentation.StaticConstruction.Dialog.StaticCalculationMainForm>(factory.MainController, "_mainForm").WizardContentPanel;
                // Closed once the first step is added, after the builder has asked for the next.
                steps.ControlAdded += (s, e) =>
                {
                    if (steps.Controls.Count == 1)
                        host.BeginInvoke((MethodInvoker)(() =>
                        {
                            System.Threading.Thread.Sleep(200);
                            using (new System.Threading.Timer(_ => { stuck = true; built.Set(); }, null, 10000, System.Threading.Timeout.Infinite))
                                factory.CloseApplication();
                            closed = true;
                        }));
                };
                host.Controls.Add(factory.ContentControlProvider.GetControl());
                host.Show();
                while (!closed)
                    Application.DoEvents();
                Assert.False(stuck);
            }
        }

        // The boxes of the geometry step (a window's width first).
        private static System.Collections.Generic.List<TextBox> Sizes(StaticConstructionMainController main)
        {
            return ((Control)main.StaticConstructionGeometryController.GetActiveForm()).Controls.Cast<Control>()
                .SelectMany(c => c.Controls.Cast<Control>().Prepend(c)).OfType<TextBox>().ToList();
        }

        /// <summary>
        /// The facade above (transom at 1400) in its geometry step: its middle transom selected
        /// (as a click on it does; the click's own Ctrl test needs WPF, which Mono lacks) and
        /// dragged along the mullion beside it, over the upper pane, follows the pointer at every
        /// point between the mullion's ends on screen.
        /// </summary>
        [Fact]
        public void ATransomDraggedAlongItsMullionFollowsThePointer()
        {
            using (var window = Tests.Ccs.MainWindow.Open())
            {
                StaticConstructionMainController main = New(window);
                ChooseShape(main, ShapeType.Facade);
                var sizes = Sizes(main);
                sizes[0].Text = "3500";
                sizes[1].Text = "2800";
                sizes[2].Text = "2";
                sizes[3].Text = "1000;1500";
                sizes[4].Text = "1";
                sizes[5].Text = "1400";
                main.NextStep();
                main.StepChange(StaticConstructionWizardStep.Geometry);
                var model = Property<StaticConstruction>(main, "Model");
                var edit = (MultiTool)main.ViewToolsManager.GetTool(ViewToolType.geometryEdit);
                var move = (EdgeMeasurementTool)edit.Tools[MultiToolElementType.EdgeMeasurment];
                var transom = model.Framework.Beams.SelectMany(b => b.Edges).Single(e => e.BeginNode.GetPosition().x == 1000 && e.EndNode.GetPosition().x == 2500 && e.BeginNode.GetPosition().y == 1400);
                var scene = (Kernel.dotnet.SceneGraph.Scene)typeof(ViewTool).GetProperty("Scene", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(edit);
                var shown = scene.Root.Children.SelectMany(c => c.Children.Prepend(c)).OfType<Kernel.dotnet.SceneGraph.Edge>()
                    .Select(e => e.WireframeRef).OfType<Kernel.dotnet.Wireframe.WireframeEdge>().First(w => w.CustomId.Id == "edge" + transom.ID);
                ((EdgeSelectTool)edit.Tools[MultiToolElementType.EdgeSelect]).SelectEdge(transom.ID, shown);
                move.OnLeftButtonUp(new Kernel.dotnet.MathUtils.LinearAlgebra.Vect2F(0, 0));

                object dragged = Field<object>(move, "_currentElement");
                FieldInfo offset = dragged.GetType().GetField("Offset");
                GlmSharp.vec3 bottom = ((PointsMeasurment)dragged.GetType().GetField("measurement1").GetValue(dragged)).End;
                GlmSharp.vec3 top = ((PointsMeasurment)dragged.GetType().GetField("measurement2").GetValue(dragged)).End;
                var from = move.GetPositionOnScreen(new Kernel.dotnet.MathUtils.LinearAlgebra.Vect3(bottom.x, bottom.y, bottom.z));
                var to = move.GetPositionOnScreen(new Kernel.dotnet.MathUtils.LinearAlgebra.Vect3(top.x, top.y, top.z));
                for (int percent = 60; percent <= 95; percent++)
                {
                    var at = from + (to - from) * (percent / 100.0);
                    offset.SetValue(dragged, Kernel.dotnet.MathUtils.LinearAlgebra.Vect3.Zero);
                    move.OnMouseMove(new Kernel.dotnet.MathUtils.LinearAlgebra.Vect2F((float)at.x, (float)at.y), MouseButtons.Left);
                    Assert.True(((Kernel.dotnet.MathUtils.LinearAlgebra.Vect3)offset.GetValue(dragged)).Length > 0, "no move at " + percent + "%");
                }
                main.CloseApplication();
            }
        }

        /// <summary>
        /// The geometry step of a one-pane roof (6000 x 3000 x 3000) refuses a pitch of 100
        /// degrees, as it refuses any pitch over 90.
        /// </summary>
        [Fact]
        public unsafe void AOnePaneRoofsGeometryRefusesAPitchOf100()
        {
            var roof = new OnePaneModel { Length = 6000, Height = 3000, B = 3000, Rafters = 1, Transoms = 1 };
            var construction = new StaticConstruction((H_StaticConstruction*)null) { ShapeModel = roof };
            using (var helper = new ShapeGeometryHelper())
                helper.UpdateGeometry(construction);

            var factory = new StaticConstructionInterfaceFactory(construction, new NoCcs());
            using (Form host = new Form())
            {
                host.Controls.Add(factory.ContentControlProvider.GetControl());
                host.Show();
                Wait(factory.MainController);
                factory.MainController.StepChange(StaticConstructionWizardStep.Geometry);
                var geometry = (Control)factory.MainController.StaticConstructionGeometryController.GetActiveForm();
                Field<RadioButton>(geometry, "rbB").Checked = true;
                Field<TextBox>(geometry, "tbAlpha").Text = "100";
                Assert.False(((IGeometryForm)geometry).ModelIsValid());
                Assert.NotEmpty(Field<ErrorProvider>(geometry, "errorProvider").GetError(Field<TextBox>(geometry, "tbAlpha")));
                factory.CloseApplication();
            }
        }

        /// <summary>
        /// A new static construction from the main window's permanent data (the manager's New):
        /// its wizard opens on the window shape that the shape step offers first; a one-pane roof
        /// of pitch 0 is refused by the geometry step, an empty wind safety factor by the
        /// parameters step, and an emptied building height by the wind module.
        /// </summary>
        [Fact]
        public void ANewConstructionsWizardRefusesAnAngle0AnEmptySafetyFactorAndAnEmptyHeight()
        {
            var construction = (HN_StaticConstruction)new HN_Manager().CreatePermanentData(CCS_pt_type.STCO, E_OBJECT_CREATION_MODE.E_OCM_DEFAULT).ItemData;
            var factory = Field<StaticConstructionInterfaceFactory>(construction, "_interfaceFactory") ?? (construction.LocalForm != null ? Field<StaticConstructionInterfaceFactory>(construction, "_interfaceFactory") : null);
            StaticConstructionMainController main = factory.MainController;
            var model = (StaticConstruction)typeof(StaticConstructionMainController).GetProperty("Model", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            Assert.Equal(ShapeType.Window, model.ShapeModel.ShapeType);
            using (Form host = new Form())
            {
                host.Controls.Add(factory.ContentControlProvider.GetControl());
                host.Show();
                DateTime end = DateTime.Now.AddSeconds(30);
                while (main.IsDuringFormInitialization() && DateTime.Now < end)
                    Application.DoEvents();

                // Each shape of the shape step, then Next: the geometry step is that shape's (the one
                // pane last); back on the shape step, each change after the first is confirmed (Yes).
                // Its members run from node to node: a node on a member ends one of its edges (the
                // sloped facade's and the veranda's sides are not fused with their roof's).
                foreach (var shape in new[] { ShapeType.TwoPanes, ShapeType.Facade, ShapeType.SloppedFacade, ShapeType.Veranda, ShapeType.Beam, ShapeType.OnePane })
                {
                    ChooseShape(main, shape);
                    Assert.Equal(shape, model.ShapeModel.ShapeType);
                    Assert.DoesNotContain(model.Framework.Beams.SelectMany(b => b.Edges), e => model.Framework.Nodes.Any(n => n != e.BeginNode && n != e.EndNode
                        && (e.BeginNode.GetPosition() - n.GetPosition()).Length + (e.EndNode.GetPosition() - n.GetPosition()).Length - (e.BeginNode.GetPosition() - e.EndNode.GetPosition()).Length < 0.1));
                }
                var roof = (Control)main.StaticConstructionGeometryController.GetActiveForm();
                Field<RadioButton>(roof, "rbB").Checked = true;
                Field<TextBox>(roof, "tbAlpha").Text = "0";
                Assert.False(((IGeometryForm)roof).ModelIsValid());
                Assert.NotEmpty(Field<ErrorProvider>(roof, "errorProvider").GetError(Field<TextBox>(roof, "tbAlpha")));
                Field<TextBox>(roof, "tbAlpha").Text = "45";

                main.StepChange(StaticConstructionWizardStep.Parameters);
                var parameters = (StaticCalculationParametersForm)main.GetActiveWizardStepForm();
                Field<TextBox>(parameters, "tbFactWind").Text = "";
                Assert.False(parameters.ModelIsValid());
                Assert.Equal("__Field cannot be empty", Field<ErrorProvider>(parameters, "errorProvider").GetError(Field<TextBox>(parameters, "tbFactWind")));

                WindLoadForm wind = Field<WindLoadForm>(parameters, "_WindLoadForm");
                var messages = new System.Collections.Generic.List<string>();
                var answer = new Timer { Interval = 100 };
                answer.Tick += (t, a) =>
                {
                    foreach (Form open in new System.Collections.ArrayList(Application.OpenForms))
                        if (open.GetType().FullName.Contains("MessageBox"))
                        {
                            messages.Add((string)open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open));
                            open.Close();
                        }
                };
                wind.Shown += (s, e) =>
                {
                    var height = (MelneRen.CcsNumericTextBox)wind.Controls.Find("CcsNumericTextBoxHeight", true)[0];
                    height.Text = "";
                    typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(height, new object[] { new KeyEventArgs(Keys.Back) });
                    wind.Close();
                };
                answer.Start();
                Field<Button>(parameters, "btnWindConfigure").PerformClick();
                answer.Dispose();
                Assert.Contains("__Field should not be empty.", messages);
                factory.CloseApplication();
            }
        }

        /// <summary>
        /// A line load group without a size manager draws the loads it is given and takes them out
        /// of the scene again on cleanup.
        /// </summary>
        [Fact]
        public void ALineLoadGroupWithoutSizeManagerTakesItsLoadsOutOnCleanup()
        {
            var group = new Presentation.StaticConstruction.View3d.LineLoadView3dGroup();
            group.AddLineLoad(new Presentation.StaticConstruction.View3d.LineLoadView3dPlain(1, group, null, new Kernel.dotnet.MathUtils.LinearAlgebra.Vect3(0, 0, 1), 0, 1000, 5, null), false);
            Assert.Single(group.Children);
            group.Cleanup();
            Assert.Empty(group.Children);
        }
    }
}
