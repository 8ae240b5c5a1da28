/*
 * Extends selection in the 3D view with two actions: placing a pending parametric object and
 * editing a dimension value. Assigning a different PObjectToAdd arms a flag, so the next mouse
 * release hands that object to the main form. Otherwise a left release picks the first Dimension
 * under the cursor and opens a parameter dialog beside it. An accepted, in-range value is written
 * to the object's parameter and the main form refreshes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Presentation.Winforms.Translation;
using Framework3D.VirtualDatabase;
using Kernel.dotnet.ParametricBlocks;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.SceneGraph.Picking;

namespace SolraVio.Tools
{
    public class FullAccessWindowEditTool:SelectTool
    {
        #region protectedmember
        protected MainForm m_main;
        #endregion

        #region public member
        /// <summary>
        /// Set by PObjectToAdd's setter and cleared once the object has been handed to the main
        /// form.
        /// </summary>
        public bool addingObject = false;
        public Action ParametricObjectChanged;
        #endregion

        #region ctor
        public FullAccessWindowEditTool(MainForm m_main, FrameworkScene scene)
            : base(scene)
        {
            // Only MainFormDialog receives the form; the parameter shares its name with the
            // protected field m_main, which stays unset here.
            MainFormDialog = m_main;
        }
        #endregion

        #region property
        private ParametricObject pObjectToAdd;
        public MainForm MainFormDialog { get; set; }
        public ParametricObject PObjectToAdd
        {
            get { return pObjectToAdd; }
            set
            {
                // Assigning the same object again leaves the flag alone, so re-adding an unchanged
                // object needs a different value assigned in between.
                if (pObjectToAdd == value)
                    return;

                addingObject = true;
                pObjectToAdd = value;
            }
        }
        #endregion

        #region override
        public override bool OnMouseUp(object sender, MouseEventArgs e)
        {
            // Base selection handling always runs first, and its return value is not used.
            base.OnMouseUp(sender, e);
            // A pending add accepts any button and consumes the release.
            if (addingObject)
            {
                MainFormDialog.AddNewFullAccessObject(pObjectToAdd);
                addingObject = false;
                return true;
            }

            if (e.Button != MouseButtons.Left)
                return false;

            Kernel.dotnet.SceneGraph.Picking.Ray ray = Scene.Camera.Cast(e.Location);
            List<GraphElement> list = Scene.Pick(ray);
            // The first Dimension in pick order wins; the release is consumed whether or not one
            // is hit.
            GraphElement closest = list.FirstOrDefault(element => element is Dimension);

            if (closest is Dimension)
            {
                // The dialog is placed in screen coordinates.
                Point location = (sender as Control).PointToScreen(e.Location);
                PopupParameterForm(location, closest.WireframeRef as ParametricObjectDimension);
                return true;
            }
            return true;
        }
        #endregion

        #region private function
        private void PopupParameterForm(Point pos, ParametricObjectDimension dim)
        {
            if (dim == null)
            {
                return;
            }
            ConstraintBlockDimensionForm form = new ConstraintBlockDimensionForm();
            form.Dim = dim;
            form.Framework = MainFormDialog.Framework3D;
            form.Location = pos;
            DialogResult result = DialogResult.Retry;

            // The loop repeats only when the dialog itself returns Retry. A read failure breaks
            // out, an out-of-range value returns, and an accepted value leaves result at OK.
            while (result == DialogResult.Retry)
            {
                result = form.ShowDialog();
                #region check correctness
                if (result == DialogResult.OK)
                {
                    double value = 0.0;
                    double factor = 1.0;
                    double exclude = Math.Abs(dim.Object.GetInvalidParameterRangeAroundZero(dim.Parameter));
                    try
                    {
                        value = factor * form.Value;
                    }
                    catch
                    {
                        result = DialogResult.Retry;
                        break;
                    }
                    // Bounds are inclusive: with min 0 and max 10, 10 is accepted, while 10.5
                    // triggers a warning that also closes the editor.
                    if (value < (double)dim.Object.GetMinValue(dim.Parameter) ||
                        value > (double)dim.Object.GetMaxValue(dim.Parameter))
                    {
                        Presentation.Winforms.Translation.H_Translate translate = new H_Translate("FRMW3D");
                        string caption = translate.Get(568, "__The value is too small or too big!");
                        string title = translate.Get(575, "__Dimensions");
                        MessageBox.Show(caption, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        result = DialogResult.Retry;
                        return;
                    }
                    UpdateParameter(dim, value);
                }
                #endregion
            }
        }
        #endregion
        #region Function Update
        public void UpdateParameter(ParametricObjectDimension dim, double newValue)
        {
            // The parameter is set before the main form refreshes, so the refresh sees the new
            // value.
            dim.Object.SetParameter(dim.Parameter, newValue);
            MainFormDialog.UpdateAllForFullAccess();
        }
        #endregion
    }
}
