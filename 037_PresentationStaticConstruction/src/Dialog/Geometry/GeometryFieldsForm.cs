using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Forms;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;
using Presentation.StaticConstruction.Controller;
using Presentation.StaticConstruction.Utilities;

namespace Presentation.StaticConstruction.Dialog.Geometry
{
    /// <summary>
    /// The geometry step of a shape in its plainest form: a text box for each dimension
    /// (millimetres) and, for each kind of member, a box for the count and one for the spacing
    /// list. Valid input redraws the construction and resets the later steps once.
    /// </summary>
    public abstract class GeometryFieldsForm<TModel> : UserControl, IGeometryForm where TModel : ShapeModel
    {
        private class Dimension
        {
            public TextBox Box;
            public Func<TModel, int> Get;
            public Action<TModel, int> Set;
            public int Min;
        }

        private class Members
        {
            public TextBox Count;
            public TextBox Distances;
            public Expression<Func<TModel, int>> CountOf;
            public Expression<Func<TModel, List<int>>> DistancesOf;
            public TextBox Along;
        }

        private readonly List<Dimension> _dimensions = new List<Dimension>();
        private readonly List<Members> _members = new List<Members>();
        private readonly TableLayoutPanel _layout;
        private readonly ErrorProvider _errorProvider = new ErrorProvider { BlinkRate = 100 };
        private readonly WindLoadGeometryManager _windLoadManager;
        private bool _initializing;
        private bool _calculationReset = true;

        protected readonly StaticConstructionGeometryController _geometryController;
        protected TModel _model;

        protected GeometryFieldsForm(StaticConstructionGeometryController geometryController, TModel model, ShapeType shape)
        {
            _geometryController = geometryController;
            _model = model;
            _windLoadManager = new WindLoadGeometryManager(shape, _model);
            // the step's container sizes itself to its shape form, as it does the designed ones
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _layout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Top };
            Controls.Add(_layout);
        }

        protected TextBox AddDimension(string label, Func<TModel, int> get, Action<TModel, int> set, int min)
        {
            Dimension dimension = new Dimension { Box = AddField(label), Get = get, Set = set, Min = min };
            _dimensions.Add(dimension);
            return dimension.Box;
        }

        /// <summary>
        /// A kind of member: its count and its spacing list, which must fit within the dimension
        /// typed in the along box.
        /// </summary>
        protected void AddMembers(string label, Expression<Func<TModel, int>> count, Expression<Func<TModel, List<int>>> distances, TextBox along)
        {
            _members.Add(new Members { Count = AddField(label), Distances = AddField(label + " [mm]"), CountOf = count, DistancesOf = distances, Along = along });
        }

        private TextBox AddField(string label)
        {
            TextBox box = new TextBox { Width = 120 };
            box.TextChanged += Field_TextChanged;
            _layout.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            _layout.Controls.Add(box);
            return box;
        }

        public void SetModel(ShapeModel model)
        {
            if (!(model is TModel))
                return;
            _model = (TModel)model;
            _initializing = true;
            foreach (Dimension d in _dimensions)
                d.Box.Text = d.Get(_model).ToString();
            foreach (Members m in _members)
            {
                m.Count.Text = m.CountOf.Compile()(_model).ToString();
                m.Distances.Text = BeamDistanceHelper.Format(m.DistancesOf.Compile()(_model));
            }
            _initializing = false;
            ModelShown();
            _windLoadManager.SetModel(_model);
        }

        /// <summary>
        /// Takes the boxes into the model; they must have passed ModelIsValid.
        /// </summary>
        public ShapeModel GetModel()
        {
            foreach (Dimension d in _dimensions)
                d.Set(_model, int.Parse(d.Box.Text));
            foreach (Members m in _members)
                BeamDistanceHelper.Set(m.Count, m.Distances, _model, m.CountOf, m.DistancesOf);
            ModelTaken();
            return _model;
        }

        public bool ModelIsValid()
        {
            _errorProvider.Clear();
            bool isValid = true;
            foreach (Dimension d in _dimensions)
                isValid &= FormValidationHelper.IsNumberTextBoxValid(_errorProvider, d.Box, d.Min, 100000, false);
            foreach (Members m in _members)
            {
                isValid &= FormValidationHelper.IsNumberTextBoxValid(_errorProvider, m.Count, 0, 100, false);
                int along;
                if (int.TryParse(m.Along.Text, out along))
                    isValid &= FormValidationHelper.IsDistanceTextBoxValid(_errorProvider, m.Distances, 1, along);
            }
            return isValid;
        }

        /// <summary>
        /// Called once the model's values are in the boxes, and once the boxes are in the model.
        /// </summary>
        protected virtual void ModelShown() { }

        protected virtual void ModelTaken() { }

        public void ResumeGeometry()
        {
            _calculationReset = true;
        }

        public WindLoadGeometryManager GetWindLoadManager()
        {
            return _windLoadManager;
        }

        /// <summary>
        /// Resets the steps after the geometry once, until ResumeGeometry.
        /// </summary>
        public void ResetCalculation()
        {
            if (_calculationReset)
            {
                _geometryController.MainController.ResetCalculations(StaticConstructionWizardStep.Parameters, true, false);
                _calculationReset = false;
            }
        }

        public virtual void SetPanels(List<StaticPanel> panels)
        {
        }

        public void ResetValues()
        {
            Update(true);
        }

        private void Field_TextChanged(object sender, EventArgs e)
        {
            Update(false);
        }

        private void Update(bool force)
        {
            if (_initializing && !force)
                return;
            if (ModelIsValid())
                _geometryController.UpdateDrawing();
            ResetCalculation();
        }
    }

    /// <summary>
    /// Geometry of a window: its length and height and the number of vents.
    /// </summary>
    public class GeometryWindowsForm : GeometryFieldsForm<WindowModel>
    {
        public GeometryWindowsForm(StaticConstructionGeometryController geometryController)
            : base(geometryController, new WindowModel(), ShapeType.Windows)
        {
            AddDimension("Length", m => m.Length, (m, v) => m.Length = v, 100);
            AddDimension("Height", m => m.Height, (m, v) => m.Height = v, 100);
            AddDimension("Vents", m => m.NumberOfVents, (m, v) => m.NumberOfVents = v, 1);
        }
    }

    /// <summary>
    /// Geometry of a facade: its length and height, its mullions and transoms, and its supports.
    /// </summary>
    public class GeometryFacadeForm : GeometryFieldsForm<FacadeModel>
    {
        internal SupportsFixationForm _supportsFixationForm;

        public GeometryFacadeForm(StaticConstructionGeometryController geometryController)
            : base(geometryController, new FacadeModel(), ShapeType.Facade)
        {
            TextBox length = AddDimension("Length", m => m.Length, (m, v) => m.Length = v, 100);
            TextBox height = AddDimension("Height", m => m.Height, (m, v) => m.Height = v, 100);
            AddMembers("Mullions", m => m.Mullions, m => m.MullionsDistances, length);
            AddMembers("Transoms", m => m.Transoms, m => m.TransomsDistances, height);
            _supportsFixationForm = new SupportsFixationForm(this, ShapeType.REFPITCHEDROOFVERANDA, geometryController) { Dock = DockStyle.Bottom };
            Controls.Add(_supportsFixationForm);
            SetModel(_model);
        }

        protected override void ModelShown()
        {
            _supportsFixationForm.FromModel(_model);
        }

        protected override void ModelTaken()
        {
            _supportsFixationForm.ToModel(_model);
        }
    }

    /// <summary>
    /// Geometry of one beam: its length.
    /// </summary>
    public class GeometryBeamForm : GeometryFieldsForm<BeamModel>
    {
        public GeometryBeamForm(StaticConstructionGeometryController geometryController)
            : base(geometryController, new BeamModel(), ShapeType.Beam)
        {
            AddDimension("Length", m => m.Length, (m, v) => m.Length = v, 100);
            SetModel(_model);
        }
    }
}
