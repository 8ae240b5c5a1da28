/*
 * A WPF user control that edits the cross-section dimension settings for infill 1.
 * InitializeInfill1FromUserConfig stores the model and copies seven per-dimension items (indexes 0
 * to 6), plus the list's own view flags, into checkboxes and text boxes.
 * SaveInfill1ToUserConfiguration reads the same controls back into the same items, so it needs the
 * model stored by an earlier initialize call. Translate only sets label captions. The checkbox
 * handlers keep each inside/outside pair from being checked at the same time.
 */
using DevComponents.WPF.Controls;
using Kernel.dotnet;
using Presentation.Winforms.Translation;
using System;
using System.Windows.Controls;
using Translation = Kernel.dotnet.Translation.Translation;

namespace Presentation.WPF.UserControls
{
  /// <summary>
  /// Interaktionslogik für UC_DimConfig_Infill1.xaml
  /// </summary>
  public partial class UC_DimConfig_Infill1
  {
    #region Fields

    /// <summary>
    /// Set by Translate; in this file only Translate itself reads it afterwards.
    /// </summary>
    private H_Translate translate;

    /// <summary>
    /// Stays null until InitializeInfill1FromUserConfig runs; SaveInfill1ToUserConfiguration
    /// dereferences it, so calling save first throws a NullReferenceException.
    /// </summary>
    private H_DimensioningConfigPtr _model = null;

    #endregion Fields

    #region Constructors

    public UC_DimConfig_Infill1()
    {
      // Creates the XAML-declared controls that every other method here writes to, so it must run
      // before any of them.
      InitializeComponent();
    }

    #endregion Constructors

    #region Methods

    /// <summary>
    /// Each label gets the result of Get called with a numeric key paired with an English text; the
    /// same key may be shared with other controls elsewhere, so change keys only with care.
    /// </summary>
    public void Translate(H_Translate _translate)
    {
      translate = _translate;

      lb_Inside.Content = translate.Get(101, "Inside");
      lb_Outside.Content = translate.Get(81, "Outside");

      lb_Prefix.Content = translate.Get(113, "Prefix");
      lb_Distance.Content = translate.Get(73, "Distance");
      lb_No.Content = translate.Get(112, "No.");

      lb_Infill1.Content = translate.Get(91, "Infill1");
      lb_Infill1TotalDimension.Content = translate.Get(95, "Total dimension:");
      lb_Infill1AxisDimension.Content = translate.Get(75, "Axis dimension:");
      lb_Infill1ClearanceDimension.Content = translate.Get(103, "Clearance dimension:");
      lb_Infill1RebateDimension.Content = translate.Get(90, "Rebate dimension:");
      lb_Infill1GlassDimension.Content = translate.Get(97, "Glass dimension:");
      lb_Infill1PaneOutside.Content = translate.Get(162, "Pane outside:");
      lb_Infill1PaneInside.Content = translate.Get(163, "Pane inside:");
      lb_Infill1ViewDimension.Content = translate.Get(77, "View dimension:");
    }

    /// <summary>
    /// Only fills controls and keeps the model reference; nothing is written back until
    /// SaveInfill1ToUserConfiguration is called.
    /// </summary>
    public void InitializeInfill1FromUserConfig(H_DimensioningConfigPtr model)
    {
      _model = model;

      #region Cross-section dimensions for infill1

      // Index order used below and in save: 0 total, 1 axis, 2 clearance, 3 rebate, 4 glass, 5
      // pane outside, 6 pane inside; both methods must keep it identical or rows would swap
      // values.
      H_CrossSectionDimensionConfigListPtr config = _model.CrossSectionDimConfigForInfill1();
      H_CrossSectionDimensionConfigPtr confItem;

      confItem = config.GetDimensionConfiguration(0);
      // If a pair's handlers are wired to its check events and both flags are true, the second
      // assignment makes ChangeCheckBoxes clear the first box, so the control may not show both
      // flags.
      cb_Infill1TotalDimensionInside.IsChecked = confItem.ViewInside;
      cb_Infill1TotalDimensionOutside.IsChecked = confItem.ViewOutside;
      tb_Infill1TotalDimensionPrefix.Text = confItem.Prefix;
      tb_Infill1TotalDimensionDistance.Text = confItem.Distance.ToString();
      tb_Infill1TotalDimensionNo.Text = confItem.Rank.ToString();

      confItem = config.GetDimensionConfiguration(1);
      cb_Infill1AxisDimensionInside.IsChecked = confItem.ViewInside;
      cb_Infill1AxisDimensionOutside.IsChecked = confItem.ViewOutside;
      tb_Infill1AxisDimensionPrefix.Text = confItem.Prefix;
      tb_Infill1AxisDimensionDistance.Text = confItem.Distance.ToString();
      tb_Infill1AxisDimensionNo.Text = confItem.Rank.ToString();

      confItem = config.GetDimensionConfiguration(2);
      cb_Infill1ClearanceDimensionInside.IsChecked = confItem.ViewInside;
      cb_Infill1ClearanceDimensionOutside.IsChecked = confItem.ViewOutside;
      tb_Infill1ClearanceDimensionPrefix.Text = confItem.Prefix;
      tb_Infill1ClearanceDimensionDistance.Text = confItem.Distance.ToString();
      tb_Infill1ClearanceDimensionNo.Text = confItem.Rank.ToString();

      confItem = config.GetDimensionConfiguration(3);
      cb_Infill1RebateDimensionInside.IsChecked = confItem.ViewInside;
      cb_Infill1RebateDimensionOutside.IsChecked = confItem.ViewOutside;
      tb_Infill1RebateDimensionPrefix.Text = confItem.Prefix;
      tb_Infill1RebateDimensionDistance.Text = confItem.Distance.ToString();
      tb_Infill1RebateDimensionNo.Text = confItem.Rank.ToString();

      confItem = config.GetDimensionConfiguration(4);
      cb_Infill1GlassDimensionInside.IsChecked = confItem.ViewInside;
      cb_Infill1GlassDimensionOutside.IsChecked = confItem.ViewOutside;
      tb_Infill1GlassDimensionPrefix.Text = confItem.Prefix;
      tb_Infill1GlassDimensionDistance.Text = confItem.Distance.ToString();
      tb_Infill1GlassDimensionNo.Text = confItem.Rank.ToString();

      // Pane outside comes before pane inside in the list, the reverse of the order the uncheck
      // method clears them; only the index matters here.
      confItem = config.GetDimensionConfiguration(5);
      cb_Infill1PaneOutsideInside.IsChecked = confItem.ViewInside;
      cb_Infill1PaneOutsideOutside.IsChecked = confItem.ViewOutside;
      tb_Infill1PaneOutsidePrefix.Text = confItem.Prefix;
      tb_Infill1PaneOutsideDistance.Text = confItem.Distance.ToString();
      tb_Infill1PaneOutsideNo.Text = confItem.Rank.ToString();

      confItem = config.GetDimensionConfiguration(6);
      cb_Infill1PaneInsideInside.IsChecked = confItem.ViewInside;
      cb_Infill1PaneInsideOutside.IsChecked = confItem.ViewOutside;
      tb_Infill1PaneInsidePrefix.Text = confItem.Prefix;
      tb_Infill1PaneInsideDistance.Text = confItem.Distance.ToString();
      tb_Infill1PaneInsideNo.Text = confItem.Rank.ToString();

      // view dimension
      cb_Infill1ViewDimensionInside.IsChecked = config.ViewInside;
      // These two flags sit on the list itself, not on an item, so the view dimension has no
      // prefix, distance or rank controls.
      cb_Infill1ViewDimensionOutside.IsChecked = config.ViewOutside;
      #endregion Cross-section dimensions for infill1
    }

    /// <summary>
    /// Reads every row with the same indexes as initialization, so each control round-trips to the
    /// item it was filled from. IsChecked.Value throws InvalidOperationException if a checkbox is
    /// left in the null (indeterminate) state.
    /// </summary>
    public void SaveInfill1ToUserConfiguration()
    {
      // Fetched again from the stored model rather than cached, so save writes into whatever list
      // the model returns now.
      H_CrossSectionDimensionConfigListPtr config = _model.CrossSectionDimConfigForInfill1();
      H_CrossSectionDimensionConfigPtr configItem;

      configItem = config.GetDimensionConfiguration(0);
      configItem.ViewInside = cb_Infill1TotalDimensionInside.IsChecked.Value;
      configItem.ViewOutside = cb_Infill1TotalDimensionOutside.IsChecked.Value;
      configItem.Prefix = tb_Infill1TotalDimensionPrefix.Text;
      configItem.Distance = tb_Infill1TotalDimensionDistance.Text.ToDouble();
      configItem.Rank = (short)tb_Infill1TotalDimensionNo.Text.ToDouble();

      configItem = config.GetDimensionConfiguration(1);
      configItem.ViewInside = cb_Infill1AxisDimensionInside.IsChecked.Value;
      configItem.ViewOutside = cb_Infill1AxisDimensionOutside.IsChecked.Value;
      configItem.Prefix = tb_Infill1AxisDimensionPrefix.Text;
      configItem.Distance = tb_Infill1AxisDimensionDistance.Text.ToDouble();
      configItem.Rank = (short)tb_Infill1AxisDimensionNo.Text.ToDouble();

      configItem = config.GetDimensionConfiguration(2);
      configItem.ViewInside = cb_Infill1ClearanceDimensionInside.IsChecked.Value;
      configItem.ViewOutside = cb_Infill1ClearanceDimensionOutside.IsChecked.Value;
      configItem.Prefix = tb_Infill1ClearanceDimensionPrefix.Text;
      configItem.Distance = tb_Infill1ClearanceDimensionDistance.Text.ToDouble();
      configItem.Rank = (short)tb_Infill1ClearanceDimensionNo.Text.ToDouble();

      configItem = config.GetDimensionConfiguration(3);
      configItem.ViewInside = cb_Infill1RebateDimensionInside.IsChecked.Value;
      configItem.ViewOutside = cb_Infill1RebateDimensionOutside.IsChecked.Value;
      configItem.Prefix = tb_Infill1RebateDimensionPrefix.Text;
      configItem.Distance = tb_Infill1RebateDimensionDistance.Text.ToDouble();
      configItem.Rank = (short)tb_Infill1RebateDimensionNo.Text.ToDouble();

      configItem = config.GetDimensionConfiguration(4);
      configItem.ViewInside = cb_Infill1GlassDimensionInside.IsChecked.Value;
      configItem.ViewOutside = cb_Infill1GlassDimensionOutside.IsChecked.Value;
      configItem.Prefix = tb_Infill1GlassDimensionPrefix.Text;
      configItem.Distance = tb_Infill1GlassDimensionDistance.Text.ToDouble();
      configItem.Rank = (short)tb_Infill1GlassDimensionNo.Text.ToDouble();

      configItem = config.GetDimensionConfiguration(5);
      configItem.ViewInside = cb_Infill1PaneOutsideInside.IsChecked.Value;
      configItem.ViewOutside = cb_Infill1PaneOutsideOutside.IsChecked.Value;
      configItem.Prefix = tb_Infill1PaneOutsidePrefix.Text;
      configItem.Distance = tb_Infill1PaneOutsideDistance.Text.ToDouble();
      configItem.Rank = (short)tb_Infill1PaneOutsideNo.Text.ToDouble();

      configItem = config.GetDimensionConfiguration(6);
      configItem.ViewInside = cb_Infill1PaneInsideInside.IsChecked.Value;
      configItem.ViewOutside = cb_Infill1PaneInsideOutside.IsChecked.Value;
      configItem.Prefix = tb_Infill1PaneInsidePrefix.Text;
      configItem.Distance = tb_Infill1PaneInsideDistance.Text.ToDouble();
      configItem.Rank = (short)tb_Infill1PaneInsideNo.Text.ToDouble();

      // view dimension
      config.ViewInside = cb_Infill1ViewDimensionInside.IsChecked.Value;
      // The view flags are written straight from their boxes; no handler here stops both from
      // being true.
      config.ViewOutside = cb_Infill1ViewDimensionOutside.IsChecked.Value;
    }

    /// <summary>
    /// Acts only when the changed box is now checked: it clears the partner, so both boxes may be
    /// off but not both on. Example: Outside is on and the user checks Inside, so Outside is set to
    /// false. If that raises the partner's own handler, the partner is now unchecked and does
    /// nothing, so the calls do not loop.
    /// </summary>
    private void ChangeCheckBoxes(CheckBox checkboxChanged, CheckBox secondCheckbox)
    {
      if (checkboxChanged.IsChecked.Value)
      {
        secondCheckbox.IsChecked = false;
      }
    }

    #region infill 1 checkboxes

    /// <summary>
    /// Every handler passes its own box first and its partner second; swapping the arguments would
    /// clear the box just checked instead of the other one.
    /// </summary>
    private void cb_Infill1TotalDimensionInside_CheckedChanged(object sender, EventArgs e)
    {
      ChangeCheckBoxes(cb_Infill1TotalDimensionInside, cb_Infill1TotalDimensionOutside);
    }

    private void cb_Infill1TotalDimensionOutside_CheckedChanged(object sender, EventArgs e)
    {
      ChangeCheckBoxes(cb_Infill1TotalDimensionOutside, cb_Infill1TotalDimensionInside);
    }

    private void cb_Infill1AxisDimensionInside_CheckedChanged(object sender, EventArgs e)
    {
      ChangeCheckBoxes(cb_Infill1AxisDimensionInside, cb_Infill1AxisDimensionOutside);
    }

    private void cb_Infill1AxisDimensionOutside_CheckedChanged(object sender, EventArgs e)
    {
      ChangeCheckBoxes(cb_Infill1AxisDimensionOutside, cb_Infill1AxisDimensionInside);
    }

    private void cb_Infill1ClearanceDimensionInside_CheckedChanged(object sender, EventArgs e)
    {
      ChangeCheckBoxes(cb_Infill1ClearanceDimensionInside, cb_Infill1ClearanceDimensionOutside);
    }

    private void cb_Infill1ClearanceDimensionOutside_CheckedChanged(object sender, EventArgs e)
    {
      ChangeCheckBoxes(cb_Infill1ClearanceDimensionOutside, cb_Infill1ClearanceDimensionInside);
    }

    private void cb_Infill1RebateDimensionInside_CheckedChanged(object sender, EventArgs e)
    {
      ChangeCheckBoxes(cb_Infill1RebateDimensionInside, cb_Infill1RebateDimensionOutside);
    }

    private void cb_Infill1RebateDimensionOutside_CheckedChanged(object sender, EventArgs e)
    {
      ChangeCheckBoxes(cb_Infill1RebateDimensionOutside, cb_Infill1RebateDimensionInside);
    }

    private void cb_Infill1GlassDimensionInside_CheckedChanged(object sender, EventArgs e)
    {
      ChangeCheckBoxes(cb_Infill1GlassDimensionInside, cb_Infill1GlassDimensionOutside);
    }

    private void cb_Infill1GlassDimensionOutside_CheckedChanged(object sender, EventArgs e)
    {
      ChangeCheckBoxes(cb_Infill1GlassDimensionOutside, cb_Infill1GlassDimensionInside);
    }

    /// <summary>
    /// The pane outside and pane inside pairs follow the same pattern; each pair is handled on its
    /// own, so checking one row never affects another row.
    /// </summary>
    private void cb_Infill1PaneOutsideInside_CheckedChanged(object sender, EventArgs e)
    {
      ChangeCheckBoxes(cb_Infill1PaneOutsideInside, cb_Infill1PaneOutsideOutside);
    }

    private void cb_Infill1PaneOutsideOutside_CheckedChanged(object sender, EventArgs e)
    {
      ChangeCheckBoxes(cb_Infill1PaneOutsideOutside, cb_Infill1PaneOutsideInside);
    }

    private void cb_Infill1PaneInsideInside_CheckedChanged(object sender, EventArgs e)
    {
      ChangeCheckBoxes(cb_Infill1PaneInsideInside, cb_Infill1PaneInsideOutside);
    }

    private void cb_Infill1PaneInsideOutside_CheckedChanged(object sender, EventArgs e)
    {
      ChangeCheckBoxes(cb_Infill1PaneInsideOutside, cb_Infill1PaneInsideInside);
    }

    #endregion

    /// <summary>
    /// Clears all sixteen checkboxes, eight inside/outside pairs including the view dimension pair,
    /// but leaves prefix, distance and rank text unchanged. The model changes only if
    /// SaveInfill1ToUserConfiguration runs afterwards.
    /// </summary>
    public void UncheckInfill1Checkboxes()
    {
      cb_Infill1TotalDimensionInside.IsChecked = false;
      cb_Infill1TotalDimensionOutside.IsChecked = false;

      cb_Infill1AxisDimensionInside.IsChecked = false;
      cb_Infill1AxisDimensionOutside.IsChecked = false;

      cb_Infill1ClearanceDimensionInside.IsChecked = false;
      cb_Infill1ClearanceDimensionOutside.IsChecked = false;

      cb_Infill1RebateDimensionInside.IsChecked = false;
      cb_Infill1RebateDimensionOutside.IsChecked = false;

      cb_Infill1GlassDimensionInside.IsChecked = false;
      cb_Infill1GlassDimensionOutside.IsChecked = false;

      cb_Infill1PaneInsideInside.IsChecked = false;
      cb_Infill1PaneInsideOutside.IsChecked = false;

      cb_Infill1PaneOutsideInside.IsChecked = false;
      cb_Infill1PaneOutsideOutside.IsChecked = false;

      // The view dimension pair is cleared too, although no handler in this file keeps its two
      // boxes exclusive.
      cb_Infill1ViewDimensionInside.IsChecked = false;
      cb_Infill1ViewDimensionOutside.IsChecked = false;
    }

    #endregion Methods
  }
}
