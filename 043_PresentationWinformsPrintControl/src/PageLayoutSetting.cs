/*
 * Holds the print layout options: a set of on/off page features, an overlap percentage and a
 * margin in millimetres. Each setter stores a new value only when it differs from the old one and
 * then raises the matching change event. For the overlap, the margin and several of the features,
 * the raiser also calls RefreshDrawingSize, which reads the page sizes from MainForm.PageManager
 * and writes them as text to MainForm.PageLayoutForm. Defaults are written straight to the fields,
 * so construction raises no events and touches no form.
 */
using System;

namespace Presentation.Winforms.PrintControl
{
  internal class PageLayoutSetting
  {
    #region Events
    /// <summary>
    /// Each event fires after the new value is stored, with this instance as sender and an empty
    /// EventArgs.
    /// </summary>
    public event EventHandler NeedOverLappingChanged;
    public event EventHandler NeedPageConnectionChanged;
    public event EventHandler NeedCuttingSignChanged;
    public event EventHandler NeedFrameChanged;
    public event EventHandler NeedProjectInfoChanged;
    public event EventHandler NeedProjectNameChanged;
    public event EventHandler NeedDrawingNoChanged;
    public event EventHandler NeedClientinfoChanged;
    public event EventHandler NeedDesignerChanged;
    public event EventHandler NeedDrawingOverviewChanged;
    public event EventHandler OverlappingPercentChanged;
    public event EventHandler MarginChanged;
    #endregion

    #region Attributes
    /// <summary>
    /// Backing fields; after construction, write them only through the properties, or listeners and
    /// the size display miss the change.
    /// </summary>
    private bool mNeedOverLapping;
    private double mOverlappingPercent;
    private bool mNeedPageConnection;
    private bool mNeedCuttingSign;
    private bool mNeedFrame;
    private bool mNeedProjectInfo;
    private bool mNeedProjectName;
    private bool mNeedDrawingNo;
    private bool mNeedClientinfo;
    private bool mNeedDesigner;
    private bool mNeedDrawingOverview;
    private double mMargin;
    #endregion

    #region Propeties

    /// <summary>
    /// Same pattern as every setter below: an equal value is ignored, so assigning the current
    /// value raises nothing.
    /// </summary>
    public bool NeedOverLapping
    {
      get
      {
        return mNeedOverLapping;
      }
      set
      {
        if (mNeedOverLapping != value)
        {
          mNeedOverLapping = value;
          OnNeedOverLappingChanged(new EventArgs());
        }
      }
    }

    public bool NeedPageConnection
    {
      get
      {
        return mNeedPageConnection;
      }
      set
      {
        if (mNeedPageConnection != value)
        {
          mNeedPageConnection = value;
          OnNeedPageConnectionChanged(new EventArgs());
        }
      }
    }

    public bool NeedCuttingSign
    {
      get
      {
        return mNeedCuttingSign;
      }
      set
      {
        if (mNeedCuttingSign != value)
        {
          mNeedCuttingSign = value;
          OnNeedCuttingSignChanged(new EventArgs());
        }
      }
    }

    public bool NeedFrame
    {
      get
      {
        return mNeedFrame;
      }
      set
      {
        if (mNeedFrame != value)
        {
          mNeedFrame = value;
          OnNeedFrameChanged(new EventArgs());
        }
      }
    }

    public bool NeedProjectInfo
    {
      get
      {
        return mNeedProjectInfo;
      }
      set
      {
        if (mNeedProjectInfo != value)
        {
          mNeedProjectInfo = value;
          OnNeedProjectInfoChanged(new EventArgs());
        }
      }
    }

    public bool NeedProjectName
    {
      get
      {
        return mNeedProjectName;
      }
      set
      {
        if (mNeedProjectName != value)
        {
          mNeedProjectName = value;
          OnNeedProjectNameChanged(new EventArgs());
        }
      }
    }

    public bool NeedDrawingNo
    {
      get
      {
        return mNeedDrawingNo;
      }
      set
      {
        if (mNeedDrawingNo != value)
        {
          mNeedDrawingNo = value;
          OnNeedDrawingNoChanged(new EventArgs());
        }
      }
    }

    public bool NeedClientinfo
    {
      get
      {
        return mNeedClientinfo;
      }
      set
      {
        if (mNeedClientinfo != value)
        {
          mNeedClientinfo = value;
          OnNeedClientinfoChanged(new EventArgs());
        }
      }
    }

    public bool NeedDesigner
    {
      get
      {
        return mNeedDesigner;
      }
      set
      {
        if (mNeedDesigner != value)
        {
          mNeedDesigner = value;
          OnNeedDesignerChanged(new EventArgs());
        }
      }
    }

    public bool NeedDrawingOverview
    {
      get
      {
        return mNeedDrawingOverview;
      }
      set
      {
        if (mNeedDrawingOverview != value)
        {
          mNeedDrawingOverview = value;
          OnNeedDrawingOverviewChanged(new EventArgs());
        }
      }
    }

    /// <summary>
    /// Stored as a percentage; OverLapping turns it into a fraction. Doubles compare exactly, so
    /// any tiny difference counts as a change.
    /// </summary>
    public double OverlappingPercent
    {
      get
      {
        return mOverlappingPercent;
      }
      set
      {
        if (mOverlappingPercent != value)
        {
          mOverlappingPercent = value;
          OnOverlappingPercentChanged(new EventArgs());
        }
      }
    }

    /// <summary>
    /// Read-only overlap as a fraction: 10 gives 0.1, and the result is 0 whenever NeedOverLapping
    /// is off. Each read also copies the flag and the percentage (or 0) into MainForm's static
    /// fields, so merely reading it updates shared state.
    /// </summary>
    public double OverLapping
    {
      get
      {
        MainForm.mNeedOverlapping = NeedOverLapping;
        MainForm.mOverlapping = NeedOverLapping ? mOverlappingPercent : 0;
        return NeedOverLapping ? mOverlappingPercent / 100 : 0;
      }
    }

    /// <summary>
    /// Margin in millimetres; PageManager subtracts it twice from each printable dimension, so the
    /// default of 5 takes 10 mm off both height and width.
    /// </summary>
    public double Margin
    {
      get
      {
        return mMargin;
      }
      set
      {
        if (mMargin != value)
        {
          mMargin = value;
          OnMarginChanged(new EventArgs());
        }
      }
    }
    #endregion

    #region Constructor

    public PageLayoutSetting()
    {
      InitDefaults();
    }

    /// <summary>
    /// Every feature starts on, with 10 percent overlap and a 5 mm margin.
    /// </summary>
    private void InitDefaults()
    {
      mNeedOverLapping = true;
      mOverlappingPercent = 10;
      mNeedPageConnection = true;
      mNeedCuttingSign = true;
      mNeedFrame = true;
      mNeedProjectInfo = true;
      mNeedProjectName = true;
      mNeedDrawingNo = true;
      mNeedClientinfo = true;
      mNeedDesigner = true;
      mNeedDrawingOverview = true;
      mMargin = 5;//[mm]
    }
    #endregion

    #region OnEvents

    /// <summary>
    /// Subscribers run before the size text is refreshed, so a handler that reads the form's size
    /// labels still sees the old text.
    /// </summary>
    protected void OnNeedOverLappingChanged(EventArgs e)
    {
      if (NeedOverLappingChanged != null)
      {
        NeedOverLappingChanged(this, e);
      }
      RefreshDrawingSize();
    }

    protected void OnNeedPageConnectionChanged(EventArgs e)
    {
      if (NeedPageConnectionChanged != null)
      {
        NeedPageConnectionChanged(this, e);
      }
      RefreshDrawingSize();
    }

    protected void OnNeedCuttingSignChanged(EventArgs e)
    {
      if (NeedCuttingSignChanged != null)
      {
        NeedCuttingSignChanged(this, e);
      }
      RefreshDrawingSize();
    }

    /// <summary>
    /// Frame, project name, drawing number, client info and designer only notify listeners; they do
    /// not refresh the sizes, and PageManager's size calculation does not read them.
    /// </summary>
    protected void OnNeedFrameChanged(EventArgs e)
    {
      if (NeedFrameChanged != null)
      {
        NeedFrameChanged(this, e);
      }
    }

    protected void OnNeedProjectInfoChanged(EventArgs e)
    {
      if (NeedProjectInfoChanged != null)
      {
        NeedProjectInfoChanged(this, e);
      }
      RefreshDrawingSize();
    }

    protected void OnNeedProjectNameChanged(EventArgs e)
    {
      if (NeedProjectNameChanged != null)
      {
        NeedProjectNameChanged(this, e);
      }
    }

    protected void OnNeedDrawingNoChanged(EventArgs e)
    {
      if (NeedDrawingNoChanged != null)
      {
        NeedDrawingNoChanged(this, e);
      }
    }

    protected void OnNeedClientinfoChanged(EventArgs e)
    {
      if (NeedClientinfoChanged != null)
      {
        NeedClientinfoChanged(this, e);
      }
    }

    protected void OnNeedDesignerChanged(EventArgs e)
    {
      if (NeedDesignerChanged != null)
      {
        NeedDesignerChanged(this, e);
      }
    }

    protected void OnNeedDrawingOverviewChanged(EventArgs e)
    {
      if (NeedDrawingOverviewChanged != null)
      {
        NeedDrawingOverviewChanged(this, e);
      }
      RefreshDrawingSize();
    }

    protected void OnOverlappingPercentChanged(EventArgs e)
    {
      if (OverlappingPercentChanged != null)
      {
        OverlappingPercentChanged(this, e);
      }
      RefreshDrawingSize();
    }

    /// <summary>
    /// A margin change shrinks or grows both printable dimensions, so the displayed drawing size is
    /// refreshed.
    /// </summary>
    protected void OnMarginChanged(EventArgs e)
    {
      if (MarginChanged != null)
      {
        MarginChanged(this, e);
      }
      RefreshDrawingSize();
    }

    /// <summary>
    /// PageManager returns metres, so * 1000 gives millimetres: a width of 0.2159 m shows as
    /// "215.90". ToString uses the current culture, so the decimal separator follows the user's
    /// locale. Reading the drawing sizes goes through PageManager's overlap calculation, which also
    /// rewrites MainForm's static overlap fields.
    /// </summary>
    private void RefreshDrawingSize()
    {
      string l_XSize = (MainForm.PageManager.PaperWidth * 1000).ToString("0.00");
      string l_YSize = (MainForm.PageManager.PaperHeight * 1000).ToString("0.00");
      MainForm.PageLayoutForm.PaperSize = l_XSize + " x " + l_YSize + " mm";
      // The drawing size is the printable area after margins, reserved strips and overlap, with
      // its axes swapped for landscape.
      l_XSize = (MainForm.PageManager.XDrawingSize * 1000).ToString("0.00");
      l_YSize = (MainForm.PageManager.YDrawingSize * 1000).ToString("0.00");
      MainForm.PageLayoutForm.DrawingSize = l_XSize + " x " + l_YSize + " mm";
    }

    #endregion
  }
}
