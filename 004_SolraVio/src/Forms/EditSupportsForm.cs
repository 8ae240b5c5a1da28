/*
 * Edits the static supports of a set of vertices live in the 3D scene. A constructor gathers the
 * supports being edited into _currentSupports and keeps copies of their earlier state in
 * _previousSupports. Init then fills the support type, clearance angle and panel lists from the
 * covering faces that touch those vertices. Every later change of a control goes through
 * ApplyChanges, which rebuilds all current supports with the chosen type and direction. Closing
 * with OK keeps the result; any other close removes the current supports and restores the copies.
 * Exit is then told which of the two happened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Framework3D.VirtualDatabase;
using Kernel.dotnet.Framework;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils.Collections;
using Kernel.dotnet.Wireframe;
using Presentation.Winforms.Translation;

namespace SolraVio.Forms
{
  public partial class EditSupportsForm : Form
  {
    /// <summary>
    /// Invoked from FormClosing with true when the dialog closed with OK and with false otherwise.
    /// </summary>
    public Action<bool> Exit;
    /// <summary>
    /// Value behind each cbAngle entry. FromBottom uses the direction (0,0,1). The other two use
    /// the selected panel's normal or its negation.
    /// </summary>
    private enum RotationType
    {
      FromBottom,
      PerpendicularToFace,
      PerpendicularToFaceReversed
    }

    private FrameworkScene _scene;
    private Action _updateAction;
    /// <summary>
    /// Stays true until the end of Init. Setting DataSource and SelectedIndex during Init fires the
    /// control events, and the handlers return early while this is set.
    /// </summary>
    private bool _initializing = true;
    /// <summary>
    /// One entry per edited support, pairing its vertex with a copy made before editing. The entry
    /// is null where a new support was created, so cancelling only removes that support.
    /// </summary>
    private List<Tuple<WireframeVertex, TelterelStaticSupportProperties>> _previousSupports
            = new List<Tuple<WireframeVertex, TelterelStaticSupportProperties>>();
    /// <summary>
    /// The support objects attached to the vertices right now. ApplyChanges replaces every one with
    /// a new object on each call.
    /// </summary>
    private List<TelterelStaticSupportProperties> _currentSupports
            = new List<TelterelStaticSupportProperties>();

    /// <summary>
    /// Covering face whose faces are shown highlighted. It is only set when _multipleFaces is true
    /// and cbShowPanel is checked.
    /// </summary>
    private WireframeCoveringFace _selectedFace;
    private bool _multipleFaces;

    /// <summary>
    /// Only stores the arguments. InitializeComponent runs inside Init, so each public constructor
    /// must end by calling Init.
    /// </summary>
    private EditSupportsForm(FrameworkScene scene, Action updateAction)
    {

      _updateAction = updateAction;
      _scene = scene;
    }

    /// <summary>
    /// A vertex without supports gets a new pinned support with zero rotation and translation.
    /// Vertices that have supports add all of them, each with a snapshot copy. The first existing
    /// support preselects the controls, and Init reads the first current support, so nodes must not
    /// be empty.
    /// </summary>
    public EditSupportsForm(FrameworkScene scene, Action updateAction, List<WireframeVertex> nodes)
          : this(scene, updateAction)
    {

      var supportFound = false;
      var supportRotation = Vect3.Zero;
      var supportType = TelterelStaticSupportType.Pinned;

      foreach (var node in nodes)
      {

        if (node.SupportProperties.Count == 0)
        {

          var supp = new TelterelStaticSupportProperties(node, Vect3.Zero, Vect3.Zero, TelterelStaticSupportType.Pinned, true);
          node.SupportProperties.Add(supp);
          _currentSupports.Add(supp);
          _previousSupports.Add(new Tuple<WireframeVertex, TelterelStaticSupportProperties>(node, null));
        }
        else
        {

          foreach (var supp in node.SupportProperties)
          {
            _currentSupports.Add(supp);
            _previousSupports.Add(new Tuple<WireframeVertex, TelterelStaticSupportProperties>(node, new TelterelStaticSupportProperties(node, supp.RotationVector, supp.Translate, supp.Type, true)));

            if (!supportFound)
            {
              supportFound = true;
              supportRotation = supp.RotationVector;
              supportType = supp.Type;
            }

          }

        }

      }

      Init(supportFound, supportRotation, supportType);

    }

    /// <summary>
    /// Init reads supports.First() here and in Init, so at least one support is required.
    /// </summary>
    public EditSupportsForm(FrameworkScene scene, Action updateAction, List<TelterelStaticSupportProperties> supports)
          : this(scene, updateAction)
    {

      foreach (var supp in supports)
      {
        _currentSupports.Add(supp);
        _previousSupports.Add(new Tuple<WireframeVertex, TelterelStaticSupportProperties>(supp.Vertex, new TelterelStaticSupportProperties(supp.Vertex, supp.RotationVector, supp.Translate, supp.Type, true)));
      }

      Init(true, supports.First().RotationVector, supports.First().Type);
    }


    private void Init(bool supportFound, Vect3 currentRotation, TelterelStaticSupportType currentType)
    {

      InitializeComponent();

      var translation = new H_Translate("FRMW3D");
      Translate(translation);

      // ********* SUPPORTS ***********
      var bladesText = translation.Get(449, "_Blades");
      var roofText = translation.Get(450, "_Roof");
      var wallText = translation.Get(451, "_Wall");
      var standardText = translation.Get(452, "_Standard");
      var unknownText = translation.Get(453, "_Unknown");

      var pinnedText = translation.Get(481, "_Pinned");
      var movableText = translation.Get(482, "_Movable");
      var FromBottomText = translation.Get(483, "_From the bottom");
      var pep1Text = translation.Get(447, "_Perpendicular to face");
      var pep2Text = translation.Get(448, "_Perpendicular to face reversed");
      // ******************************

      var totalPanelList = new List<Tuple<WireframeCoveringFace, Vect3, int>>();
      // Candidate panels come from the model of the first support's vertex only.
      var allFaces = _currentSupports.First().Vertex.Model.CoveringFaces;

      foreach (var face in allFaces)
      {

        // Counts the matches between face vertices and supports, so a face with two edited
        // vertices among its corners scores 2.
        int numFace = 0;
        foreach (var vertex in face.Vertices)
          foreach (var support in _currentSupports)
            if (support.Vertex == vertex)
              numFace++;

        if (numFace > 0)
        {

          var v1 = face.BottomLeft - face.TopLeft;
          var v2 = face.BottomLeft - face.BottomRight;

          // Unit normal from two edges that start at BottomLeft.
          var orthogonal = v2.Cross(v1).Normalized;

          // A face whose normal equals the current rotation, or its opposite within 1e-5, gains
          // 1000. A face touching one support with a matching normal (1001) then sorts before an
          // unmatched face touching three (3).
          if ((currentRotation - orthogonal).Length < 1e-5 || (currentRotation + orthogonal).Length < 1e-5)
            numFace += 1000;

          totalPanelList.Add(new Tuple<WireframeCoveringFace, Vect3, int>(face, orthogonal, numFace));
        }
      }

      // Counters that number the labels per category, giving for example "Roof 1" and "Roof 2".
      // Base and FowardBulkhead share the Base counter.
      var categoryItemsCount = new Dictionary<InfillClassEnum, int>() 
                { { InfillClassEnum.Undefined, 0 },
                  { InfillClassEnum.Blades, 0 },
                  { InfillClassEnum.Roof, 0 },
                  { InfillClassEnum.Wall, 0 },
                  { InfillClassEnum.Base, 0 } };

      var panelDS = new Dictionary<string, Tuple<WireframeCoveringFace, Vect3>>();

      foreach (var fc in totalPanelList.OrderByDescending(x => x.Item3))
      {

        var panelType = "";
        // The category comes from the first underlying face of the covering face.
        switch (fc.Item1.Faces.First().InfillClass)
        {
          case InfillClassEnum.Blades:
            panelType = bladesText + " " + ++categoryItemsCount[InfillClassEnum.Blades];
            break;
          case InfillClassEnum.Roof:
            panelType = roofText + " " + ++categoryItemsCount[InfillClassEnum.Roof];
            break;
          case InfillClassEnum.Wall:
            panelType = wallText + " " + ++categoryItemsCount[InfillClassEnum.Wall];
            break;
          case InfillClassEnum.Base:
          case InfillClassEnum.FowardBulkhead:
            panelType = standardText + " " + ++categoryItemsCount[InfillClassEnum.Base];
            break;
          default:
            panelType = unknownText + " " + ++categoryItemsCount[InfillClassEnum.Undefined];
            break;
        }

        panelDS.Add(panelType, new Tuple<WireframeCoveringFace, Vect3>(fc.Item1, fc.Item2));
      }

      // Stays zero when no face touches any support. Otherwise it is the direction of the first
      // entry in panelDS, used below to recognise a perpendicular rotation.
      var firstPanelDirection = Vect3.Zero;
      if (totalPanelList.Count > 0)
        firstPanelDirection = panelDS.Values.First().Item2;


      // ***************************** Types ****************************************

      var dataSourceTypes = new Dictionary<TelterelStaticSupportType, string>()
      {
        {TelterelStaticSupportType.Pinned, pinnedText},
        {TelterelStaticSupportType.Movable, movableText},
      };

      // Keyed by the enum, so SelectedValue can be cast straight to the support type in
      // ApplyChanges.
      cbType.DataSource = new BindingSource(dataSourceTypes, null);
      cbType.DisplayMember = "Value";
      cbType.ValueMember = "Key";
      cbType.SelectedIndex = 0;

      // ********************************************************

      // *************** Clearance angle ****************************

      var dataSourceRotation = new Dictionary<string, RotationType>()
      {
        {FromBottomText, RotationType.FromBottom}
      };

      if (totalPanelList.Count > 0)
      {
        dataSourceRotation.Add(pep1Text, RotationType.PerpendicularToFace);
        dataSourceRotation.Add(pep2Text, RotationType.PerpendicularToFaceReversed);
      }

      // The dictionary is keyed by display text, so Key is shown and the RotationType value is
      // read back.
      cbAngle.DataSource = new BindingSource(dataSourceRotation, null);
      cbAngle.DisplayMember = "Key";
      cbAngle.ValueMember = "Value";
      // Index 1 exists only when a panel was found. With no panel, only FromBottom is in the list
      // and index 0 is used.
      cbAngle.SelectedIndex = totalPanelList.Count > 0 ? 1 : 0;
      // ***************************************************************************

      if (supportFound)
      {
        // cbAngle_SelectedIndexChanged is still blocked here, so the panel controls are enabled or
        // disabled by hand. A rotation that matches none of the cases keeps the default angle
        // index.
        cbType.SelectedValue = currentType;

        if ((currentRotation - new Vect3(0.0, 0.0, 1.0)).Length < 1e-5)
        {
          cbAngle.SelectedIndex = 0;
          cbPanel.Enabled = false;
          cbShowPanel.Enabled = false;
        }
        else if ((currentRotation - firstPanelDirection).Length < 1e-5)
        {
          cbAngle.SelectedIndex = 1;
        }
        else if ((currentRotation + firstPanelDirection).Length < 1e-5)
        {
          cbAngle.SelectedIndex = 2;
        }
      }


      // ***************************************************************************

      // *************** Panels ****************************

      // Bound as a list, so that an empty panelDS binds too (Mono's BindingSource refuses an
      // empty enumerable that is not a list).
      cbPanel.DataSource = new BindingSource(panelDS.ToList(), null);
      cbPanel.DisplayMember = "Key";
      cbPanel.ValueMember = "Value";
      // Index 0 requires at least one panel. With an empty panelDS no index is set.
      if (panelDS.Count > 0)
        cbPanel.SelectedIndex = 0;
      // ***************************************************************************


      _multipleFaces = totalPanelList.Count > 1;

      if (!_multipleFaces)
      {
        lPanel.Hide();
        cbPanel.Hide();
        cbShowPanel.Hide();
        Height -= 50;
      }

      // Rewrites the supports once with the initial selection, so the scene matches the controls
      // before the user acts.
      ApplyChanges();
      _initializing = false;
    }

    /// <summary>
    /// Replaces the texts of the form and its labels and buttons with the entries for these numeric
    /// keys.
    /// </summary>
    private void Translate(H_Translate translation)
    {

      translation.Translate(this, 454);

      translation.Translate(lType, 477);
      translation.Translate(lClearanceAngle, 478);

      translation.Translate(lPanel, 479);
      translation.Translate(cbShowPanel, 480);

      translation.Translate(btnOK, 253);
      translation.Translate(btnCancel, 254);

    }

    private void cbAngle_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (_initializing)
        return;

      // The panel choice only matters when the direction comes from a face.
      cbPanel.Enabled = (RotationType)cbAngle.SelectedValue != RotationType.FromBottom;
      cbShowPanel.Enabled = cbPanel.Enabled;
      ApplyChanges();
    }

    private void ApplyChanges(object sender, EventArgs e)
    {
      if (_initializing)
        return;

      ApplyChanges();
    }


    /// <summary>
    /// Clears the old highlight, works out the direction, then swaps each support for a new object
    /// that keeps its vertex and Translate. For example, PerpendicularToFaceReversed with panel
    /// normal (0,1,0) gives (0,-1,0).
    /// </summary>
    private void ApplyChanges()
    {

      var supportType = (TelterelStaticSupportType)cbType.SelectedValue;
      var supportRotation = (RotationType)cbAngle.SelectedValue;
      var supportDirector = new Vect3(0.0, 0.0, 1.0);

      if (_multipleFaces && _selectedFace != null)
      {
        foreach (var vertex in _selectedFace.Faces)
          _scene.UpdateMaterial(vertex, false);

        _selectedFace = null;
      }

      if (supportRotation != RotationType.FromBottom)
      {
        // The ValueMember of the bound KeyValuePair list yields the face paired with its normal.
        var panelV = (Tuple<WireframeCoveringFace, Vect3>)cbPanel.SelectedValue;

        if (cbShowPanel.Checked && _multipleFaces)
        {
          _selectedFace = panelV.Item1;
          foreach (var vertex in _selectedFace.Faces)
            _scene.UpdateMaterial(vertex, true);
        }

        supportDirector = panelV.Item2;

        if (supportRotation == RotationType.PerpendicularToFaceReversed)
          supportDirector = -supportDirector;
      }

      // Loops over the old list while building the new one, because each old object is removed
      // from its vertex.
      var currentSupports = _currentSupports;
      _currentSupports = new List<TelterelStaticSupportProperties>();

      foreach (var oldSupp in currentSupports)
      {

        var newSupp = new TelterelStaticSupportProperties(oldSupp.Vertex, supportDirector, oldSupp.Translate, supportType, true);
        _currentSupports.Add(newSupp);

        newSupp.Vertex.SupportProperties.Remove(oldSupp);
        newSupp.Vertex.SupportProperties.Add(newSupp);
        newSupp.Vertex.InvalidateGraphElement();
      }
      _scene.Update();
      _updateAction?.Invoke();

      // Runs after _scene.Update so that the scene supports for the new objects can be found.
      // First throws if no scene support matches.
      foreach (var prop in _currentSupports)
        prop.Vertex.SceneSupports.First(x => x.Properties == prop).SetSelected(true);

    }


    private void btnOK_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.OK;
      Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
      Close();
    }

    /// <summary>
    /// Always removes the highlight first. On OK it clears the selection marks and keeps the
    /// supports; any other close undoes the edit.
    /// </summary>
    private void EditSupportsForm_FormClosing(object sender, FormClosingEventArgs e)
    {

      if (_multipleFaces && _selectedFace != null)
      {
        foreach (var vertex in _selectedFace.Faces)
          _scene.UpdateMaterial(vertex, false);

        _selectedFace = null;
      }

      if (DialogResult == DialogResult.OK)
      {
        foreach (var prop in _currentSupports)
          prop.Vertex.SceneSupports.First(x => x.Properties == prop).SetSelected(false);

        _scene.Update();
        _updateAction?.Invoke();
        Exit?.Invoke(true);
        return;
      }


      // Removes the objects made by ApplyChanges. The loop below adds back the snapshot copies,
      // skipping the null ones that mark new supports, and invalidates every vertex.
      foreach (var support in _currentSupports)
        support.Vertex.SupportProperties.Remove(support);


      foreach (var prevSupp in _previousSupports)
      {
        if (prevSupp.Item2 != null)
          prevSupp.Item1.SupportProperties.Add(prevSupp.Item2);
        prevSupp.Item1.InvalidateGraphElement();
      }

      _scene.Update();
      _updateAction?.Invoke();
      Exit?.Invoke(false);
    }

    /// <summary>
    /// KeyPreview lets the form see Escape first. Close leaves DialogResult unset, so FormClosing
    /// takes the restore path.
    /// </summary>
    private void EditSupportsForm_keyDown(object sender, KeyEventArgs e)
    {

      if(e.KeyCode == Keys.Escape)
      {
        Close();
        return;
      }
    }
  }
}
