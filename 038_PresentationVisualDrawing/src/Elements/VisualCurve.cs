/*
 * Defines the common base for open curves that have a start and an end vertex. Subclasses give
 * those vertices in render coordinates, in the parent's coordinates and through the internal
 * parent-space properties. The base then builds a chord from them, checks the pen resource when
 * the curve is built, and sends visitors to the curve overload.
 */
namespace Presentation.VisualDrawing.Elements
{
    using System.Collections.Generic;
    using Kernel.dotnet.MathUtils.LinearAlgebra;
    using Kernel.dotnet.MathUtils.Geometry;
    using Kernel.dotnet.MathUtils;
    using Presentation.VisualDrawing.Graphics;
    using System; // to Guid

    public abstract class VisualCurve : VisualDrawingElement
    {
        #region ClassProperties

        /// <summary>
        /// Retorna o ponto inicial da curva. na coordenada do dono dela,
        /// portanto com transformação (já incluindo o transform da própria
        /// curva).
        /// </summary>
        public abstract Vect2 GetStartVertex();
        public abstract Vect2 GetEndVertex();
        public abstract Vect2 GetStartVertex_MCS();
        public abstract Vect2 GetEndVertex_MCS();
        #region ImplementationSupport

        /// <summary>
        /// Vertex positions in the parent's coordinates. The arc subclass returns these from its
        /// _MCS getters and maps them through the parent transforms for the public getters.
        /// </summary>
        internal abstract Vect2 StartVertexParent { get; }
        internal abstract Vect2 EndVertexParent { get; }

        #endregion
        #endregion // ClassProperties first half
        #region Constructors

        protected VisualCurve(Guid pId) : base(pId) { }
        internal VisualCurve(Guid pId, Guid pLayerId, int pDrawingPriority,
                             VisualDrawingElement pParent,
                             Matrix3x3 pTransform, VisualGraphicsResource pRsc)
                             : base(pId, pLayerId, pDrawingPriority, pParent,
                                    pTransform, pRsc)
        {
            // The resource is checked as a pen after the base constructor has already taken it.
            VisualValidator.CheckPen(pRsc, "pRsc");
        }
        #endregion // Constructors third
        #region Methods
        public override void Set(VisualDrawingElement pElement)
        {
            base.Set(pElement);
            var curve = (VisualCurve)pElement;
        }
        public abstract List<VisualCurve> Subdivide(Vect2 pPoint);
        /// <summary>
        /// Straight chord from start to end in render coordinates. It is rebuilt on each read, so
        /// it follows later moves of the curve or its parents.
        /// </summary>
        public LineSegment2 BaseSegment // GetStart e GetEnd
        {
            get { return new LineSegment2(GetStartVertex(), GetEndVertex()); }
        }

        public override bool IsPrimitive { get { return true; } }

        /// <summary>
        /// Calls visitor.Visit with this typed as VisualCurve, so subclasses reach the curve
        /// overload unless they override Accept.
        /// </summary>
        public override void Accept(IVisualDrawingVisitor visitor)
        {
            visitor.Visit(this);
        }

        #endregion // Methods
    }
}
