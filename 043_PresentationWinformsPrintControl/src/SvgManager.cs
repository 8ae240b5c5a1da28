/*
 * Loads an SVG file and measures it by drawing it temporarily into layers of the shared
 * MainForm.Framework.Database2D, reading that layer's extent and then clearing the layer again.
 * Multiplier sets the drawing scale as 1/Multiplier, and SymbolScaleFactor sets the symbol size as
 * a percentage. Changing either one re-measures the symbol box and tells MainForm which kind of
 * change happened. The constructor loads the file, measures it, finds each symbol's anchor point
 * and then applies the initial scale and symbol factor; DrawSvg later draws the scaled result at a
 * given offset.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Presentation.VisualDrawing.Elements;
using Presentation.Winforms.PrintControl.DrawingElements;
using Presentation.Winforms.SVGLib;

namespace Presentation.Winforms.PrintControl
{
  internal class SvgManager
  {
    #region Constants
    /// <summary>
    /// A multiplier of 30 draws at 1/30 scale; a symbol factor of 100 percent becomes 1.0 when
    /// passed to the visitors.
    /// </summary>
    private const double INITIAL_MULTIPLIER = 30;
    private const double INITIAL_SYMBOLSCALEFACTOR = 100;
    #endregion

    #region Events
    public event EventHandler MultiplierChanged;
    public event EventHandler SymbolScaleFactorChanged;
    #endregion

    #region Properties
    public double Multiplier
    {
      get
      {
        return mMultiplier;
      }
      set
      {
        // Re-measures the symbols at the new scale. ActionType stays GridRowColumn if that kind of
        // change is in progress; otherwise it becomes DrawingScale.
        if (mMultiplier != value)
        {
          mMultiplier = value;
          OnMultiplierChanged(new EventArgs());
          SetActualSymbolBoundingBox();
          if (PrinterSpooler.Mainform != null
            && PrinterSpooler.Mainform.ActionType != MainForm.ActionTypes.GridRowColumn)
            PrinterSpooler.Mainform.ActionType = MainForm.ActionTypes.DrawingScale;
        }
      }
    }

    public double SymbolScaleFactor
    {
      get
      {
        return mSymbolScaleFactor;
      }
      set
      {
        // A symbol size change updates both the scaled symbol box and the unscaled size and
        // translation, since SetOriginalTranslation includes symbols drawn at this factor.
        if (mSymbolScaleFactor != value)
        {
          mSymbolScaleFactor = value;
          OnSymbolScaleFactorChanged(new EventArgs());
          SetActualSymbolBoundingBox();
          SetOriginalTranslation();

          if (PrinterSpooler.Mainform != null)
            PrinterSpooler.Mainform.ActionType = MainForm.ActionTypes.SymbolScaleFactor;
        }
      }
    }

    public Vect2 OriginalTranslation
    {
      get
      {
        return mOriginalTranslation;
      }
    }

    public double OriginalWidth
    {
      get
      {
        return mOriginalWidth;
      }
    }

    public double OriginalHeight
    {
      get
      {
        return mOriginalHeight;
      }
    }


    /// <summary>
    /// The original box is scaled by 1/Multiplier and joined with the symbol box, which is already
    /// drawn at that scale. Example: an original box (0,0)-(300,150) with Multiplier 30 becomes
    /// (0,0)-(10,5) before the union.
    /// </summary>
    public AABB2 BoundingBox
    {
      get
      {
        var l_OriginialBoundingBox = new AABB2(mOriginalBoundingBox.Min * (1 / mMultiplier), mOriginalBoundingBox.Max * (1 / mMultiplier));

        return AABB2.Union(new List<AABB2> { l_OriginialBoundingBox, mActualSymbolBoundingBox });
      }
    }

    /// <summary>
    /// Half the box's width and height, measured from the box's own minimum rather than taken as
    /// its midpoint: a box (2,1)-(12,6) gives (5,2.5), while DrawBBCenter uses the midpoint
    /// (7,3.5).
    /// </summary>
    public Vect2 Center
    {
      get
      {
        return new Vect2(BoundingBox.Width / 2, BoundingBox.Height / 2);
      }
    }
    #endregion

    #region Etc
    private SvgDoc mSvg;
    private string mFileName;
    private double mMultiplier;
    private double mSymbolScaleFactor;
    private double mOriginalWidth;
    private double mOriginalHeight;
    private Vect2 mOriginalTranslation;
    /// <summary>
    /// Set only by SetOriginalSize, from the elements alone at scale 1; width, height and
    /// translation are later replaced by SetOriginalTranslation, which also includes the symbols.
    /// </summary>
    private AABB2 mOriginalBoundingBox;
    /// <summary>
    /// Extent of the symbols at 1/Multiplier and the current symbol factor, refreshed whenever
    /// either property changes.
    /// </summary>
    private AABB2 mActualSymbolBoundingBox;
    #endregion

    #region Constructor

    public SvgManager(string pFileName)
    {
      mSvg = new SvgDoc();
      mFileName = pFileName;

      // A LoadSvg failure only shows a message; construction continues, and the measurements run
      // on the document as it stands.
      LoadSvg();
      SetOriginalSize();
      SetSymbolsCenters();
      // The fields start at zero, so both assignments pass the change check. While Multiplier is
      // being set, SymbolScaleFactor is still zero, so the symbol box is first measured at factor
      // 0 and then measured again on the next line.
      Multiplier = INITIAL_MULTIPLIER;
      SymbolScaleFactor = INITIAL_SYMBOLSCALEFACTOR;
    }
    #endregion

    #region OnEvents
    protected void OnMultiplierChanged(EventArgs e)
    {
      if (MultiplierChanged != null)
      {
        MultiplierChanged(this, e);
      }
    }

    protected void OnSymbolScaleFactorChanged(EventArgs e)
    {
      if (SymbolScaleFactorChanged != null)
      {
        SymbolScaleFactorChanged(this, e);
      }
    }
    #endregion

    #region Methods

    private void LoadSvg()
    {
      if (!mSvg.LoadFromFile(mFileName))
      {
        MessageBox.Show("The file is not a valid Svg!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
      else if (mSvg.GetSvgRoot() == null)
      {
        MessageBox.Show("The file is not a valid Svg!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
    }

    private void SetOriginalSize()
    {
      // Clearing before and after keeps the Sizing layer holding only this measurement, so the
      // extent covers this SVG alone.
      MainForm.Framework.Database2D.RemoveAllElements(MainForm.Framework.Get2DLayer(Layer2D.Sizing));

      mSvg.VisitAllSvgElements(new ConvertVisitor(1, Layer2D.Sizing, new Vect2(0, 0)));
      mOriginalHeight = MainForm.Framework.Database2D.GetExtent(MainForm.Framework.Get2DLayer(Layer2D.Sizing)).Height;
      mOriginalWidth = MainForm.Framework.Database2D.GetExtent(MainForm.Framework.Get2DLayer(Layer2D.Sizing)).Width;
      mOriginalBoundingBox = MainForm.Framework.Database2D.GetExtent(MainForm.Framework.Get2DLayer(Layer2D.Sizing));
      mOriginalTranslation = MainForm.Framework.Database2D.GetExtent(MainForm.Framework.Get2DLayer(Layer2D.Sizing)).Min;

      MainForm.Framework.Database2D.RemoveAllElements(MainForm.Framework.Get2DLayer(Layer2D.Sizing));
    }

    private void SetSymbolsCenters()
    {
      //Draw symbol for each svg symbol and get its bounding box then traverse all children  to find the text-anchor . 
      //if it is start: boundingBoxCenter: = boundingBoxTopLeft
      //if it is end: boundingBoxCenter: = boundingBoxBottomRight
      //if it is middle: boundingBoxCenter: = boundingBoxCenter
      //If it is not defined : boundingBoxCenter: = boundingBoxTopLeft
      foreach (string svgElementId in mSvg.GetSvgSymbols())
      {
        MainForm.Framework.Database2D.RemoveAllElements(MainForm.Framework.Get2DLayer(Layer2D.Symbol));
        mSvg.VisitSvgSymbols(new ConvertVisitor(1, Layer2D.Symbol, new Vect2(0, 0)), svgElementId);
        var l_SvgSymbol = mSvg.GetSvgElement(svgElementId);
        // The first child's anchor is the fallback; the loop replaces it with the anchor of the
        // first text child that has a non-empty one.
        var l_TextAnchor = l_SvgSymbol.getChild().GetAttributeStringValue(SvgAttribute._SvgAttribute.attrSpecific_TextAnchor);
        //Traverse children
        SvgElement l_CurrentObj;
        for (l_CurrentObj = l_SvgSymbol.getChild(); l_CurrentObj != null; l_CurrentObj = l_CurrentObj.getNext())
        {
          var t = l_CurrentObj as SvgText;
          if (t != null)
          {
            if (!string.IsNullOrEmpty(t.TextAnchor))
            {
              l_TextAnchor = t.TextAnchor;
              break;
            }
          }
        }
        var l_BoundingBox = MainForm.Framework.Database2D.GetExtent(MainForm.Framework.Get2DLayer(Layer2D.Symbol));
        // Any anchor not matched below, including null, keeps the top-left corner.
        Vect2 l_SymbolBoundingBoxCenter = l_BoundingBox.TopLeft;
        switch (l_TextAnchor)
        {
          case "start":
            l_SymbolBoundingBoxCenter = l_BoundingBox.TopLeft;
            break;
          case "middle":
            l_SymbolBoundingBoxCenter = l_BoundingBox.Center;
            break;
          case "end":
            l_SymbolBoundingBoxCenter = l_BoundingBox.BottomRight;
            break;
        }
        MainForm.Framework.Database2D.RemoveAllElements(MainForm.Framework.Get2DLayer(Layer2D.Symbol));
        mSvg.SetSvgSymbolBoundingBoxCenter(svgElementId, l_SymbolBoundingBoxCenter);
      }
    }

    private void SetActualSymbolBoundingBox()
    {
      MainForm.Framework.Database2D.RemoveAllElements(MainForm.Framework.Get2DLayer(Layer2D.Symbol));
      // 1e-2 turns the percentage into a factor: 100 gives 1.0 and 50 gives 0.5.
      mSvg.VisitSvgSymbols(new ConvertSymbolVisitor(1.0 / Multiplier, Layer2D.Symbol, new Vect2(0, 0), SymbolScaleFactor * 1e-2));
      mActualSymbolBoundingBox = MainForm.Framework.Database2D.GetExtent(MainForm.Framework.Get2DLayer(Layer2D.Symbol));
      MainForm.Framework.Database2D.RemoveAllElements(MainForm.Framework.Get2DLayer(Layer2D.Symbol));
    }

    private void SetOriginalTranslation()
    {
      MainForm.Framework.Database2D.RemoveAllElements(MainForm.Framework.Get2DLayer(Layer2D.Sizing));

      // Elements and symbols are drawn together at scale 1, so the stored width, height and
      // translation include the symbols at the current factor.
      mSvg.VisitSvgElements(new ConvertVisitor(1, Layer2D.Sizing, new Vect2(0, 0)));
      mSvg.VisitSvgSymbols(new ConvertSymbolVisitor(1, Layer2D.Sizing, new Vect2(0, 0), SymbolScaleFactor * 1e-2));
      mOriginalHeight = MainForm.Framework.Database2D.GetExtent(MainForm.Framework.Get2DLayer(Layer2D.Sizing)).Height;
      mOriginalWidth = MainForm.Framework.Database2D.GetExtent(MainForm.Framework.Get2DLayer(Layer2D.Sizing)).Width;
      mOriginalTranslation = MainForm.Framework.Database2D.GetExtent(MainForm.Framework.Get2DLayer(Layer2D.Sizing)).Min;

      MainForm.Framework.Database2D.RemoveAllElements(MainForm.Framework.Get2DLayer(Layer2D.Sizing));
    }

    /// <summary>
    /// Draws into the Drawing layer without clearing it first. OriginalTranslation and pTrans are
    /// passed to the visitors, and then the centre marker is redrawn.
    /// </summary>
    public void DrawSvg(Vect2 pTrans)
    {
      mSvg.VisitSvgElements(new ConvertVisitor(1.0 / Multiplier, Layer2D.Drawing, OriginalTranslation, pTrans));
      mSvg.VisitSvgSymbols(new ConvertSymbolVisitor(1.0 / Multiplier, Layer2D.Drawing, OriginalTranslation, SymbolScaleFactor * 1e-2, pTrans));
      DrawBBCenter(pTrans);
    }

    /// <summary>
    /// The marker offset is -OriginalTranslation / Multiplier + pTrans: a translation of (60,30)
    /// with Multiplier 30 and pTrans (1,1) gives (-1,0). The marker layer is cleared first, so only
    /// one marker exists at a time.
    /// </summary>
    public void DrawBBCenter(Vect2 pTrans)
    {
      Vect2 l_OriginalTranslation = mOriginalTranslation;
      l_OriginalTranslation.Scale(-1 / Multiplier);
      l_OriginalTranslation.Add(pTrans);
      MainForm.Framework.Database2D.RemoveAllElements(MainForm.Framework.Get2DLayer(Layer2D.TestBBCenter));
      Vect2 l_Center = (BoundingBox.Min + BoundingBox.Max) / 2;
      // Two red diagonals, each spanning 2 * 0.02 = 0.04 units per axis, cross at the bounding
      // box's midpoint.
      double l_Size = 2e-2;
      var p12 = new DrawingElements.Line(MainForm.Framework.Get2DLayer(Layer2D.TestBBCenter), MainForm.Framework.Get2DLayerDrawingPriority(Layer2D.TestBBCenter), null, ResourceManager.MapLineResourceRed(MainForm.Framework.Database2D), MainForm.GDIControl.Device, MainForm.Framework.Database2D.Factory, new Vect2(l_Center.x - l_Size, l_Center.y - l_Size), new Vect2(l_Center.x + l_Size, l_Center.y + l_Size), Matrix3x3.CreateTranslation(l_OriginalTranslation));
      MainForm.Framework.Database2D.AddElement(p12);

      var p34 = new DrawingElements.Line(MainForm.Framework.Get2DLayer(Layer2D.TestBBCenter), MainForm.Framework.Get2DLayerDrawingPriority(Layer2D.TestBBCenter), null, ResourceManager.MapLineResourceRed(MainForm.Framework.Database2D), MainForm.GDIControl.Device, MainForm.Framework.Database2D.Factory, new Vect2(l_Center.x - l_Size, l_Center.y + l_Size), new Vect2(l_Center.x + l_Size, l_Center.y - l_Size), Matrix3x3.CreateTranslation(l_OriginalTranslation));
      MainForm.Framework.Database2D.AddElement(p34);
    }
    #endregion
  }
}
