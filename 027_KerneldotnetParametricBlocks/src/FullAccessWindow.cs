/*
 * Holds the shared state of a parametric window block (width, height, sash width, a width formula
 * and placement values) and turns changes to it into moves of an existing wireframe. Setting the
 * sash width or the formula re-evaluates the formula to derive the overall width. SetParameterImpl
 * copies the old sizes before assigning, so a subclass's GenerateOldVertices can rebuild where the
 * vertices were. UpdateWireframe then pairs old and new positions by index and moves the model
 * vertices that sit at an old position. Read and Write store the sizes, the direction flag and the
 * formula in one fixed order.
 */
using Kernel.dotnet;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Wireframe;
using System.Collections.Generic;

namespace Kernel.dotnet.ParametricBlocks
{
    public abstract class FullAccessWindow : ParametricObject
    {
        public bool Direction
        {
            get { return mDirection; }
            set { mDirection = value; }
        }

        public double Offset
        {
            get { return mOffset; }
            set { mOffset = value;  }
        }

        public string Formula
        {
            get { return mFormula; }
            // Recalculating here makes the width follow the new formula; a later direct Width
            // assignment overrides it until the next sash or formula change.
            set { NotifyUndoRedo("Formula"); mFormula = value; CalculateWidth(); }
        }

        public double SashWidth
        {
            get { return mSashWidth; }
            set { NotifyUndoRedo("SashWidth"); mSashWidth = value; CalculateWidth();  }
        }

        public double Height
        {
            get { return mHeight; }
            set { NotifyUndoRedo("Height"); mHeight = value; }
        }

        public double Width
        {
            get { return mWidth; }
            set { NotifyUndoRedo("Width"); mWidth = value; }
        }
        public double HorizontalOffset
        {
            get { return mHorizontalOffset; }
            set { mHorizontalOffset = value; }
        }
        public double VerticalOffset
        {
            get { return mVerticalOffset; }
            set { mVerticalOffset = value; }
        }

        /// <summary>
        /// These limits are static and writable, so they are shared by every instance and a change
        /// applies to all window blocks at once.
        /// </summary>
        public static double DimensionOffset = 240.0;
        public static double MinimumHeight = 250.0;
        public static double MinimumWidth = 250.0;
        public static double MaximumWidth = 10000;
        public static double MaximumHeight = 5000;

        protected double                      mHorizontalOffset = 0.0;
        protected double                      mVerticalOffset = 0.0;
        protected double                      mSashWidth = 990.0;
        protected double                      mWidth = 1980;
        protected double                      mHeight = 2100;
        protected double                      mOffset = 100.0;
        protected string                      mFormula = "W*2.0 -20.0";

        protected bool                        mDirection = true;

        /// <summary>
        /// Positions from before the last parameter change; GenerateOldVertices fills this and
        /// UpdateWireframe reads it index for index against mActVertices.
        /// </summary>
        protected List<Vect2>                 mOldVertices;
        protected double                      mOldWidth;
        protected double                      mOldSashWidth;
        protected double                      mOldHeight;

        protected FullAccessWindow()
        {
            Origo = new Vect3(0.0, 0.0, 0.0);
            mRotationAngle = 0.0;
        }

        /// <summary>
        /// Evaluates Formula with W bound to the sash width and stores the result in mWidth. With
        /// the default formula and a 990 sash, W*2.0 -20.0 gives 1960. If evaluation reports
        /// failure or throws, mWidth keeps its previous value, and both expression handles are
        /// released afterwards either way.
        /// </summary>
        protected virtual void CalculateWidth()
        {
            HN_VariableDoubleExpressionPtr expression = HN_VariableDoubleExpressionPtr.Create();
            expression.Expr = Formula;

            H_VariableListPtr varList = H_VariableListPtr.Create();
            varList.appendIfNot("W", mSashWidth);

            try
            {
                if (expression.make_value(varList))
                {
                    mWidth = expression.Value();
                }
            }
            catch { }
            varList.Release();
            expression.Release();
        }

        public virtual void CalculateSashWidth()
        {

        }

        protected virtual void GenerateOldVertices()
        {

        }

        protected override void InvalidateWireframeModel()
        {
            mWireframeModelValid = false;
        }

        /// <summary>
        /// Returns null for any parameter this class does not expose, so callers must check before
        /// unboxing.
        /// </summary>
        public override object GetParameter(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.Width:
                    return Width;
                case ObjectParameter.Height:
                    return Height;
                case ObjectParameter.FunctionSashWidth:
                    return SashWidth;
                case ObjectParameter.FunctionFormula:
                    return Formula;
            }
            return null;
        }

        public override Dictionary<ObjectParameter, object> GetParameters()
        {
           Dictionary<ObjectParameter, object> parameters = new Dictionary<ObjectParameter, object>()
           {
               {ObjectParameter.Width, Width },
               {ObjectParameter.FunctionSashWidth, SashWidth},
               {ObjectParameter.Height, Height},
               {ObjectParameter.FunctionFormula, Formula }
           };
            return parameters;
        }

        protected override void SetParameterImpl(ObjectParameter param, object value)
        {
            // The current sizes are copied before the switch so the previous layout can still be
            // rebuilt after the new value is assigned.
            mOldWidth = mWidth;
            mOldHeight = mHeight;
            mOldSashWidth = mSashWidth;
            switch (param)
            {
                case ObjectParameter.Width:
                    Width = (double)value;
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

        /// <summary>
        /// Reads the base data first, then a version byte and the fields in exactly the order Write
        /// emits them; a reordering on one side must be mirrored on the other. Returns false if the
        /// buffer is already in error or goes into error while reading.
        /// </summary>
        public override bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;

            base.Read(buffer, linker);

            Model = linker.model;

            byte version = buffer.readByte("Version");

            mWidth = buffer.readDouble("Width");
            mHeight = buffer.readDouble("Height");
            mSashWidth = buffer.readDouble("SashWidth");
            mDirection = buffer.readBool("Direction");
            mFormula = buffer.readString("Formula");
            return !buffer.error();
        }

        public override bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;

            base.Write(buffer, linker);
            buffer.writeByte(0, "Version");
            buffer.writeDouble(mWidth, "Width");
            buffer.writeDouble(mHeight, "Height");
            buffer.writeDouble(mSashWidth, "SashWidth");
            buffer.writeBool(mDirection, "Direction");
            buffer.writeString(mFormula, "Formula");

            return !buffer.error();
        }

        /// <summary>
        /// Moves model vertices from their old positions to their new ones inside one model
        /// operation. Vertices are generated for the current and the previous sizes, and each 2D
        /// point (x, y) becomes the 3D point (x, 0, y). mOldVertices must hold at least as many
        /// entries as mActVertices, and two old points at the same place make Dictionary.Add throw.
        /// </summary>
        public override void UpdateWireframe()
        {
            Model.BeginOperation(Model.RootGroup);
            GenerateVerticesImpl();
            GenerateOldVertices();
            Dictionary<Vect3, Vect3> verticesDictionary = new Dictionary<Vect3, Vect3>();
            for (int i = 0; i < mActVertices.Count; i++)
            {
                verticesDictionary.Add(new Vect3(mOldVertices[i].x, 0, mOldVertices[i].y), new Vect3(mActVertices[i].x, 0, mActVertices[i].y));
            }
            foreach (WireframeVertex v in Model.Verts)
            {
                // A vertex moves only when its coordinates equal an old position exactly and that
                // position really changed; the break ends the search after the first match, so a
                // vertex is moved at most once per update.
                foreach (KeyValuePair<Vect3, Vect3> s in verticesDictionary)
                {
                    // find old position vertice
                    if ((s.Key == v.Coords) && (s.Key != s.Value))
                    {
                        v.Coords = s.Value;
                        v.InvalidateGraphElement();
                        // Any moved vertex invalidates every edge and face in the model, not only
                        // the ones that touch it.
                        foreach(WireframeEdge e in Model.Edges)
                        {
                            e.StartVertex.InvalidateGeometry();
                            e.StartVertex.InvalidateGraphElement();
                            e.EndVertex.InvalidateGeometry();
                            e.EndVertex.InvalidateGraphElement();
                            e.InvalidateModelObject();
                            e.InvalidateGraphElement();
                        }
                        foreach(WireframeFace f in Model.Faces)
                        {
                            f.InvalidateGeometry();
                            f.InvalidateDerivedData();
                            f.InfillGrid.InvalidateModelObject();
                            f.InvalidateGraphElement();
                        }

                        break;
                    }
                }
            }
            Model.RootGroup.QueryExecutor.Invalidate();
            Model.RootGroup.QueryExecutor.Update();
            Model.EndOperation(EndOperationTasks.UPDATE_FACES_ON_ALL_ASSOCIATED_WALLS);
        }
    }
}
