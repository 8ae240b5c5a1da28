/*
 * Base class for parametric objects placed by an origin and a rotation angle about the Z axis,
 * which cache a wireframe model and a vertex list that are built only when needed. Setting the
 * origin, rotating by a non-zero angle, or setting parameters drops both caches, so the next Model
 * read rebuilds the wireframe through the overridable CreateWireframe. A parameter change runs
 * BeforeParameterSet, one or more SetParameterImpl calls and then AfterParameterSet, which
 * invalidates geometry and raises ObjectParameterChanged. Read and Write handle the origin, angle
 * and dimension list in the same field order and tag each dimension with a type byte.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;
using System.Runtime.CompilerServices;

namespace Kernel.dotnet.Wireframe
{
    public class ParametricObject : SyrotecObject
    {
        public const double TooFlatRoofAngle = 10.0;
        public const double UnitMultiplier = 1000.0;

        protected const int ShapeDrawingPriority = 1;
        protected const int RafterDrawingPriority = 5;
        protected const double DimensionDistFromSide = 0.8;
        protected const double DimensionTextSize = 0.0167;
        protected const double DimensionArrowSize = 0.1;

        protected Vect3 mOrigo;
        protected double mRotationAngle;
        protected List<Vect2> mActVertices;
        /// <summary>
        /// Set false by InvalidateVertices; EnsureVerticesGenerated calls GenerateVerticesImpl only
        /// while it is false and then sets it true.
        /// </summary>
        protected bool mAreVerticesValid;
        protected bool mWireframeModelValid = true;
        /// <summary>
        /// Null means the wireframe must be rebuilt: InitWireframe creates it on demand and
        /// InvalidateWireframeModel clears it.
        /// </summary>
        protected WireframeModel mWireframeModel;
        protected List<ParametricObjectDimension> mDimensions = new List<ParametricObjectDimension>();

        /// <summary>
        /// Result type of CheckConsistency for a proposed parameter value.
        /// </summary>
        public enum ParameterChangeResult
        {
            Consistent,
            Inconsistent,
            TooHigh,
            TooLow,
            // The names under which the parametric blocks report the same results.
            OK = Consistent,
            BPR_OK = Consistent,
            Conflicted = Inconsistent,
            BPR_TowerAngleTooBig = TooHigh
        };

        public delegate void ParametricObjectDelegate(ParametricObject obj);

        /// <summary>
        /// Raised by AfterParameterSet after the caches are dropped, so a handler that reads Model
        /// gets a freshly built wireframe.
        /// </summary>
        public event ParametricObjectDelegate ObjectParameterChanged;

        public Vect3 Origo
        {
            get { return mOrigo; }
            // Any assignment, even of the same value, drops both the wireframe and the vertex
            // cache.
            set
            {
                mOrigo = value;
                InvalidateGeometry();
            }
        }

        public double Rotation
        {
            get { return mRotationAngle; }
            // Goes through Rotate with the difference, so the angle is wrapped and the caches are
            // invalidated. Setting the current angle does nothing, because Rotate ignores a zero
            // delta. Example: going from 0.5 to 7.0 gives a delta of 6.5, and the sum 7.0 wraps to
            // about 0.717.
            set
            {
                Rotate(value - Rotation);
            }
        }

        public void InvalidateGeometry()
        {
            InvalidateWireframeModel();
            InvalidateVertices();
        }

        /// <summary>
        /// Reading builds the wireframe if none is cached. The setter stores a model without
        /// calling CreateWireframe, and the next invalidation discards it.
        /// </summary>
        public WireframeModel Model
        {
            get
            {
                InitWireframe();
                return mWireframeModel;
            }
            set
            {
                mWireframeModel = value;
            }
        }

        /// <summary>
        /// Builds only when no model is cached, and CreateWireframe fills the root group of the new
        /// model.
        /// </summary>
        virtual protected void InitWireframe()
        {
            if (mWireframeModel == null)
            {
                mWireframeModel = new WireframeModel();
                CreateWireframe(mWireframeModel, mWireframeModel.RootGroup);
            }
        }

        virtual protected void InvalidateWireframeModel()
        {
            mWireframeModel = null;
        }

        public List<ParametricObjectDimension> Dimensions
        {
            get { return mDimensions; }
            set { mDimensions = value; }
        }

        public ParametricObject()
        { }

        public ParametricObject(ParametricObject obj)
        { }

        /// <summary>
        /// Records the named property's value at call time, read by reflection from the caller's
        /// member name, together with a callback that reruns AfterParameterSet and asks the scene
        /// updater to refresh. The name must match a public property, because GetProperty returns
        /// null otherwise and the GetValue call then throws. Reading Model here builds the
        /// wireframe if it was invalidated.
        /// </summary>
        protected void NotifyUndoRedo([CallerMemberName]string property = null)
        {
            Model.UndoRedo.AddChangedProperty(this, property, GetType().GetProperty(property).GetValue(this), new Action(() => {
                AfterParameterSet();
                Model.SceneUpdater?.InvalidateObjects();
            }));
        }

        override public string ToString()
        {
            var s = new StringBuilder(base.ToString());
            s.AppendFormat(", origin {0}", mOrigo);
            s.AppendFormat(", angle {0}", mRotationAngle);

            return s.ToString();
        }

        /// <summary>
        /// By default a dimension value is the parameter value itself, so the two accessors agree
        /// unless a subclass overrides one of them.
        /// </summary>
        virtual public object GetDimensionValue(ObjectParameter paramType)
        {
            return GetParameter(paramType);
        }

        /// <summary>
        /// The base class returns null for every parameter, so callers must handle null.
        /// </summary>
        virtual public object GetParameter(ObjectParameter paramType)
        {
            return null;
        }

        virtual public Dictionary<ObjectParameter, object> GetParameters()
        {
            return null;
        }

        virtual public void SetDimensionValue(ObjectParameter pParameter, object value)
        {
            SetParameter(pParameter, value);
        }

        /// <summary>
        /// The subclass setter runs between the Before and After hooks, so every single change
        /// invalidates geometry and notifies listeners once.
        /// </summary>
        public void SetParameter(ObjectParameter pParameter, object value)
        {
            BeforeParameterSet();
            SetParameterImpl(pParameter, value);
            AfterParameterSet();
        }

        /// <summary>
        /// Does nothing in the base class, so parameters not handled by a subclass are ignored
        /// without error.
        /// </summary>
        virtual protected void SetParameterImpl(ObjectParameter pParameter, object value)
        { }

        /// <summary>
        /// Applies all entries inside one Before/After pair, so invalidation and
        /// ObjectParameterChanged happen once for the whole batch, not once per entry. Entries are
        /// applied in dictionary enumeration order, which matters if a subclass setter depends on
        /// earlier values.
        /// </summary>
        public void SetParameters(Dictionary<ObjectParameter, object> paramList)
        {
            BeforeParameterSet();
            foreach (var kvp in paramList)
                SetParameterImpl(kvp.Key, kvp.Value);
            AfterParameterSet();
        }

        virtual protected void BeforeParameterSet()
        { }

        virtual protected void AfterParameterSet()
        {
            InvalidateGeometry();
            ObjectParameterChanged?.Invoke(this);
        }

        virtual public object GetMinValue(ObjectParameter paramType)
        {
            return null;
        }

        virtual public object GetMaxValue(ObjectParameter paramType)
        {
            return null;
        }

        virtual public object GetAbsoluteMinValue(ObjectParameter paramType)
        {
            return GetMinValue(paramType);
        }

        virtual public object GetAbsoluteMaxValue(ObjectParameter paramType)
        {
            return GetMaxValue(paramType);
        }

        virtual public double GetInvalidParameterRangeAroundZero(ObjectParameter paramType)
        {
            return 0.0;
        }

        protected void InvalidateVertices()
        {
            mAreVerticesValid = false;
        }

        /// <summary>
        /// If GenerateVerticesImpl throws, the flag stays false and the next call tries again.
        /// </summary>
        protected void EnsureVerticesGenerated()
        {
            if (!mAreVerticesValid)
                GenerateVerticesImpl();
            mAreVerticesValid = true;
        }

        virtual protected void GenerateVerticesImpl()
        { }

        virtual public void CreateWireframe(WireframeModel wireframe, WireframeGroup group)
        { }

        virtual public void UpdateWireframe()
        { }

        virtual public void CreateDimensions()
        { }

        /// <summary>
        /// The base class accepts every value.
        /// </summary>
        virtual public ParameterChangeResult CheckConsistency(ObjectParameter param, object value)
        {
            return ParameterChangeResult.Consistent;
        }

        /// <summary>
        /// Adds pAngle in radians and wraps the total into the range 0 to 2π; exactly 2π is kept,
        /// because only values above it wrap. Example: 6.0 plus 1.0 is 7.0, which minus 2π is about
        /// 0.717; 0.2 minus 0.5 is -0.3, which plus 2π is about 5.983. The loops also handle deltas
        /// of several full turns.
        /// </summary>
        virtual public void Rotate(double pAngle)
        {
            // A zero delta skips invalidation as well as the update.
            if (pAngle == 0.0)
                return;

            mRotationAngle += pAngle;
            while (mRotationAngle > Math.PI + Math.PI)
                mRotationAngle -= Math.PI + Math.PI;
            while (mRotationAngle < 0.0)
                mRotationAngle += Math.PI + Math.PI;

            InvalidateGeometry();
        }

        /// <summary>
        /// Moves the origin around pRotationPoint about the Z axis, then turns the object by the
        /// same angle, so the object orbits the point as a rigid body. mOrigo is written directly,
        /// and the Rotate call that follows does the invalidation.
        /// </summary>
        public void Rotate(double pAngle, Vect3 pRotationPoint)
        {
            mOrigo = Vect3.Rotate(mOrigo - pRotationPoint, pAngle, Vect3.UnitZ) + pRotationPoint;
            Rotate(pAngle);
        }

        /// <summary>
        /// Local to world: rotate about Z by the object's angle, then add the origin.
        /// TransformOrientation leaves out the origin, so it suits direction vectors.
        /// </summary>
        public Vect3 Transform(Vect3 v)
        {
            return Vect3.Rotate(v, Rotation, Vect3.UnitZ) + Origo;
        }

        public Vect3 TransformOrientation(Vect3 v)
        {
            return Vect3.Rotate(v, Rotation, Vect3.UnitZ);
        }

        /// <summary>
        /// The 2D overloads lift the point to z = 0 and drop z from the result.
        /// </summary>
        public Vect2 Transform(Vect2 v)
        {
            return Transform(new Vect3(v, 0)).XY;
        }

        public Vect2 TransformOrientation(Vect2 v)
        {
            return TransformOrientation(new Vect3(v, 0)).XY;
        }

        virtual protected WireframeEdge AddEdge(WireframeVertex sv, WireframeVertex ev, WireframeModel model)
        {
            return null;
        }

        /// <summary>
        /// Builds a face from allVerts at the listed indices, in the order given; the selection is
        /// lazy, so an index out of range throws only when AddFace enumerates it.
        /// </summary>
        protected WireframeFace CreateFace(WireframeModel model, List<WireframeVertex> allVerts, params int[] indicies)
        {
            return model.AddFace(indicies.Select(idx => allVerts[idx]), null);
        }

        /// <summary>
        /// The same index selection over vertex ids, copied into a new list.
        /// </summary>
        protected List<Guid> CreateGeometryFace(List<Guid> pVertices, params int[] pCorners)
        {
            return pCorners.Select(idx => pVertices[idx]).ToList();
        }

        virtual protected void IndicateTooFlatRoofs()
        { }

        virtual public ParametricObject CleanCopy()
        {
            return null;
        }

        /// <summary>
        /// Names equal the enum member names except Sash_Width, which maps to "SashWidth".
        /// NameToObjectParameter reverses exactly these cases. Parameters not listed here,
        /// including None, give "None".
        /// </summary>
        static public string ObjectParameterToName(ObjectParameter pParameter)
        {
            switch (pParameter)
            {
                case ObjectParameter.Depth: return "Depth";
                case ObjectParameter.Width: return "Width";
                case ObjectParameter.Height: return "Height";
                case ObjectParameter.Length: return "Length";
                case ObjectParameter.Radius: return "Radius";
                case ObjectParameter.CutDepth: return "CutDepth";
                case ObjectParameter.CutDepth1: return "CutDepth1";
                case ObjectParameter.CutDepth2: return "CutDepth2";
                case ObjectParameter.CutPosition: return "CutPosition";
                case ObjectParameter.CutWidth: return "CutWidth";
                case ObjectParameter.T_Depth: return "T_Depth";
                case ObjectParameter.T_Width: return "T_Width";
                case ObjectParameter.T_Position: return "T_Position";
                case ObjectParameter.Right_Width: return "Right_Width";
                case ObjectParameter.Left_Width: return "Left_Width";
                case ObjectParameter.Sash_Width: return "SashWidth";
                case ObjectParameter.Delta_Left: return "Delta_Left";
                case ObjectParameter.Delta_Right: return "Delta_Right";
                case ObjectParameter.EveHeight: return "EveHeight";
                case ObjectParameter.EveHeight_Left: return "EveHeight_Left";
                case ObjectParameter.EveHeight_Right: return "EveHeight_Right";
                case ObjectParameter.RidgeHeight: return "RidgeHeight";
                case ObjectParameter.Alpha: return "Alpha";
                case ObjectParameter.Depth1: return "Depth1";
                case ObjectParameter.D1: return "D1";
                case ObjectParameter.D2: return "D2";
                case ObjectParameter.D3: return "D3";
                case ObjectParameter.D4: return "D4";
                case ObjectParameter.D5: return "D5";
                case ObjectParameter.D6: return "D6";
                case ObjectParameter.D7: return "D7";
                case ObjectParameter.Depth2: return "Depth2";
                case ObjectParameter.SegmentsNo: return "SegmentsNo";
                case ObjectParameter.Partition: return "Partition";
                case ObjectParameter.TotalHeight: return "TotalHeight";
            }
            return "None";
        }

        /// <summary>
        /// Case-sensitive; any name not listed, including "Sash_Width", gives ObjectParameter.None.
        /// </summary>
        static public ObjectParameter NameToObjectParameter(string pName)
        {
            switch (pName)
            {
                case "Depth": return ObjectParameter.Depth;
                case "Width": return ObjectParameter.Width;
                case "Height": return ObjectParameter.Height;
                case "Length": return ObjectParameter.Length;
                case "Radius": return ObjectParameter.Radius;
                case "CutDepth": return ObjectParameter.CutDepth;
                case "CutDepth1": return ObjectParameter.CutDepth1;
                case "CutDepth2": return ObjectParameter.CutDepth2;
                case "CutPosition": return ObjectParameter.CutPosition;
                case "CutWidth": return ObjectParameter.CutWidth;
                case "T_Depth": return ObjectParameter.T_Depth;
                case "T_Width": return ObjectParameter.T_Width;
                case "T_Position": return ObjectParameter.T_Position;
                case "Right_Width": return ObjectParameter.Right_Width;
                case "Left_Width": return ObjectParameter.Left_Width;
                case "SashWidth": return ObjectParameter.Sash_Width;
                case "Delta_Left": return ObjectParameter.Delta_Left;
                case "Delta_Right": return ObjectParameter.Delta_Right;
                case "EveHeight": return ObjectParameter.EveHeight;
                case "EveHeight_Left": return ObjectParameter.EveHeight_Left;
                case "EveHeight_Right": return ObjectParameter.EveHeight_Right;
                case "RidgeHeight": return ObjectParameter.RidgeHeight;
                case "Alpha": return ObjectParameter.Alpha;
                case "Depth1": return ObjectParameter.Depth1;
                case "D1": return ObjectParameter.D1;
                case "D2": return ObjectParameter.D2;
                case "D3": return ObjectParameter.D3;
                case "D4": return ObjectParameter.D4;
                case "D5": return ObjectParameter.D5;
                case "D6": return ObjectParameter.D6;
                case "D7": return ObjectParameter.D7;
                case "Depth2": return ObjectParameter.Depth2;
                case "SegmentsNo": return ObjectParameter.SegmentsNo;
                case "Partition": return ObjectParameter.Partition;
                case "TotalHeight": return ObjectParameter.TotalHeight;
            }
            return ObjectParameter.None;
        }

        virtual public bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            //Check end of buffer before reading
            if (buffer.error())
                return false;

            //Should be always saved as 0
            buffer.readByte("Version");
            // Goes through the Origo property, so loading also drops the caches.
            var origo = new Vect3(); origo.Read(buffer); Origo = origo;
            // The setter routes through Rotate, so the loaded angle is wrapped into the range 0 to
            // 2π.
            Rotation = buffer.readDouble("mRotationAngle");

            // A count of zero or less leaves the loop unrun and installs an empty list.
            var countItem = buffer.readInt32("countItem");
            var dims = new List<ParametricObjectDimension>();

            for (var i = 0; i < countItem; i++)
            {
                var type = buffer.readByte("Type");
                // The type byte written by Write (2 for AngleDimension, 1 otherwise) is passed on
                // here; the base factory ignores it.
                ParametricObjectDimension dim = createParametricObjectDimension(type);
                dim.Read(buffer, linker);
                dims.Add(dim);
            }

            // The new list replaces the old one only after every record has been read.
            Dimensions = dims;

            return !buffer.error();
        }

        /// <summary>
        /// The base class ignores type and returns a plain dimension for every record.
        /// </summary>
        virtual public ParametricObjectDimension createParametricObjectDimension(int type)
        {
            return new ParametricObjectDimension();
        }

        virtual public bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            //Check buffer state before writing
            if (buffer.error())
                return false;

            //Should be always saved as 0
            byte version = 0;
            // The version byte is always 0; Read consumes it without checking the value.
            buffer.writeByte(version, "Version");

            Origo.Write(buffer);
            buffer.writeDouble(Rotation, "mRotationAngle");
            // The field order (version, origin, angle, count, then a type byte and data for each
            // dimension) must stay in step with Read.
            buffer.writeInt32(Dimensions.Count(), "countItem");
            foreach (var dim in Dimensions)
            {
                // Type byte 2 marks AngleDimension records and 1 marks all others; Read passes
                // this byte to createParametricObjectDimension.
                if (dim is AngleDimension)
                {
                    buffer.writeByte(2, "Type");
                    (dim as AngleDimension).Write(buffer, linker);
                }
                else
                {
                    buffer.writeByte(1, "Type");
                    dim.Write(buffer, linker);
                }
            }

            return !buffer.error();
        }

        virtual public byte GetTypeID()
        {
            return 0; //Undefined
        }
    }
}
