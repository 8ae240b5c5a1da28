/*
 * Turns the selected paper and the layout options into the drawing area for each printed page, in
 * metres. The paper size comes from the printer or page settings. Reserved strips and margins are
 * subtracted, the overlap fraction is removed, and the result is swapped between X and Y for
 * landscape. Setting the printer, the page or the orientation also tells MainForm, through its
 * ActionType, which kind of change happened.
 */
using System.Drawing.Printing;

namespace Presentation.Winforms.PrintControl
{
  internal class PageManager
  {
    #region Constants
    /// <summary>
    /// PaperSize is in hundredths of an inch, so one unit is 0.000254 m: 850 becomes 0.2159 m.
    /// </summary>
    private const double INCH2METER = 0.000254;
    private const double MM2METER = 0.001;
    private const double METER2MM = 1000;
    #endregion

    #region Attributes
    private PrinterSettings mPrinterSetting;
    private PageSettings mPageSetting;
    private PageLayoutSetting mPageLayoutSetting;
    private PaperSize mPaperSize;
    private Margins mMargins;
    private bool mLandscape;
    #endregion

    #region Properties
    internal PageLayoutSetting PageLayoutSetting
    {
      get
      {
        return mPageLayoutSetting;
      }
    }

    internal PrinterSettings PrinterSetting
    {
      get
      {
        return mPrinterSetting;
      }
      // Landscape is set through its property, which may update the form's orientation controls
      // and set ActionType to Landscape; the ActionType line after it then overwrites that value
      // with PageSetting.
      set
      {
        if (mPrinterSetting != value)
        {
          mPrinterSetting = value;
          mPaperSize = mPrinterSetting.DefaultPageSettings.PaperSize;
          mMargins = mPrinterSetting.DefaultPageSettings.Margins;
          Landscape = mPrinterSetting.DefaultPageSettings.Landscape;
          if (PrinterSpooler.Mainform != null)
            PrinterSpooler.Mainform.ActionType = MainForm.ActionTypes.PageSetting;
        }
      }
    }

    public PageSettings PageSetting
    {
      get
      {
        return mPageSetting;
      }
      // Unlike PrinterSetting, this setter writes the orientation to the field directly, so the
      // form's orientation controls are not updated here.
      set
      {
        if (mPageSetting != value)
        {
          mPageSetting = value;
          mPaperSize = mPageSetting.PaperSize;
          mMargins = mPageSetting.Margins;
          mLandscape = mPageSetting.Landscape;
          if (PrinterSpooler.Mainform != null)
            PrinterSpooler.Mainform.ActionType = MainForm.ActionTypes.PageSetting;
        }
      }
    }

    public bool Landscape
    {
      get
      {
        return mLandscape;
      }
      set
      {
        if (mLandscape != value)
        {
          mLandscape = value;
          if (PrinterSpooler.Mainform != null)
          {
            PrinterSpooler.Mainform.SetPageOrientationControls(value);
            PrinterSpooler.Mainform.ActionType = MainForm.ActionTypes.Landscape;
          }
        }
      }
    }

    public double PaperHeight
    {
      get
      {
        return mPaperSize.Height * INCH2METER;
      }
    }

    public double PaperWidth
    {
      get
      {
        return mPaperSize.Width * INCH2METER;
      }
    }

    /// <summary>
    /// Worked example, portrait paper 1100 units high with the default options: 0.2794 m - 10.16 mm
    /// for the two reserved strips - 10 mm of margins - 24.892 mm for the overview or project-info
    /// strip = 0.234348 m.
    /// </summary>
    private double PrintableHeight
    {
      get
      {
        double l_Value = PaperHeight;
        // Page connection or cutting signs each take 5.08 mm, applied twice.
        if (mPageLayoutSetting.NeedPageConnection || mPageLayoutSetting.NeedCuttingSign)
        {
          l_Value = l_Value - 2 * 5.0799999999999999e-3;
        }
        // In portrait the extra 24.892 mm strip comes off the height; PrintableWidth takes it off
        // the width in landscape instead.
        if (!mLandscape)
        {
          if (mPageLayoutSetting.NeedDrawingOverview || mPageLayoutSetting.NeedProjectInfo)
          {
            l_Value = l_Value - 2 * mPageLayoutSetting.Margin * MM2METER;
            l_Value = l_Value - 24.892e-3;
          }
          else if (mPageLayoutSetting.NeedProjectInfo || mPageLayoutSetting.NeedDrawingOverview)
          {
            l_Value = l_Value - 2 * mPageLayoutSetting.Margin * MM2METER;
            l_Value = l_Value - 5.0799999999999999e-3;
          }
          else
          {
            l_Value = l_Value - 2 * mPageLayoutSetting.Margin * MM2METER;
          }
        }
        else
        {
          l_Value = l_Value - 2 * mPageLayoutSetting.Margin * MM2METER;
        }
        return l_Value;
      }
    }

    private double PrintableWidth
    {
      get
      {
        double l_Value = PaperWidth;
        if (mPageLayoutSetting.NeedPageConnection || mPageLayoutSetting.NeedCuttingSign)
        {
          l_Value = l_Value - 2 * 5.0799999999999999e-3;
        }
        if (mLandscape)
        {
          if (mPageLayoutSetting.NeedDrawingOverview || mPageLayoutSetting.NeedProjectInfo)
          {
            l_Value = l_Value - 2 * mPageLayoutSetting.Margin * MM2METER;
            l_Value = l_Value - 24.892e-3;
          }
          else if (mPageLayoutSetting.NeedProjectInfo || mPageLayoutSetting.NeedDrawingOverview)
          {
            l_Value = l_Value - 2 * mPageLayoutSetting.Margin * MM2METER;
            l_Value = l_Value - 5.0799999999999999e-3;
          }
          else
          {
            l_Value = l_Value - 2 * mPageLayoutSetting.Margin * MM2METER;
          }
        }
        else
        {
          l_Value = l_Value - 2 * mPageLayoutSetting.Margin * MM2METER;
        }
        return l_Value;
      }

    }

    /// <summary>
    /// Overlap removes its fraction of the printable size: 0.234348 m with 10 percent gives
    /// 0.2109132 m, about 210.91 mm. Reading OverLapping also updates MainForm's static overlap
    /// fields.
    /// </summary>
    private double Height
    {
      get
      {
        return PrintableHeight * (1 - mPageLayoutSetting.OverLapping);
      }
    }

    private double Width
    {
      get
      {
        return PrintableWidth * (1 - mPageLayoutSetting.OverLapping);
      }
    }

    /// <summary>
    /// Landscape swaps the axes, so the paper's height runs along X.
    /// </summary>
    public double XDrawingSize
    {
      get
      {
        if (!mLandscape)
        {
          return Width;
        }
        else
        {
          return Height;
        }
      }
    }

    public double YDrawingSize
    {
      get
      {
        if (!mLandscape)
        {
          return Height;
        }
        else
        {
          return Width;
        }
      }
    }

    /// <summary>
    /// Same choice as the properties above, converted to millimetres.
    /// </summary>
    public double XDrawingSizeInMM
    {
      get
      {
        if (!mLandscape)
        {
          return Width * METER2MM;
        }
        else
        {
          return Height * METER2MM;
        }
      }
    }

    public double YDrawingSizeInMM
    {
      get
      {
        if (!mLandscape)
        {
          return Height * METER2MM;
        }
        else
        {
          return Width * METER2MM;
        }
      }
    }


    #endregion

    #region Constructor

    /// <summary>
    /// Order matters: the page settings are built from the printer just assigned and then replace
    /// its paper size, margins and orientation. The layout setting is created last, so no size
    /// property may be read before this constructor ends.
    /// </summary>
    public PageManager()
    {
      PrinterSetting = new PrinterSettings();
      PageSetting = new PageSettings(PrinterSetting);
      mPageLayoutSetting = new PageLayoutSetting();
    }

    #endregion
  }
}
