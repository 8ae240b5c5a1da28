/*
 * Abstract base for one measurement in the 3D view. It keeps an id, a direction and a
 * StaticMeasurmentDimension child that draws the dimension and owns its OK/Cancel buttons and text
 * box. Button clicks are passed on as MeasurmentButtonClick(true) or (false). Subclasses supply
 * the end points, sizes, panel id and Refresh.
 */
using DevComponents.DotNetBar.Controls;
using GlmSharp;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;
using System;
using System.Windows.Forms;

namespace Presentation.StaticConstruction.View3d
{
  public abstract class StaticMeasurment : StaticGraphElement, IDisposable
  {
    private int _id;
    protected vec3 _dir;
    protected StaticMeasurmentDimension _measurment;
    protected Scene _scene = null;

    public delegate void ButtonClick(bool btnOK);
    public event ButtonClick MeasurmentButtonClick;

    public double measurmentOffset = 100;
    public bool ShowTextbox = false;
    public bool ShowButtons = false;

    public StaticMeasurmentType Type { get; protected set; }
    public bool IsSelectable { get; protected set; }
    internal virtual vec3 Dir { get { return _dir; } }
    public virtual int MeasurmentId { get { return _id; } }

    /// <summary>
    /// The dimension is created and added as a child here, and its button handlers are hooked, so
    /// it exists before any subclass code runs. beamDirReverse is only passed on to the dimension.
    /// </summary>
    public StaticMeasurment(int id, vec3 dir, bool selectable, StaticMeasurmentType type, bool beamDirReverse = false)
    {
      _id = id;
      _dir = dir;
      IsSelectable = selectable;
      Type = type;
      _measurment = new StaticMeasurmentDimension(id, beamDirReverse);
      Add(_measurment);
      _measurment.ButtonOK.Click += ButtonOK_Click;
      _measurment.ButtonCancel.Click += ButtonCancel_Click;
    }

    private void ButtonOK_Click(object sender, EventArgs e)
    {
      MeasurmentButtonClick?.Invoke(true);
    }
    private void ButtonCancel_Click(object sender, EventArgs e)
    {
      MeasurmentButtonClick?.Invoke(false);
    }
    /// <summary>
    /// Unhooks the button handlers before disposing the dimension, so a later click can no longer
    /// raise MeasurmentButtonClick.
    /// </summary>
    public void Dispose()
    {
      _measurment.ButtonOK.Click -= ButtonOK_Click;
      _measurment.ButtonCancel.Click -= ButtonCancel_Click;
      _measurment.Dispose();
    }

    public void AttachScene(Scene scene)
    {
      _scene = scene;
      _measurment.AttachScene(scene);
    }
    public void AttachTextboxToControl(Control control)
    {
      _measurment.AttachTextboxToControl(control);
    }


    /// <summary>
    /// Setting the same value does nothing. A real change calls Refresh at once, so the subclass
    /// must be ready to redraw when this is set.
    /// </summary>
    public virtual bool Show
    {
      get
      {
        return _measurment.Show;
      }
      set
      {
        if (_measurment.Show == value)
          return;
        _measurment.Show = value;
        Refresh();
      }
    }

    public virtual DevComponents.DotNetBar.Controls.TextBoxX TextBox { get { return _measurment.TextBox; } }

    /// <summary>
    /// Computed by the subclass on each read, not cached.
    /// </summary>
    public virtual vec3 Begin { get { return GetBegin(); } }
    public virtual vec3 End { get { return GetEnd(); } }

    public abstract void Refresh();
    public abstract double GetSize();
    public abstract double GetMinimumSize();
    public abstract int GetPanelID();

    protected abstract vec3 GetBegin();
    protected abstract vec3 GetEnd();
  }
}
