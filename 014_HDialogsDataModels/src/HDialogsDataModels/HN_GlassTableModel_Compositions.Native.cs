using System.Collections.Generic;
using System.Globalization;
using Presentation.Winforms.Translation;

namespace HDialogsDataModels
{
    /// <summary>
    /// The build-up's thickness check, its textures (file, rotation, mirror) and the sides' colours from a
    /// surface finish.
    /// </summary>
    public partial class HN_GlassTableModel_Compositions
    {
        public HN_GlassTableModel_Compositions(byte fixedGlazingArticle, bool sidesColorsFromExternalSource, bool isGlassTable)
        {
            _compounds = new List<BRANEREN_GlassTableModel_Compound>();
            _sidesColorsFromExternalSource = sidesColorsFromExternalSource;
            _isGlassTable = isGlassTable;
            H_Translate h_tr = new H_Translate("GLASS_TAB");
            _outside = h_tr.Get(202, "Outside");
            _insulation = h_tr.Get(203, "Insulation");
            _inside = h_tr.Get(204, "Inside");
            FixedGlazingArticle = fixedGlazingArticle;
        }

        /// <summary>
        /// Reads the kernel's build-up: each compound with its layers (thickness and material), then names
        /// the layers, gives them their roles and sums thickness and weight.
        /// </summary>
        public unsafe void FromNative(H_PanelCompounds* compound, bool withVariables)
        {
            _panelCompounds = compound;
            if (!withVariables)
                _varList = null;
            _compounds = new List<BRANEREN_GlassTableModel_Compound>();
            for (uint i = 0; i < NativeApi.GetCompoundCount(compound); i++)
            {
                void* nativeCompound = NativeApi.GetCompound(compound, i);
                HN_GlassTableModel_Compound managedCompound = new HN_GlassTableModel_Compound();
                for (uint j = 0; j < NativeApi.GetCompoundComponentCount(nativeCompound); j++)
                {
                    H_MaterialItem* item = NativeApi.GetCompoundComponent(nativeCompound, j);
                    double thickness = NativeApi.GetComponentThickness(item);
                    managedCompound.Components.Add(new HN_GlassTableModel_Component(thickness.ToString("N1", CultureInfo.InvariantCulture), thickness, new HN_MaterialModel(item)));
                }
                _compounds.Add(managedCompound);
            }
            UpdateExtendedFlagsInComponents();
            UpdateTranslations();
            CalculateThickness();
            CalculateWeight();
        }

        /// <summary>
        /// Writes the build-up into the kernel's, as FromNative reads it: each compound with its layers
        /// (thickness and material).
        /// </summary>
        public unsafe void ToNative(H_PanelCompounds* compounds)
        {
            NativeApi.ClearCompounds(compounds);
            foreach (BRANEREN_GlassTableModel_Compound managedCompound in _compounds)
            {
                void* compound = NativeApi.AddCompound(compounds);
                foreach (BRANEREN_GlassTableModel_Component component in managedCompound.Components)
                    (component.MaterialData as HN_MaterialModel)?.ToNative(NativeApi.AddCompoundComponent(compound, component.Thickness));
            }
        }

        /// <summary>
        /// The preview's cubes follow the layers: one cube a layer, laid side by side by thickness.
        /// </summary>
        unsafe void UpdateSceneByCompositions()
        {
            if (_nativeScene == null)
                return;
            double offset = 0.0;
            foreach (BRANEREN_GlassTableModel_Component component in GetFlatComponentsList())
            {
                if (component is HN_GlassTableModel_Component nativeComponent)
                    nativeComponent.SetReferenceToCube(Module1.AddSceneCube(_nativeScene, offset, component.Thickness));
                offset += component.Thickness;
            }
        }

        /// <summary>Frees the textures and the preview's scene.</summary>
        unsafe void ReleaseResources()
        {
            RemoveOutsideTexture();
            RemoveInsideTexture();
            if (_nativeScene != null)
            {
                NativeInterop.DestroySceneHandle(_nativeScene);
                NativeInterop.Delete(_nativeScene, 16UL);
                _nativeScene = null;
            }
        }

        /// <summary>
        /// Brings the four thickness expressions in step with the layers. False when a layer's thickness is
        /// empty, negative or neither a number nor "@" (automatic); the totals are left as they were then.
        /// </summary>
        public virtual bool CalculateThicknessExpression(bool blockErrorMessages)
        {
            CultureInfo c = new CultureInfo("en-US");
            c.NumberFormat.NumberGroupSeparator = "";
            c.NumberFormat.NumberDecimalSeparator = ".";
            bool anyExpression = false;
            foreach (BRANEREN_GlassTableModel_Component component in GetFlatComponentsList())
            {
                string expression = component.ThicknessExpression?.Trim();
                if (expression == "@")
                {
                    anyExpression = true;
                    continue;
                }
                if (!double.TryParse(expression, NumberStyles.Float, c.NumberFormat, out double value) || value < 0)
                    return false;
            }
            _thicknessAreExpression = anyExpression;

            TotalThicknessForExpression = CheckThicknessForExpression(GetFlatComponentsList(), TotalThicknessForExpression ?? "@");
            TotalThicknessForExpressionOutside = TotalThicknessForExpressionOutside ?? "@";
            TotalThicknessForExpressionInsulation = TotalThicknessForExpressionInsulation ?? "@";
            TotalThicknessForExpressionInside = TotalThicknessForExpressionInside ?? "@";
            if (double.TryParse(TotalThicknessForExpression, NumberStyles.Float, c.NumberFormat, out double total))
                TotalThickness = total;
            return true;
        }

        public virtual unsafe void ChangeOutsideImageFromFile(string fileName)
        {
            RemoveOutsideTexture();
            _outsideTexture = NativeMethods.CreateImageFromFile(fileName);
            _outsideTextureId = _outsideTexture == null ? 0U : _insideTextureId + _outsideTextureId + 1U;
            UpdateSceneByCompositions();
        }

        public virtual unsafe void ChangeInsideImageFromFile(string fileName)
        {
            RemoveInsideTexture();
            _insideTexture = NativeMethods.CreateImageFromFile(fileName);
            _insideTextureId = _insideTexture == null ? 0U : _insideTextureId + _outsideTextureId + 1U;
            UpdateSceneByCompositions();
        }

        /// <summary>
        /// The front image lies on the first layer's outside, the rear image on the last layer's inside; a
        /// turn or a mirror reorders the image's four corners (0 1 2 3 turned left gives 1 2 3 0, mirrored
        /// 1 0 3 2).
        /// </summary>
        public virtual void RotateFrontImage90Left() => ReorderCorners(true, new[] { 1, 2, 3, 0 });

        public virtual void RotateRearImage90Left() => ReorderCorners(false, new[] { 1, 2, 3, 0 });

        public virtual void MirrorFrontImage() => ReorderCorners(true, new[] { 1, 0, 3, 2 });

        public virtual void MirrorRearImage() => ReorderCorners(false, new[] { 1, 0, 3, 2 });

        void ReorderCorners(bool front, int[] from)
        {
            List<BRANEREN_GlassTableModel_Component> components = GetFlatComponentsList();
            if (components.Count == 0 || !(components[front ? 0 : components.Count - 1] is HN_GlassTableModel_Component component))
                return;
            byte[] order = component.GetImageCornerOrder(front ? PANEL_IMAGE_SIDE.PIS_OUTSIDE : PANEL_IMAGE_SIDE.PIS_INSIDE);
            if (order == null)
                return;
            byte[] old = (byte[])order.Clone();
            for (int i = 0; i < 4; i++)
                order[i] = old[from[i]];
            UpdateSceneByCompositions();
        }

        /// <summary>
        /// Both sides take the surface finish's colour id; the colours now come from outside the table.
        /// </summary>
        public virtual void UpdateSidesColorsUsingSurfaceFinish(HN_DbIdExpressionModel surfaceFinishId)
        {
            _sidesColorsFromExternalSource = true;
            List<BRANEREN_GlassTableModel_Component> components = GetFlatComponentsList();
            if (components.Count == 0 || surfaceFinishId == null)
                return;
            components[0].ColorDbId = surfaceFinishId;
            components[components.Count - 1].ColorDbId = surfaceFinishId;
            UpdateSceneByCompositions();
        }
    }
}
