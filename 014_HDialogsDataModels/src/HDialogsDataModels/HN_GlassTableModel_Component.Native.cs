using System.Drawing;

namespace HDialogsDataModels
{
    /// <summary>
    /// A layer's construction and its link to the preview's cube: the cube follows the layer's thickness,
    /// colour and material hatch.
    /// </summary>
    public partial class HN_GlassTableModel_Component
    {
        public HN_GlassTableModel_Component(string thicknessExpression, double thickness, BRANEREN_MaterialModel material)
        {
            _outsideImageCornerOrder = new byte[] { 0, 1, 2, 3 };
            _insideImageCornerOrder = new byte[] { 0, 1, 2, 3 };
            _thicknessExpression = thicknessExpression;
            _thickness = thickness;
            _extensionTypes = new System.Collections.Generic.Dictionary<COMPONENT_EXTENSION_TYPE, string>();
            if (material != null)
                MaterialData = material;
        }

        /// <summary>The linked cube takes the layer's thickness as its depth.</summary>
        private unsafe void UpdateCube()
        {
            if (_referenceToCube != null)
                Module1.SetCubeDepth(_referenceToCube, _thickness);
        }

        /// <summary>
        /// The colour shown: the colour from outside the table when it is used, else the picked colour.
        /// </summary>
        private unsafe void UpdateDestinationColor()
        {
            Color color = _useExternalColor ? _externalColor : _pickedColor;
            if (_color == color)
                return;
            _color = color;
            if (_referenceToCube != null)
                Module1.SetCubeColor(_referenceToCube, color.ToArgb());
            OnPropertyChanged("Color");
        }

        /// <summary>The cube gets the hatch of its material (by id and kind).</summary>
        private unsafe void AddHatchToCube(JALDENOR_Cube* cube, string materialId, PARENT_MATERIAL_TYPE parentType)
        {
            Module1.AddMaterialHatchToCube(cube, materialId ?? string.Empty, (long)parentType);
        }
    }
}
