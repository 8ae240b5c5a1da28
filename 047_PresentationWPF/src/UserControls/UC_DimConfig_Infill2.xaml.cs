/*
 * Edits the Infill2 dimensioning settings of an H_DimensioningConfigPtr model through a WPF user
 * control. InitializeInfill2FromUserConfig stores the model in _model and copies seven indexed
 * dimension configurations, plus one overall inside/outside view pair, into check boxes and text
 * boxes. SaveInfill2ToUserConfiguration reads the same controls back into the same indices, so it
 * depends on initialization having run first. Translate sets the label captions. The
 * CheckedChanged handlers stop a row's inside and outside boxes from being checked together, and
 * UncheckInfill2Checkboxes clears every check box without touching the model.
 */
using DevComponents.WPF.Controls;
using Kernel.dotnet;
using Kernel.dotnet.Translation;
using Presentation.Winforms.Translation;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Presentation.WPF.UserControls
{
    /// <summary>
    /// Interaction logic for UC_DimConfig_Infill2.xaml
    /// </summary>
    public partial class UC_DimConfig_Infill2 : UserControl
    {
        /// <summary>
        /// Helper passed in through Translate; it is read only inside that method.
        /// </summary>
        H_Translate translate;
        /// <summary>
        /// Set only by InitializeInfill2FromUserConfig and read again by
        /// SaveInfill2ToUserConfiguration, so it stays unassigned until the first initialization.
        /// </summary>
        private H_DimensioningConfigPtr _model;
        public UC_DimConfig_Infill2()
        {
            // Builds the control tree declared in the XAML; every named label, check box and text
            // box used below exists only after this call.
            InitializeComponent();
        }

        /// <summary>
        /// Sets every caption from the helper, passing each key number together with an English
        /// string; the column headers come first, then the Infill2 row captions.
        /// </summary>
        public void Translate(H_Translate _translate)
        {
            translate = _translate;

            lb_Inside.Content = translate.Get(101, "Inside");
            lb_Outside.Content = translate.Get(81, "Outside");
            lb_Prefix.Content = translate.Get(113, "Prefix");
            lb_Distance.Content = translate.Get(73, "Distance");
            lb_No.Content = translate.Get(112, "No.");

            // Row captions follow the same order as the configuration indices 0 to 6 used in load
            // and save, with the view-dimension row last.
            lb_Infill2.Content = translate.Get(92, "Infill2");
            lb_Infill2TotalDimension.Content = translate.Get(95, "Total dimension:");
            lb_Infill2AxisDimension.Content = translate.Get(75, "Axis dimension:");
            lb_Infill2ClearanceDimension.Content = translate.Get(103, "Clearance dimension:");
            lb_Infill2RebateDimension.Content = translate.Get(90, "Rebate dimension:");
            lb_Infill2GlassDimension.Content = translate.Get(97, "Glass dimension:");
            lb_Infill2PaneOutside.Content = translate.Get(162, "Pane outside:");
            lb_Infill2PaneInside.Content = translate.Get(163, "Pane inside:");
            lb_Infill2ViewDimension.Content = translate.Get(77, "View dimension:");
        }

        /// <summary>
        /// Keeps the model for a later save, then fills each row from one configuration object: its
        /// two view flags go to the check boxes, and its prefix, distance and rank go to the text
        /// boxes.
        /// </summary>
        public void InitializeInfill2FromUserConfig(H_DimensioningConfigPtr model)
        {
            _model = model;

            var infill2 = _model.CrossSectionDimConfigForInfill2();

            // Index 0 is the total row, 1 axis, 2 clearance, 3 rebate, 4 glass, 5 pane outside and
            // 6 pane inside; SaveInfill2ToUserConfiguration uses the same mapping, so both methods
            // must change together.
            var tmpConfig = infill2.GetDimensionConfiguration(0);
            // If the CheckedChanged handlers are attached to these boxes, setting Outside to true
            // right after Inside is true unchecks Inside, so a configuration with both flags set
            // loads showing only Outside.
            cb_Infill2TotalDimensionInside.IsChecked = tmpConfig.ViewInside;
            cb_Infill2TotalDimensionOutside.IsChecked = tmpConfig.ViewOutside;
            tb_Infill2TotalDimensionPrefix.Text = tmpConfig.Prefix;
            tb_Infill2TotalDimensionDistance.Text = tmpConfig.Distance.ToString();
            tb_Infill2TotalDimensionNo.Text = tmpConfig.Rank.ToString();

            tmpConfig = infill2.GetDimensionConfiguration(1);
            cb_Infill2AxisDimensionInside.IsChecked = tmpConfig.ViewInside;
            cb_Infill2AxisDimensionOutside.IsChecked = tmpConfig.ViewOutside;
            tb_Infill2AxisDimensionPrefix.Text = tmpConfig.Prefix;
            tb_Infill2AxisDimensionDistance.Text = tmpConfig.Distance.ToString();
            tb_Infill2AxisDimensionNo.Text = tmpConfig.Rank.ToString();

            tmpConfig = infill2.GetDimensionConfiguration(2);
            cb_Infill2ClearanceDimensionInside.IsChecked = tmpConfig.ViewInside;
            cb_Infill2ClearanceDimensionOutside.IsChecked = tmpConfig.ViewOutside;
            tb_Infill2ClearanceDimensionPrefix.Text = tmpConfig.Prefix;
            tb_Infill2ClearanceDimensionDistance.Text = tmpConfig.Distance.ToString();
            tb_Infill2ClearanceDimensionNo.Text = tmpConfig.Rank.ToString();

            tmpConfig = infill2.GetDimensionConfiguration(3);
            cb_Infill2RebateDimensionInside.IsChecked = tmpConfig.ViewInside;
            cb_Infill2RebateDimensionOutside.IsChecked = tmpConfig.ViewOutside;
            tb_Infill2RebateDimensionPrefix.Text = tmpConfig.Prefix;
            tb_Infill2RebateDimensionDistance.Text = tmpConfig.Distance.ToString();
            tb_Infill2RebateDimensionNo.Text = tmpConfig.Rank.ToString();

            tmpConfig = infill2.GetDimensionConfiguration(4);
            cb_Infill2GlassDimensionInside.IsChecked = tmpConfig.ViewInside;
            cb_Infill2GlassDimensionOutside.IsChecked = tmpConfig.ViewOutside;
            tb_Infill2GlassDimensionPrefix.Text = tmpConfig.Prefix;
            tb_Infill2GlassDimensionDistance.Text = tmpConfig.Distance.ToString();
            tb_Infill2GlassDimensionNo.Text = tmpConfig.Rank.ToString();

            tmpConfig = infill2.GetDimensionConfiguration(5);
            cb_Infill2PaneOutsideInside.IsChecked = tmpConfig.ViewInside;
            cb_Infill2PaneOutsideOutside.IsChecked = tmpConfig.ViewOutside;
            tb_Infill2PaneOutsidePrefix.Text = tmpConfig.Prefix;
            tb_Infill2PaneOutsideDistance.Text = tmpConfig.Distance.ToString();
            tb_Infill2PaneOutsideNo.Text = tmpConfig.Rank.ToString();

            tmpConfig = infill2.GetDimensionConfiguration(6);
            cb_Infill2PaneInsideInside.IsChecked = tmpConfig.ViewInside;
            cb_Infill2PaneInsideOutside.IsChecked = tmpConfig.ViewOutside;
            tb_Infill2PaneInsidePrefix.Text = tmpConfig.Prefix;
            tb_Infill2PaneInsideDistance.Text = tmpConfig.Distance.ToString();
            tb_Infill2PaneInsideNo.Text = tmpConfig.Rank.ToString();

            // The overall view pair comes straight from the Infill2 object rather than from an
            // indexed configuration.
            cb_Infill2ViewDimensionInside.IsChecked = infill2.ViewInside;
            cb_Infill2ViewDimensionOutside.IsChecked = infill2.ViewOutside;
        }

        /// <summary>
        /// Writes the current control values into the configuration objects returned for indices 0
        /// to 6 and into the Infill2 object's own view flags; it does not reload or check the model
        /// afterwards.
        /// </summary>
        public void SaveInfill2ToUserConfiguration()
        {
            var infill2Config = _model.CrossSectionDimConfigForInfill2();

            // The indices must match InitializeInfill2FromUserConfig, or a row's values end up in
            // another dimension's configuration.
            var tmpConfig = infill2Config.GetDimensionConfiguration(0);
            // Reading IsChecked.Value needs the box to hold true or false; an indeterminate null
            // state would throw here.
            tmpConfig.ViewInside = cb_Infill2TotalDimensionInside.IsChecked.Value;
            tmpConfig.ViewOutside = cb_Infill2TotalDimensionOutside.IsChecked.Value;
            tmpConfig.Prefix = tb_Infill2TotalDimensionPrefix.Text;
            tmpConfig.Distance = tb_Infill2TotalDimensionDistance.Text.ToDouble();
            // Rank is parsed as a double and then cast to short, which drops any fractional part;
            // for example, a parsed 2.7 becomes 2.
            tmpConfig.Rank = (short)tb_Infill2TotalDimensionNo.Text.ToDouble();

            tmpConfig = infill2Config.GetDimensionConfiguration(1);
            tmpConfig.ViewInside = cb_Infill2AxisDimensionInside.IsChecked.Value;
            tmpConfig.ViewOutside = cb_Infill2AxisDimensionOutside.IsChecked.Value;
            tmpConfig.Prefix = tb_Infill2AxisDimensionPrefix.Text;
            tmpConfig.Distance = tb_Infill2AxisDimensionDistance.Text.ToDouble();
            tmpConfig.Rank = (short)tb_Infill2AxisDimensionNo.Text.ToDouble();

            tmpConfig = infill2Config.GetDimensionConfiguration(2);
            tmpConfig.ViewInside = cb_Infill2ClearanceDimensionInside.IsChecked.Value;
            tmpConfig.ViewOutside = cb_Infill2ClearanceDimensionOutside.IsChecked.Value;
            tmpConfig.Prefix = tb_Infill2ClearanceDimensionPrefix.Text;
            tmpConfig.Distance = tb_Infill2ClearanceDimensionDistance.Text.ToDouble();
            tmpConfig.Rank = (short)tb_Infill2ClearanceDimensionNo.Text.ToDouble();

            tmpConfig = infill2Config.GetDimensionConfiguration(3);
            tmpConfig.ViewInside = cb_Infill2RebateDimensionInside.IsChecked.Value;
            tmpConfig.ViewOutside = cb_Infill2RebateDimensionOutside.IsChecked.Value;
            tmpConfig.Prefix = tb_Infill2RebateDimensionPrefix.Text;
            tmpConfig.Distance = tb_Infill2RebateDimensionDistance.Text.ToDouble();
            tmpConfig.Rank = (short)tb_Infill2RebateDimensionNo.Text.ToDouble();

            tmpConfig = infill2Config.GetDimensionConfiguration(4);
            tmpConfig.ViewInside = cb_Infill2GlassDimensionInside.IsChecked.Value;
            tmpConfig.ViewOutside = cb_Infill2GlassDimensionOutside.IsChecked.Value;
            tmpConfig.Prefix = tb_Infill2GlassDimensionPrefix.Text;
            tmpConfig.Distance = tb_Infill2GlassDimensionDistance.Text.ToDouble();
            tmpConfig.Rank = (short)tb_Infill2GlassDimensionNo.Text.ToDouble();

            tmpConfig = infill2Config.GetDimensionConfiguration(5);
            tmpConfig.ViewInside = cb_Infill2PaneOutsideInside.IsChecked.Value;
            tmpConfig.ViewOutside = cb_Infill2PaneOutsideOutside.IsChecked.Value;
            tmpConfig.Prefix = tb_Infill2PaneOutsidePrefix.Text;
            tmpConfig.Distance = tb_Infill2PaneOutsideDistance.Text.ToDouble();
            tmpConfig.Rank = (short)tb_Infill2PaneOutsideNo.Text.ToDouble();

            tmpConfig = infill2Config.GetDimensionConfiguration(6);
            tmpConfig.ViewInside = cb_Infill2PaneInsideInside.IsChecked.Value;
            tmpConfig.ViewOutside = cb_Infill2PaneInsideOutside.IsChecked.Value;
            tmpConfig.Prefix = tb_Infill2PaneInsidePrefix.Text;
            tmpConfig.Distance = tb_Infill2PaneInsideDistance.Text.ToDouble();
            tmpConfig.Rank = (short)tb_Infill2PaneInsideNo.Text.ToDouble();

            // The overall pair is written last, directly on the Infill2 object, mirroring how it
            // was loaded.
            infill2Config.ViewInside = cb_Infill2ViewDimensionInside.IsChecked.Value;
            infill2Config.ViewOutside = cb_Infill2ViewDimensionOutside.IsChecked.Value;
            
        }

        /// <summary>
        /// Keeps one row's inside and outside options exclusive. When the changed box is now
        /// checked, its partner is cleared; when it was unchecked, nothing happens, so both boxes
        /// may end up unchecked.
        /// </summary>
        private void ChangeCheckBoxes(CheckBox checkboxChanged, CheckBox secondCheckbox)
        {
            // Clearing the partner may raise the partner's own handler, but that call sees an
            // unchecked box and returns, so the pair never bounces back and forth.
            if (checkboxChanged.IsChecked.Value == true)
            {
                secondCheckbox.IsChecked = false;
            }
            else
                return;
        }

        /// <summary>
        /// Each of these handlers passes its own box first and the opposite box of the same row
        /// second, so the box just clicked wins over its partner.
        /// </summary>
        private void cb_Infill2TotalDimensionInside_CheckedChanged(object sender, EventArgs e)
        {
            ChangeCheckBoxes(cb_Infill2TotalDimensionInside, cb_Infill2TotalDimensionOutside);
        }

        private void cb_Infill2TotalDimensionOutside_CheckedChanged(object sender, EventArgs e)
        {
            ChangeCheckBoxes(cb_Infill2TotalDimensionOutside, cb_Infill2TotalDimensionInside);
        }

        private void cb_Infill2AxisDimensionInside_CheckedChanged(object sender, EventArgs e)
        {
            ChangeCheckBoxes(cb_Infill2AxisDimensionInside, cb_Infill2AxisDimensionOutside);
        }

        private void cb_Infill2AxisDimensionOutside_CheckedChanged(object sender, EventArgs e)
        {
            ChangeCheckBoxes(cb_Infill2AxisDimensionOutside, cb_Infill2AxisDimensionInside);
        }

        private void cb_Infill2ClearanceDimensionInside_CheckedChanged(object sender, EventArgs e)
        {
            ChangeCheckBoxes(cb_Infill2ClearanceDimensionInside, cb_Infill2ClearanceDimensionOutside);
        }

        private void cb_Infill2ClearanceDimensionOutside_CheckedChanged(object sender, EventArgs e)
        {
            ChangeCheckBoxes(cb_Infill2ClearanceDimensionOutside, cb_Infill2ClearanceDimensionInside);
        }

        private void cb_Infill2RebateDimensionInside_CheckedChanged(object sender, EventArgs e)
        {
            ChangeCheckBoxes(cb_Infill2RebateDimensionInside, cb_Infill2RebateDimensionOutside);
        }

        private void cb_Infill2RebateDimensionOutside_CheckedChanged(object sender, EventArgs e)
        {
            ChangeCheckBoxes(cb_Infill2RebateDimensionOutside, cb_Infill2RebateDimensionInside);
        }
        private void cb_Infill2GlassDimensionInside_CheckedChanged(object sender, EventArgs e)
        {
            ChangeCheckBoxes(cb_Infill2GlassDimensionInside, cb_Infill2GlassDimensionOutside);
        }

        private void cb_Infill2GlassDimensionOutside_CheckedChanged(object sender, EventArgs e)
        {
            ChangeCheckBoxes(cb_Infill2GlassDimensionOutside, cb_Infill2GlassDimensionInside);
        }
        private void cb_Infill2PaneOutsideInside_CheckedChanged(object sender, EventArgs e)
        {
            ChangeCheckBoxes(cb_Infill2PaneOutsideInside, cb_Infill2PaneOutsideOutside);
        }

        private void cb_Infill2PaneOutsideOutside_CheckedChanged(object sender, EventArgs e)
        {
            ChangeCheckBoxes(cb_Infill2PaneOutsideOutside, cb_Infill2PaneOutsideInside);
        }

        private void cb_Infill2PaneInsideInside_CheckedChanged(object sender, EventArgs e)
        {
            ChangeCheckBoxes(cb_Infill2PaneInsideInside, cb_Infill2PaneInsideOutside);
        }

        private void cb_Infill2PaneInsideOutside_CheckedChanged(object sender, EventArgs e)
        {
            ChangeCheckBoxes(cb_Infill2PaneInsideOutside, cb_Infill2PaneInsideInside);
        }

        /// <summary>
        /// Clears all sixteen check boxes, the seven row pairs and the overall view pair. The text
        /// boxes and the model are left alone; the model changes only if
        /// SaveInfill2ToUserConfiguration runs afterwards.
        /// </summary>
        public void UncheckInfill2Checkboxes()
        {
            cb_Infill2TotalDimensionInside.IsChecked = false;
            cb_Infill2TotalDimensionOutside.IsChecked = false;

            cb_Infill2AxisDimensionInside.IsChecked = false;
            cb_Infill2AxisDimensionOutside.IsChecked = false;

            cb_Infill2ClearanceDimensionInside.IsChecked = false;
            cb_Infill2ClearanceDimensionOutside.IsChecked = false;

            cb_Infill2RebateDimensionInside.IsChecked = false;
            cb_Infill2RebateDimensionOutside.IsChecked = false;

            cb_Infill2GlassDimensionInside.IsChecked = false;
            cb_Infill2GlassDimensionOutside.IsChecked = false;

            cb_Infill2PaneInsideInside.IsChecked = false;
            cb_Infill2PaneInsideOutside.IsChecked = false;

            cb_Infill2PaneOutsideInside.IsChecked = false;
            cb_Infill2PaneOutsideOutside.IsChecked = false;

            // The overall view pair is cleared too, although no handler in this class ties its two
            // boxes together.
            cb_Infill2ViewDimensionInside.IsChecked = false;
            cb_Infill2ViewDimensionOutside.IsChecked = false;

        }
    }
}
