/*
 * Models a two-legged corner window. Its left leg lies along the negative X axis and its right leg
 * swings about the vertical corner line by Angle degrees. Two formula strings take the sash widths
 * as the variables LW and RW and yield each leg's full width. The widths, sash widths and height
 * give a strip of ten 2D points, which become a five-by-two wireframe grid with four faces.
 * SetParameterImpl snapshots the previous values before applying a change, and UpdateWireframe
 * rebuilds the old and new 3D positions and moves each model vertex found at an old position to
 * its new one.
 */
using System;
using System.Collections.Generic;
using Kernel.dotnet.Framework;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.ParametricBlocks
{
    public class FullAccessWindowCorner : FullAccessWindow
    {
        /// <summary>
        /// Full width of the left leg, measured from the corner at x=0. It is normally derived from
        /// LeftFormula but can also be set directly through LeftWidth.
        /// </summary>
        protected double mLeftWidth;
        protected double mRightWidth;
        /// <summary>
        /// Snapshots that SetParameterImpl takes before each change. GenerateOldVertices uses them
        /// to locate the vertices the model still holds.
        /// </summary>
        protected double mOldLeftWidth;
        protected double mOldRightWidth;

        /// <summary>
        /// 3D positions built from the snapshots, in the same order as mActVertices: 0-4 is the
        /// bottom row from left to right and 5-9 is the top row.
        /// </summary>
        private List<Vect3> mOld3DVertices = new List<Vect3>();

        /// <summary>
        /// With the default formulas, CalculateWidth turns these into a left width of 800*2.0-20.0
        /// = 1580 and a right width of 1600*2.0-20.0 = 3180.
        /// </summary>
        protected double mLeftSashWidth = 800;
        protected double mRightSashWidth = 1600;
        protected double mOldLeftSashWidth = 800;
        protected double mOldRightSashWidth = 1600;
        /// <summary>
        /// Evaluated with LW bound to the left sash width and RW to the right one. LeftFormula
        /// yields LeftWidth and RightFormula yields RightWidth.
        /// </summary>
        protected string mLeftFormula = "LW*2.0 -20.0";
        protected string mRightFormula = "RW*2.0 -20.0";
        /// <summary>
        /// Angle in degrees between the two legs. At 180 the legs form one straight line; at 90 the
        /// right leg turns onto the +Y axis.
        /// </summary>
        protected double mAngle = 90;
        protected double mOldAngle = 90;

        public FullAccessWindowCorner()
        {
            // The field initializers have already set the formulas and sash widths by this point,
            // so the widths start from the default formulas rather than from zero.
            CalculateWidth();
        }

        protected override void SetParameterImpl(ObjectParameter param, object value)
        {
            // The snapshot is taken before the new value is applied, including widths that a sash
            // or formula setter recomputes, so UpdateWireframe can still find the old geometry.
            // Each call overwrites the snapshot, so the model's vertices match it only if the
            // wireframe was updated after the previous change.
            mOldLeftWidth = mLeftWidth;
            mOldRightWidth = mRightWidth;
            mOldLeftSashWidth = mLeftSashWidth;
            mOldRightSashWidth = mRightSashWidth;
            mOldWidth = mWidth;
            mOldHeight = mHeight;
            mOldAngle = mAngle;

            // Parameter ids are reused for corner values. Width and SillBoxDepth carry the leg
            // widths, FoundWidth and FoundDepth the sash widths, and InnerSealHeight and
            // InnerSealWidth the left and right formulas. The value is cast directly, so it must
            // already be a double or a string; an unlisted parameter changes only the snapshot.
            switch (param)
            {
                case ObjectParameter.Width: LeftWidth = (double)value; break;
                case ObjectParameter.SillBoxDepth: RightWidth = (double)value; break;
                case ObjectParameter.FoundWidth: LeftSashWidth = (double)value; break;
                case ObjectParameter.FoundDepth: RightSashWidth = (double)value; break;
                case ObjectParameter.Height: Height = (double)value; break;
                case ObjectParameter.InnerSealWidth: RightFormula = (string)value; break;
                case ObjectParameter.InnerSealHeight: LeftFormula = (string)value; break;
                case ObjectParameter.Angle: Angle = (double)value; break;
            }
        }

        public double LeftWidth
        {
            get { return mLeftWidth; }
            set
            {
                // Setting a width directly does not re-run the formulas. The value holds until a
                // sash width or formula setter calls CalculateWidth, which overwrites both widths.
                NotifyUndoRedo("LeftWidth");
                mLeftWidth = value;
            }
        }

        public double RightWidth
        {
            get { return mRightWidth; }
            set
            {
                NotifyUndoRedo("RightWidth");
                mRightWidth = value;
            }
        }

        public string LeftFormula
        {
            get { return mLeftFormula; }
            set
            {
                NotifyUndoRedo("LeftFormula");
                mLeftFormula = value;
                // Changing either formula recomputes both widths, because CalculateWidth evaluates
                // the left formula and then the right one.
                CalculateWidth();
            }
        }

        public string RightFormula
        {
            get { return mRightFormula; }
            set
            {
                NotifyUndoRedo("RightFormula");
                mRightFormula = value;
                CalculateWidth();
            }
        }

        public double RightSashWidth
        {
            get { return mRightSashWidth; }
            set
            {
                NotifyUndoRedo("RightSashWidth");
                mRightSashWidth = value;
                // Both widths are recomputed because either formula may use LW and RW. With the
                // default formulas, setting 1000 here gives a RightWidth of 1000*2.0-20.0 = 1980.
                CalculateWidth();
            }
        }

        public double LeftSashWidth
        {
            get { return mLeftSashWidth; }
            set
            {
                NotifyUndoRedo("LeftSashWidth");
                mLeftSashWidth = value;
                CalculateWidth();
            }
        }

        public double Angle
        {
            get { return mAngle; }
            set
            {
                NotifyUndoRedo("Angle");
                // Only the stored value changes here. The right leg is rotated later, when the
                // vertices become 3D positions.
                mAngle = value;
            }
        }

        protected override void CalculateWidth()
        {
            // Evaluates the left formula and then the right one against a fresh variable list
            // holding LW and RW. A width is replaced only when make_value succeeds, so a failed
            // evaluation leaves the previous width in place. Any exception is swallowed, and one
            // thrown by the left formula also skips the right formula.
            using (HN_VariableDoubleExpressionPtr calc = HN_VariableDoubleExpressionPtr.Create())
            {
                calc.Expr = LeftFormula;
                using (H_VariableListPtr list = H_VariableListPtr.Create())
                {
                    list.appendIfNot("LW", mLeftSashWidth);
                    list.appendIfNot("RW", mRightSashWidth);
                    try
                    {
                        if (calc.make_value(list))
                        {
                            mLeftWidth = calc.Value();
                        }
                        // The same expression object and variable list are reused for the right
                        // leg.
                        calc.Expr = RightFormula;
                        if (calc.make_value(list))
                        {
                            mRightWidth = calc.Value();
                        }
                    }
                    catch { }
                }
            }
        }

        public override object GetMinValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.Height:
                    return MinimumHeight;
                case ObjectParameter.Width:
                    // A leg cannot be narrower than its sash plus two minimum widths. With the
                    // default 800 left sash, the minimum is 800 + 2*MinimumWidth.
                    return (double)LeftSashWidth + 2 * MinimumWidth;
                case ObjectParameter.SillBoxDepth:
                    return (double)RightSashWidth + 2 * MinimumWidth;
                case ObjectParameter.FoundWidth:
                    return MinimumWidth;
                case ObjectParameter.FoundDepth:
                    return MinimumWidth;
                default:
                    break;
            }
            // Parameters without a case here, such as Angle and the two formulas, get null.
            return null;
        }

        public override object GetMaxValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.Height:
                    return MaximumHeight;
                case ObjectParameter.Width:
                    return MaximumWidth;
                case ObjectParameter.SillBoxDepth:
                    return MaximumWidth;
                case ObjectParameter.Depth:
                    return MaximumWidth;
                case ObjectParameter.FoundWidth:
                    return MaximumWidth;
                case ObjectParameter.FoundDepth:
                    return MaximumWidth;
                default:
                    break;
            }
            return null;
        }

        public override object GetParameter(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.InnerSealHeight:
                    return LeftFormula;
                case ObjectParameter.InnerSealWidth:
                    return RightFormula;
                case ObjectParameter.Width:
                    return LeftWidth;
                case ObjectParameter.SillBoxDepth:
                    return RightWidth;
                case ObjectParameter.FoundWidth:
                    return LeftSashWidth;
                case ObjectParameter.FoundDepth:
                    return RightSashWidth;
                case ObjectParameter.Angle:
                    return Angle;
                default:
                    // Height, and any other parameter not remapped here, is answered by the base
                    // window.
                    return base.GetParameter(paramType);
            }
        }

        public override bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            // Nothing is read from a buffer that is already in error.
            if (buffer.error())
                return false;
            // The version byte is read but not checked; Write always stores 0.
            byte version = buffer.readByte("Version");

            // The field order must mirror Write exactly: version, base data, two formulas, two
            // sash widths, two widths, then angle. The result of base.Read is not checked; any
            // error surfaces through buffer.error() at the end.
            base.Read(buffer, linker);

            mLeftFormula = buffer.readString("LeftFormula");
            mRightFormula = buffer.readString("RightFormula");
            mLeftSashWidth = buffer.readDouble("LeftSashWidth");
            mRightSashWidth = buffer.readDouble("RightSashWidth");
            // Widths are restored as stored rather than recomputed from the formulas, so directly
            // set widths survive a round trip. The mOld snapshots are left as they were.
            mLeftWidth = buffer.readDouble("LeftWidth");
            mRightWidth = buffer.readDouble("RightWidth");
            mAngle = buffer.readDouble("Angle");

            return !buffer.error();
        }

        public override bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            if (buffer.error())
                return false;
            // Always writes version 0, followed by the base window's data.
            buffer.writeByte(0, "Version");

            base.Write(buffer, linker);

            buffer.writeString(mLeftFormula, "LeftFormula");
            buffer.writeString(mRightFormula, "RightFormula");
            buffer.writeDouble(mLeftSashWidth, "LeftSashWidth");
            buffer.writeDouble(mRightSashWidth, "RightSashWidth");
            buffer.writeDouble(mLeftWidth, "LeftWidth");
            buffer.writeDouble(mRightWidth, "RightWidth");
            buffer.writeDouble(mAngle, "Angle");
            return !buffer.error();
        }

        public override Dictionary<ObjectParameter, object> GetParameters()
        {
            // Eight entries: Height plus the corner values under their reused parameter ids. These
            // are the same cases SetParameterImpl handles.
            Dictionary<ObjectParameter, object> list =
                new Dictionary<ObjectParameter, object>
                {
                    {ObjectParameter.Height, Height},
                    {ObjectParameter.FoundWidth, LeftSashWidth},
                    {ObjectParameter.FoundDepth, RightSashWidth},
                    {ObjectParameter.Width, LeftWidth},
                    {ObjectParameter.SillBoxDepth, RightWidth},
                    {ObjectParameter.InnerSealHeight, LeftFormula},
                    {ObjectParameter.InnerSealWidth, RightFormula},
                    {ObjectParameter.Angle, Angle}
                };

            return list;
        }

        public override ParametricObject CleanCopy()
        {
            // The instance comes from the factory by runtime type name and is then cast. The
            // factory must therefore produce a FullAccessWindowCorner for that name, or the cast
            // fails.
            FullAccessWindowCorner newObj = (FullAccessWindowCorner)ParametricFactory.Instance.CreateClassInstance(GetType().Name);
            // The copy is rebuilt from parameters, not from serialized data. Because SetParameters
            // may apply the formulas and sash widths after the widths, the widths are copied
            // afterwards so that directly set widths are kept.
            newObj.SetParameters(GetParameters());
            newObj.mLeftWidth = mLeftWidth;
            newObj.mRightWidth = mRightWidth;
            return newObj;
        }

        protected override void GenerateVerticesImpl()
        {
            // Ten points in two rows of five: 0-4 at height 0 and 5-9 at Height. Each row sits at
            // x = -LeftWidth, -LeftSashWidth, 0, RightSashWidth, RightWidth, with the right leg
            // still unrotated. With the defaults, the bottom row is at x = -1580, -800, 0, 1600,
            // 3180.
            mActVertices = new List<Vect2> {
                Transform(new Vect2(-LeftWidth, 0)),
                Transform(new Vect2(-LeftSashWidth, 0)),
                Transform(new Vect2(0, 0)),
                Transform(new Vect2(RightSashWidth, 0)),
                Transform(new Vect2(RightWidth, 0)),

                Transform(new Vect2(-LeftWidth, Height)),
                Transform(new Vect2(-LeftSashWidth, Height)),
                Transform(new Vect2(0, Height)),
                Transform(new Vect2(RightSashWidth, Height)),
                Transform(new Vect2(RightWidth, Height))
            };
        }

        protected override void GenerateOldVertices()
        {
            // Same layout as GenerateVerticesImpl but built from the snapshot, so the points match
            // the positions the model was built with.
            List<Vect2> oldVertices = new List<Vect2> {
                Transform(new Vect2(-mOldLeftWidth, 0)),
                Transform(new Vect2(-mOldLeftSashWidth, 0)),
                Transform(new Vect2(0, 0)),
                Transform(new Vect2(mOldRightSashWidth, 0)),
                Transform(new Vect2(mOldRightWidth, 0)),

                Transform(new Vect2(-mOldLeftWidth, mOldHeight)),
                Transform(new Vect2(-mOldLeftSashWidth, mOldHeight)),
                Transform(new Vect2(0, mOldHeight)),
                Transform(new Vect2(mOldRightSashWidth, mOldHeight)),
                Transform(new Vect2(mOldRightWidth, mOldHeight))
            };             

            // Converts the angle between the legs into the right leg's rotation. At 90 this gives
            // PI/2 (cos about 0, sin 1), so a point at x=1600 lands near (0, 1600). At 180 it
            // gives 0 and the leg stays straight; at 270 it gives -PI/2 and the leg turns onto -Y.
            double angle = System.Math.PI * (180 - mOldAngle) / 180;
            double cos = System.Math.Cos(angle);
            double sin = System.Math.Sin(angle);

            mOld3DVertices = new List<Vect3>();
            // Left-leg and corner points (0-2 and 5-7) keep their x, put their 2D height into Z
            // and get Y = 0. Right-leg points (3, 4, 8 and 9) are rotated about the Z axis by
            // scaling x with cos and sin. This must use the same formula as CreateWireframe, or
            // the results will not compare equal to the stored vertex coordinates.
            mOld3DVertices.Add(new Vect3(oldVertices[0].x, 0, oldVertices[0].y));
            mOld3DVertices.Add(new Vect3(oldVertices[1].x, 0, oldVertices[1].y));
            mOld3DVertices.Add(new Vect3(oldVertices[2].x, 0, oldVertices[2].y));
            mOld3DVertices.Add(new Vect3(oldVertices[3].x * cos, oldVertices[3].x * sin, oldVertices[3].y));
            mOld3DVertices.Add(new Vect3(oldVertices[4].x * cos, oldVertices[4].x * sin, oldVertices[4].y));

            mOld3DVertices.Add(new Vect3(oldVertices[5].x, 0, oldVertices[5].y));
            mOld3DVertices.Add(new Vect3(oldVertices[6].x, 0, oldVertices[6].y));
            mOld3DVertices.Add(new Vect3(oldVertices[7].x, 0, oldVertices[7].y));
            mOld3DVertices.Add(new Vect3(oldVertices[8].x * cos, oldVertices[8].x * sin, oldVertices[8].y));
            mOld3DVertices.Add(new Vect3(oldVertices[9].x * cos, oldVertices[9].x * sin, oldVertices[9].y));
        }

        public override void CreateWireframe(WireframeModel wireframe, WireframeGroup root)
        {
            // A grid of 4 columns by 1 row: 5x2 vertices, 4x2 horizontal edges, 5x1 vertical edges
            // and 4 faces. vertices[x, y] holds mActVertices[x + 5*y].
            int cols = 4;
            int rows = 1;
            WireframeVertex[,] vertices = new WireframeVertex[cols + 1, rows + 1];
            WireframeEdge[,] horzEdges = new WireframeEdge[cols, rows + 1];
            WireframeEdge[,] vertEdges = new WireframeEdge[cols + 1, rows];
            WireframeFace[,] faces = new WireframeFace[cols, rows];

            // The push and begin calls here pair with EndOperation and PopOperationGroup at the
            // end. Every element below is created and added inside this one operation.
            wireframe.PushOperationGroup(root);
            wireframe.BeginOperation(root);

            EnsureVerticesGenerated();

            // Angle
            double angle = System.Math.PI * (180 - Angle) / 180;
            double cos = System.Math.Cos(angle);
            double sin = System.Math.Sin(angle);

            // Vertices
            vertices[0, 0] = wireframe.CreateVertex(new Vect3(mActVertices[0].x, 0, mActVertices[0].y));
            // Bottom row, using the same 2D-to-3D mapping as GenerateOldVertices, with columns 3
            // and 4 on the rotated right leg.
            vertices[1, 0] = wireframe.CreateVertex(new Vect3(mActVertices[1].x, 0, mActVertices[1].y));
            vertices[2, 0] = wireframe.CreateVertex(new Vect3(mActVertices[2].x, 0, mActVertices[2].y));
            vertices[3, 0] = wireframe.CreateVertex(new Vect3(mActVertices[3].x * cos, mActVertices[3].x * sin, mActVertices[3].y));
            vertices[4, 0] = wireframe.CreateVertex(new Vect3(mActVertices[4].x * cos, mActVertices[4].x * sin, mActVertices[4].y));

            vertices[0, 1] = wireframe.CreateVertex(new Vect3(mActVertices[5].x, 0, mActVertices[5].y));
            vertices[1, 1] = wireframe.CreateVertex(new Vect3(mActVertices[6].x, 0, mActVertices[6].y));
            vertices[2, 1] = wireframe.CreateVertex(new Vect3(mActVertices[7].x, 0, mActVertices[7].y));
            vertices[3, 1] = wireframe.CreateVertex(new Vect3(mActVertices[8].x * cos, mActVertices[8].x * sin, mActVertices[8].y));
            vertices[4, 1] = wireframe.CreateVertex(new Vect3(mActVertices[9].x * cos, mActVertices[9].x * sin, mActVertices[9].y));

            // Horizontal edges
            for (int y = 0; y <= rows; ++y)
            {
                for (int x = 0; x < cols; ++x)
                {
                    if (y < rows)
                    {
                        // Bottom edges run left to right and top edges right to left. Together
                        // with the vertical edges, the outer boundary forms one loop: along the
                        // bottom, up the right end, back along the top and down the left end.
                        horzEdges[x, y] = wireframe.CreateEdge(vertices[x, y], vertices[x + 1, y]);
                    }
                    else
                    {
                        horzEdges[x, y] = wireframe.CreateEdge(vertices[x + 1, y], vertices[x, y]);
                    }
                }
            }

            // Horizontal edges classes
            horzEdges[0, 0].EdgeClass = EdgeClassEnum.HNEC_Contour;
            horzEdges[1, 0].EdgeClass = EdgeClassEnum.HNEC_Design;
            horzEdges[2, 0].EdgeClass = EdgeClassEnum.HNEC_Design;
            horzEdges[3, 0].EdgeClass = EdgeClassEnum.HNEC_Contour;

            horzEdges[0, 1].EdgeClass = EdgeClassEnum.HNEC_SashOutline;
            horzEdges[1, 1].EdgeClass = EdgeClassEnum.HNEC_GlassOutline;
            horzEdges[2, 1].EdgeClass = EdgeClassEnum.HNEC_GlassOutline;
            horzEdges[3, 1].EdgeClass = EdgeClassEnum.HNEC_SashOutline;

            // Vertical edges
            for (int y = 0; y < rows; ++y)
            {
                for (int x = 0; x <= cols; ++x)
                {
                    if (x > 0)
                    {
                        // Inner and right-end vertical edges run upward; only the left end runs
                        // downward, which closes the outer loop. Each inner edge therefore runs
                        // along the loop of the face to its left and against the loop of the face
                        // to its right.
                        vertEdges[x, y] = wireframe.CreateEdge(vertices[x, y], vertices[x, y + 1]);
                    }
                    else
                    {
                        vertEdges[x, y] = wireframe.CreateEdge(vertices[x, y + 1], vertices[x, y]);
                    }
                }
            }

            // Vertical edges classes
            vertEdges[0, 0].EdgeClass = EdgeClassEnum.HNEC_Frame;
            vertEdges[1, 0].EdgeClass = EdgeClassEnum.HNEC_Other;
            vertEdges[2, 0].EdgeClass = (mAngle <= 180) ? EdgeClassEnum.HNEC_StairsTurnTendancy : EdgeClassEnum.HNEC_StairsTurnUp;  
            vertEdges[3, 0].EdgeClass = EdgeClassEnum.HNEC_Other;
            vertEdges[4, 0].EdgeClass = EdgeClassEnum.HNEC_Frame;

            // Faces
            for (int y = 0; y < rows; ++y)
            {
                for (int x = 0; x < cols; ++x)
                {
                    // Each face lists its vertices lower-left, lower-right, upper-right,
                    // upper-left in grid terms, and its edges as bottom, right, top, left.
                    WireframeVertex[] faceVertices = { vertices[x, y], vertices[x + 1, y], vertices[x + 1, y + 1], vertices[x, y + 1] };
                    WireframeEdge[] faceEdges = { horzEdges[x, y], vertEdges[x + 1, y], horzEdges[x, y + 1], vertEdges[x, y] };
                    faces[x, y] = wireframe.CreateFace(faceVertices, faceEdges);
                }
            }

            // Face classes
            faces[0, 0].InfillClass = InfillClassEnum.HNFC_Frame;
            faces[1, 0].InfillClass = InfillClassEnum.HNFC_Glass;
            faces[2, 0].InfillClass = InfillClassEnum.HNFC_Glass;
            faces[3, 0].InfillClass = InfillClassEnum.HNFC_Frame;

            // Add vertices to wireframe
            foreach (WireframeVertex vertex in vertices)
            {
                wireframe.AddVertex(vertex);
            }

            // Add horizontal edges to wireframe
            foreach (WireframeEdge edge in horzEdges)
            {
                wireframe.AddEdge(edge);
            }

            // Add vertical edges to wireframe
            foreach (WireframeEdge edge in vertEdges)
            {
                wireframe.AddEdge(edge);
            }
            
            // Add faces to wireframe
            foreach (WireframeFace face in faces)
            {
                wireframe.AddFace(face);

                face.InvalidateEdgesTypeAround();
            }

            wireframe.UpdateCoveringFaces();
            wireframe.EndOperation(EndOperationTasks.RegenerateFaces);
            wireframe.PopOperationGroup();
        }

        public override void CreateDimensions()
        {
            // Clears and rebuilds all five dimensions from the current vertices on every call. All
            // measured points lie at Z = 0.
            EnsureVerticesGenerated();
            mDimensions.Clear();

            // Angle
            double angle = System.Math.PI * (180 - Angle) / 180;
            double cos = System.Math.Cos(angle);
            double sin = System.Math.Sin(angle);

            // Height is measured along the left end and offset outward in -X.
            mDimensions.Add(new ParametricObjectDimension(
                new Vect3(mActVertices[0].x, 0, 0),
                new Vect3(mActVertices[0].x, 0, Height),
                new Vect3(-DimensionOffset, 0, 0),
                Kernel.dotnet.Wireframe.ObjectParameter.Height,
                this,
                false, false
            ));

            // Full-width dimensions use twice the offset and sash dimensions one offset, so each
            // leg's pair stacks without overlapping. Width measures the left leg from its end to
            // the corner point.
            mDimensions.Add(new ParametricObjectDimension(
                new Vect3(mActVertices[0].x, 0, 0),
                new Vect3(mActVertices[2].x, 0, 0),
                new Vect3(0, 0, -2 * DimensionOffset),
                Kernel.dotnet.Wireframe.ObjectParameter.Width,
                this,
                false, false
            ));

            mDimensions.Add(new ParametricObjectDimension(
                new Vect3(mActVertices[1].x, 0, 0),
                new Vect3(mActVertices[2].x, 0, 0),
                new Vect3(0, 0, -DimensionOffset),
                Kernel.dotnet.Wireframe.ObjectParameter.FoundWidth,
                this,
                false, false
            ));

            // The right leg's end points use the same cos/sin rotation as the wireframe, so the
            // dimension follows the turned leg. The corner point is taken unrotated, as in the
            // wireframe.
            mDimensions.Add(new ParametricObjectDimension(
                new Vect3(mActVertices[2].x, 0, 0),
                new Vect3(mActVertices[4].x * cos, mActVertices[4].x * sin, 0),
                new Vect3(0, 0, -2 * DimensionOffset),
                Kernel.dotnet.Wireframe.ObjectParameter.SillBoxDepth,
                this,
                false, false
            ));

            mDimensions.Add(new ParametricObjectDimension(
                new Vect3(mActVertices[2].x, 0, 0),
                new Vect3(mActVertices[3].x * cos, mActVertices[3].x * sin, 0),
                new Vect3(0, 0, -DimensionOffset),
                Kernel.dotnet.Wireframe.ObjectParameter.FoundDepth,
                this,
                false, false
            ));
        }

        public override void UpdateWireframe()
        {
            // Updates the existing model in place instead of rebuilding it: vertices are found by
            // their old positions and moved to their new ones.
            Model.BeginOperation(Model.RootGroup);

            // Both vertex sets are regenerated. The old set comes from the snapshot
            // SetParameterImpl took.
            GenerateVerticesImpl();
            GenerateOldVertices();

            // Angle
            double angle = System.Math.PI * (180 - Angle) / 180;
            double cos = System.Math.Cos(angle);
            double sin = System.Math.Sin(angle);

            // Maps each old 3D position to the new one with the same index. Dictionary.Add throws
            // ArgumentException for a key the dictionary already holds.
            Dictionary<Vect3, Vect3> allVert = new Dictionary<Vect3, Vect3>();

            allVert.Add(mOld3DVertices[0], new Vect3(mActVertices[0].x, 0, mActVertices[0].y));
            allVert.Add(mOld3DVertices[1], new Vect3(mActVertices[1].x, 0, mActVertices[1].y));
            allVert.Add(mOld3DVertices[2], new Vect3(mActVertices[2].x, 0, mActVertices[2].y));
            allVert.Add(mOld3DVertices[3], new Vect3(mActVertices[3].x * cos, mActVertices[3].x * sin, mActVertices[3].y));
            allVert.Add(mOld3DVertices[4], new Vect3(mActVertices[4].x * cos, mActVertices[4].x * sin, mActVertices[4].y));

            allVert.Add(mOld3DVertices[5], new Vect3(mActVertices[5].x, 0, mActVertices[5].y));
            allVert.Add(mOld3DVertices[6], new Vect3(mActVertices[6].x, 0, mActVertices[6].y));
            allVert.Add(mOld3DVertices[7], new Vect3(mActVertices[7].x, 0, mActVertices[7].y));
            allVert.Add(mOld3DVertices[8], new Vect3(mActVertices[8].x * cos, mActVertices[8].x * sin, mActVertices[8].y));
            allVert.Add(mOld3DVertices[9], new Vect3(mActVertices[9].x * cos, mActVertices[9].x * sin, mActVertices[9].y));

            List<WireframeVertex> vertList = new List<WireframeVertex>();
            foreach (var vertex in Model.Verts)
            {
                vertList.Add(vertex);
                foreach (var pair in allVert)
                {
                    // A vertex moves only if it sits at an old position that actually changed. The
                    // break after the move stops the vertex's new coordinates from being compared
                    // against further keys, which could otherwise move it a second time.
                    if (pair.Key == vertex.Coords && pair.Key != pair.Value)
                    {
                        vertex.Coords = pair.Value;
                        vertex.InvalidateGraphElement();
                        // Every edge of the model is visited here, not only those at this vertex.
                        // The corner edge is reclassified for the current angle, so crossing 180
                        // degrees flips its class. Each edge, its end vertices, its faces and
                        // those faces' edges are then invalidated, once for every moved vertex.
                        foreach (var connectedEdge in Model.Edges)
                        {
                            if (connectedEdge.EdgeClass == EdgeClassEnum.HNEC_StairsTurnTendancy ||
                                connectedEdge.EdgeClass == EdgeClassEnum.HNEC_StairsTurnUp)
                            {
                                connectedEdge.EdgeClass = (mAngle <= 180) ? 
                                    EdgeClassEnum.HNEC_StairsTurnTendancy : EdgeClassEnum.HNEC_StairsTurnUp;
                            }
                            connectedEdge.StartVertex.InvalidateGeometry();
                            connectedEdge.StartVertex.InvalidateGraphElement();
                            connectedEdge.EndVertex.InvalidateGeometry();
                            connectedEdge.EndVertex.InvalidateGraphElement();
                            connectedEdge.InvalidateModelObject();
                            connectedEdge.InvalidateGraphElement();
                            foreach (var connectedFace in connectedEdge.Faces)
                            {
                                connectedFace.InvalidateModelObject(false);
                                connectedFace.InvalidateGraphElement();
                                foreach (var faceEdge in connectedFace.Edges)
                                {
                                    faceEdge.InvalidateModelObject();
                                    faceEdge.InvalidateGraphElement();
                                }
                            }
                        }
                        // All faces then have their geometry, derived data and infill grid
                        // invalidated, again once for every moved vertex.
                        foreach (var allFace in Model.Faces)
                        {
                            allFace.InvalidateGeometry(false);
                            allFace.InvalidateDerivedData();
                            allFace.InfillGrid.InvalidateModelObject(false);
                            allFace.InvalidateGraphElement();
                        }
                        break;
                    }
                }
            }

            // After all the moves, the root group's query executor is refreshed. The operation
            // then ends with face regeneration, closing the BeginOperation at the start.
            Model.RootGroup.QueryExecutor.Invalidate();
            Model.RootGroup.QueryExecutor.Update();
            Model.EndOperation(EndOperationTasks.RegenerateFaces);
        }
    }
}
