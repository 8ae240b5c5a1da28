/*
 * Models an elliptical arc whose Transform carries the centre, and keeps two pairs of angles: the
 * polar angles that callers set and the parametric angles that place points on the ellipse.
 * Setters and gizmo drags write the polar angles, then RecalcCircleAngles derives the parametric
 * pair and the bounding box is invalidated. Drawing, picking, snapping and the vertex getters read
 * the parametric angles. A negative sweep given to the constructor is stored as a counterclockwise
 * arc with mSwapped set, so the start and end getters trade places. The segment count for the
 * polyline is a static shared by every arc and is reset from the arc's approximate length each
 * time it is sampled.
 */
namespace Presentation.VisualDrawing.Elements
{
    using Kernel.dotnet.MathUtils;
    using Kernel.dotnet.MathUtils.LinearAlgebra;
    using Kernel.dotnet.MathUtils.Geometry;
    using Kernel.dotnet.Utils;
    using System;
    using System.Collections.Generic;
    using Presentation.VisualDrawing.Graphics;

    public abstract class VisualEllipticalArc : VisualCurve
    {
        #region ClassAttributes

        private const string Name = "Elliptical Arc";

        /// <summary>
        /// Bounds applied by the SegmentCount setter. Because sampling asks for at least 16, the
        /// effective range is 16 to 64 segments.
        /// </summary>
        private const int MinSegmentCount = 12;
        private const int MaxSegmentCount = 64;

        /// <summary>
        /// Shared by all arcs and rewritten by each CollectSegmentation call, so it holds the count
        /// for the last arc sampled.
        /// </summary>
        private static int mSegmentCount;

        #endregion // ClassAttributes primeira metade
        #region InstanceAttributes

        /// <summary>
        /// Centre in the parent's coordinates: the Center getter maps it out through the parent
        /// transforms, and the setter maps a value back in. UpdateGeometry copies it into the
        /// translation of Transform.
        /// </summary>
        protected Vect2 mCenter;
        protected double mXRadius;
        protected double mYRadius;
        /// <summary>
        /// mStartAngle and mSweepAngle are parametric angles t, giving the point (XRadius cos t,
        /// YRadius sin t) in model space. Only RecalcCircleAngles and Set write them.
        /// </summary>
        protected double mStartAngle; // Sempre acima de 0 (zero)
        protected double mSweepAngle; // Entre 0 e 2*pi no sentido
        // anti-horário
        protected double mStartAngleEllipse; // Sempre acima de 0 (zero)
        /// <summary>
        /// mStartAngleEllipse and mSweepAngleEllipse are polar angles in radians, seen from the
        /// centre in model space. StartAngle, SweepAngle and the gizmo drags write them.
        /// </summary>
        protected double mSweepAngleEllipse; // Entre 0 e 2*pi no sentido
        // anti-horário

        // Foi necessário utilizar pois ao trocar o nome da progressão
        // do arco, além de trocar o nome no plano, ocorrem mudanças
        // negativas na hora de desenhar o objeto.
        protected bool mSwapped; // . Troca a ordem entre start e end

        #endregion // InstanceAttributes primeira metade
        #region ClassProperties

        public double StartAngle
        {
            get { return mStartAngleEllipse; }
            set {
                // At most one turn is added or removed, so -π/2 is stored as 3π/2. The parametric
                // angles then follow from the new polar angle.
                mStartAngleEllipse = value;
                if (mStartAngleEllipse < 0.0)
                    mStartAngleEllipse += BaseMath.TwoPI;
                if (mStartAngleEllipse > BaseMath.TwoPI)
                    mStartAngleEllipse -= BaseMath.TwoPI;

                RecalcCircleAngles();
                InvalidateBoundingBox();
            }
        }
        public double SweepAngle
        {
            get { return mSweepAngleEllipse; }
            set {
                // Wrapped the same way as StartAngle; a sweep of exactly 2π is kept, not folded to
                // 0.
                mSweepAngleEllipse = value;
                if (mSweepAngleEllipse < 0.0)
                    mSweepAngleEllipse += BaseMath.TwoPI;
                if (mSweepAngleEllipse > BaseMath.TwoPI)
                    mSweepAngleEllipse -= BaseMath.TwoPI;

                RecalcCircleAngles();
                InvalidateBoundingBox();
            }
        }
        public Vect2 Center
        {
            get {
                var stack = new TransformationStack2d(
                    TransformationStack2d.TransformationType.Render);
                PushParentTransforms(stack);
                return stack.Value.HomogeneTransform(mCenter);
            }
            set {
                // The pick stack maps the given point back into the parent's coordinates.
                // UpdateGeometry then rebuilds Transform as a translation to the new centre.
                var stack = new TransformationStack2d(
                    TransformationStack2d.TransformationType.Pick);
                PushParentTransforms(stack);
                mCenter = stack.Value.HomogeneTransform(value);
                UpdateGeometry(GeometryChange.Semantic);
                InvalidateBoundingBox();
            }
        }
        public double XRadius
        {
            get { return mXRadius; }
            // Here the range check runs before InvalidateBoundingBox and the parametric angles are
            // recomputed for the new radius.
            set {
                // The comparer's positive test is approximate, so values within its tolerance of
                // zero are refused, and the exception leaves the radius unchanged.
                if (ApproximateComparer.Default.IsPositive(value))
                    mXRadius = value;
                else
                    throw new Exception("XRadius must be greater than zero.");
                RecalcCircleAngles();
                InvalidateBoundingBox();
            }
        }
        public double YRadius
        {
            get { return mYRadius; }
            set {
                if (ApproximateComparer.Default.IsPositive(value))
                    mYRadius = value;
                else
                    throw new Exception("YRadius must be greater than zero.");
                RecalcCircleAngles();
                InvalidateBoundingBox();
            }
        }

        /// <summary>
        /// Parent-space start vertex carried through every parent transform on the render stack;
        /// GetEndVertex does the same for the end.
        /// </summary>
        public override Vect2 GetStartVertex()
        {
            var stack = new TransformationStack2d(
                TransformationStack2d.TransformationType.Render);
            PushParentTransforms(stack);
            return stack.Value.HomogeneTransform(StartVertexParent);
        }
        public override Vect2 GetEndVertex()
        {
            var stack = new TransformationStack2d(
                TransformationStack2d.TransformationType.Render);
            PushParentTransforms(stack);
            return stack.Value.HomogeneTransform(EndVertexParent);
        }
        public override Vect2 GetStartVertex_MCS()
        {
            return StartVertexParent;
        }
        public override Vect2 GetEndVertex_MCS()
        {
            return EndVertexParent;
        }
        #region ImplementationSupport
        internal override Vect2 StartVertexParent
        {
            get { return Transform.HomogeneTransform(StartVertexModel); }
        }
        internal override Vect2 EndVertexParent
        {
            get { return Transform.HomogeneTransform(EndVertexModel); }
        }
        protected Vect2 StartVertexModel
        {
            get
            {
                // With mSwapped set, the caller's start is the stored end, so the point is taken
                // at start plus sweep; EndVertexModel mirrors this. Example on a circle: built
                // with start 90° and sweep -30°, the arc is stored from 60° over 30°, and this
                // returns the point at 90°.
                if (!mSwapped)
                    return new Vect2(mXRadius * System.Math.Cos(mStartAngle),
                                     mYRadius * System.Math.Sin(mStartAngle));
                else
                {
                    // O valor de “b” é igual a soma entre o start e o
                    // sweep.
                    var b = mStartAngle + mSweepAngle;
                    return new Vect2(mXRadius * System.Math.Cos(b),
                                     mYRadius * System.Math.Sin(b));
                }
            }
        }
        protected Vect2 EndVertexModel
        {
            get
            {
                if (!mSwapped)
                {
                    // O valor de “b” é igual a soma entre o start e o
                    // sweep.
                    var b = mStartAngle + mSweepAngle;
                    return new Vect2(mXRadius * System.Math.Cos(b),
                                     mYRadius * System.Math.Sin(b));
                }
                else
                {
                    return new Vect2(mXRadius * System.Math.Cos(mStartAngle),
                                     mYRadius * System.Math.Sin(mStartAngle));
                }
            }
        }
        public static int SegmentCount
        {
            get { return mSegmentCount; }
            set {
                // An equal value is left as it is; any other value is held to 12..64, so 100
                // becomes 64 and 5 becomes 12.
                if (value != mSegmentCount)
                {
                    mSegmentCount = System.Math.Min(MaxSegmentCount,
                                 System.Math.Max(MinSegmentCount, value));
                }
            }
        }

        #endregion
        #endregion // ClassProperties primeira segunda metade
        #region Constructors

        protected VisualEllipticalArc(Guid pId) : base(pId) { }
        protected VisualEllipticalArc(Guid pId, Guid pLayerId,
                      int pDrawingPriority,
                      VisualDrawingElement pParent,
                      Matrix3x3 pTransform,
                      VisualGraphicsResource pRsc, Vect2 pCenter,
                      double pXRadius, double pYRadius, double pStartAngle,
                      double pSweepAngle) : base(pId, pLayerId,
                                            pDrawingPriority, pParent,
                                            pTransform, pRsc)
        {
            // Both radii are checked before any field is set, since RecalcCircleAngles divides by
            // them.
            if (!ApproximateComparer.Default.IsPositive(pXRadius))
                throw new ArgumentOutOfRangeException("pXRadius",
                                     "pXRadius must be greater than 0.");
            if (!ApproximateComparer.Default.IsPositive(pYRadius))
                throw new ArgumentOutOfRangeException("pYRadius",
                                     "pYRadius must be greater than 0.");

            // ------------------------------------------
            // The variable declaration in the ctor is used to define
            // which direction the ellipse will have.
            // ------------------------------------------
            mCenter = pCenter;
            mXRadius = pXRadius;
            mYRadius = pYRadius;
            // A negative sweep becomes a counterclockwise one that begins at its far end, and
            // mSwapped records that start and end trade places.
            mSwapped = pSweepAngle < 0.0;
            // Em sentido anti-horario
            var startAngle = mSwapped ? pStartAngle + pSweepAngle
                                      : pStartAngle;
            // Constructor angles are in degrees. Example: start 10° with sweep -30° gives -20°,
            // moved to 340°, with a sweep of 30°.
            if (startAngle < 0) // Para evitar valores negativos
                startAngle += 360;
            // Em sentido anti-horario
            var sweepAngle = mSwapped ? -pSweepAngle : pSweepAngle;

            // Only the polar angles are set here, converted to radians. RecalcCircleAngles derives
            // the parametric pair before UpdateGeometry builds Transform from the centre.
            mStartAngleEllipse = BaseMath.Deg2Rad(startAngle);
            mSweepAngleEllipse = BaseMath.Deg2Rad(sweepAngle);
            if (mSweepAngleEllipse < 0.0)
                mSweepAngleEllipse += BaseMath.TwoPI;
            RecalcCircleAngles();
            UpdateGeometry(GeometryChange.Semantic);

            // Both hot spots sit on the ellipse, at the two ends of the arc.
            AddHotSpot(new VisualHotSpot(
                    new Vect2( System.Math.Cos(mStartAngle) * mXRadius,
                               System.Math.Sin(mStartAngle) * mYRadius)));
            // The hot spots follow the stored order, so with mSwapped set the first one sits at
            // the caller's end.
            AddHotSpot(new VisualHotSpot(
                    new Vect2(System.Math.Cos(mStartAngle + mSweepAngle) *
                                         mXRadius, System.Math.Sin(
                      mStartAngle + mSweepAngle) * mYRadius)));
        }
        #endregion // Constructors thirdt
        #region Methods

        /// <summary>
        /// Turns a polar angle θ into the parameter t whose ellipse point lies on the ray at θ, by
        /// taking the angle of (cos θ / XRadius, sin θ / YRadius). Example: with radii 2 and 1, θ =
        /// 45° gives (0.354, 0.707) and t ≈ 63.4°. The point (2 cos t, sin t) ≈ (0.894, 0.894) then
        /// lies on the 45° ray.
        /// </summary>
        private void RecalcCircleAngles()
        {
            var v = new Vect2(System.Math.Cos(mStartAngleEllipse),
                              System.Math.Sin(mStartAngleEllipse));
            v.x /= mXRadius;
            v.y /= mYRadius;
            mStartAngle = v.Angle;
            // A start that comes out equal to 2π within tolerance is folded to 0.
            if (ApproximateComparer.Default.Equals(mStartAngle,
                                                   BaseMath.TwoPI))
                mStartAngle = 0.0;

            var v2 = new Vect2(System.Math.Cos(mStartAngleEllipse +
                                               mSweepAngleEllipse),
                               System.Math.Sin(mStartAngleEllipse +
                                               mSweepAngleEllipse));
            v2.x /= mXRadius;
            v2.y /= mYRadius;
            var angle = v2.Angle;
            // When the comparer finds 0 between the start and the end parameter, a full turn is
            // added to the end before the difference is taken. A sweep that then exceeds 2π loses
            // one turn.
            if (ApproximateComparer.Default.InInterval(0.0, mStartAngle,
                                                       angle))
                angle += BaseMath.TwoPI;
            mSweepAngle = angle - mStartAngle;
            if (mSweepAngle > BaseMath.TwoPI)
                mSweepAngle -= BaseMath.TwoPI;
        }
        /// <summary>
        /// Copies another arc's geometry after the base state; the cast throws InvalidCastException
        /// for any other element type. Both angle pairs are copied, so no recalculation is needed.
        /// </summary>
        public override void Set(VisualDrawingElement pElement)
        {
            base.Set(pElement);

            var e = (VisualEllipticalArc)pElement;
            mCenter = e.mCenter;
            mXRadius = e.mXRadius;
            mYRadius = e.mYRadius;
            mStartAngle = e.mStartAngle;
            mSweepAngle = e.mSweepAngle;
            mStartAngleEllipse = e.mStartAngleEllipse;
            mSweepAngleEllipse = e.mSweepAngleEllipse;
        }
        /// <summary>
        /// Samples SegmentCount + 1 evenly spaced parameters from start to start plus sweep, with
        /// the arc's transform pushed on the shared render stack, so each point is mapped by the
        /// stack's current value. The push and pop must stay paired.
        /// </summary>
        protected internal override void CollectSegmentation(
                                   List<Vect2> vertices, double pDeviceZoom)
        {
            // Mean radius times sweep approximates the arc length, scaled to device units by
            // pDeviceZoom, at one segment per 10 units and at least 16. Example: radii 100 and 50,
            // sweep π and zoom 1 give l ≈ 235.6, so 23 segments and 24 vertices.
            var l = (mXRadius + mYRadius) * 0.5 *
                    System.Math.Abs(mSweepAngle) * pDeviceZoom;
            SegmentCount = System.Math.Max(16, (int)(l / 10.0));
            Drawing.RenderStack.Push(ref mTransform);
            var increment = mSweepAngle / SegmentCount;
            var angle = mStartAngle;
            for (var a = 0; a <= SegmentCount; a++)
            {
                vertices.Add(Drawing.RenderStack.Value.HomogeneTransform(
                    new Vect2(System.Math.Cos(angle) * mXRadius,
                              System.Math.Sin(angle) * mYRadius)));
                angle += increment;
            }
            Drawing.RenderStack.Pop();
        }
        /// <summary>
        /// Same sampling as the overload above, with each stack-mapped point carried once more
        /// through rt.
        /// </summary>
        protected internal override void CollectSegmentation(
                  List<Vect2> vertices, double pDeviceZoom, ref Matrix3x3 rt)
        {
            var l = (mXRadius + mYRadius) * 0.5 *
                     System.Math.Abs(mSweepAngle) * pDeviceZoom;
            SegmentCount = System.Math.Max(16, (int)(l / 10.0));

            Drawing.RenderStack.Push(ref mTransform);
            var increment = mSweepAngle / SegmentCount;
            var angle = mStartAngle;
            for (var a = 0; a <= SegmentCount; a++)
            {
                var p = Drawing.RenderStack.Value.HomogeneTransform(
                               new Vect2(System.Math.Cos(angle) * mXRadius,
                                         System.Math.Sin(angle) * mYRadius));
                vertices.Add(rt.HomogeneTransform(p));
                angle += increment;
            }
            Drawing.RenderStack.Pop();
        }
        #region Visual stuff

        /// <summary>
        /// Selects the resource for the element's selection, hover, grouping and selectability
        /// state, strokes the samples as connected lines, then restores the previous resource. The
        /// m11 entry of the device transform serves as the zoom that sets the segment count.
        /// </summary>
        public override void DrawImpl(VisualDrawingDevice pDevice)
        {
            pDevice.SelectResource(mResource, mIsSelected, mHovering,
                                              mIsGrouped, !mIsSelectable);
            var vertices = new List<Vect2>();
            // A property can't be passed by ref, so the device transform is first stored in a
            // local.
            var pTransform = pDevice.TransformToDevice;
            CollectSegmentation(vertices, pDevice.TransformToDevice.m11, ref pTransform);

            pDevice.DrawLines(vertices);
            pDevice.SelectPreviousResource();
        }

        #endregion
        /// <summary>
        /// Edge and centre hits translate the whole arc. Gizmo hits change only the polar angles,
        /// bring them back into [0, 2π] and recompute the parametric pair.
        /// </summary>
        public override void Move(Vect2 pdv, Hit pHit)
        {
            Validator.Check(pHit, "pHit");

            const double TwoPI = BaseMath.TwoPI;
            switch (pHit.Type)
            {
            case Hit.Types.Edge:
            case Hit.Types.Center:
                ExecuteTransform(Matrix3x3.CreateTranslation(pdv));
                break;
            case Hit.Types.StartGismo:
                // The dragged end is moved in model space, without translation, and its polar
                // angle replaces the angle of the end it stands for; the other end is kept.
                var a = StartVertexModel + InverseTransform.
                         AffineTransformWithoutTranslation(pdv);
                var ang = a.Angle;
                var endAngle = mStartAngleEllipse + mSweepAngleEllipse;
                // With mSwapped set, the dragged point is the stored end, so only the sweep
                // changes. Otherwise the start moves and the sweep shrinks or grows to keep the
                // end fixed. Example: start π/4 and sweep π/2 dragged to angle 0 give start 0 and
                // sweep 3π/4.
                if (mSwapped)
                    mSweepAngleEllipse = ang - mStartAngleEllipse;
                else
                {
                    mSweepAngleEllipse = (endAngle - ang);
                    mStartAngleEllipse = ang;
                }
                // These loops bring both polar angles into [0, 2π], however many turns the drag
                // produced.
                while (mSweepAngleEllipse < 0)
                   mSweepAngleEllipse += TwoPI;
                while (mSweepAngleEllipse > TwoPI)
                   mSweepAngleEllipse -= TwoPI;
                while (mStartAngleEllipse < 0)
                   mStartAngleEllipse += TwoPI;
                while (mStartAngleEllipse > TwoPI)
                   mStartAngleEllipse -= TwoPI;

                RecalcCircleAngles();
                InvalidateBoundingBox();
                break;
            case Hit.Types.EndGismo:
                var v2 = EndVertexModel + InverseTransform.
                               AffineTransformWithoutTranslation(pdv);
                double angle = v2.Angle;
                // The dragged end's angle replaces the angle of the end it stands for; the other
                // end is kept.
                if (mSwapped)
                {
                    // Here the stored start is the caller's end, so it moves to the dragged angle
                    // while the stored end, start plus sweep, stays where it was.
                    mSweepAngleEllipse = mStartAngleEllipse + mSweepAngleEllipse - angle;
                    mStartAngleEllipse = angle;
                }
                else
                    mSweepAngleEllipse = angle - mStartAngleEllipse;
                while (mSweepAngleEllipse < 0)
                   mSweepAngleEllipse += TwoPI;
                while (mSweepAngleEllipse > TwoPI)
                   mSweepAngleEllipse -= TwoPI;
                while (mStartAngleEllipse < 0)
                   mStartAngleEllipse += TwoPI;
                while (mStartAngleEllipse > TwoPI)
                    mStartAngleEllipse -= TwoPI;

                RecalcCircleAngles();
                InvalidateBoundingBox();
                break;
            }
        }
        protected override SnapResult SnapImpl(Vect2 pPoint,
                           double pSnapRange, VisualDrawingDevice pDevice)
        {
            // The point and the result are in the parent's space, as a symbol or shape holding the
            // arc passes them.
            // The end points come before the edge, so near an end the vertex is returned.
            if (BaseMath.NearZero(pPoint - StartVertexParent, pSnapRange))
                return new SnapResult(mId, SnapType.Vertex, StartVertexParent);
            if (BaseMath.NearZero(pPoint - EndVertexParent, pSnapRange))
                return new SnapResult(mId, SnapType.Vertex, EndVertexParent);

            // Divided by the radii in model space, the ellipse is the unit circle on which the
            // parametric angles are plain angles; the projection is scaled back onto the ellipse
            // and taken into the parent's space.
            var pointModel = InverseTransform.HomogeneTransform(pPoint);
            // On the unit circle the parametric angles bound the same span as the arc on the
            // ellipse.
            var arc = new Arc(Vect2.Zero, 1.0, mStartAngle, mSweepAngle);

            // Only a projection that the arc accepts is scaled back and tested against the snap
            // range; otherwise the result is SnapResult.Null.
            if (arc.ProjectPoint(new Vect2(pointModel.x / mXRadius, pointModel.y / mYRadius), out var proj))
            {
                proj = Transform.HomogeneTransform(new Vect2(proj.x * mXRadius, proj.y * mYRadius));
                if (BaseMath.NearZero(pPoint - proj, pSnapRange))
                    return new SnapResult(mId, SnapType.Edge, proj);
            }
            return SnapResult.Null;
        }
        /// <summary>
        /// This element offers no snapping along a line: it returns false and leaves pSnapPoint
        /// unchanged.
        /// </summary>
        protected override bool SnapImpl(Line2 pLine, Vect2 pTarget,
                                    double pSnapRange, ref Vect2 pSnapPoint)
        {
            return false;
        }
        /// <summary>
        /// Maps the device point into model space through the world transform and the pick stack.
        /// The hit tolerance is the length of a 2-unit device step mapped the same way, without
        /// translation.
        /// </summary>
        protected override Hit PickImpl(Vect2 pPoint, VisualDrawingDevice pDevice)
        {
            var te = pDevice.TransformToWorld  * Drawing.PickStack.Value;
            var p  = te.HomogeneTransform(pPoint);
            var ci = te.AffineTransformWithoutTranslation(new Vect2(2.0, 0.0));
            // The tests run start, end, centre, then edge, so a point within tolerance of both
            // ends picks the start gizmo.
            var hs = ci.Length;

            // Start
            if ((p - StartVertexModel).Length < hs)
                return new Hit(this, Hit.Types.StartGismo);
            // End
            if ((p - EndVertexModel).Length < hs)
                return new Hit(this, Hit.Types.EndGismo);
            // Center
            if (p.Length < hs)
                return new Hit(this, Hit.Types.Center);

            // Dividing both the point and the tolerance by the radii turns the ellipse into the
            // unit circle, so a point is near the curve when its length is within the scaled
            // tolerance of 1.
            p.x /= mXRadius;
            p.y /= mYRadius;
            ci.x /= mXRadius;
            ci.y /= mYRadius;
            hs = ci.Length;
            if (System.Math.Abs(p.Length - 1) > hs)
                return null;

            var angle = p.Angle;
            // The local SweepAngle holds the end parameter, brought back below 2π. The point's
            // angle must lie between the start and that end by the comparer's interval test.
            var SweepAngle = mStartAngle + mSweepAngle;
            while (SweepAngle > BaseMath.TwoPI) // Entre 0 e 360
                SweepAngle -= BaseMath.TwoPI;
            if (!ApproximateComparer.Default.InInterval(angle, mStartAngle,
                                                              SweepAngle))
                return null;

            return new Hit(this, Hit.Types.Edge);
        }
        /// <summary>
        /// Keeps the centre and Transform in step. A semantic change rebuilds Transform as an
        /// identity basis translated to mCenter, and a transform change reads the centre back from
        /// m31 and m32, ignoring any rotation or scale.
        /// </summary>
        protected override void UpdateGeometry(GeometryChange pGeometryChange)
        {
            switch (pGeometryChange)
            {
                case GeometryChange.Semantic:
                    // O Transform controla o centro do Arco
                    Transform = Matrix3x3.CreateTransform(
                                new Vect2(1.0, 0.0), new Vect2(0.0, 1.0),
                                                     mCenter);
                    break;
                case GeometryChange.Transform:
                    mCenter = new Vect2(Transform.m31, Transform.m32);
                    break;
            }
        }
        /// <summary>
        /// Box of the points sampled at zoom 1, so it bounds the polyline rather than the exact
        /// curve, in the coordinates the render stack gives with the arc's transform pushed.
        /// </summary>
        protected override void RecalculateBoundingBoxImpl()
        {
            var lst = new List<Vect2>();
            CollectSegmentation(lst, 1.0);
            mBoundingBox = new AABB2(Vect2.MinCoords(lst), Vect2.MaxCoords(lst));
        }
        #region Outputs

        public override string ToString()
        {
            return Name;
        }
        #endregion

        #endregion // Methods
    }
}
