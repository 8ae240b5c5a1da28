/*
 * Lays out a full-access window as three bays side by side: a left infill, a central sash and a
 * right infill, whose widths add up to the overall width. The constructor sets a 2000 sash and
 * derives the width from the formula, which with the default formula gives 3980 and two 990 side
 * bays. Parameter changes keep the three widths consistent, and the two vertex generators produce
 * the same eight corners, in the same order, for the current and the previous sizes.
 * CreateWireframe builds a 3-by-1 grid of vertices, edges and faces with classes and supports, and
 * CreateDimensions adds five dimensions.
 */
using Kernel.dotnet;
using Kernel.dotnet.Framework;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Wireframe;
using System.Collections.Generic;

namespace Kernel.dotnet.ParametricBlocks
{
    public class FullAccessWindowInfillCenter : FullAccessWindow
    {
        public FullAccessWindowInfillCenter()
        {
            mSashWidth = 2000.0;
            CalculateWidth();
        }

        /// <summary>
        /// Widths of the side bays; SetParameterImpl and CalculateWidth keep them summing with
        /// mSashWidth to mWidth.
        /// </summary>
        protected double mLeftWidth;
        protected double mRightWidth;

        /// <summary>
        /// Copies of the side widths taken in SetParameterImpl for GenerateOldVertices.
        /// </summary>
        protected double mOldLeftWidth;
        protected double mOldRightWidth;

        /// <summary>
        /// Copies every size, side widths included, before the change. Setting one side keeps width
        /// and sash fixed and gives the rest to the other side: with width 3980, sash 2000 and a
        /// new left width of 1200, the right becomes 780. Setting Width splits what the sash leaves
        /// evenly, so 4400 gives 1200 on each side. The sash and formula cases go through setters
        /// that call the overridden CalculateWidth.
        /// </summary>
        protected override void SetParameterImpl(ObjectParameter param, object value)
        {
            mOldLeftWidth = mLeftWidth;
            mOldRightWidth = mRightWidth;
            mOldWidth = mWidth;
            mOldHeight = mHeight;
            mOldSashWidth = mSashWidth;
            switch (param)
            {
                case ObjectParameter.WindowLeftWidth:
                    LeftWidth = (double)value;
                    mRightWidth = mWidth - mSashWidth - mLeftWidth;
                    break;
                case ObjectParameter.WindowRightWidth:
                    RightWidth = (double)value;
                    mLeftWidth = mWidth - mSashWidth - mRightWidth; 
                    break;
                case ObjectParameter.Width:
                    Width = (double)value;
                    mLeftWidth = (mWidth - mSashWidth) / 2.0;
                    mRightWidth = (mWidth - mSashWidth) / 2.0;
                    break;
                case ObjectParameter.Height:
                    Height = (double)value;
                    break;
                case ObjectParameter.FunctionSashWidth:
                    SashWidth = (double)value;
                    break;
                case ObjectParameter.FunctionFormula:
                    Formula = (string)value;
                    break;
                default:
                    break;
            }
        }

        public double LeftWidth
        {
            get {  return mLeftWidth; }
            set {NotifyUndoRedo("LeftWidth");  mLeftWidth = value; }
        }

        public double RightWidth
        {
            get { return mRightWidth; }
            set {NotifyUndoRedo("RightWidth");  mRightWidth = value; }
        }
        /// <summary>
        /// Derives the total from the formula, then centres the sash by splitting the rest evenly:
        /// a 1500 sash with the default formula gives 2980 and side bays of 740. If evaluation
        /// fails, the old total is split around the new sash.
        /// </summary>
        protected override void CalculateWidth()
        {
            base.CalculateWidth();
            mLeftWidth = (mWidth - mSashWidth) / 2.0;
            mRightWidth = (mWidth - mSashWidth) / 2.0;
        }
        /// <summary>
        /// The width minimum grows with the sash: a 2000 sash plus two 250 side bays gives 2500.
        /// Parameters without a lower limit return null.
        /// </summary>
        public override object GetMinValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.Height:
                    return MinimumHeight;
                case ObjectParameter.Width:
                    return SashWidth + 2.0 * MinimumWidth;
                case ObjectParameter.FunctionSashWidth:
                    return MinimumWidth;
                case ObjectParameter.WindowLeftWidth:
                    return MinimumHeight;
                case ObjectParameter.WindowRightWidth:
                    return MinimumHeight;
                default:
                    return null;
            }
        }
        /// <summary>
        /// Sash and side widths share the overall width maximum; other parameters return null.
        /// </summary>
        public override object GetMaxValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.Width:
                    return MaximumWidth;
                case ObjectParameter.Height:
                    return MaximumHeight;
                case ObjectParameter.FunctionSashWidth:
                    return MaximumWidth;
                case ObjectParameter.WindowLeftWidth:
                    return MaximumWidth;
                case ObjectParameter.WindowRightWidth:
                    return MaximumWidth;
                default:
                    return null;
            }
        }
        public override object GetParameter(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.WindowLeftWidth:
                    return LeftWidth;
                case ObjectParameter.WindowRightWidth:
                    return RightWidth;
                default:
                    return base.GetParameter(paramType);
            }
        }

        /// <summary>
        /// The stream holds this class's version byte, then the base block, then the two side
        /// widths, matching Write; reading the base first would misalign every later field.
        /// </summary>
        public override bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;

            byte version = buffer.readByte("Version");

            base.Read(buffer, linker);

            mLeftWidth = buffer.readDouble("LeftWidth");
            mRightWidth = buffer.readDouble("RightWidth");

            return !buffer.error();
        }

        public override bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;
            buffer.writeByte(0, "Version");

            base.Write(buffer, linker);

            buffer.writeDouble(mLeftWidth, "LeftWidth");
            buffer.writeDouble(mRightWidth, "RightWidth");

            return !buffer.error();
        }
        public override Dictionary<ObjectParameter, object> GetParameters()
        {
            Dictionary<ObjectParameter, object> parameters = new Dictionary<ObjectParameter, object>()
           {
               {ObjectParameter.Height, Height },
               {ObjectParameter.Width, Width },
               {ObjectParameter.FunctionSashWidth, SashWidth},
               {ObjectParameter.FunctionFormula, Formula },
               {ObjectParameter.WindowLeftWidth, LeftWidth},
               {ObjectParameter.WindowRightWidth, RightWidth }
           };
            return parameters;
        }

        /// <summary>
        /// Builds a fresh instance through the factory by the runtime type name and copies the
        /// values from GetParameters into it; the cast throws if the factory returns an object of
        /// another type.
        /// </summary>
        public override ParametricObject CleanCopy()
        {
            FullAccessWindowInfillCenter param = (FullAccessWindowInfillCenter)ParametricFactory.Instance.CreateClassInstance(GetType().Name);
            param.SetParameters(GetParameters());
            return param;
        }
        /// <summary>
        /// Bottom corners go in indices 0 to 3 from left to right, and top corners in 4 to 7 at
        /// Height. UpdateWireframe pairs these with GenerateOldVertices by index, so both must keep
        /// this order.
        /// </summary>
        protected override void GenerateVerticesImpl()
        {
            mActVertices = new List<Vect2>()
            {
                Transform(new Vect2(0.0, 0.0)),
                Transform(new Vect2(LeftWidth, 0.0)),
                Transform(new Vect2(LeftWidth+SashWidth, 0.0)),
                Transform(new Vect2(LeftWidth+SashWidth+RightWidth, 0.0)),
                Transform(new Vect2(0.0, Height)),
                Transform(new Vect2(LeftWidth, Height)),
                Transform(new Vect2(LeftWidth+SashWidth, Height)),
                Transform(new Vect2(LeftWidth+SashWidth+RightWidth, Height))
            };
        }

        /// <summary>
        /// The same eight corners built from the copies taken before the last parameter change; the
        /// old total is the sum of the three old bay widths.
        /// </summary>
        protected override void GenerateOldVertices()
        {
            mOldVertices = new List<Vect2>()
            {
                Transform(new Vect2(0.0, 0.0)),
                Transform(new Vect2(mOldLeftWidth, 0.0)),
                Transform(new Vect2(mOldLeftWidth+ mOldSashWidth, 0.0)),
                Transform(new Vect2(mOldLeftWidth+ mOldSashWidth+ mOldRightWidth, 0.0)),
                Transform(new Vect2(0.0, mOldHeight)),
                Transform(new Vect2(mOldLeftWidth, mOldHeight)),
                Transform(new Vect2(mOldLeftWidth+ mOldSashWidth, mOldHeight)),
                Transform(new Vect2(mOldLeftWidth+ mOldSashWidth+ mOldRightWidth, mOldHeight))
            };
        }

        /// <summary>
        /// The grid has l columns by w rows: 4 by 2 vertices, 3 by 2 horizontal edges, 4 by 1
        /// vertical edges and 3 faces, indexed column first. The Push and Begin calls here are
        /// matched by EndOperation and PopOperationGroup at the end.
        /// </summary>
        public override void CreateWireframe(WireframeModel wireframe, WireframeGroup root)
        {
            int l = 3;
            int w = 1;

            WireframeVertex[,] v = new WireframeVertex[l + 1, w + 1];
            WireframeEdge[,] eh = new WireframeEdge[l, w + 1];
            WireframeEdge[,] ev = new WireframeEdge[l + 1, w];
            WireframeFace[,] f = new WireframeFace[l, w];

            wireframe.PushOperationGroup(root);
            wireframe.BeginOperation(root);
            EnsureVerticesGenerated();

            // The corners are built again from the current sizes in the GenerateVerticesImpl
            // order; below, each 2D y becomes the third vertex coordinate and the second is set to
            // 0.
            mActVertices = new List<Vect2>() {
                Transform(new Vect2(0.0, 0.0)),
                Transform(new Vect2(LeftWidth, 0.0)),
                Transform(new Vect2(LeftWidth + SashWidth, 0.0)),
                Transform(new Vect2(LeftWidth + SashWidth + RightWidth, 0.0)),
                Transform(new Vect2(0.0, Height)),
                Transform(new Vect2(LeftWidth, Height)),
                Transform(new Vect2(LeftWidth + SashWidth, Height)),
                Transform(new Vect2(LeftWidth + SashWidth + RightWidth, Height))
            };

            // Create vertices;
            v[0, 0] = wireframe.CreateVertex(new Vect3(mActVertices[0].x, 0.0, mActVertices[0].y), NodeClassEnum.WIREFRAME_STRUCTURE, null);
            v[1, 0] = wireframe.CreateVertex(new Vect3(mActVertices[1].x, 0.0, mActVertices[1].y), NodeClassEnum.WIREFRAME_STRUCTURE, null);
            v[2, 0] = wireframe.CreateVertex(new Vect3(mActVertices[2].x, 0.0, mActVertices[2].y), NodeClassEnum.WIREFRAME_STRUCTURE, null);
            v[3, 0] = wireframe.CreateVertex(new Vect3(mActVertices[3].x, 0.0, mActVertices[3].y), NodeClassEnum.WIREFRAME_STRUCTURE, null);

            v[0, 1] = wireframe.CreateVertex(new Vect3(mActVertices[4].x, 0.0,  mActVertices[4].y), NodeClassEnum.WIREFRAME_STRUCTURE, null);
            v[1, 1] = wireframe.CreateVertex(new Vect3(mActVertices[5].x, 0.0,  mActVertices[5].y), NodeClassEnum.WIREFRAME_STRUCTURE, null);
            v[2, 1] = wireframe.CreateVertex(new Vect3(mActVertices[6].x, 0.0,  mActVertices[6].y), NodeClassEnum.WIREFRAME_STRUCTURE, null);
            v[3, 1] = wireframe.CreateVertex(new Vect3(mActVertices[7].x, 0.0,  mActVertices[7].y), NodeClassEnum.WIREFRAME_STRUCTURE, null);

            // create horizontal counting edges
            for (int j = 0; j <= w; j++)
            {
                for (int k = 0; k < l; k++)
                {
                    // The bottom row runs left to right and the top row right to left, so each
                    // face's bottom and top edges run opposite ways around it.
                    if (j < w)
                    {
                        eh[k, j] = wireframe.CreateEdge(v[k, j], v[k + 1, j]);
                    }
                    else
                    {
                        eh[k, j] = wireframe.CreateEdge(v[k + 1, j], v[k, j]);
                    }
                }
            }
            // The bottom edges of both side bays share one class and the sash bottom gets another;
            // the top row follows the same pattern with its own classes.
            eh[0, 0].EdgeClass = EdgeClassEnum.BOUNDARY_INNER_LEFT;
            eh[1, 0].EdgeClass = EdgeClassEnum.BOUNDARY_INNER_CENTER;
            eh[2, 0].EdgeClass = EdgeClassEnum.BOUNDARY_INNER_LEFT;
            eh[0, 1].EdgeClass = EdgeClassEnum.BOUNDARY_INNER_RIGHT;
            eh[1, 1].EdgeClass = EdgeClassEnum.BOUNDARY_OUTER_CENTER;
            eh[2, 1].EdgeClass = EdgeClassEnum.BOUNDARY_INNER_RIGHT;


            // create vertical counting edges
            for (int i = 0; i < w; i++)
            {
                for (int j = 0; j <= l; j++)
                {
                    // The leftmost vertical edge runs top to bottom and the rest bottom to top,
                    // which closes the left face's loop of bottom, right, top, left.
                    if (j > 0)
                    {
                        ev[j, i] = wireframe.CreateEdge(v[j, i], v[j, i + 1]);
                    }
                    else
                    {
                        ev[j, i] = wireframe.CreateEdge(v[j, i + 1], v[j, i]);
                    }
                }
            }
            // The two outer sides share one class, and the two edges bounding the sash share
            // another.
            ev[0, 0].EdgeClass = EdgeClassEnum.BOUNDARY_OUTER_SIDE;
            ev[1, 0].EdgeClass = EdgeClassEnum.BOUNDARY_MAIN_BEARING_SIDE;
            ev[2, 0].EdgeClass = EdgeClassEnum.BOUNDARY_MAIN_BEARING_SIDE;
            ev[3, 0].EdgeClass = EdgeClassEnum.BOUNDARY_OUTER_SIDE;




            // create faces
            for (int i = 0; i < w; i++)
            {
                for (int j = 0; j < l; j++)
                {
                    // Vertices go bottom-left, bottom-right, top-right, top-left, and the edges
                    // bottom, right, top, left, in step with them.
                    WireframeVertex[] vertices = { v[j, i], v[j + 1, i], v[j + 1, i + 1], v[j, i + 1] };
                    WireframeEdge[] edges = { eh[j, i], ev[j + 1, i], eh[j, i + 1], ev[j, i] };
                    f[j, i] = wireframe.CreateFace(vertices, edges);
                }
            }
            f[0, 0].InfillClass = InfillClassEnum.DEFAULT;
            // Only the middle face carries the window infill class.
            f[1, 0].InfillClass = InfillClassEnum.WINDOW;
            f[2, 0].InfillClass = InfillClassEnum.DEFAULT;

            // create bookkeeping structures
            foreach (WireframeVertex p in v) { wireframe.AddVertex(p); }
            foreach (WireframeEdge h in eh) { wireframe.AddEdge(h); }
            foreach (WireframeEdge k in ev) { wireframe.AddEdge(k); }
            // Each face's surrounding edge types are invalidated right after it is added, and
            // covering faces are updated only once every element is in the model.
            foreach (WireframeFace a in f)
            {
                wireframe.AddFace(a);
                a.InvalidateEdgesTypeAround();
            }
            wireframe.UpdateCoveringFaces();

            // The normal comes from the left face's covering face: edge0 points from top-left to
            // bottom-left, edge1 from bottom-right to bottom-left, and their normalised cross
            // product is used for every support.
            WireframeCoveringFace cf = f[0, 0].CoveringFace;

            Vect3 edge0 = cf.BottomLeft - cf.TopLeft;
            Vect3 edge1 = cf.BottomLeft - cf.BottomRight;

            Vect3 surfaceNormal = edge1.Cross(edge0);
            surfaceNormal = surfaceNormal.Normalized;

            // Adds a support with type NONE at each of the four bottom and four top vertices.
            for (int i = 0; i <= l; i++)
            {
                wireframe.AddSupport(v[i, 0], surfaceNormal, TelterelStaticSupportType.NONE);
                wireframe.AddSupport(v[i, w], surfaceNormal, TelterelStaticSupportType.NONE);
            }
            wireframe.EndOperation(EndOperationTasks.UPDATE_FACES_ON_ALL_ASSOCIATED_WALLS);

            wireframe.PopOperationGroup();
        }

        /// <summary>
        /// Rebuilds the list: the overall width sits furthest out at four times DimensionOffset
        /// (960 by default), the sash and both side bays share a line at twice it (480), and the
        /// height sits one offset (240) to the side.
        /// </summary>
        public override void CreateDimensions()
        {
            mDimensions.Clear();
            Vect2 p1 = Transform(new Vect2(0.0, 0.0));
            Vect2 p2 = Transform(new Vect2(Width, 0.0));
            mDimensions.Add(new ParametricObjectDimension(new Vect3(p1, 0.0), new Vect3(p2, 0.0), 
            new Vect3(0.0, 0.0, -4*DimensionOffset), ObjectParameter.Width, this, false, false));
            p1 = Transform(new Vect2(LeftWidth, 0.0));
            p2 = Transform(new Vect2(LeftWidth + SashWidth, 0.0));
            mDimensions.Add(new ParametricObjectDimension(new Vect3(p1, 0.0), new Vect3(p2, 0.0),
                            new Vect3(0.0, 0.0, -2*DimensionOffset), ObjectParameter.FunctionSashWidth, this, false, false));
            p1 = Transform(new Vect2(0.0, 0.0));
            p2 = Transform(new Vect2(LeftWidth, 0.0));
            double angle = Rotation;
            mDimensions.Add(new ParametricObjectDimension(new Vect3(p1, 0.0), new Vect3(p2, 0.0),
                            new Vect3(0.0, 0.0, -2* DimensionOffset), ObjectParameter.WindowLeftWidth, this, false, false));
            p1 = Transform(new Vect2(LeftWidth + SashWidth, 0.0));
            p2 = Transform(new Vect2(Width, 0.0));
            mDimensions.Add(new ParametricObjectDimension(new Vect3(p1, 0.0), new Vect3(p2, 0.0),
            new Vect3(0, 0, -2*DimensionOffset), ObjectParameter.WindowRightWidth, this, false, false));
            p1 = Transform(new Vect2(0.0, 0.0));
            p2 = Transform(new Vect2(0.0, 0.0));
            Vect3 t = new Vect3(-DimensionOffset, 0.0, 0.0);
            // Both ends use the transformed origin; the height enters only as the third
            // constructor argument of the end point.
            mDimensions.Add(new ParametricObjectDimension(new Vect3(p1, 0.0), new Vect3(p2, Height), t,
            ObjectParameter.Height, this, false, false));
        }
    }
}
