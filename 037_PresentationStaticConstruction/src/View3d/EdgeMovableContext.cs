/*
 * Holds the state of an edge move in the 3D view: the chosen edges with hidden cylinder meshes,
 * the accumulated Offset, and two point measurements. The measurements' text boxes let the user
 * type the distance from either side. After a parsable entry the two boxes show values summing to
 * MaxLength1 plus MaxLength2, so typing in one rewrites the other. The typed value then becomes an
 * Offset from measurmentStartPosition, after which the tool refreshes the current edge. Text box
 * events switch TbFocusMode and report edit start, commit or cancel to the tool.
 * SetMeasurmentDisplayType needs both measurements assigned, since it attaches and detaches the
 * handlers that Dispose also removes.
 */
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.StaticConstruction.View3d
{
  class EdgeMovableContext : StaticGraphElement, IDisposable
  {
    public enum MeasurmentDisplayType { None, Text, TextBox };

    /// <summary>
    /// One movable edge, the cylinder mesh made for it, and the orientation of its direction
    /// computed when it was added.
    /// </summary>
    public struct MovablePair
    {
      public Tool.StaticSelectableEdge Edge;
      public Mesh Display;
      public GlmSharp.mat4 Rotation;
    }
    public List<MovablePair> MovableEdges;
    public Vect3 Offset;
    public Vect3 LastOffset;
    public Vect3 AllEdgesBegin;
    public Vect3 AllEdgesEnd;
    public List<Vect3> FitPoints;
    public Hit LastHit;
    public PlaneF Plane;

    public PointsMeasurment measurement1;
    public PointsMeasurment measurement2;
    public Vect3 measurmentStartPosition;

    public double MaxLength1;
    public double MaxLength2;
    public bool MoveHasBegun;
    /// <summary>
    /// Handlers are attached to the text boxes only while this is TextBox.
    /// </summary>
    MeasurmentDisplayType _displayType;
    /// <summary>
    /// UpdateSelection keeps exactly one of the two flags set; both stay false until text box mode
    /// first selects a box.
    /// </summary>
    bool _selectedTb1;
    bool _selectedTb2;
    /// <summary>
    /// When set, the next text change keeps only the last character, so typing replaces the shown
    /// value instead of appending.
    /// </summary>
    bool _tbTextReset;
    Tool.EdgeMeasurementTool _tool;

    /// <summary>
    /// True while the user edits inside a box; TypeChar, ExecuteBackspace and SwitchSelection do
    /// nothing then.
    /// </summary>
    public bool TbFocusMode;

    public EdgeMovableContext(Tool.EdgeMeasurementTool tool)
    {
      MovableEdges = new List<MovablePair>();
      Offset = Vect3.Zero;
      LastOffset = Vect3.Zero;
      AllEdgesBegin = Vect3.Zero;
      AllEdgesEnd = Vect3.Zero;
      FitPoints = new List<Vect3>();
      LastHit = null;
      measurement1 = null;
      measurement2 = null;
      measurmentStartPosition = Vect3.Zero;
      MaxLength1 = 0;
      MaxLength2 = 0;
      MoveHasBegun = false;
      TbFocusMode = false;
      _displayType = MeasurmentDisplayType.None;
      _selectedTb1 = false;
      _selectedTb2 = false;
      _tbTextReset = false;
      _tool = tool;
    }

    public override void Release()
    {
      Dispose();
      base.Release();
    }

    public void Dispose()
    {

      // Handlers are removed only in TextBox mode, the only mode in which SetMeasurmentDisplayType
      // attaches them.
      if (measurement1 != null)
      {
        if (_displayType == MeasurmentDisplayType.TextBox)
        {
          measurement1.TextBox.TextChanged -= TextBox_TextChanged1;
          measurement1.TextBox.KeyUp -= TextBox_KeyUp;
          measurement1.TextBox.Enter -= TextBox1_Enter;
          measurement1.TextBox.LostFocus -= TextBox_LostFocus;
        }
        measurement1.Dispose();
        measurement1 = null;
      }

      if (measurement2 != null)
      {
        if (_displayType == MeasurmentDisplayType.TextBox)
        {
          measurement2.TextBox.TextChanged -= TextBox_TextChanged2;
          measurement2.TextBox.KeyUp -= TextBox_KeyUp;
          measurement2.TextBox.Enter -= TextBox2_Enter;
          measurement2.TextBox.LostFocus -= TextBox_LostFocus;
        }
        measurement2.Dispose();
        measurement2 = null;
      }
    }

    public void AddMovablePair(Tool.StaticSelectableEdge edge)
    {
      MovablePair movablePair = new MovablePair();
      movablePair.Edge = edge;

      // The cylinder length is the distance between the edge's vertices. It is placed at the start
      // vertex, takes the edge's transform, and stays hidden after being added as a child.
      Cylinder cyl = new Cylinder(20, (float)(edge.Tech3DWireframeEdge.StartVertex.Coords - edge.Tech3DWireframeEdge.EndVertex.Coords).Length, 8);

      Vect3 dir = Vect3.Normalize(edge.Tech3DWireframeEdge.EndVertex.Coords - edge.Tech3DWireframeEdge.StartVertex.Coords);
      movablePair.Rotation = Static3DFramework.Orientation(SConv.Vect(dir));
      cyl.SetPosition(SConv.Vect(edge.Tech3DWireframeEdge.StartVertex.Coords));
      cyl.Transform = edge.FrameworkEdge.Transform;
      cyl.SetMaterial(_tool.Materials.EdgeMoveMaterial);

      movablePair.Display = cyl;
      movablePair.Display.Visible = false;
      Add(movablePair.Display);
      MovableEdges.Add(movablePair);
    }

    public void SetMeasurmentDisplayType(MeasurmentDisplayType type)
    {
      // The old mode is undone before the new one is applied. Leaving None shows both measurements
      // again; leaving TextBox hides the boxes and detaches every handler, so none is ever
      // attached twice.
      if (_displayType == type) return;
      switch (_displayType)
      {
        case MeasurmentDisplayType.None: measurement1.IsVisible = true; measurement2.IsVisible = true; break;
        case MeasurmentDisplayType.TextBox:
          measurement1.ShowTextbox = false;
          measurement2.ShowTextbox = false;
          measurement1.TextBox.TextChanged -= TextBox_TextChanged1;
          measurement2.TextBox.TextChanged -= TextBox_TextChanged2;
          measurement1.TextBox.KeyUp -= TextBox_KeyUp;
          measurement2.TextBox.KeyUp -= TextBox_KeyUp;
          measurement1.TextBox.Enter -= TextBox1_Enter;
          measurement2.TextBox.Enter -= TextBox2_Enter;
          measurement1.TextBox.LostFocus -= TextBox_LostFocus;
          measurement2.TextBox.LostFocus -= TextBox_LostFocus;
          break;
      }
      _displayType = type;
      switch (type)
      {
        case MeasurmentDisplayType.None: measurement1.IsVisible = false; measurement2.IsVisible = false; break;
        case MeasurmentDisplayType.TextBox:
          measurement1.ShowTextbox = true;
          measurement2.ShowTextbox = true;
          measurement1.TextBox.TextChanged += TextBox_TextChanged1;
          measurement2.TextBox.TextChanged += TextBox_TextChanged2;
          measurement1.TextBox.KeyUp += TextBox_KeyUp;
          measurement2.TextBox.KeyUp += TextBox_KeyUp;
          measurement1.TextBox.Enter += TextBox1_Enter;
          measurement2.TextBox.Enter += TextBox2_Enter;
          measurement1.TextBox.LostFocus += TextBox_LostFocus;
          measurement2.TextBox.LostFocus += TextBox_LostFocus;
          // The box further left on screen starts selected, and the reset flag makes the first
          // typed character replace its value.
          UpdateSelection(measurement1.TextBox.Location.X < measurement2.TextBox.Location.X);
          _tbTextReset = true;
          break;
      }
    }

    private void TextBox_LostFocus(object sender, EventArgs e)
    {
      // Moving focus between the two boxes does not end the edit; it is committed only when
      // neither box has focus.
      if (!measurement1.TextBox.Focused && !measurement2.TextBox.Focused)
      {
        _tool.MeasurementTbEditEnd(true);
        TbFocusMode = false;
      }
    }

    private void UpdateSelection(bool selectedTb1)
    {
      _selectedTb1 = selectedTb1;
      _selectedTb2 = !_selectedTb1;
      if (_selectedTb1)
      {
        measurement1.TextBox.Border.BorderColor = Color.Blue;
        measurement2.TextBox.Border.BorderColor = Color.Gray;
      }
      else
      {
        measurement1.TextBox.Border.BorderColor = Color.Gray;
        measurement2.TextBox.Border.BorderColor = Color.Blue;
      }
    }
    
    private void TextBox1_Enter(object sender, EventArgs e)
    {
      // Only the first entry starts an edit with the tool, and clearing the reset flag lets the
      // user extend the existing text. The other box gets the next tab index, so Tab moves between
      // the two.
      if (!TbFocusMode)
      {
        _tool.MeasurementTbEdited();
        TbFocusMode = true;
        _tbTextReset = false;
      }
      UpdateSelection(true);
      measurement2.TextBox.TabIndex = measurement1.TextBox.TabIndex + 1;
    }
  
    private void TextBox2_Enter(object sender, EventArgs e)
    {
      if (!TbFocusMode)
      {
        _tool.MeasurementTbEdited();
        TbFocusMode = true;
        _tbTextReset = false;
      }
      UpdateSelection(false);
      measurement1.TextBox.TabIndex = measurement2.TextBox.TabIndex + 1;
    }
    /// <summary>
    /// Enter commits and Escape cancels; any other key keeps the tool in editing state.
    /// </summary>
    private void TextBox_KeyUp(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Enter)
      {
        _tool.MeasurementTbEditEnd(true);
        TbFocusMode = false;
      }
      else
      if (e.KeyCode == Keys.Escape)
      {
        _tool.MeasurementTbEditEnd(false);
        TbFocusMode = false;
      }
      else
      {
        _tool.MeasurementTbEdited();
        TbFocusMode = true;
      }

    }

    public void SwitchSelection()
    {
      if (TbFocusMode) return;
      // Does nothing before a box is selected, since both flags are then false.
      if (_selectedTb1 == _selectedTb2) return;
      UpdateSelection(!_selectedTb1);

      _tbTextReset = true;

      if (_selectedTb1)
        measurement1.TextBox.Focus();
      else
        measurement2.TextBox.Focus();
    }

    /// <summary>
    /// Set while OnTextChanged writes box texts, so the TextChanged events those writes raise are
    /// ignored.
    /// </summary>
    bool _textChange;
    /// <summary>
    /// Appends a key forwarded from outside the boxes. The append raises TextChanged before Focus
    /// runs, so with the reset flag set a box showing 350 becomes 3507, then just 7.
    /// </summary>
    public void TypeChar(char c)
    {
      if (TbFocusMode) return;
      PointsMeasurment m = SelectedMeasurment();
      if (m != null)
      {
        m.TextBox.Text += c.ToString();
        m.TextBox.Focus();
        m.TextBox.SelectionStart = 1;
        m.TextBox.SelectionLength = 0;
     }
    }

    /// <summary>
    /// Removes the last character of the selected box only when that box already has focus, focus
    /// mode is off and the text is not empty.
    /// </summary>
    public void ExecuteBackspace()
    {
      if (TbFocusMode) return;
      if (!SelectedMeasurment().TextBox.Focused) return;

      String text = SelectedMeasurment().TextBox.Text;
      if (text.Count() == 0) return;
      SelectedMeasurment().TextBox.Text = text.Remove(text.Length - 1);
    }

    /// <summary>
    /// Returns null while no box has been selected.
    /// </summary>
    public PointsMeasurment SelectedMeasurment()
    {
      if (_selectedTb1) return measurement1;
      if (_selectedTb2) return measurement2;
      return null;
    }

    private void TextBox_TextChanged1(object sender, EventArgs e)
    {
      if (_textChange) return;
      // Typing into an unselected box selects it and arms the reset, so its content becomes just
      // the typed character.
      if (!_selectedTb1 || _selectedTb2)
      {
        _selectedTb1 = true;
        _selectedTb2 = false;
        _tbTextReset = true;
      }
      OnTextChanged(measurement1, measurement2);
    }

    private void TextBox_TextChanged2(object sender, EventArgs e)
    {
      if (_textChange) return;
      if (_selectedTb1 || !_selectedTb2)
      {
        _selectedTb1 = false;
        _selectedTb2 = true;
        _tbTextReset = true;
      }
      OnTextChanged(measurement2, measurement1);
    }

    private void OnTextChanged(PointsMeasurment targetMeasurment, PointsMeasurment otherMeasurment)
    {
      if (_textChange) return;
      _textChange = true;

      // Writing Text here raises TextChanged again, which the _textChange guard ignores.
      if(_tbTextReset && targetMeasurment.TextBox.Text.Length>0)
      {
        _tbTextReset = false;
        targetMeasurment.TextBox.Text = targetMeasurment.TextBox.Text.Last().ToString();
      }

      double val;
      // Unparsable text leaves Offset unchanged. Otherwise the value is clamped to 0 through
      // MaxLength1 + MaxLength2, and the other box shows the remainder rounded to two decimals.
      // With 300 and 200, typing 120 shows 380 in the other box, and typing 600 shows 500 and 0.
      if(Double.TryParse(targetMeasurment.TextBox.Text,out val))
      {
        if(val<0)
        {
          val = 0;
          targetMeasurment.TextBox.Text = "0";
          otherMeasurment.TextBox.Text = Math.Round(MaxLength1 + MaxLength2,2).ToString();
        }
        else
        if (val > MaxLength1 + MaxLength2)
        {
          val = MaxLength1 + MaxLength2;
          targetMeasurment.TextBox.Text = (Math.Round(MaxLength1 + MaxLength2, 2)).ToString();
          otherMeasurment.TextBox.Text = "0";
        }
        else
        {
          otherMeasurment.TextBox.Text = (Math.Round(MaxLength1 + MaxLength2 - val,2)).ToString();
        }


        // The geometry stays 20 away from both ends even when a box shows 0 or the full length:
        // with a total of 500, a typed 10 is placed at 20 and 600 at 480.
        if (val < 20) val = 20;
        else
          if (val > MaxLength1 + MaxLength2 - 20) val = MaxLength1 + MaxLength2 - 20;

        Vect3 point = Tool.ViewTool.GetPointOnLine(SConv.Vect(targetMeasurment.End), SConv.Vect(otherMeasurment.End), val);

        // Offset is taken from measurmentStartPosition, and the tool is then asked to refresh the
        // current edge.
        Offset = new Vect3(point.x - measurmentStartPosition.x, point.y - measurmentStartPosition.y, point.z - measurmentStartPosition.z);
        _tool.CurrentEdgeRefresh();

      }
      _textChange = false;
    }
  }
}
