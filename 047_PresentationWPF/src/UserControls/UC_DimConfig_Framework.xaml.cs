/*
 * A WPF panel that shows the framework dimensioning settings of a dimensioning model and writes
 * edits back to it. InitializeFrameworkFromUserConfig(model) stores the model and copies seven
 * indexed dimension entries into rows of widgets: inside/outside checkboxes, prefix, distance and
 * rank text boxes. It then copies the framework's own inside/outside flags.
 * SaveFrameworkToUserConfiguration reads the same widgets back into the same indexed entries, so
 * load and save must keep one index-to-row mapping. Translate sets the label captions, and the
 * checkbox handlers stop an inside/outside pair from both being checked.
 */
using System;
using System.Windows.Controls;
using DevComponents.WPF.Controls;
using Kernel.dotnet;
using Presentation.Winforms.Translation;

namespace Presentation.WPF.UserControls
{
    /// <summary>
    /// Interaktionslogik für UC__DimConfig_Framework.xaml
    /// </summary>
    public partial class UC__DimConfig_Framework : UserControl
    {
        #region fields
        H_Translate translate;
        /// <summary>
        /// Set only by the model-taking InitializeFrameworkFromUserConfig overload and read by both
        /// load and save, so that overload must run before the parameterless load or
        /// SaveFrameworkToUserConfiguration.
        /// </summary>
        private H_DimensioningConfigPtr _model;
        #endregion

        #region constructor
        /// <summary>
        /// InitializeComponent creates the named checkboxes, text boxes and labels that every other
        /// method uses, so none of them can run before construction finishes.
        /// </summary>
        public UC__DimConfig_Framework()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The model is stored before the load because the parameterless overload reads only
        /// _model. Calling this again with another model re-targets both later loads and saves.
        /// </summary>
        public void InitializeFrameworkFromUserConfig(H_DimensioningConfigPtr model)
        {
            _model = model;
            InitializeFrameworkFromUserConfig();
        }

        #endregion

        #region Translate
        /// <summary>
        /// The translator is kept in a field, but only the label captions use it here. Each label
        /// gets whatever translate.Get returns for its numeric id and English default text. The
        /// checkbox states and text box values are left untouched, so this can run before or after
        /// loading.
        /// </summary>
        public void Translate(H_Translate _translate)
        {
            translate = _translate;
            lb_Inside.Content = translate.Get(101, "Inside");
            lb_Outside.Content = translate.Get(81, "Outside");
            lb_Prefix.Content = translate.Get(113, "Prefix");
            lb_Distance.Content = translate.Get(73, "Distance");
            lb_No.Content = translate.Get(112, "No.");

            lb_Framework.Content = translate.Get(160, "Framework");
            lb_FrameworkTotalDimension.Content = translate.Get(95, "Total dimension:");

            lb_FrameworkAxisDimension.Content = translate.Get(75, "Axis dimension:");
            lb_FrameworkClearanceDimension.Content = translate.Get(103, "Clearance dimension:");
            lb_FrameworkRebateDimension.Content = translate.Get(90, "Rebate dimension:");
            lb_FrameworkGlassDimension.Content = translate.Get(97, "Glass dimension:");
            lb_FrameworkPaneOutside.Content = translate.Get(162, "Pane outside:");
            lb_FrameworkPaneInside.Content = translate.Get(163, "Pane inside:");
            lb_FrameworkViewDimension.Content = translate.Get(77, "View dimension:");
        }
        #endregion

        #region Framework  
        public void InitializeFrameworkFromUserConfig()
        {
            // The configuration is fetched from the model on every call, so a reload reflects the
            // model's current state. Indexes 0 to 6 map in order to the total, axis, clearance,
            // rebate, glass, pane-outside and pane-inside rows. Changing an index here without the
            // matching change in Save would show one entry and store into another.
            var frameworkDim = _model.CrossSectionDimConfigForFramework();
            var totalDim = frameworkDim.GetDimensionConfiguration(0);
            cb_FrameworkTotalDimensionInside.IsChecked =  totalDim.ViewInside;
            cb_FrameworkTotalDimensionOutside.IsChecked =  totalDim.ViewOutside;
            tb_FrameworkTotalDimensionPrefix.Text = totalDim.Prefix;
            tb_FrameworkTotalDimensionDistance.Text = totalDim.Distance.ToString();
            tb_FrameworkTotalDimensionNo.Text = totalDim.Rank.ToString();
          
            var axisDim = frameworkDim.GetDimensionConfiguration(1);
            cb_FrameworkAxisDimensionInside.IsChecked =  axisDim.ViewInside;
            cb_FrameworkAxisDimensionOutside.IsChecked =  axisDim.ViewOutside;
            tb_FrameworkAxisDimensionPrefix.Text = axisDim.Prefix;
            tb_FrameworkAxisDimensionDistance.Text = axisDim.Distance.ToString();
            tb_FrameworkAxisDimensionNo.Text = axisDim.Rank.ToString();

            var clearanceDim = frameworkDim.GetDimensionConfiguration(2);
            cb_FrameworkClearanceDimensionInside.IsChecked =  clearanceDim.ViewInside;
            cb_FrameworkClearanceDimensionOutside.IsChecked =  clearanceDim.ViewOutside;
            tb_FrameworkClearanceDimensionPrefix.Text = clearanceDim.Prefix;
            tb_FrameworkClearanceDimensionDistance.Text = clearanceDim.Distance.ToString();
            tb_FrameworkClearanceDimensionNo.Text = clearanceDim.Rank.ToString();

            var rebateDim = frameworkDim.GetDimensionConfiguration(3);
            cb_FrameworkRebateDimensionInside.IsChecked =  rebateDim.ViewInside;
            cb_FrameworkRebateDimensionOutside.IsChecked =  rebateDim.ViewOutside;
            tb_FrameworkRebateDimensionPrefix.Text = rebateDim.Prefix;
            tb_FrameworkRebateDimensionDistance.Text = rebateDim.Distance.ToString();
            tb_FrameworkRebateDimensionNo.Text = rebateDim.Rank.ToString();

            var glassDim = frameworkDim.GetDimensionConfiguration(4);
            cb_FrameworkGlassDimensionInside.IsChecked =  glassDim.ViewInside;
            cb_FrameworkGlassDimensionOutside.IsChecked =  glassDim.ViewOutside;
            tb_FrameworkGlassDimensionPrefix.Text = glassDim.Prefix;
            tb_FrameworkGlassDimensionDistance.Text = glassDim.Distance.ToString();
            tb_FrameworkGlassDimensionNo.Text = glassDim.Rank.ToString();

            var paneOutsideDim = frameworkDim.GetDimensionConfiguration(5);
            cb_FrameworkPaneOutsideInside.IsChecked =  paneOutsideDim.ViewInside;
            cb_FrameworkPaneOutsideOutside.IsChecked =  paneOutsideDim.ViewOutside;
            tb_FrameworkPaneOutsidePrefix.Text = paneOutsideDim.Prefix;
            tb_FrameworkPaneOutsideDistance.Text = paneOutsideDim.Distance.ToString();
            tb_FrameworkPaneOutsideNo.Text = paneOutsideDim.Rank.ToString();

            var paneInsideDim = frameworkDim.GetDimensionConfiguration(6);
            cb_FrameworkPaneInsideInside.IsChecked =  paneInsideDim.ViewInside;
            cb_FrameworkPaneInsideOutside.IsChecked =  paneInsideDim.ViewOutside;
            tb_FrameworkPaneInsidePrefix.Text = paneInsideDim.Prefix;
            tb_FrameworkPaneInsideDistance.Text = paneInsideDim.Distance.ToString();
            tb_FrameworkPaneInsideNo.Text = paneInsideDim.Rank.ToString();

            // The view-dimension pair is bound to the framework configuration itself, not to one
            // of the indexed entries.
            cb_FrameworkViewDimensionInside.IsChecked =  frameworkDim.ViewInside;
            cb_FrameworkViewDimensionOutside.IsChecked =  frameworkDim.ViewOutside;
        }

        /// <summary>
        /// The configuration and entries are fetched again rather than cached from the last load.
        /// Every widget value is assigned straight to the entry at the same index the load used,
        /// with no validation step in between.
        /// </summary>
        public void SaveFrameworkToUserConfiguration()
        {
            var frameworkDim = _model.CrossSectionDimConfigForFramework();
            var totalDim = frameworkDim.GetDimensionConfiguration(0);
            // IsChecked is a nullable bool, and .Value throws InvalidOperationException if a box
            // is in the indeterminate (null) state. Every checkbox read here must therefore be
            // two-state.
            totalDim.ViewInside = cb_FrameworkTotalDimensionInside.IsChecked.Value;
            totalDim.ViewOutside = cb_FrameworkTotalDimensionOutside.IsChecked.Value;
            totalDim.Prefix = tb_FrameworkTotalDimensionPrefix.Text;
            totalDim.Distance = tb_FrameworkTotalDimensionDistance.Text.ToDouble();
            // The rank text is parsed as a double and cast to short, which truncates toward zero,
            // so "3.7" is stored as 3 and "-2.9" as -2.
            totalDim.Rank = (short)tb_FrameworkTotalDimensionNo.Text.ToDouble();
          
            var axisDim = frameworkDim.GetDimensionConfiguration(1);
            axisDim.ViewInside = cb_FrameworkAxisDimensionInside.IsChecked.Value;
            axisDim.ViewOutside = cb_FrameworkAxisDimensionOutside.IsChecked.Value;
            axisDim.Prefix = tb_FrameworkAxisDimensionPrefix.Text;
            axisDim.Distance = tb_FrameworkAxisDimensionDistance.Text.ToDouble();
            axisDim.Rank = (short)tb_FrameworkAxisDimensionNo.Text.ToDouble();

            var clearanceDim = frameworkDim.GetDimensionConfiguration(2);
            clearanceDim.ViewInside = cb_FrameworkClearanceDimensionInside.IsChecked.Value;
            clearanceDim.ViewOutside = cb_FrameworkClearanceDimensionOutside.IsChecked.Value;
            clearanceDim.Prefix = tb_FrameworkClearanceDimensionPrefix.Text;
            clearanceDim.Distance = tb_FrameworkClearanceDimensionDistance.Text.ToDouble();
            clearanceDim.Rank = (short)tb_FrameworkClearanceDimensionNo.Text.ToDouble();

            var rebateDim = frameworkDim.GetDimensionConfiguration(3);
            rebateDim.ViewInside = cb_FrameworkRebateDimensionInside.IsChecked.Value;
            rebateDim.ViewOutside = cb_FrameworkRebateDimensionOutside.IsChecked.Value;
            rebateDim.Prefix = tb_FrameworkRebateDimensionPrefix.Text;
            rebateDim.Distance = tb_FrameworkRebateDimensionDistance.Text.ToDouble();
            rebateDim.Rank = (short)tb_FrameworkRebateDimensionNo.Text.ToDouble();

            var glassDim = frameworkDim.GetDimensionConfiguration(4);
            glassDim.ViewInside = cb_FrameworkGlassDimensionInside.IsChecked.Value;
            glassDim.ViewOutside = cb_FrameworkGlassDimensionOutside.IsChecked.Value;
            glassDim.Prefix = tb_FrameworkGlassDimensionPrefix.Text;
            glassDim.Distance = tb_FrameworkGlassDimensionDistance.Text.ToDouble();
            glassDim.Rank = (short)tb_FrameworkGlassDimensionNo.Text.ToDouble();

            var paneOutsideDim = frameworkDim.GetDimensionConfiguration(5);
            paneOutsideDim.ViewInside = cb_FrameworkPaneOutsideInside.IsChecked.Value;
            paneOutsideDim.ViewOutside = cb_FrameworkPaneOutsideOutside.IsChecked.Value;
            paneOutsideDim.Prefix = tb_FrameworkPaneOutsidePrefix.Text;
            paneOutsideDim.Distance = tb_FrameworkPaneOutsideDistance.Text.ToDouble();
            paneOutsideDim.Rank = (short)tb_FrameworkPaneOutsideNo.Text.ToDouble();

            var paneInsideDim = frameworkDim.GetDimensionConfiguration(6);
            paneInsideDim.ViewInside = cb_FrameworkPaneInsideInside.IsChecked.Value;
            paneInsideDim.ViewOutside = cb_FrameworkPaneInsideOutside.IsChecked.Value;
            paneInsideDim.Prefix = tb_FrameworkPaneInsidePrefix.Text;
            paneInsideDim.Distance = tb_FrameworkPaneInsideDistance.Text.ToDouble();
            paneInsideDim.Rank = (short)tb_FrameworkPaneInsideNo.Text.ToDouble();

            // The framework's own flags are written last, after all seven indexed entries.
            frameworkDim.ViewInside = cb_FrameworkViewDimensionInside.IsChecked.Value;
            frameworkDim.ViewOutside = cb_FrameworkViewDimensionOutside.IsChecked.Value;
        }
        #endregion

        #region Checkbox
        /// <summary>
        /// Clears the partner only when the changed box has just become checked. Unchecking a box
        /// leaves its partner alone, so a pair can end up with both unchecked but not with both
        /// checked. When the partner is set to false, its own handler sees an unchecked box and
        /// does nothing, so the two handlers cannot keep toggling each other.
        /// </summary>
        void ChangeCheckBoxes(CheckBox checkboxChanged, CheckBox secondCheckbox)
        {
            if (checkboxChanged.IsChecked.Value)
            {
                secondCheckbox.IsChecked = false;
            }
        }
        /// <summary>
        /// Each dimension row has one handler per box, and each handler passes its own box first
        /// and its partner second. For example, checking Total Inside unchecks Total Outside, and
        /// the reverse handler does the mirror.
        /// </summary>
        private void cb_FrameworkTotalDimensionInside_CheckedChanged(object sender, EventArgs e)
        {
            ChangeCheckBoxes(cb_FrameworkTotalDimensionInside, cb_FrameworkTotalDimensionOutside);
        }

        private void cb_FrameworkTotalDimensionOutside_CheckedChanged(object sender, EventArgs e)
        {
            ChangeCheckBoxes(cb_FrameworkTotalDimensionOutside, cb_FrameworkTotalDimensionInside);
        }

        private void cb_FrameworkAxisDimensionInside_CheckedChanged(object sender, EventArgs e)
        {
            ChangeCheckBoxes(cb_FrameworkAxisDimensionInside, cb_FrameworkAxisDimensionOutside);
        }

        private void cb_FrameworkAxisDimensionOutside_CheckedChanged(object sender, EventArgs e)
        {
            ChangeCheckBoxes(cb_FrameworkAxisDimensionOutside, cb_FrameworkAxisDimensionInside);
        }

        private void cb_FrameworkClearanceDimensionInside_CheckedChanged(object sender, EventArgs e)
        {
            ChangeCheckBoxes(cb_FrameworkClearanceDimensionInside, cb_FrameworkClearanceDimensionOutside);
        }

        private void cb_FrameworkClearanceDimensionOutside_CheckedChanged(object sender, EventArgs e)
        {
            ChangeCheckBoxes(cb_FrameworkClearanceDimensionOutside, cb_FrameworkClearanceDimensionInside);
        }

        private void cb_FrameworkRebateDimensionInside_CheckedChanged(object sender, EventArgs e)
        {
            ChangeCheckBoxes(cb_FrameworkRebateDimensionInside, cb_FrameworkRebateDimensionOutside);
        }

        private void cb_FrameworkRebateDimensionOutside_CheckedChanged(object sender, EventArgs e)
        {
            ChangeCheckBoxes(cb_FrameworkRebateDimensionOutside, cb_FrameworkRebateDimensionInside);
        }

        private void cb_FrameworkGlassDimensionInside_CheckedChanged(object sender, EventArgs e)
        {
            ChangeCheckBoxes(cb_FrameworkGlassDimensionInside, cb_FrameworkGlassDimensionOutside);
        }

        private void cb_FrameworkGlassDimensionOutside_CheckedChanged(object sender, EventArgs e)
        {
            ChangeCheckBoxes(cb_FrameworkGlassDimensionOutside, cb_FrameworkGlassDimensionInside);
        }

        private void cb_FrameworkPaneOutsideInside_CheckedChanged(object sender, EventArgs e)
        {
            ChangeCheckBoxes(cb_FrameworkPaneOutsideInside, cb_FrameworkPaneOutsideOutside);
        }

        private void cb_FrameworkPaneOutsideOutside_CheckedChanged(object sender, EventArgs e)
        {
            ChangeCheckBoxes(cb_FrameworkPaneOutsideOutside, cb_FrameworkPaneOutsideInside);
        }

        private void cb_FrameworkPaneInsideInside_CheckedChanged(object sender, EventArgs e)
        {
            ChangeCheckBoxes(cb_FrameworkPaneInsideInside, cb_FrameworkPaneInsideOutside);
        }

        private void cb_FrameworkPaneInsideOutside_CheckedChanged(object sender, EventArgs e)
        {
            ChangeCheckBoxes(cb_FrameworkPaneInsideOutside, cb_FrameworkPaneInsideInside);
        }
        /// <summary>
        /// Clears all sixteen checkboxes, both boxes of all eight pairs, including the
        /// view-dimension pair. This changes only the widgets: the model changes only if
        /// SaveFrameworkToUserConfiguration runs afterwards. Setting false never triggers the
        /// partner-clearing logic, because ChangeCheckBoxes acts only on a checked box.
        /// </summary>
        public void UncheckFrameworksCheckboxes()
        {
            cb_FrameworkTotalDimensionInside.IsChecked = false;
            cb_FrameworkTotalDimensionOutside.IsChecked = false;


            cb_FrameworkAxisDimensionInside.IsChecked = false;
            cb_FrameworkAxisDimensionOutside.IsChecked = false;

            cb_FrameworkClearanceDimensionInside.IsChecked = false;
            cb_FrameworkClearanceDimensionOutside.IsChecked = false;

            cb_FrameworkRebateDimensionInside.IsChecked = false;
            cb_FrameworkRebateDimensionOutside.IsChecked = false;

            cb_FrameworkGlassDimensionInside.IsChecked = false;
            cb_FrameworkGlassDimensionOutside.IsChecked = false;

            cb_FrameworkPaneInsideInside.IsChecked = false;
            cb_FrameworkPaneInsideOutside.IsChecked = false;

            cb_FrameworkPaneOutsideInside.IsChecked = false;
            cb_FrameworkPaneOutsideOutside.IsChecked = false;

            cb_FrameworkViewDimensionInside.IsChecked = false;
            cb_FrameworkViewDimensionOutside.IsChecked = false;

        }
        #endregion
    }
}
