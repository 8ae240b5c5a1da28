/*
 * Base for a block's slope shapes. It holds the depth dimension and its parameter, the eave, ridge
 * and symmetric ridge height data, and references to the gutter, ridge and symmetric ridge edges.
 * Here the virtual compute methods do nothing and SlopeAngle returns 2π. Subclasses such as
 * SingleSlopeShape fill them in and read edge profiles through Gutter, Ridge and SymmetricRidge.
 */
using Kernel.dotnet.Framework;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;

namespace Kernel.dotnet.ParametricBlocks
{
  public class SlopeShape
  {
    protected BlockDimension mDepth;
    protected ObjectParameter mDepthParameter;

    public IBlock Block { get; set; }

    protected EdgesReferences mEdgesReferences = new EdgesReferences();

    public BlockDimensionData mEveHeightData = new BlockDimensionData();
    public BlockDimensionData mRidgeHeightData = new BlockDimensionData();
    public BlockDimensionData mSymmetricRidgeHeightData = new BlockDimensionData();

    public SlopeShape(IBlock b, ObjectParameter dp, BlockDimension d)
    {
      // The 2200 and 3000 defaults apply only through this constructor; the other constructor
      // leaves the height data as newly created.
      mEveHeightData.D = 2200.0;
      mRidgeHeightData.D = 3000.0;
      mDepthParameter = dp;
      mDepth = d;
      mSymmetricRidgeHeightData.W = mRidgeHeightData.W;
      Block = b;
    }

    public SlopeShape(IBlock b, ObjectParameter dp, BlockDimension d, BlockDimension e,
      BlockDimension r)
    {
      mDepthParameter = dp;
      mDepth = d;
      Block = b;
    }

    public virtual double SlopeAngle()
    {
      return 2 * System.Math.PI;
    }

    public BlockDimensionData EveHeight
    {
      get { return mEveHeightData; }
    }

    public BlockDimensionData RidgeHeight
    {
      get { return mRidgeHeightData; }
    }

    public BlockDimensionData SymmetricRidgeHeight
    {
      get { return mSymmetricRidgeHeightData; }
      // Copies into the existing object instead of replacing it, so code holding the old reference
      // sees the new values.
      set { mSymmetricRidgeHeightData.CopyFrom(value); }
    }

    public WireframeEdge edgeGutterReference
    {
      get { return mEdgesReferences.edgeGutterReference; }
      set { mEdgesReferences.edgeGutterReference = value; }
    }

    public WireframeEdge edgeRidgeReference
    {
      get { return mEdgesReferences.edgeRidgeReference; }
      set { mEdgesReferences.edgeRidgeReference = value; }
    }

    public WireframeEdge edgeRidgeSymetricalReference
    {
      get { return mEdgesReferences.edgeRidgeSymetricalReference; }
      set { mEdgesReferences.edgeRidgeSymetricalReference = value; }
    }

    public double WireframeDepth
    {
      // Reads the depth parameter from the block that owns mDepth and parses its string form with
      // double.Parse, which uses the current culture.
      get { return double.Parse(mDepth.Block.GetParameter(mDepthParameter).ToString()); }
    }

    public virtual void ComputeShapeFromW()
    { }

    public virtual void ComputeSymetricShapeFromW()
    { }

    public DoubleVect2 SymmetricRidge
    {
      get
      {
        // Without an edge reference, each of these profile getters returns a default DoubleVect2,
        // so shape computation still runs when edges are unset.
        if (edgeRidgeSymetricalReference != null)
        {
          return edgeRidgeSymetricalReference.Resource.findDeltaRadius();
        }
        else
          return new DoubleVect2();
      }
    }

    public DoubleVect2 Ridge
    {
      get
      {
        if (edgeRidgeReference != null)
        {
          return edgeRidgeReference.Resource.findDeltaRadius();
        }
        else
          return new DoubleVect2();
      }
    }

    public DoubleVect2 Gutter
    {
      get
      {
        if (edgeGutterReference != null)
        {
          return edgeGutterReference.Resource.findDeltaRadius();
        }
        else
          return new DoubleVect2();
      }
    }

    public virtual void ComputeShapeFromD()
    { }

    public virtual void ComputeSymmetricShapeFromD()
    { }
  }
}
