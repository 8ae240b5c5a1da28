/*
 * Shows one material from the kernel's permanent data for editing and writes the edits back into
 * it. The constructor builds and translates the controls, then fills the mapping list, the drawing
 * list with its preview, and the thermal boxes from the kernel. InitMaterial fills the remaining
 * boxes from the material later, and SaveMaterial writes them back in one pass. The manager
 * triggers loading and saving through two private window messages or the public editing methods.
 * Each thermal value goes into the material's gas as soon as its box loses focus, and
 * _materialDrawingId carries the drawing code between loading, the drawings box and saving.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;

using MelneRen;
using static MelneRen.PermanentDataTabControl;
using Kernel.dotnet.Database;
using Kernel.dotnet.Error;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Translation;
using Presentation.Model.Velranex;
using Presentation.Model.Velranex.Ccs3dModel;
using Presentation.Model.Velranex.Ccs3dModel.SceneGraph;
using Presentation.Model.Velranex.PermanentDataTabControlModel;
using Presentation.Winforms.Ccs.PermanentDataTabControl;
using Presentation.Winforms.Translation;
using Kernel.dotnet;
using Kernel.dotnet.Database.DrawingContainer;

namespace Ccs
{
  public partial class Dlg_WU_Material : UserControl, IDlg_WU_ManagedAncestorEdit, IDlg_WU_ManagedAncestor
  {
    /// <summary>
    /// Private window message ids. WndProc turns the first into a load from the material and the
    /// second into a save to it, and in both cases the message still goes on to the base handler.
    /// </summary>
    private const int EV_INITFORM = 1115;
    private const int EV_SAVEFORM = 1116;

    /// <summary>
    /// Supplies the panel this control docks into. It may be null at construction, but
    /// InsertFormInPanel reads it without a check.
    /// </summary>
    private HN_Manager m_pManager;
    private bool m_bEvent;
    /// <summary>
    /// When true, InsertFormInPanel keeps this control's own size instead of copying the
    /// container's size.
    /// </summary>
    private bool m_bNoOverrideSplitContainerSize;
    /// <summary>
    /// The material being edited. Most methods return early when it is null, but Translate,
    /// InitMaterial and InitializeMaterialTypeComboBox read it directly.
    /// </summary>
    private HN_Material _material;
    /// <summary>
    /// Created in InitializeMaterialPreview and disposed and cleared in Dispose_. The drawings box
    /// handler checks it for null before use.
    /// </summary>
    private Dlg_WU_DrawView _dxfViewControl;
    /// <summary>
    /// Code of the chosen drawing. InitMaterial sets it from the material and the drawings box sets
    /// it when its selection changes; SaveMaterial writes it back, and an empty string means no
    /// drawing.
    /// </summary>
    private string _materialDrawingId;
    /// <summary>
    /// The panel this control currently sits in. InsertFormInPanel replaces it when the manager's
    /// panel has changed.
    /// </summary>
    private System.Windows.Forms.Panel m_psplitContainer;

    #region Controls
    private System.Windows.Forms.Label _thermalExpansionUnitLabel;
    private System.Windows.Forms.GroupBox _materialGroupBox;
    private System.Windows.Forms.CheckBox _glassCheckBox;
    private System.Windows.Forms.CheckBox _lengthArticleCheckBox;
    private System.Windows.Forms.CheckBox _pieceArticleCheckBox;
    private System.Windows.Forms.CheckBox _panelGapCheckBox;
    private System.Windows.Forms.CheckBox _glassGapCheckBox;
    private System.Windows.Forms.CheckBox _panelCheckBox;
    private System.Windows.Forms.Panel _mainPanel;
    private System.Windows.Forms.GroupBox _staticsGroupBox;
    private System.Windows.Forms.GroupBox _generalGroupBox;
    private System.Windows.Forms.TextBox _youngModulesTextBox;
    private System.Windows.Forms.TextBox _resistanceTextBox;
    private System.Windows.Forms.TextBox _thermalExpansionTextBox;
    private System.Windows.Forms.TextBox _densityTextBox;
    private System.Windows.Forms.Label _thermalExpansionLabel;
    private System.Windows.Forms.Label _resistanceLabel;
    private System.Windows.Forms.Label _youngModulesLabel;
    private System.Windows.Forms.Label _densityLabel;
    private System.Windows.Forms.Label _resistanceUnitLabel;
    private System.Windows.Forms.Label _youngModulesUnitLabel;
    private System.Windows.Forms.Label _densityUnitLabel;
    private System.Windows.Forms.ErrorProvider _errorProvider;
    private System.Windows.Forms.Label _poissonLabel;
    private System.Windows.Forms.TextBox _poissonTextBox;
    private System.Windows.Forms.ToolTip _toolTip;
    private System.Windows.Forms.TableLayoutPanel _materialGroupsTableLayoutPanel;
    private System.Windows.Forms.TableLayoutPanel _staticsSettingsTableLayoutPanel;
    private System.Windows.Forms.TableLayoutPanel _generalSettingsTableLayoutPanel;
    private System.Windows.Forms.ComboBox _drawingsComboBox;
    private System.Windows.Forms.TableLayoutPanel _groupsTableLayout;
    private System.Windows.Forms.GroupBox _materialPreviewGroupBox;
    private System.Windows.Forms.ComboBox _parentMaterialComboBox;
    private System.Windows.Forms.Label _mappedToLabel;
    private System.Windows.Forms.NumericUpDown _fieldIndexText;
    private System.Windows.Forms.Label _descriptionLabel;
    private System.Windows.Forms.Label _gabiCodeLabel;
    private System.Windows.Forms.Label _fieldIndexLabel;
    private System.Windows.Forms.FlowLayoutPanel _codeFlowLayoutPanel;
    private System.Windows.Forms.Button _showHistoryButton;
    private System.Windows.Forms.TextBox _codeTextBox;
    private System.Windows.Forms.FlowLayoutPanel _descriptionFlowLayoutPanel;
    private System.Windows.Forms.TextBox _descriptionTextBox;
    private System.Windows.Forms.Button _editDescriptionButton;
    private System.Windows.Forms.FlowLayoutPanel _gabiCodeFlowLayoutPanel;
    private System.Windows.Forms.TextBox _gabiCodePart1TextBox;
    private System.Windows.Forms.Label ccsLabel1;
    private System.Windows.Forms.TextBox _gabiCodePart2TextBox;
    private System.Windows.Forms.Label ccsLabel2;
    private System.Windows.Forms.TextBox _gabiCodePart3TextBox;
    private System.Windows.Forms.Label ccsLabel3;
    private System.Windows.Forms.TextBox _gabiCodePart4TextBox;
    private System.Windows.Forms.Label ccsLabel4;
    private System.Windows.Forms.TextBox _gabiCodePart5TextBox;
    private System.Windows.Forms.Label _codeLabel;
    private System.Windows.Forms.Label _drawingIdLabel;
    private System.Windows.Forms.ComboBox _materialTypeComboBox;
    private System.Windows.Forms.Label _materialTypeLabel;
    private System.Windows.Forms.TableLayoutPanel TableLayoutPanel_PhysicalData;
    private System.Windows.Forms.GroupBox GroupBox_Thermal;
    private System.Windows.Forms.Label Label_HeatMass;
    private System.Windows.Forms.Label Label_ConductivityVariation;
    private System.Windows.Forms.Label Label_Conductivity;
    private System.Windows.Forms.Label Label_ViscosityVariation;
    private System.Windows.Forms.Label Label_Viscosity;
    private System.Windows.Forms.Label Label_VolumicMassVariation;
    private System.Windows.Forms.Label Label_VolumicMass;
    private System.Windows.Forms.TextBox TextBox_HeatMass;
    private System.Windows.Forms.TextBox TextBox_ConductivityVariation;
    private System.Windows.Forms.TextBox TextBox_Conductivity;
    private System.Windows.Forms.TextBox TextBox_Viscosity;
    private System.Windows.Forms.TextBox TextBox_ViscosityVariation;
    private System.Windows.Forms.TextBox TextBox_VolumicMassVariation;
    private System.Windows.Forms.TextBox TextBox_VolumicMass;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    private System.ComponentModel.IContainer components;
    #endregion

    #region Properties
    private bool Event
    {
      get { return m_bEvent; }
      set { m_bEvent = value; }
    }

    private bool NoOverrideSplitContainerSize
    {
      get { return m_bNoOverrideSplitContainerSize;}
      set { m_bNoOverrideSplitContainerSize = value;}
    }

    private System.Windows.Forms.Panel SpliterContainer
    {
      get { return m_psplitContainer; }
      set { m_psplitContainer = value; }
    }

    private HN_Manager Manager
    {
      get { return m_pManager; }
      set { m_pManager = value; }
    }

    #endregion

    private void FormatTextForNumberConversion(String text)
    {

        text = text.Replace(',', '.');

        int count = text.IndexOf('.');
        int lastIndex = text.LastIndexOf('.');

        if (count != lastIndex)
        {
            do
            {

                text = text.Remove(lastIndex, 1);

                count = text.IndexOf('.');
                lastIndex = text.LastIndexOf('.');

            } while (count != lastIndex);
        }

    }
    /// <summary>
    /// InitializeComponent must run first because every later step touches controls. Translate then
    /// reads the material's code, and the three Initialize calls fill the lists and thermal boxes
    /// from the kernel. The static boxes, group flags and gabi code stay empty until InitMaterial
    /// runs. Any exception releases what was built through base.Dispose and is rethrown to the
    /// caller.
    /// </summary>
    public Dlg_WU_Material(HN_Material aCurrentOrder, HN_Manager aManager)
    {
      try
      {
        HN_Translation lTranslationMaterial = new HN_Translation("WU_MATRL");
        m_pManager = aManager;
        if (aManager != null)
        {
          m_psplitContainer = aManager.PanelEditListContainer;
        }

        Event = true;
        NoOverrideSplitContainerSize = false;

        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;

        _material = aCurrentOrder;
        _materialDrawingId = "";

        InitializeComponent();
        SetIcons();
        Translate();

        InitializeMaterialMappingComboBox();
        InitializeMaterialPreview();

        InitializeThermalPart();

        // Matches the designer's maximum. With the default minimum of 0, the value always fits the
        // int cast in SaveMaterial.
        int maxIndex = 65535;
        _fieldIndexText.Maximum = maxIndex;

        TranslationControlEvents.AddMouseTranslationEvent(this);
        if (lTranslationMaterial != null)
        {
          lTranslationMaterial.Dispose();
        }
        _codeTextBox.MaxLength = 54;
      }
      catch
      {
        base.Dispose(true);
        throw;
      }
    }

    /// <summary>
    /// Releases the preview and then the designer's components, and finally runs Finalize_, the
    /// same step the finalizer path of Dispose(bool) takes.
    /// </summary>
    private void Dispose_()
    {
      if (_dxfViewControl != null)
      {
        _dxfViewControl.Dispose();
        _dxfViewControl = null;
      }
      if (components != null)
      {
        components.Dispose();
      }
      Finalize_();
    }

    private void Finalize_()
    {
    }

    #region Editing
    /// <summary>
    /// Also reached through EV_SAVEFORM. Everything is written by SaveMaterial, which does nothing
    /// when there is no material.
    /// </summary>
    virtual public void SaveControlsToObjects() //<! editing part
    {
       SaveMaterial();
    }

    /// <summary>
    /// Also reached through EV_INITFORM. With no material, the boxes keep whatever they held.
    /// </summary>
    virtual public void InitControlsFromObject() //<! editing part
    {
      if (_material != null)
      {
        InitMaterial();
      }
    }

    virtual public void EnabledDisabledControls(bool aEnabled)
    {
       
    }

    /// <summary>
    /// Needs a manager, because m_pManager is read without a check. If the manager's panel has
    /// changed, the old panel is emptied first so this control is not left in two places. The
    /// current panel is then emptied and gets this control as its only child. The control is sized
    /// to the panel unless NoOverrideSplitContainerSize is set, and docked to fill so it follows
    /// later resizes. A null panel gets nothing added.
    /// </summary>
    virtual public void InsertFormInPanel() //<! editing part
    {
      Panel lnewpParentPanel = m_pManager.PanelEditListContainer;
      if (lnewpParentPanel != m_psplitContainer)
      {
        if (m_psplitContainer != null)
        {
          m_psplitContainer.Controls.Clear();
        }
        m_psplitContainer = lnewpParentPanel;
      }

      if (m_psplitContainer != null)
      {
        SpliterContainer.Controls.Clear();
        m_psplitContainer.Controls.Add(this);

        if (!NoOverrideSplitContainerSize)
        {
          this.Size = m_psplitContainer.Size;
        }

        Dock = System.Windows.Forms.DockStyle.Fill;
      }
    }

    /// <summary>
    /// Always accepts. Unparsable numbers do not block saving, because SaveMaterial keeps the
    /// material's value for any box that does not parse.
    /// </summary>
    virtual public bool CheckValidityOfDialogInputData() //<! editing part
    {
      return true;
    }

    virtual public void SaveBackupState(MelneRen.PermanentDataTabControl.BackupState state) //<! editing part
    {
    }
    #endregion

    #region WindowsProc
    /// <summary>
    /// windows message answer
    /// </summary>
    /// <param name="m"></param>
    protected override void WndProc(ref Message m)
    {
      // Both cases fall through to base.WndProc, so the messages are still handled normally after
      // loading or saving.
      switch (m.Msg)
      {
        case EV_INITFORM:
          InitControlsFromObject();
          break;
        case EV_SAVEFORM:
          SaveControlsToObjects();
          break;
      }
      base.WndProc(ref m);
    }
    #endregion WindowsProc

    protected void SetIcons()
    {
    }

    #region InitMaterial
    /// <summary>
    /// Needs a non-null material. Numbers are written with the current culture's ToString, the same
    /// culture double.TryParse uses when SaveMaterial reads them back.
    /// </summary>
    public void InitMaterial()
    {      
      _descriptionTextBox.Text = _material.Description;
      double lyoungModule = _material.YoungModulus();
      _youngModulesTextBox.Text = lyoungModule.ToString();
      double lResistance = _material.Resistance();
      _resistanceTextBox.Text = lResistance.ToString();
      double lThermalExpansion = _material.ThermalExpansion();
      _thermalExpansionTextBox.Text = lThermalExpansion.ToString();
      double lDensity = _material.Density();
      _densityTextBox.Text = lDensity.ToString();
      double lPoisson = _material.Poisson();
      _poissonTextBox.Text = lPoisson.ToString();
      _codeTextBox.Text = _material.Code;
      // The group flags come back as numbers and any nonzero value checks its box. For example, 2
      // checks the box, and SaveMaterial later stores 1.
      byte lIsGlass = (byte)(_material.IsMatGrpGlass() == 0 ? 0 : 1);
      _glassCheckBox.Checked = lIsGlass != 0;
      byte lIsPanel = (byte)(_material.IsMatGrpPanel() == 0 ? 0 : 1);
      _panelCheckBox.Checked = lIsPanel != 0;
      byte lIsGlassGap = (byte)(_material.IsMatGrpGlassGap() == 0 ? 0 : 1);
      _glassGapCheckBox.Checked = lIsGlassGap != 0;
      byte lIsPanelGap = (byte)(_material.IsMatGrpPanelGap() == 0 ? 0 : 1);
      _panelGapCheckBox.Checked = lIsPanelGap != 0;
      byte lIsPieceArticle = (byte)(_material.IsMatGrpPieceArticle() == 0 ? 0 : 1);
      _pieceArticleCheckBox.Checked = lIsPieceArticle != 0;
      byte lIsLengthArticle = (byte)(_material.IsMatGrpLengthArticle() == 0 ? 0 : 1);
      _lengthArticleCheckBox.Checked = lIsLengthArticle != 0;
      // NumericUpDown throws ArgumentOutOfRangeException for a value outside its 0 to 65535 range.
      decimal materialIndex = _material.GetMaterialIndex();
      _fieldIndexText.Value = materialIndex;

      // Compares each entry's text with the mapped code. There is no break, so with duplicate
      // entries the last match wins, and with no match the previous selection stays. An empty
      // mapped code matches the blank first entry.
      int j = 0;
      for (; j < _parentMaterialComboBox.Items.Count; j++)
      {
        if (_parentMaterialComboBox.GetItemText(_parentMaterialComboBox.Items[j]) == _material.GetMappedToDbID())
        {
          _parentMaterialComboBox.SelectedIndex = j;
        }
      }

      // Refilled on every load so the selection follows the material's current kind.
      InitializeMaterialTypeComboBox();

      _materialDrawingId = _material.GetMaterialDrawingId();     

      // The gabi code is split only when it holds at least four dashes; otherwise the five boxes
      // keep their earlier text. Example: in "12-AB-3-4-X-Y" the dashes sit at 2, 5, 7 and 9. That
      // gives "12", "AB", "3", "4" and "X-Y", because the fifth part takes everything after the
      // fourth dash.
      String lgabiCode = _material.GetGabiCode();
      int pos1 = lgabiCode.IndexOf("-");
      if (pos1 >= 0)
      {
        int pos2 = lgabiCode.IndexOf("-", pos1 + 1);
        if (pos2 >= 0)
        {
          int pos3 = lgabiCode.IndexOf("-", pos2 + 1);
          if (pos3 >= 0)
          {
            int pos4 = lgabiCode.IndexOf("-", pos3 + 1);
            if (pos4 >= 0)
            {
              _gabiCodePart1TextBox.Text = lgabiCode.Substring(0, pos1);
              _gabiCodePart2TextBox.Text = lgabiCode.Substring(pos1 + 1, pos2 - pos1 - 1);
              _gabiCodePart3TextBox.Text = lgabiCode.Substring(pos2 + 1, pos3 - pos2 - 1);
              _gabiCodePart4TextBox.Text = lgabiCode.Substring(pos3 + 1, pos4 - pos3 - 1);
              _gabiCodePart5TextBox.Text = lgabiCode.Substring(pos4 + 1, lgabiCode.Length - pos4 - 1);
            }
          }
        }
      }
    }
    #endregion

    #region Material parts
    /// <summary>
    /// The materials that this one can be mapped to: none, then every other material of its kind
    /// that the kernel holds.
    /// </summary>
    private void InitializeMaterialMappingComboBox()
    {
      // The blank first entry stands for no mapping. SaveMaterial stores the box text, so choosing
      // it writes an empty string.
      _parentMaterialComboBox.Items.Clear();
      _parentMaterialComboBox.Items.Add("");
      if (_material == null)
        return;
      // Lists every permanent data code of the material's own type except the material's own code,
      // so it cannot be mapped to itself.
      int count = Module1.GetPermanentDataCount(_material.TypeObject, 0L);
      for (int i = 0; i < count; i++)
      {
        string code = Module1.GetPermanentDataCode(_material.TypeObject, 0L, i);
        if (code != _material.Code)
          _parentMaterialComboBox.Items.Add(code);
      }
    }

    /// <summary>
    /// The preview of the material's drawing, and the drawings it can take (none, then every
    /// drawing that the kernel holds).
    /// </summary>
    private void InitializeMaterialPreview()
    {
      // The preview fills its group box. The list starts with a blank entry, which clears the
      // preview when chosen.
      _dxfViewControl = new Dlg_WU_DrawView();
      _dxfViewControl.Dock = DockStyle.Fill;
      _materialPreviewGroupBox.Controls.Add(_dxfViewControl);
      _drawingsComboBox.Items.Clear();
      _drawingsComboBox.Items.Add("");
      int count = Module1.GetPermanentDataCount(CCS_pt_type.DRAWING, 0L);
      for (int i = 0; i < count; i++)
        _drawingsComboBox.Items.Add(Module1.GetPermanentDataCode(CCS_pt_type.DRAWING, 0L, i));
    }

    /// <summary>The kinds of material, with the material's own kind chosen.</summary>
    private void InitializeMaterialTypeComboBox()
    {
      _materialTypeComboBox.Items.Clear();
      foreach (material_type type in Enum.GetValues(typeof(material_type)))
        _materialTypeComboBox.Items.Add(type);
      // Boxed enum values compare by value, so the matching item is selected. A kind that is not
      // among the enum's members leaves no selection, and SaveMaterial then keeps the material's
      // kind.
      _materialTypeComboBox.SelectedItem = _material.GetMaterialType();
    }

    private void _drawingsComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Uses Text rather than the index, so the blank entry gives an empty code, which sends a
      // null drawing to the preview and clears it.
      _materialDrawingId = _drawingsComboBox.Text;
      if (_dxfViewControl != null)
      {
        unsafe
        {
          _dxfViewControl.SetDrawing(string.IsNullOrEmpty(_materialDrawingId) ? null : Module1.GetDrawingByCode(_materialDrawingId));
        }
        _dxfViewControl.Invalidate();
      }
    }

    /// <summary>The thermal data of the material's gas, one box each.</summary>
    private unsafe void InitializeThermalPart()
    {
      if (_material == null)
        return;
      // Values are read by position: 0 volumic mass, 1 its variation, 2 viscosity, 3 its
      // variation, 4 conductivity, 5 its variation and 6 heat mass. The Leave handlers below use
      // the same positions.
      H_Gaz* gaz = _material.GetGaz();
      TextBox_VolumicMass.Text = Module1.Gaz_GetValue(gaz, 0).ToString();
      TextBox_VolumicMassVariation.Text = Module1.Gaz_GetValue(gaz, 1).ToString();
      TextBox_Viscosity.Text = Module1.Gaz_GetValue(gaz, 2).ToString();
      TextBox_ViscosityVariation.Text = Module1.Gaz_GetValue(gaz, 3).ToString();
      TextBox_Conductivity.Text = Module1.Gaz_GetValue(gaz, 4).ToString();
      TextBox_ConductivityVariation.Text = Module1.Gaz_GetValue(gaz, 5).ToString();
      TextBox_HeatMass.Text = Module1.Gaz_GetValue(gaz, 6).ToString();
    }

    // A thermal value left in its box goes into the material's gas when it is a number; any other
    // text is marked and left out.
    private unsafe void SetThermalValue(TextBox box, int index)
    {
      double value;
      // Parses with the current culture. A number is written to the gas at once and clears the
      // box's mark; any other text leaves the gas value unchanged and marks the box.
      if (double.TryParse(box.Text, out value))
      {
        _errorProvider.SetError(box, "");
        Module1.Gaz_SetValue(_material.GetGaz(), index, value);
      }
      else
      {
        _errorProvider.SetError(box, "?");
      }
    }

    private void TextBox_VolumicMass_Leave(object sender, EventArgs e) { SetThermalValue(TextBox_VolumicMass, 0); }
    private void TextBox_VolumicMassVariation_Leave(object sender, EventArgs e) { SetThermalValue(TextBox_VolumicMassVariation, 1); }
    private void TextBox_Viscosity_Leave(object sender, EventArgs e) { SetThermalValue(TextBox_Viscosity, 2); }
    private void TextBox_ViscosityVariation_Leave(object sender, EventArgs e) { SetThermalValue(TextBox_ViscosityVariation, 3); }
    private void TextBox_Conductivity_Leave(object sender, EventArgs e) { SetThermalValue(TextBox_Conductivity, 4); }
    private void TextBox_ConductivityVariation_Leave(object sender, EventArgs e) { SetThermalValue(TextBox_ConductivityVariation, 5); }
    private void TextBox_HeatMass_Leave(object sender, EventArgs e) { SetThermalValue(TextBox_HeatMass, 6); }

    // The number in a box; a box that holds no number keeps the material's value.
    private static double ValueOf(TextBox box, double current)
    {
      // Example: with the box holding "abc" and the material holding 7.5, the result is 7.5, so
      // saving never replaces a value with an unparsable entry.
      double value;
      return double.TryParse(box.Text, out value) ? value : current;
    }

    /// <summary>
    /// Writes the controls into the material: description, static data, groups, index, kind,
    /// mapping, drawing and the five parts of the environmental code joined by dashes.
    /// </summary>
    private void SaveMaterial()
    {
      // Does not look at the validating error marks; each number box falls back through ValueOf
      // instead.
      if (_material == null)
        return;
      _material.Description = _descriptionTextBox.Text;
      _material.SetYoungModulus(ValueOf(_youngModulesTextBox, _material.YoungModulus()));
      _material.SetResistance(ValueOf(_resistanceTextBox, _material.Resistance()));
      _material.SetThermalExpansion(ValueOf(_thermalExpansionTextBox, _material.ThermalExpansion()));
      _material.SetDensity(ValueOf(_densityTextBox, _material.Density()));
      _material.SetPoisson(ValueOf(_poissonTextBox, _material.Poisson()));
      _material.SetIsMatGrpGlass(_glassCheckBox.Checked ? 1 : 0);
      _material.SetIsMatGrpPanel(_panelCheckBox.Checked ? 1 : 0);
      _material.SetIsMatGrpGlassGap(_glassGapCheckBox.Checked ? 1 : 0);
      _material.SetIsMatGrpPanelGap(_panelGapCheckBox.Checked ? 1 : 0);
      _material.SetIsMatGrpPieceArticle(_pieceArticleCheckBox.Checked ? 1 : 0);
      _material.SetIsMatGrpLengthArticle(_lengthArticleCheckBox.Checked ? 1 : 0);
      // The box's range keeps this cast within int.
      _material.SetMaterialIndex((int)_fieldIndexText.Value);
      // Skipped when nothing is selected, so the material keeps its kind.
      if (_materialTypeComboBox.SelectedItem is material_type)
        _material.SetMaterialType((material_type)_materialTypeComboBox.SelectedItem);
      // Text, so the blank entry stores an empty mapping and a code typed into the box is stored
      // as typed.
      _material.SetMappedToDbID(_parentMaterialComboBox.Text);
      _material.SetMaterialDrawingId(_materialDrawingId);
      // Always five parts joined by four dashes; "12", "AB", "3", "4" and "X" give "12-AB-3-4-X".
      // With all boxes empty the join is "----", which is stored as an empty string so an unset
      // code stays empty.
      string gabiCode = string.Join("-", new string[] { _gabiCodePart1TextBox.Text, _gabiCodePart2TextBox.Text, _gabiCodePart3TextBox.Text, _gabiCodePart4TextBox.Text, _gabiCodePart5TextBox.Text });
      _material.SetGabiCode(gabiCode == "----" ? "" : gabiCode);
    }
    #endregion

    #region Translation
    /// <summary>
    /// translate all labels
    /// </summary>
    protected unsafe void Translate()
    {
      // Each HN_Translation is disposed once its texts are set.
      HN_Translation lTranslation = new HN_Translation("LARTTEIL");
      lTranslation.Translate(_codeLabel, 22, "__Material:");
      if (lTranslation != null)
      {
        lTranslation.Dispose();
      }

      HN_Translation lTranslationMaterial = new HN_Translation("WU_MATRL");
      lTranslationMaterial.Translate(_generalGroupBox, 0, "__General");
      lTranslationMaterial.Translate(_descriptionLabel, 2, "__Description");
      lTranslationMaterial.Translate(_gabiCodeLabel, 5, "__Gabi code");
      lTranslationMaterial.Translate(_mappedToLabel, 0x17, "__Is mapped to:");
      lTranslationMaterial.Translate(_staticsGroupBox, 1, "__Static data");
      lTranslationMaterial.Translate(_densityLabel, 6, "__Density");
      lTranslationMaterial.Translate(_densityUnitLabel, 7, "__Density unit");
      lTranslationMaterial.Translate(_youngModulesLabel, 8, "__Young modules");
      lTranslationMaterial.Translate(_youngModulesUnitLabel, 9, "__Young modules unit");

      lTranslationMaterial.Translate(_resistanceLabel, 0xA, "__Resitance");
      lTranslationMaterial.Translate(_resistanceUnitLabel, 0xB, "__Resistance unit");
      lTranslationMaterial.Translate(_thermalExpansionLabel, 0xC, "__Thermal expansion");
      lTranslationMaterial.Translate(_thermalExpansionUnitLabel, 0xD, "__Thermal expansion unit");
      lTranslationMaterial.Translate(_poissonLabel, 0x16, "__Poisson");


      lTranslationMaterial.Translate(_materialGroupBox, 14, "__Material groups");
      lTranslationMaterial.Translate(_glassCheckBox, 15, "__Glass");
      lTranslationMaterial.Translate(_panelCheckBox, 0x10, "__Panel");
      lTranslationMaterial.Translate(_glassGapCheckBox, 0x11, "__Glass gap");
      lTranslationMaterial.Translate(_panelGapCheckBox, 0x12, "__Panel gap");
      lTranslationMaterial.Translate(_pieceArticleCheckBox, 0x13, "__Piece article");
      lTranslationMaterial.Translate(_lengthArticleCheckBox, 20, "__Length article");
      lTranslationMaterial.Translate(_fieldIndexLabel, 0x15, "__Field index:");
      lTranslationMaterial.Translate(_drawingIdLabel, 0x18, "__Material drawing:");      
      lTranslationMaterial.Translate(_materialPreviewGroupBox, 0x19, "__Material preview");
      lTranslationMaterial.Translate(_materialTypeLabel, 0x1A, "__Material type");

      lTranslationMaterial.Translate(Label_VolumicMass, 32, "__Volumic Mass");
      lTranslationMaterial.Translate(Label_VolumicMassVariation, 33, "__Volumic Mass Variation");
      lTranslationMaterial.Translate(Label_Viscosity, 34, "__Viscosity");
      lTranslationMaterial.Translate(Label_ViscosityVariation, 35, "__Viscosity Variation");
      lTranslationMaterial.Translate(Label_Conductivity, 36, "__Conductivity");
      lTranslationMaterial.Translate(Label_ConductivityVariation, 37, "__Conductivity Variation");
      lTranslationMaterial.Translate(Label_HeatMass, 38, "__Heat Mass");
      lTranslationMaterial.Translate(GroupBox_Thermal, 39, "__Thermals");     

      // Tool tips come from their own translation group through Get and are set on the two icon
      // buttons.
      HN_Translation pTooltipTranslation = new HN_Translation("TOOLTIP");
      if (pTooltipTranslation != null)
      {
        _toolTip.SetToolTip(_editDescriptionButton, pTooltipTranslation.Get(6, "__Edit"));
        _toolTip.SetToolTip(_showHistoryButton, pTooltipTranslation.Get(4, "__Information"));
      }
      if (pTooltipTranslation != null)
      {
        pTooltipTranslation.Dispose();
      }
      // Needs a material whose code has at least one character, because Substring(0, 1) reads it
      // without a check. The description edit button is disabled for language setting 0 or a code
      // starting with "K".
      if (HColorSetting.Language.Default.HN_UsedLanguage == 0 || _material.Code.Substring(0, 1) == "K")
      {
        _editDescriptionButton.Enabled = false;
      }

      if (lTranslationMaterial != null)
      {
        lTranslationMaterial.Dispose();
      }
    }
    #endregion

    #region InitializeComponent
    /// <summary>
    /// Maps an expression type to an image index, returning 17 for any type not listed.
    /// </summary>
    int GetLocalImageIndex(E_ExpressionType AType)
    {
      int lImageIndex;
      switch (AType)
      {
        case E_ExpressionType._ExpressionTypeLogic: lImageIndex = 6;
          break;

        case E_ExpressionType._ExpressionTypeReal: lImageIndex = 11;
          break;

        case E_ExpressionType._ExpressionTypeString: lImageIndex = 1;
          break;

        case E_ExpressionType._ExpressionTypeText: lImageIndex = 2;
          break;

        case E_ExpressionType._ExpressionTypeLength: lImageIndex = 44;
          break;

        case E_ExpressionType._ExpressionTypeAngle: lImageIndex = 15;
          break;

        case E_ExpressionType._ExpressionTypeArea: lImageIndex = 5;
          break;

        case E_ExpressionType._ExpressionTypeVolume: lImageIndex = 8;
          break;

        case E_ExpressionType._ExpressionTypeWeight: lImageIndex = 9;
          break;

        default: lImageIndex = 17;
          break;
      }

      return lImageIndex;
    }

    /// <summary>
    /// Required method for Designer support - forms edition
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WU_Material));
      this._mainPanel = new System.Windows.Forms.Panel();
      this._materialGroupBox = new System.Windows.Forms.GroupBox();
      this._materialGroupsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this._glassCheckBox = new System.Windows.Forms.CheckBox();
      this._lengthArticleCheckBox = new System.Windows.Forms.CheckBox();
      this._panelCheckBox = new System.Windows.Forms.CheckBox();
      this._panelGapCheckBox = new System.Windows.Forms.CheckBox();
      this._glassGapCheckBox = new System.Windows.Forms.CheckBox();
      this._pieceArticleCheckBox = new System.Windows.Forms.CheckBox();
      this._groupsTableLayout = new System.Windows.Forms.TableLayoutPanel();
      this._materialPreviewGroupBox = new System.Windows.Forms.GroupBox();
      this.TableLayoutPanel_PhysicalData = new System.Windows.Forms.TableLayoutPanel();
      this._staticsGroupBox = new System.Windows.Forms.GroupBox();
      this._staticsSettingsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this._densityLabel = new System.Windows.Forms.Label();
      this._thermalExpansionUnitLabel = new System.Windows.Forms.Label();
      this._poissonTextBox = new System.Windows.Forms.TextBox();
      this._resistanceUnitLabel = new System.Windows.Forms.Label();
      this._youngModulesLabel = new System.Windows.Forms.Label();
      this._youngModulesUnitLabel = new System.Windows.Forms.Label();
      this._poissonLabel = new System.Windows.Forms.Label();
      this._densityUnitLabel = new System.Windows.Forms.Label();
      this._resistanceLabel = new System.Windows.Forms.Label();
      this._thermalExpansionLabel = new System.Windows.Forms.Label();
      this._densityTextBox = new System.Windows.Forms.TextBox();
      this._thermalExpansionTextBox = new System.Windows.Forms.TextBox();
      this._resistanceTextBox = new System.Windows.Forms.TextBox();
      this._youngModulesTextBox = new System.Windows.Forms.TextBox();
      this.GroupBox_Thermal = new System.Windows.Forms.GroupBox();
      this.TextBox_HeatMass = new System.Windows.Forms.TextBox();
      this.TextBox_ConductivityVariation = new System.Windows.Forms.TextBox();
      this.TextBox_Conductivity = new System.Windows.Forms.TextBox();
      this.TextBox_Viscosity = new System.Windows.Forms.TextBox();
      this.TextBox_ViscosityVariation = new System.Windows.Forms.TextBox();
      this.TextBox_VolumicMassVariation = new System.Windows.Forms.TextBox();
      this.TextBox_VolumicMass = new System.Windows.Forms.TextBox();
      this.Label_HeatMass = new System.Windows.Forms.Label();
      this.Label_ConductivityVariation = new System.Windows.Forms.Label();
      this.Label_Conductivity = new System.Windows.Forms.Label();
      this.Label_ViscosityVariation = new System.Windows.Forms.Label();
      this.Label_Viscosity = new System.Windows.Forms.Label();
      this.Label_VolumicMassVariation = new System.Windows.Forms.Label();
      this.Label_VolumicMass = new System.Windows.Forms.Label();
      this._generalGroupBox = new System.Windows.Forms.GroupBox();
      this._generalSettingsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this._parentMaterialComboBox = new System.Windows.Forms.ComboBox();
      this._mappedToLabel = new System.Windows.Forms.Label();
      this._fieldIndexText = new System.Windows.Forms.NumericUpDown();
      this._descriptionLabel = new System.Windows.Forms.Label();
      this._gabiCodeLabel = new System.Windows.Forms.Label();
      this._fieldIndexLabel = new System.Windows.Forms.Label();
      this._codeFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
      this._showHistoryButton = new System.Windows.Forms.Button();
      this._codeTextBox = new System.Windows.Forms.TextBox();
      this._descriptionFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
      this._descriptionTextBox = new System.Windows.Forms.TextBox();
      this._editDescriptionButton = new System.Windows.Forms.Button();
      this._gabiCodeFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
      this._gabiCodePart1TextBox = new System.Windows.Forms.TextBox();
      this.ccsLabel1 = new System.Windows.Forms.Label();
      this._gabiCodePart2TextBox = new System.Windows.Forms.TextBox();
      this.ccsLabel2 = new System.Windows.Forms.Label();
      this._gabiCodePart3TextBox = new System.Windows.Forms.TextBox();
      this.ccsLabel3 = new System.Windows.Forms.Label();
      this._gabiCodePart4TextBox = new System.Windows.Forms.TextBox();
      this.ccsLabel4 = new System.Windows.Forms.Label();
      this._gabiCodePart5TextBox = new System.Windows.Forms.TextBox();
      this._codeLabel = new System.Windows.Forms.Label();
      this._drawingIdLabel = new System.Windows.Forms.Label();
      this._drawingsComboBox = new System.Windows.Forms.ComboBox();
      this._materialTypeComboBox = new System.Windows.Forms.ComboBox();
      this._materialTypeLabel = new System.Windows.Forms.Label();
      this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
      this._toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
      this._mainPanel.SuspendLayout();
      this._materialGroupBox.SuspendLayout();
      this._materialGroupsTableLayoutPanel.SuspendLayout();
      this._groupsTableLayout.SuspendLayout();
      this.TableLayoutPanel_PhysicalData.SuspendLayout();
      this._staticsGroupBox.SuspendLayout();
      this._staticsSettingsTableLayoutPanel.SuspendLayout();
      this.GroupBox_Thermal.SuspendLayout();
      this._generalGroupBox.SuspendLayout();
      this._generalSettingsTableLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._fieldIndexText)).BeginInit();
      this._codeFlowLayoutPanel.SuspendLayout();
      this._descriptionFlowLayoutPanel.SuspendLayout();
      this._gabiCodeFlowLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
      this.SuspendLayout();
      // 
      // _mainPanel
      // 
      this._mainPanel.AutoSize = true;
      this._mainPanel.Controls.Add(this._materialGroupBox);
      this._mainPanel.Controls.Add(this._groupsTableLayout);
      this._mainPanel.Controls.Add(this._generalGroupBox);
      this._mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this._mainPanel.Location = new System.Drawing.Point(0, 0);
      this._mainPanel.Margin = new System.Windows.Forms.Padding(2);
      this._mainPanel.Name = "_mainPanel";
      this._mainPanel.Padding = new System.Windows.Forms.Padding(10);
      this._mainPanel.Size = new System.Drawing.Size(841, 753);
      this._mainPanel.TabIndex = 0;
      // 
      // _materialGroupBox
      // 
      this._materialGroupBox.Controls.Add(this._materialGroupsTableLayoutPanel);
      this._materialGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
      this._materialGroupBox.Location = new System.Drawing.Point(10, 628);
      this._materialGroupBox.Margin = new System.Windows.Forms.Padding(2);
      this._materialGroupBox.Name = "_materialGroupBox";
      this._materialGroupBox.Padding = new System.Windows.Forms.Padding(10);
      this._materialGroupBox.Size = new System.Drawing.Size(821, 125);
      this._materialGroupBox.TabIndex = 24;
      this._materialGroupBox.TabStop = false;
      this._materialGroupBox.Text = "__Material Groups";
      // 
      // _materialGroupsTableLayoutPanel
      // 
      this._materialGroupsTableLayoutPanel.ColumnCount = 2;
      this._materialGroupsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this._materialGroupsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this._materialGroupsTableLayoutPanel.Controls.Add(this._glassCheckBox, 0, 0);
      this._materialGroupsTableLayoutPanel.Controls.Add(this._lengthArticleCheckBox, 1, 2);
      this._materialGroupsTableLayoutPanel.Controls.Add(this._panelCheckBox, 0, 1);
      this._materialGroupsTableLayoutPanel.Controls.Add(this._panelGapCheckBox, 1, 1);
      this._materialGroupsTableLayoutPanel.Controls.Add(this._glassGapCheckBox, 1, 0);
      this._materialGroupsTableLayoutPanel.Controls.Add(this._pieceArticleCheckBox, 0, 2);
      this._materialGroupsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this._materialGroupsTableLayoutPanel.Location = new System.Drawing.Point(10, 23);
      this._materialGroupsTableLayoutPanel.Name = "_materialGroupsTableLayoutPanel";
      this._materialGroupsTableLayoutPanel.RowCount = 4;
      this._materialGroupsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._materialGroupsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._materialGroupsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._materialGroupsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this._materialGroupsTableLayoutPanel.Size = new System.Drawing.Size(801, 92);
      this._materialGroupsTableLayoutPanel.TabIndex = 17;
      // 
      // _glassCheckBox
      // 
      this._glassCheckBox.AutoSize = true;
      this._glassCheckBox.Location = new System.Drawing.Point(3, 3);
      this._glassCheckBox.Name = "_glassCheckBox";
      this._glassCheckBox.Size = new System.Drawing.Size(64, 17);
      this._glassCheckBox.TabIndex = 11;
      this._glassCheckBox.Text = "__Glass";
      // 
      // _lengthArticleCheckBox
      // 
      this._lengthArticleCheckBox.AutoSize = true;
      this._lengthArticleCheckBox.Location = new System.Drawing.Point(106, 49);
      this._lengthArticleCheckBox.Name = "_lengthArticleCheckBox";
      this._lengthArticleCheckBox.Size = new System.Drawing.Size(103, 17);
      this._lengthArticleCheckBox.TabIndex = 16;
      this._lengthArticleCheckBox.Text = "__Length Article";
      // 
      // _panelCheckBox
      // 
      this._panelCheckBox.AutoSize = true;
      this._panelCheckBox.Location = new System.Drawing.Point(3, 26);
      this._panelCheckBox.Name = "_panelCheckBox";
      this._panelCheckBox.Size = new System.Drawing.Size(65, 17);
      this._panelCheckBox.TabIndex = 12;
      this._panelCheckBox.Text = "__Panel";
      // 
      // _panelGapCheckBox
      // 
      this._panelGapCheckBox.AutoSize = true;
      this._panelGapCheckBox.Location = new System.Drawing.Point(106, 26);
      this._panelGapCheckBox.Name = "_panelGapCheckBox";
      this._panelGapCheckBox.Size = new System.Drawing.Size(86, 17);
      this._panelGapCheckBox.TabIndex = 14;
      this._panelGapCheckBox.Text = "__Panel gap";
      // 
      // _glassGapCheckBox
      // 
      this._glassGapCheckBox.AutoSize = true;
      this._glassGapCheckBox.Location = new System.Drawing.Point(106, 3);
      this._glassGapCheckBox.Name = "_glassGapCheckBox";
      this._glassGapCheckBox.Size = new System.Drawing.Size(87, 17);
      this._glassGapCheckBox.TabIndex = 13;
      this._glassGapCheckBox.Text = "__Glass Gap";
      // 
      // _pieceArticleCheckBox
      // 
      this._pieceArticleCheckBox.AutoSize = true;
      this._pieceArticleCheckBox.Location = new System.Drawing.Point(3, 49);
      this._pieceArticleCheckBox.Name = "_pieceArticleCheckBox";
      this._pieceArticleCheckBox.Size = new System.Drawing.Size(97, 17);
      this._pieceArticleCheckBox.TabIndex = 15;
      this._pieceArticleCheckBox.Text = "__Piece Article";
      // 
      // _groupsTableLayout
      // 
      this._groupsTableLayout.ColumnCount = 2;
      this._groupsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
      this._groupsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
      this._groupsTableLayout.Controls.Add(this._materialPreviewGroupBox, 1, 0);
      this._groupsTableLayout.Controls.Add(this.TableLayoutPanel_PhysicalData, 0, 0);
      this._groupsTableLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this._groupsTableLayout.Location = new System.Drawing.Point(10, 208);
      this._groupsTableLayout.Name = "_groupsTableLayout";
      this._groupsTableLayout.RowCount = 1;
      this._groupsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._groupsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 420F));
      this._groupsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 420F));
      this._groupsTableLayout.Size = new System.Drawing.Size(821, 420);
      this._groupsTableLayout.TabIndex = 25;
      // 
      // _materialPreviewGroupBox
      // 
      this._materialPreviewGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this._materialPreviewGroupBox.Location = new System.Drawing.Point(495, 3);
      this._materialPreviewGroupBox.Name = "_materialPreviewGroupBox";
      this._materialPreviewGroupBox.Size = new System.Drawing.Size(323, 414);
      this._materialPreviewGroupBox.TabIndex = 2;
      this._materialPreviewGroupBox.TabStop = false;
      this._materialPreviewGroupBox.Text = "__Material preview";
      // 
      // TableLayoutPanel_PhysicalData
      // 
      this.TableLayoutPanel_PhysicalData.ColumnCount = 1;
      this.TableLayoutPanel_PhysicalData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.TableLayoutPanel_PhysicalData.Controls.Add(this._staticsGroupBox, 0, 0);
      this.TableLayoutPanel_PhysicalData.Controls.Add(this.GroupBox_Thermal, 0, 1);
      this.TableLayoutPanel_PhysicalData.Dock = System.Windows.Forms.DockStyle.Fill;
      this.TableLayoutPanel_PhysicalData.Location = new System.Drawing.Point(3, 3);
      this.TableLayoutPanel_PhysicalData.Name = "TableLayoutPanel_PhysicalData";
      this.TableLayoutPanel_PhysicalData.RowCount = 2;
      this.TableLayoutPanel_PhysicalData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.TableLayoutPanel_PhysicalData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.TableLayoutPanel_PhysicalData.Size = new System.Drawing.Size(486, 414);
      this.TableLayoutPanel_PhysicalData.TabIndex = 4;
      // 
      // _staticsGroupBox
      // 
      this._staticsGroupBox.Controls.Add(this._staticsSettingsTableLayoutPanel);
      this._staticsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this._staticsGroupBox.Location = new System.Drawing.Point(2, 2);
      this._staticsGroupBox.Margin = new System.Windows.Forms.Padding(2);
      this._staticsGroupBox.Name = "_staticsGroupBox";
      this._staticsGroupBox.Padding = new System.Windows.Forms.Padding(10);
      this._staticsGroupBox.Size = new System.Drawing.Size(482, 203);
      this._staticsGroupBox.TabIndex = 1;
      this._staticsGroupBox.TabStop = false;
      this._staticsGroupBox.Text = "__Statics Settings";
      // 
      // _staticsSettingsTableLayoutPanel
      // 
      this._staticsSettingsTableLayoutPanel.ColumnCount = 3;
      this._staticsSettingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this._staticsSettingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this._staticsSettingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this._staticsSettingsTableLayoutPanel.Controls.Add(this._densityLabel, 0, 0);
      this._staticsSettingsTableLayoutPanel.Controls.Add(this._thermalExpansionUnitLabel, 2, 3);
      this._staticsSettingsTableLayoutPanel.Controls.Add(this._poissonTextBox, 1, 4);
      this._staticsSettingsTableLayoutPanel.Controls.Add(this._resistanceUnitLabel, 2, 2);
      this._staticsSettingsTableLayoutPanel.Controls.Add(this._youngModulesLabel, 0, 1);
      this._staticsSettingsTableLayoutPanel.Controls.Add(this._youngModulesUnitLabel, 2, 1);
      this._staticsSettingsTableLayoutPanel.Controls.Add(this._poissonLabel, 0, 4);
      this._staticsSettingsTableLayoutPanel.Controls.Add(this._densityUnitLabel, 2, 0);
      this._staticsSettingsTableLayoutPanel.Controls.Add(this._resistanceLabel, 0, 2);
      this._staticsSettingsTableLayoutPanel.Controls.Add(this._thermalExpansionLabel, 0, 3);
      this._staticsSettingsTableLayoutPanel.Controls.Add(this._densityTextBox, 1, 0);
      this._staticsSettingsTableLayoutPanel.Controls.Add(this._thermalExpansionTextBox, 1, 3);
      this._staticsSettingsTableLayoutPanel.Controls.Add(this._resistanceTextBox, 1, 2);
      this._staticsSettingsTableLayoutPanel.Controls.Add(this._youngModulesTextBox, 1, 1);
      this._staticsSettingsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this._staticsSettingsTableLayoutPanel.Location = new System.Drawing.Point(10, 23);
      this._staticsSettingsTableLayoutPanel.Name = "_staticsSettingsTableLayoutPanel";
      this._staticsSettingsTableLayoutPanel.RowCount = 5;
      this._staticsSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._staticsSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._staticsSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._staticsSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._staticsSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._staticsSettingsTableLayoutPanel.Size = new System.Drawing.Size(462, 170);
      this._staticsSettingsTableLayoutPanel.TabIndex = 26;
      // 
      // _densityLabel
      // 
      this._densityLabel.AutoSize = true;
      this._densityLabel.BackColor = System.Drawing.SystemColors.Window;
      this._densityLabel.ForeColor = System.Drawing.SystemColors.WindowText;
      this._densityLabel.Location = new System.Drawing.Point(2, 2);
      this._densityLabel.Margin = new System.Windows.Forms.Padding(2);
      this._densityLabel.MinimumSize = new System.Drawing.Size(0, 12);
      this._densityLabel.Name = "_densityLabel";
      this._densityLabel.Size = new System.Drawing.Size(60, 13);
      this._densityLabel.TabIndex = 16;
      this._densityLabel.Text = "__Density :";
      // 
      // _thermalExpansionUnitLabel
      // 
      this._thermalExpansionUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                  | System.Windows.Forms.AnchorStyles.Left)));
      this._thermalExpansionUnitLabel.AutoSize = true;
      this._thermalExpansionUnitLabel.BackColor = System.Drawing.SystemColors.Window;
      this._thermalExpansionUnitLabel.ForeColor = System.Drawing.SystemColors.WindowText;
      this._thermalExpansionUnitLabel.Location = new System.Drawing.Point(271, 74);
      this._thermalExpansionUnitLabel.Margin = new System.Windows.Forms.Padding(2);
      this._thermalExpansionUnitLabel.MinimumSize = new System.Drawing.Size(0, 12);
      this._thermalExpansionUnitLabel.Name = "_thermalExpansionUnitLabel";
      this._thermalExpansionUnitLabel.Size = new System.Drawing.Size(189, 13);
      this._thermalExpansionUnitLabel.TabIndex = 23;
      this._thermalExpansionUnitLabel.Text = "__1/degC";
      // 
      // _poissonTextBox
      // 
      this._poissonTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                  | System.Windows.Forms.AnchorStyles.Left)));
      this._poissonTextBox.BackColor = System.Drawing.SystemColors.Window;
      this._poissonTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
      this._poissonTextBox.Location = new System.Drawing.Point(167, 98);
      this._poissonTextBox.Margin = new System.Windows.Forms.Padding(2);
      this._poissonTextBox.MaximumSize = new System.Drawing.Size(100, 20);
      this._poissonTextBox.MinimumSize = new System.Drawing.Size(100, 20);
      this._poissonTextBox.Name = "_poissonTextBox";
      this._poissonTextBox.Size = new System.Drawing.Size(100, 20);
      this._poissonTextBox.TabIndex = 25;
      this._poissonTextBox.WordWrap = false;
      this._poissonTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.OnPoissonTextBoxValidating);
      // 
      // _resistanceUnitLabel
      // 
      this._resistanceUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                  | System.Windows.Forms.AnchorStyles.Left)));
      this._resistanceUnitLabel.AutoSize = true;
      this._resistanceUnitLabel.BackColor = System.Drawing.SystemColors.Window;
      this._resistanceUnitLabel.ForeColor = System.Drawing.SystemColors.WindowText;
      this._resistanceUnitLabel.Location = new System.Drawing.Point(271, 50);
      this._resistanceUnitLabel.Margin = new System.Windows.Forms.Padding(2);
      this._resistanceUnitLabel.MinimumSize = new System.Drawing.Size(0, 12);
      this._resistanceUnitLabel.Name = "_resistanceUnitLabel";
      this._resistanceUnitLabel.Size = new System.Drawing.Size(189, 13);
      this._resistanceUnitLabel.TabIndex = 22;
      this._resistanceUnitLabel.Text = "__MPa";
      // 
      // _youngModulesLabel
      // 
      this._youngModulesLabel.AutoSize = true;
      this._youngModulesLabel.BackColor = System.Drawing.SystemColors.Window;
      this._youngModulesLabel.ForeColor = System.Drawing.SystemColors.WindowText;
      this._youngModulesLabel.Location = new System.Drawing.Point(2, 26);
      this._youngModulesLabel.Margin = new System.Windows.Forms.Padding(2);
      this._youngModulesLabel.MinimumSize = new System.Drawing.Size(0, 12);
      this._youngModulesLabel.Name = "_youngModulesLabel";
      this._youngModulesLabel.Size = new System.Drawing.Size(99, 13);
      this._youngModulesLabel.TabIndex = 17;
      this._youngModulesLabel.Text = "__Young Modules :";
      // 
      // _youngModulesUnitLabel
      // 
      this._youngModulesUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                  | System.Windows.Forms.AnchorStyles.Left)));
      this._youngModulesUnitLabel.AutoSize = true;
      this._youngModulesUnitLabel.BackColor = System.Drawing.SystemColors.Window;
      this._youngModulesUnitLabel.ForeColor = System.Drawing.SystemColors.WindowText;
      this._youngModulesUnitLabel.Location = new System.Drawing.Point(271, 26);
      this._youngModulesUnitLabel.Margin = new System.Windows.Forms.Padding(2);
      this._youngModulesUnitLabel.MinimumSize = new System.Drawing.Size(0, 12);
      this._youngModulesUnitLabel.Name = "_youngModulesUnitLabel";
      this._youngModulesUnitLabel.Size = new System.Drawing.Size(189, 13);
      this._youngModulesUnitLabel.TabIndex = 21;
      this._youngModulesUnitLabel.Text = "__MPa";
      // 
      // _poissonLabel
      // 
      this._poissonLabel.AutoSize = true;
      this._poissonLabel.BackColor = System.Drawing.SystemColors.Window;
      this._poissonLabel.ForeColor = System.Drawing.SystemColors.WindowText;
      this._poissonLabel.Location = new System.Drawing.Point(2, 98);
      this._poissonLabel.Margin = new System.Windows.Forms.Padding(2);
      this._poissonLabel.MinimumSize = new System.Drawing.Size(0, 12);
      this._poissonLabel.Name = "_poissonLabel";
      this._poissonLabel.Size = new System.Drawing.Size(62, 13);
      this._poissonLabel.TabIndex = 24;
      this._poissonLabel.Text = "__Poisson: ";
      // 
      // _densityUnitLabel
      // 
      this._densityUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                  | System.Windows.Forms.AnchorStyles.Left)));
      this._densityUnitLabel.AutoSize = true;
      this._densityUnitLabel.BackColor = System.Drawing.SystemColors.Window;
      this._densityUnitLabel.ForeColor = System.Drawing.SystemColors.WindowText;
      this._densityUnitLabel.Location = new System.Drawing.Point(271, 2);
      this._densityUnitLabel.Margin = new System.Windows.Forms.Padding(2);
      this._densityUnitLabel.MinimumSize = new System.Drawing.Size(0, 12);
      this._densityUnitLabel.Name = "_densityUnitLabel";
      this._densityUnitLabel.Size = new System.Drawing.Size(189, 13);
      this._densityUnitLabel.TabIndex = 20;
      this._densityUnitLabel.Text = "__kg/dm³";
      // 
      // _resistanceLabel
      // 
      this._resistanceLabel.AutoSize = true;
      this._resistanceLabel.BackColor = System.Drawing.SystemColors.Window;
      this._resistanceLabel.ForeColor = System.Drawing.SystemColors.WindowText;
      this._resistanceLabel.Location = new System.Drawing.Point(2, 50);
      this._resistanceLabel.Margin = new System.Windows.Forms.Padding(2);
      this._resistanceLabel.MinimumSize = new System.Drawing.Size(0, 12);
      this._resistanceLabel.Name = "_resistanceLabel";
      this._resistanceLabel.Size = new System.Drawing.Size(78, 13);
      this._resistanceLabel.TabIndex = 18;
      this._resistanceLabel.Text = "__Resistance :";
      // 
      // _thermalExpansionLabel
      // 
      this._thermalExpansionLabel.BackColor = System.Drawing.SystemColors.Window;
      this._thermalExpansionLabel.ForeColor = System.Drawing.SystemColors.WindowText;
      this._thermalExpansionLabel.Location = new System.Drawing.Point(2, 74);
      this._thermalExpansionLabel.Margin = new System.Windows.Forms.Padding(2);
      this._thermalExpansionLabel.MinimumSize = new System.Drawing.Size(0, 12);
      this._thermalExpansionLabel.Name = "_thermalExpansionLabel";
      this._thermalExpansionLabel.Size = new System.Drawing.Size(161, 15);
      this._thermalExpansionLabel.TabIndex = 19;
      this._thermalExpansionLabel.Text = "__Thermal Expansion : ";
      // 
      // _densityTextBox
      // 
      this._densityTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                  | System.Windows.Forms.AnchorStyles.Left)));
      this._densityTextBox.BackColor = System.Drawing.SystemColors.Window;
      this._densityTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
      this._densityTextBox.Location = new System.Drawing.Point(167, 2);
      this._densityTextBox.Margin = new System.Windows.Forms.Padding(2);
      this._densityTextBox.MaximumSize = new System.Drawing.Size(100, 20);
      this._densityTextBox.MinimumSize = new System.Drawing.Size(100, 20);
      this._densityTextBox.Name = "_densityTextBox";
      this._densityTextBox.Size = new System.Drawing.Size(100, 20);
      this._densityTextBox.TabIndex = 7;
      this._densityTextBox.WordWrap = false;
      this._densityTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.OnDensityTextBoxValidating);
      // 
      // _thermalExpansionTextBox
      // 
      this._thermalExpansionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                  | System.Windows.Forms.AnchorStyles.Left)));
      this._thermalExpansionTextBox.BackColor = System.Drawing.SystemColors.Window;
      this._thermalExpansionTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
      this._thermalExpansionTextBox.Location = new System.Drawing.Point(167, 74);
      this._thermalExpansionTextBox.Margin = new System.Windows.Forms.Padding(2);
      this._thermalExpansionTextBox.MaximumSize = new System.Drawing.Size(100, 20);
      this._thermalExpansionTextBox.MinimumSize = new System.Drawing.Size(100, 20);
      this._thermalExpansionTextBox.Name = "_thermalExpansionTextBox";
      this._thermalExpansionTextBox.Size = new System.Drawing.Size(100, 20);
      this._thermalExpansionTextBox.TabIndex = 10;
      this._thermalExpansionTextBox.WordWrap = false;
      this._thermalExpansionTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.OnThermalExpansionTextBoxValidating);
      // 
      // _resistanceTextBox
      // 
      this._resistanceTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                  | System.Windows.Forms.AnchorStyles.Left)));
      this._resistanceTextBox.BackColor = System.Drawing.SystemColors.Window;
      this._resistanceTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
      this._resistanceTextBox.Location = new System.Drawing.Point(167, 50);
      this._resistanceTextBox.Margin = new System.Windows.Forms.Padding(2);
      this._resistanceTextBox.MaximumSize = new System.Drawing.Size(100, 20);
      this._resistanceTextBox.MinimumSize = new System.Drawing.Size(100, 20);
      this._resistanceTextBox.Name = "_resistanceTextBox";
      this._resistanceTextBox.Size = new System.Drawing.Size(100, 20);
      this._resistanceTextBox.TabIndex = 9;
      this._resistanceTextBox.WordWrap = false;
      this._resistanceTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.OnResistanceTextBoxValidating);
      // 
      // _youngModulesTextBox
      // 
      this._youngModulesTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                  | System.Windows.Forms.AnchorStyles.Left)));
      this._youngModulesTextBox.BackColor = System.Drawing.SystemColors.Window;
      this._youngModulesTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
      this._youngModulesTextBox.Location = new System.Drawing.Point(167, 26);
      this._youngModulesTextBox.Margin = new System.Windows.Forms.Padding(2);
      this._youngModulesTextBox.MaximumSize = new System.Drawing.Size(100, 20);
      this._youngModulesTextBox.MinimumSize = new System.Drawing.Size(100, 20);
      this._youngModulesTextBox.Name = "_youngModulesTextBox";
      this._youngModulesTextBox.Size = new System.Drawing.Size(100, 20);
      this._youngModulesTextBox.TabIndex = 8;
      this._youngModulesTextBox.WordWrap = false;
      this._youngModulesTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.OnYoungModulesTextBoxValidating);
      // 
      // GroupBox_Thermal
      // 
      this.GroupBox_Thermal.Controls.Add(this.TextBox_HeatMass);
      this.GroupBox_Thermal.Controls.Add(this.TextBox_ConductivityVariation);
      this.GroupBox_Thermal.Controls.Add(this.TextBox_Conductivity);
      this.GroupBox_Thermal.Controls.Add(this.TextBox_Viscosity);
      this.GroupBox_Thermal.Controls.Add(this.TextBox_ViscosityVariation);
      this.GroupBox_Thermal.Controls.Add(this.TextBox_VolumicMassVariation);
      this.GroupBox_Thermal.Controls.Add(this.TextBox_VolumicMass);
      this.GroupBox_Thermal.Controls.Add(this.Label_HeatMass);
      this.GroupBox_Thermal.Controls.Add(this.Label_ConductivityVariation);
      this.GroupBox_Thermal.Controls.Add(this.Label_Conductivity);
      this.GroupBox_Thermal.Controls.Add(this.Label_ViscosityVariation);
      this.GroupBox_Thermal.Controls.Add(this.Label_Viscosity);
      this.GroupBox_Thermal.Controls.Add(this.Label_VolumicMassVariation);
      this.GroupBox_Thermal.Controls.Add(this.Label_VolumicMass);
      this.GroupBox_Thermal.Dock = System.Windows.Forms.DockStyle.Fill;
      this.GroupBox_Thermal.Location = new System.Drawing.Point(3, 210);
      this.GroupBox_Thermal.Name = "GroupBox_Thermal";
      this.GroupBox_Thermal.Size = new System.Drawing.Size(480, 201);
      this.GroupBox_Thermal.TabIndex = 3;
      this.GroupBox_Thermal.TabStop = false;
      this.GroupBox_Thermal.Text = "__Thermals";
      // 
      // TextBox_HeatMass
      // 
      this.TextBox_HeatMass.Location = new System.Drawing.Point(176, 174);
      this.TextBox_HeatMass.Name = "TextBox_HeatMass";
      this.TextBox_HeatMass.Size = new System.Drawing.Size(100, 20);
      this.TextBox_HeatMass.TabIndex = 6;
      this.TextBox_HeatMass.Leave += new System.EventHandler(this.TextBox_HeatMass_Leave);
      // 
      // TextBox_ConductivityVariation
      // 
      this.TextBox_ConductivityVariation.Location = new System.Drawing.Point(176, 148);
      this.TextBox_ConductivityVariation.Name = "TextBox_ConductivityVariation";
      this.TextBox_ConductivityVariation.Size = new System.Drawing.Size(100, 20);
      this.TextBox_ConductivityVariation.TabIndex = 5;
      this.TextBox_ConductivityVariation.Leave += new System.EventHandler(this.TextBox_ConductivityVariation_Leave);
      // 
      // TextBox_Conductivity
      // 
      this.TextBox_Conductivity.Location = new System.Drawing.Point(176, 122);
      this.TextBox_Conductivity.Name = "TextBox_Conductivity";
      this.TextBox_Conductivity.Size = new System.Drawing.Size(100, 20);
      this.TextBox_Conductivity.TabIndex = 4;
      this.TextBox_Conductivity.Leave += new System.EventHandler(this.TextBox_Conductivity_Leave);
      // 
      // TextBox_Viscosity
      // 
      this.TextBox_Viscosity.Location = new System.Drawing.Point(176, 70);
      this.TextBox_Viscosity.Name = "TextBox_Viscosity";
      this.TextBox_Viscosity.Size = new System.Drawing.Size(100, 20);
      this.TextBox_Viscosity.TabIndex = 2;
      this.TextBox_Viscosity.Leave += new System.EventHandler(this.TextBox_Viscosity_Leave);
      // 
      // TextBox_ViscosityVariation
      // 
      this.TextBox_ViscosityVariation.Location = new System.Drawing.Point(176, 96);
      this.TextBox_ViscosityVariation.Name = "TextBox_ViscosityVariation";
      this.TextBox_ViscosityVariation.Size = new System.Drawing.Size(100, 20);
      this.TextBox_ViscosityVariation.TabIndex = 3;
      this.TextBox_ViscosityVariation.Leave += new System.EventHandler(this.TextBox_ViscosityVariation_Leave);
      // 
      // TextBox_VolumicMassVariation
      // 
      this.TextBox_VolumicMassVariation.Location = new System.Drawing.Point(176, 44);
      this.TextBox_VolumicMassVariation.Name = "TextBox_VolumicMassVariation";
      this.TextBox_VolumicMassVariation.Size = new System.Drawing.Size(100, 20);
      this.TextBox_VolumicMassVariation.TabIndex = 1;
      this.TextBox_VolumicMassVariation.Leave += new System.EventHandler(this.TextBox_VolumicMassVariation_Leave);
      // 
      // TextBox_VolumicMass
      // 
      this.TextBox_VolumicMass.Location = new System.Drawing.Point(176, 18);
      this.TextBox_VolumicMass.Name = "TextBox_VolumicMass";
      this.TextBox_VolumicMass.Size = new System.Drawing.Size(100, 20);
      this.TextBox_VolumicMass.TabIndex = 0;
      this.TextBox_VolumicMass.Leave += new System.EventHandler(this.TextBox_VolumicMass_Leave);
      // 
      // Label_HeatMass
      // 
      this.Label_HeatMass.AutoSize = true;
      this.Label_HeatMass.Location = new System.Drawing.Point(11, 177);
      this.Label_HeatMass.Name = "Label_HeatMass";
      this.Label_HeatMass.Size = new System.Drawing.Size(70, 13);
      this.Label_HeatMass.TabIndex = 6;
      this.Label_HeatMass.Text = "__Heat Mass";
      // 
      // Label_ConductivityVariation
      // 
      this.Label_ConductivityVariation.AutoSize = true;
      this.Label_ConductivityVariation.Location = new System.Drawing.Point(11, 151);
      this.Label_ConductivityVariation.Name = "Label_ConductivityVariation";
      this.Label_ConductivityVariation.Size = new System.Drawing.Size(121, 13);
      this.Label_ConductivityVariation.TabIndex = 5;
      this.Label_ConductivityVariation.Text = "__Conductivity Variation";
      // 
      // Label_Conductivity
      // 
      this.Label_Conductivity.AutoSize = true;
      this.Label_Conductivity.Location = new System.Drawing.Point(11, 125);
      this.Label_Conductivity.Name = "Label_Conductivity";
      this.Label_Conductivity.Size = new System.Drawing.Size(77, 13);
      this.Label_Conductivity.TabIndex = 4;
      this.Label_Conductivity.Text = "__Conductivity";
      // 
      // Label_ViscosityVariation
      // 
      this.Label_ViscosityVariation.AutoSize = true;
      this.Label_ViscosityVariation.Location = new System.Drawing.Point(11, 99);
      this.Label_ViscosityVariation.Name = "Label_ViscosityVariation";
      this.Label_ViscosityVariation.Size = new System.Drawing.Size(104, 13);
      this.Label_ViscosityVariation.TabIndex = 3;
      this.Label_ViscosityVariation.Text = "__Viscosity Variation";
      // 
      // Label_Viscosity
      // 
      this.Label_Viscosity.AutoSize = true;
      this.Label_Viscosity.Location = new System.Drawing.Point(11, 73);
      this.Label_Viscosity.Name = "Label_Viscosity";
      this.Label_Viscosity.Size = new System.Drawing.Size(60, 13);
      this.Label_Viscosity.TabIndex = 2;
      this.Label_Viscosity.Text = "__Viscosity";
      // 
      // Label_VolumicMassVariation
      // 
      this.Label_VolumicMassVariation.AutoSize = true;
      this.Label_VolumicMassVariation.Location = new System.Drawing.Point(11, 47);
      this.Label_VolumicMassVariation.Name = "Label_VolumicMassVariation";
      this.Label_VolumicMassVariation.Size = new System.Drawing.Size(128, 13);
      this.Label_VolumicMassVariation.TabIndex = 1;
      this.Label_VolumicMassVariation.Text = "__Volumic Mass Variation";
      // 
      // Label_VolumicMass
      // 
      this.Label_VolumicMass.AutoSize = true;
      this.Label_VolumicMass.Location = new System.Drawing.Point(11, 21);
      this.Label_VolumicMass.Name = "Label_VolumicMass";
      this.Label_VolumicMass.Size = new System.Drawing.Size(87, 13);
      this.Label_VolumicMass.TabIndex = 0;
      this.Label_VolumicMass.Text = "__Volumic Mass:";
      // 
      // _generalGroupBox
      // 
      this._generalGroupBox.Controls.Add(this._generalSettingsTableLayoutPanel);
      this._generalGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
      this._generalGroupBox.Location = new System.Drawing.Point(10, 10);
      this._generalGroupBox.Margin = new System.Windows.Forms.Padding(2);
      this._generalGroupBox.Name = "_generalGroupBox";
      this._generalGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this._generalGroupBox.Size = new System.Drawing.Size(821, 198);
      this._generalGroupBox.TabIndex = 0;
      this._generalGroupBox.TabStop = false;
      this._generalGroupBox.Text = "__General Settings";
      // 
      // _generalSettingsTableLayoutPanel
      // 
      this._generalSettingsTableLayoutPanel.ColumnCount = 4;
      this._generalSettingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this._generalSettingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this._generalSettingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this._generalSettingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this._generalSettingsTableLayoutPanel.Controls.Add(this._parentMaterialComboBox, 1, 4);
      this._generalSettingsTableLayoutPanel.Controls.Add(this._mappedToLabel, 0, 4);
      this._generalSettingsTableLayoutPanel.Controls.Add(this._fieldIndexText, 1, 3);
      this._generalSettingsTableLayoutPanel.Controls.Add(this._descriptionLabel, 0, 1);
      this._generalSettingsTableLayoutPanel.Controls.Add(this._gabiCodeLabel, 0, 2);
      this._generalSettingsTableLayoutPanel.Controls.Add(this._fieldIndexLabel, 0, 3);
      this._generalSettingsTableLayoutPanel.Controls.Add(this._codeFlowLayoutPanel, 1, 0);
      this._generalSettingsTableLayoutPanel.Controls.Add(this._descriptionFlowLayoutPanel, 1, 1);
      this._generalSettingsTableLayoutPanel.Controls.Add(this._gabiCodeFlowLayoutPanel, 1, 2);
      this._generalSettingsTableLayoutPanel.Controls.Add(this._codeLabel, 0, 0);
      this._generalSettingsTableLayoutPanel.Controls.Add(this._drawingIdLabel, 2, 3);
      this._generalSettingsTableLayoutPanel.Controls.Add(this._drawingsComboBox, 3, 3);
      this._generalSettingsTableLayoutPanel.Controls.Add(this._materialTypeComboBox, 1, 5);
      this._generalSettingsTableLayoutPanel.Controls.Add(this._materialTypeLabel, 0, 5);
      this._generalSettingsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this._generalSettingsTableLayoutPanel.Location = new System.Drawing.Point(3, 16);
      this._generalSettingsTableLayoutPanel.Name = "_generalSettingsTableLayoutPanel";
      this._generalSettingsTableLayoutPanel.RowCount = 6;
      this._generalSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._generalSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._generalSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._generalSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._generalSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._generalSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._generalSettingsTableLayoutPanel.Size = new System.Drawing.Size(815, 179);
      this._generalSettingsTableLayoutPanel.TabIndex = 53;
      // 
      // _parentMaterialComboBox
      // 
      this._parentMaterialComboBox.FormattingEnabled = true;
      this._parentMaterialComboBox.Location = new System.Drawing.Point(95, 124);
      this._parentMaterialComboBox.Name = "_parentMaterialComboBox";
      this._parentMaterialComboBox.Size = new System.Drawing.Size(221, 21);
      this._parentMaterialComboBox.TabIndex = 52;
      // 
      // _mappedToLabel
      // 
      this._mappedToLabel.AutoSize = true;
      this._mappedToLabel.Location = new System.Drawing.Point(3, 121);
      this._mappedToLabel.Name = "_mappedToLabel";
      this._mappedToLabel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
      this._mappedToLabel.Size = new System.Drawing.Size(86, 18);
      this._mappedToLabel.TabIndex = 51;
      this._mappedToLabel.Text = "__Is mapped to :";
      // 
      // _fieldIndexText
      // 
      this._fieldIndexText.BackColor = System.Drawing.SystemColors.Window;
      this._fieldIndexText.Cursor = System.Windows.Forms.Cursors.Default;
      this._fieldIndexText.ForeColor = System.Drawing.SystemColors.WindowText;
      this._fieldIndexText.Location = new System.Drawing.Point(95, 97);
      this._fieldIndexText.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
      this._fieldIndexText.Name = "_fieldIndexText";
      this._fieldIndexText.Size = new System.Drawing.Size(80, 20);
      this._fieldIndexText.TabIndex = 17;
      // 
      // _descriptionLabel
      // 
      this._descriptionLabel.AutoSize = true;
      this._descriptionLabel.BackColor = System.Drawing.SystemColors.Window;
      this._descriptionLabel.ForeColor = System.Drawing.SystemColors.WindowText;
      this._descriptionLabel.Location = new System.Drawing.Point(2, 34);
      this._descriptionLabel.Margin = new System.Windows.Forms.Padding(2);
      this._descriptionLabel.MinimumSize = new System.Drawing.Size(0, 12);
      this._descriptionLabel.Name = "_descriptionLabel";
      this._descriptionLabel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
      this._descriptionLabel.Size = new System.Drawing.Size(81, 18);
      this._descriptionLabel.TabIndex = 1;
      this._descriptionLabel.Text = "__Description : ";
      // 
      // _gabiCodeLabel
      // 
      this._gabiCodeLabel.AutoSize = true;
      this._gabiCodeLabel.BackColor = System.Drawing.SystemColors.Window;
      this._gabiCodeLabel.ForeColor = System.Drawing.SystemColors.WindowText;
      this._gabiCodeLabel.Location = new System.Drawing.Point(2, 66);
      this._gabiCodeLabel.Margin = new System.Windows.Forms.Padding(2);
      this._gabiCodeLabel.MinimumSize = new System.Drawing.Size(0, 12);
      this._gabiCodeLabel.Name = "_gabiCodeLabel";
      this._gabiCodeLabel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
      this._gabiCodeLabel.Size = new System.Drawing.Size(78, 18);
      this._gabiCodeLabel.TabIndex = 6;
      this._gabiCodeLabel.Text = "__GABI Code :";
      // 
      // _fieldIndexLabel
      // 
      this._fieldIndexLabel.AutoSize = true;
      this._fieldIndexLabel.BackColor = System.Drawing.SystemColors.Window;
      this._fieldIndexLabel.ForeColor = System.Drawing.SystemColors.WindowText;
      this._fieldIndexLabel.Location = new System.Drawing.Point(3, 94);
      this._fieldIndexLabel.Name = "_fieldIndexLabel";
      this._fieldIndexLabel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
      this._fieldIndexLabel.Size = new System.Drawing.Size(73, 18);
      this._fieldIndexLabel.TabIndex = 20;
      this._fieldIndexLabel.Text = "__Field Index:";
      // 
      // _codeFlowLayoutPanel
      // 
      this._codeFlowLayoutPanel.AutoSize = true;
      this._generalSettingsTableLayoutPanel.SetColumnSpan(this._codeFlowLayoutPanel, 3);
      this._codeFlowLayoutPanel.Controls.Add(this._showHistoryButton);
      this._codeFlowLayoutPanel.Controls.Add(this._codeTextBox);
      this._codeFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this._codeFlowLayoutPanel.Location = new System.Drawing.Point(95, 3);
      this._codeFlowLayoutPanel.Name = "_codeFlowLayoutPanel";
      this._codeFlowLayoutPanel.Size = new System.Drawing.Size(717, 26);
      this._codeFlowLayoutPanel.TabIndex = 53;
      // 
      // _showHistoryButton
      // 
      this._showHistoryButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this._showHistoryButton.BackColor = System.Drawing.Color.Transparent;
      this._showHistoryButton.ForeColor = System.Drawing.SystemColors.WindowText;
      this._showHistoryButton.Image = ((System.Drawing.Image)(resources.GetObject("_showHistoryButton.Image")));
      this._showHistoryButton.Location = new System.Drawing.Point(3, 3);
      this._showHistoryButton.MaximumSize = new System.Drawing.Size(20, 20);
      this._showHistoryButton.MinimumSize = new System.Drawing.Size(20, 20);
      this._showHistoryButton.Name = "_showHistoryButton";
      this._showHistoryButton.Size = new System.Drawing.Size(20, 20);
      this._showHistoryButton.TabIndex = 0;
      this._showHistoryButton.UseVisualStyleBackColor = false;
      this._showHistoryButton.Click += new System.EventHandler(this.OnHistoryButtonClick);
      // 
      // _codeTextBox
      // 
      this._codeTextBox.BackColor = System.Drawing.SystemColors.Window;
      this._codeTextBox.Enabled = false;
      this._codeTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._codeTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
      this._codeTextBox.Location = new System.Drawing.Point(29, 3);
      this._codeTextBox.MaxLength = 55;
      this._codeTextBox.MinimumSize = new System.Drawing.Size(4, 20);
      this._codeTextBox.Name = "_codeTextBox";
      this._codeTextBox.Size = new System.Drawing.Size(307, 20);
      this._codeTextBox.TabIndex = 49;
      this._codeTextBox.WordWrap = false;
      // 
      // _descriptionFlowLayoutPanel
      // 
      this._descriptionFlowLayoutPanel.AutoSize = true;
      this._generalSettingsTableLayoutPanel.SetColumnSpan(this._descriptionFlowLayoutPanel, 3);
      this._descriptionFlowLayoutPanel.Controls.Add(this._descriptionTextBox);
      this._descriptionFlowLayoutPanel.Controls.Add(this._editDescriptionButton);
      this._descriptionFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this._descriptionFlowLayoutPanel.Location = new System.Drawing.Point(95, 35);
      this._descriptionFlowLayoutPanel.Name = "_descriptionFlowLayoutPanel";
      this._descriptionFlowLayoutPanel.Size = new System.Drawing.Size(717, 26);
      this._descriptionFlowLayoutPanel.TabIndex = 54;
      // 
      // _descriptionTextBox
      // 
      this._descriptionTextBox.BackColor = System.Drawing.SystemColors.Window;
      this._descriptionTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
      this._descriptionTextBox.Location = new System.Drawing.Point(2, 2);
      this._descriptionTextBox.Margin = new System.Windows.Forms.Padding(2);
      this._descriptionTextBox.MinimumSize = new System.Drawing.Size(4, 16);
      this._descriptionTextBox.Name = "_descriptionTextBox";
      this._descriptionTextBox.Size = new System.Drawing.Size(334, 20);
      this._descriptionTextBox.TabIndex = 0;
      this._descriptionTextBox.WordWrap = false;
      this._descriptionTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.OnDescriptionTextBoxValidating);
      // 
      // _editDescriptionButton
      // 
      this._editDescriptionButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this._editDescriptionButton.BackColor = System.Drawing.Color.Transparent;
      this._editDescriptionButton.ForeColor = System.Drawing.SystemColors.WindowText;
      this._editDescriptionButton.Image = ((System.Drawing.Image)(resources.GetObject("_editDescriptionButton.Image")));
      this._editDescriptionButton.Location = new System.Drawing.Point(341, 3);
      this._editDescriptionButton.MaximumSize = new System.Drawing.Size(20, 20);
      this._editDescriptionButton.MinimumSize = new System.Drawing.Size(20, 20);
      this._editDescriptionButton.Name = "_editDescriptionButton";
      this._editDescriptionButton.Size = new System.Drawing.Size(20, 20);
      this._editDescriptionButton.TabIndex = 1;
      this._editDescriptionButton.UseVisualStyleBackColor = false;
      this._editDescriptionButton.Click += new System.EventHandler(this.OnEditDescriptionButtonClick);
      // 
      // _gabiCodeFlowLayoutPanel
      // 
      this._gabiCodeFlowLayoutPanel.AutoSize = true;
      this._generalSettingsTableLayoutPanel.SetColumnSpan(this._gabiCodeFlowLayoutPanel, 3);
      this._gabiCodeFlowLayoutPanel.Controls.Add(this._gabiCodePart1TextBox);
      this._gabiCodeFlowLayoutPanel.Controls.Add(this.ccsLabel1);
      this._gabiCodeFlowLayoutPanel.Controls.Add(this._gabiCodePart2TextBox);
      this._gabiCodeFlowLayoutPanel.Controls.Add(this.ccsLabel2);
      this._gabiCodeFlowLayoutPanel.Controls.Add(this._gabiCodePart3TextBox);
      this._gabiCodeFlowLayoutPanel.Controls.Add(this.ccsLabel3);
      this._gabiCodeFlowLayoutPanel.Controls.Add(this._gabiCodePart4TextBox);
      this._gabiCodeFlowLayoutPanel.Controls.Add(this.ccsLabel4);
      this._gabiCodeFlowLayoutPanel.Controls.Add(this._gabiCodePart5TextBox);
      this._gabiCodeFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this._gabiCodeFlowLayoutPanel.Location = new System.Drawing.Point(95, 67);
      this._gabiCodeFlowLayoutPanel.Name = "_gabiCodeFlowLayoutPanel";
      this._gabiCodeFlowLayoutPanel.Size = new System.Drawing.Size(717, 24);
      this._gabiCodeFlowLayoutPanel.TabIndex = 55;
      // 
      // _gabiCodePart1TextBox
      // 
      this._gabiCodePart1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                  | System.Windows.Forms.AnchorStyles.Left)));
      this._gabiCodePart1TextBox.BackColor = System.Drawing.SystemColors.Window;
      this._gabiCodePart1TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
      this._gabiCodePart1TextBox.Location = new System.Drawing.Point(2, 2);
      this._gabiCodePart1TextBox.Margin = new System.Windows.Forms.Padding(2);
      this._gabiCodePart1TextBox.MaximumSize = new System.Drawing.Size(80, 20);
      this._gabiCodePart1TextBox.MaxLength = 8;
      this._gabiCodePart1TextBox.MinimumSize = new System.Drawing.Size(80, 20);
      this._gabiCodePart1TextBox.Name = "_gabiCodePart1TextBox";
      this._gabiCodePart1TextBox.Size = new System.Drawing.Size(80, 20);
      this._gabiCodePart1TextBox.TabIndex = 2;
      this._gabiCodePart1TextBox.WordWrap = false;
      this._gabiCodePart1TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.OnGabiCodeTextBoxValidating);
      // 
      // ccsLabel1
      // 
      this.ccsLabel1.AutoSize = true;
      this.ccsLabel1.BackColor = System.Drawing.SystemColors.Window;
      this.ccsLabel1.ForeColor = System.Drawing.SystemColors.WindowText;
      this.ccsLabel1.Location = new System.Drawing.Point(86, 2);
      this.ccsLabel1.Margin = new System.Windows.Forms.Padding(2);
      this.ccsLabel1.MinimumSize = new System.Drawing.Size(0, 12);
      this.ccsLabel1.Name = "ccsLabel1";
      this.ccsLabel1.Size = new System.Drawing.Size(10, 13);
      this.ccsLabel1.TabIndex = 17;
      this.ccsLabel1.Text = "-";
      // 
      // _gabiCodePart2TextBox
      // 
      this._gabiCodePart2TextBox.BackColor = System.Drawing.SystemColors.Window;
      this._gabiCodePart2TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
      this._gabiCodePart2TextBox.Location = new System.Drawing.Point(100, 2);
      this._gabiCodePart2TextBox.Margin = new System.Windows.Forms.Padding(2);
      this._gabiCodePart2TextBox.MaxLength = 4;
      this._gabiCodePart2TextBox.MinimumSize = new System.Drawing.Size(4, 20);
      this._gabiCodePart2TextBox.Name = "_gabiCodePart2TextBox";
      this._gabiCodePart2TextBox.Size = new System.Drawing.Size(62, 20);
      this._gabiCodePart2TextBox.TabIndex = 3;
      this._gabiCodePart2TextBox.WordWrap = false;
      // 
      // ccsLabel2
      // 
      this.ccsLabel2.AutoSize = true;
      this.ccsLabel2.BackColor = System.Drawing.SystemColors.Window;
      this.ccsLabel2.ForeColor = System.Drawing.SystemColors.WindowText;
      this.ccsLabel2.Location = new System.Drawing.Point(166, 2);
      this.ccsLabel2.Margin = new System.Windows.Forms.Padding(2);
      this.ccsLabel2.MinimumSize = new System.Drawing.Size(0, 12);
      this.ccsLabel2.Name = "ccsLabel2";
      this.ccsLabel2.Size = new System.Drawing.Size(10, 13);
      this.ccsLabel2.TabIndex = 18;
      this.ccsLabel2.Text = "-";
      // 
      // _gabiCodePart3TextBox
      // 
      this._gabiCodePart3TextBox.BackColor = System.Drawing.SystemColors.Window;
      this._gabiCodePart3TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
      this._gabiCodePart3TextBox.Location = new System.Drawing.Point(180, 2);
      this._gabiCodePart3TextBox.Margin = new System.Windows.Forms.Padding(2);
      this._gabiCodePart3TextBox.MaxLength = 4;
      this._gabiCodePart3TextBox.MinimumSize = new System.Drawing.Size(4, 20);
      this._gabiCodePart3TextBox.Name = "_gabiCodePart3TextBox";
      this._gabiCodePart3TextBox.Size = new System.Drawing.Size(62, 20);
      this._gabiCodePart3TextBox.TabIndex = 4;
      this._gabiCodePart3TextBox.WordWrap = false;
      // 
      // ccsLabel3
      // 
      this.ccsLabel3.AutoSize = true;
      this.ccsLabel3.BackColor = System.Drawing.SystemColors.Window;
      this.ccsLabel3.ForeColor = System.Drawing.SystemColors.WindowText;
      this.ccsLabel3.Location = new System.Drawing.Point(246, 2);
      this.ccsLabel3.Margin = new System.Windows.Forms.Padding(2);
      this.ccsLabel3.MinimumSize = new System.Drawing.Size(0, 12);
      this.ccsLabel3.Name = "ccsLabel3";
      this.ccsLabel3.Size = new System.Drawing.Size(10, 13);
      this.ccsLabel3.TabIndex = 19;
      this.ccsLabel3.Text = "-";
      // 
      // _gabiCodePart4TextBox
      // 
      this._gabiCodePart4TextBox.BackColor = System.Drawing.SystemColors.Window;
      this._gabiCodePart4TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
      this._gabiCodePart4TextBox.Location = new System.Drawing.Point(260, 2);
      this._gabiCodePart4TextBox.Margin = new System.Windows.Forms.Padding(2);
      this._gabiCodePart4TextBox.MaxLength = 4;
      this._gabiCodePart4TextBox.MinimumSize = new System.Drawing.Size(4, 20);
      this._gabiCodePart4TextBox.Name = "_gabiCodePart4TextBox";
      this._gabiCodePart4TextBox.Size = new System.Drawing.Size(62, 20);
      this._gabiCodePart4TextBox.TabIndex = 5;
      this._gabiCodePart4TextBox.WordWrap = false;
      // 
      // ccsLabel4
      // 
      this.ccsLabel4.AutoSize = true;
      this.ccsLabel4.BackColor = System.Drawing.SystemColors.Window;
      this.ccsLabel4.ForeColor = System.Drawing.SystemColors.WindowText;
      this.ccsLabel4.Location = new System.Drawing.Point(326, 2);
      this.ccsLabel4.Margin = new System.Windows.Forms.Padding(2);
      this.ccsLabel4.MinimumSize = new System.Drawing.Size(0, 12);
      this.ccsLabel4.Name = "ccsLabel4";
      this.ccsLabel4.Size = new System.Drawing.Size(10, 13);
      this.ccsLabel4.TabIndex = 23;
      this.ccsLabel4.Text = "-";
      // 
      // _gabiCodePart5TextBox
      // 
      this._gabiCodePart5TextBox.BackColor = System.Drawing.SystemColors.Window;
      this._gabiCodePart5TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
      this._gabiCodePart5TextBox.Location = new System.Drawing.Point(340, 2);
      this._gabiCodePart5TextBox.Margin = new System.Windows.Forms.Padding(2);
      this._gabiCodePart5TextBox.MaxLength = 12;
      this._gabiCodePart5TextBox.MinimumSize = new System.Drawing.Size(4, 20);
      this._gabiCodePart5TextBox.Name = "_gabiCodePart5TextBox";
      this._gabiCodePart5TextBox.Size = new System.Drawing.Size(149, 20);
      this._gabiCodePart5TextBox.TabIndex = 6;
      this._gabiCodePart5TextBox.WordWrap = false;
      // 
      // _codeLabel
      // 
      this._codeLabel.AutoSize = true;
      this._codeLabel.BackColor = System.Drawing.SystemColors.Window;
      this._codeLabel.ForeColor = System.Drawing.SystemColors.WindowText;
      this._codeLabel.Location = new System.Drawing.Point(3, 0);
      this._codeLabel.Name = "_codeLabel";
      this._codeLabel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
      this._codeLabel.Size = new System.Drawing.Size(47, 18);
      this._codeLabel.TabIndex = 50;
      this._codeLabel.Text = "__Code:";
      // 
      // _drawingIdLabel
      // 
      this._drawingIdLabel.AutoSize = true;
      this._drawingIdLabel.Location = new System.Drawing.Point(437, 94);
      this._drawingIdLabel.Name = "_drawingIdLabel";
      this._drawingIdLabel.Padding = new System.Windows.Forms.Padding(50, 5, 0, 0);
      this._drawingIdLabel.Size = new System.Drawing.Size(157, 18);
      this._drawingIdLabel.TabIndex = 56;
      this._drawingIdLabel.Text = "__Material drawing id";
      // 
      // _drawingsComboBox
      // 
      this._drawingsComboBox.FormattingEnabled = true;
      this._drawingsComboBox.Location = new System.Drawing.Point(600, 97);
      this._drawingsComboBox.Name = "_drawingsComboBox";
      this._drawingsComboBox.Size = new System.Drawing.Size(168, 21);
      this._drawingsComboBox.TabIndex = 57;
      this._drawingsComboBox.SelectedIndexChanged += new System.EventHandler(this._drawingsComboBox_SelectedIndexChanged);
      // 
      // _materialTypeComboBox
      // 
      this._materialTypeComboBox.DropDownWidth = 300;
      this._materialTypeComboBox.FormattingEnabled = true;
      this._materialTypeComboBox.Location = new System.Drawing.Point(95, 151);
      this._materialTypeComboBox.Name = "_materialTypeComboBox";
      this._materialTypeComboBox.Size = new System.Drawing.Size(336, 21);
      this._materialTypeComboBox.TabIndex = 60;
      // 
      // _materialTypeLabel
      // 
      this._materialTypeLabel.AutoSize = true;
      this._materialTypeLabel.Location = new System.Drawing.Point(3, 148);
      this._materialTypeLabel.Name = "_materialTypeLabel";
      this._materialTypeLabel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
      this._materialTypeLabel.Size = new System.Drawing.Size(79, 18);
      this._materialTypeLabel.TabIndex = 59;
      this._materialTypeLabel.Text = "__Material type";
      // 
      // _errorProvider
      // 
      this._errorProvider.ContainerControl = this;
      // 
      // contextMenuStrip1
      // 
      this.contextMenuStrip1.Name = "contextMenuStrip1";
      this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
      // 
      // Dlg_WU_Material
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Window;
      this.Controls.Add(this._mainPanel);
      this.Cursor = System.Windows.Forms.Cursors.Default;
      this.ForeColor = System.Drawing.SystemColors.WindowText;
      this.Name = "Dlg_WU_Material";
      this.Size = new System.Drawing.Size(841, 753);
      this._mainPanel.ResumeLayout(false);
      this._materialGroupBox.ResumeLayout(false);
      this._materialGroupsTableLayoutPanel.ResumeLayout(false);
      this._materialGroupsTableLayoutPanel.PerformLayout();
      this._groupsTableLayout.ResumeLayout(false);
      this.TableLayoutPanel_PhysicalData.ResumeLayout(false);
      this._staticsGroupBox.ResumeLayout(false);
      this._staticsSettingsTableLayoutPanel.ResumeLayout(false);
      this._staticsSettingsTableLayoutPanel.PerformLayout();
      this.GroupBox_Thermal.ResumeLayout(false);
      this.GroupBox_Thermal.PerformLayout();
      this._generalGroupBox.ResumeLayout(false);
      this._generalSettingsTableLayoutPanel.ResumeLayout(false);
      this._generalSettingsTableLayoutPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._fieldIndexText)).EndInit();
      this._codeFlowLayoutPanel.ResumeLayout(false);
      this._codeFlowLayoutPanel.PerformLayout();
      this._descriptionFlowLayoutPanel.ResumeLayout(false);
      this._descriptionFlowLayoutPanel.PerformLayout();
      this._gabiCodeFlowLayoutPanel.ResumeLayout(false);
      this._gabiCodeFlowLayoutPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    #region Callbacks
    /// <summary>
    /// Runs whenever the description box validates. The box text reaches the material only through
    /// SaveMaterial or the edit button.
    /// </summary>
    private void OnDescriptionTextBoxValidating(object sender, CancelEventArgs e)
    {
        _material.WritePropertyToCCSObject();
    }

    private void OnGabiCodeTextBoxValidating(object sender, CancelEventArgs e)
    {

    }
    private void OnDensityTextBoxValidating(object sender, CancelEventArgs e)
    {
        try
        {
            double testDouble = Convert.ToDouble(_densityTextBox.Text);
            _errorProvider.SetError(_densityTextBox, "");
        }
        catch(FormatException)
        {
            _errorProvider.SetError(_densityTextBox, "The Value is not Valid" );
        }
    }

    private void OnYoungModulesTextBoxValidating(object sender, CancelEventArgs e)
    {
        try
        {
            double testDouble = Convert.ToDouble(_youngModulesTextBox.Text);

            _errorProvider.SetError(_youngModulesTextBox, "");
        }
        catch(FormatException)
        {
            _errorProvider.SetError(_youngModulesTextBox, "The Value is not Valid" );
        }
    }

    private void OnResistanceTextBoxValidating(object sender, CancelEventArgs e)
    {
        try
        {
            double testDouble = Convert.ToDouble(_resistanceTextBox.Text);

            _errorProvider.SetError(_resistanceTextBox, "");
        }
        catch(FormatException)
        {
            _errorProvider.SetError(_resistanceTextBox, "The Value is not Valid" );
        }
    }

    private void OnThermalExpansionTextBoxValidating(object sender, CancelEventArgs e)
    {
        try
        {
            double testDouble = Convert.ToDouble(_thermalExpansionTextBox.Text);

            _errorProvider.SetError(_thermalExpansionTextBox, "");
        }
        catch(FormatException)
        {
            _errorProvider.SetError(_thermalExpansionTextBox, "The Value is not Valid" );
        }
    }

    private void OnPoissonTextBoxValidating(object sender, CancelEventArgs e)
    {
        try
        {
            double testDouble = Convert.ToDouble(_poissonTextBox.Text);

            _errorProvider.SetError(_poissonTextBox, "");
        }
        catch(FormatException)
        {
            _errorProvider.SetError(_poissonTextBox, "The Value is not Valid" );
        }
    }

    private void OnHistoryButtonClick(object sender, System.EventArgs e)
    {
        // BeginInvoke posts the call to the control's message queue, so the information editing
        // runs after the click handler has returned.
        BeginInvoke(new MFCallBack( OnHistoryButtonDoClick));
    }

    private void OnHistoryButtonDoClick()
    {        
      if (_material != null)
      {
        _material.EditObjectInfo();
      }
    }
    private void OnEditDescriptionButtonClick(object sender, System.EventArgs e) //<! Edit Button Click Event
    {
        BeginInvoke(new MFCallBack(OnEditDescriptionButtonDoClick));
    }

    private void OnEditDescriptionButtonDoClick()
    {
      if (_material != null)
      {
          // The box text is pushed into the material first so the language editing starts from
          // what is typed. The possibly changed description is then read back into the box.
          _material.Description = _descriptionTextBox.Text;
          _material.LanguageObjectInfo();
          _descriptionTextBox.Text = _material.Description;
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Managed parts are released only on an explicit dispose. base.Dispose runs in finally, so
      // the base control is released even when Dispose_ throws.
      if (disposing)
      {
        try
        {
            Dispose_();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        try
        {
            Finalize_();
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }
    #endregion
  }
}
