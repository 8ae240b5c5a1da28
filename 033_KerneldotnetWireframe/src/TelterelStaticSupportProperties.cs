/*
 * A support attached to a wireframe vertex, described by a rotation vector, a translation from the
 * vertex and a type. Changing the vertex, the rotation or the translation invalidates the vertex's
 * graph element, and setting RotationVector also recomputes Rotation. UpdateRotation aligns the
 * support with the vertex's single covering face. ApplySupportMove carries the support over to
 * another vertex.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Geometry;

namespace Kernel.dotnet.Wireframe
{
    [Serializable]
    public class TelterelStaticSupportProperties
    {
        private WireframeVertex _vertex;
        private Vect3 _rotationVector;
        private Vect3 _translate;

        public virtual WireframeVertex Vertex
        {
            get { return _vertex; }
            set
            {
                // Both the old and the new vertex must be non-null. This support is removed from
                // the old vertex's list before it is added to the new one's, and each vertex is
                // invalidated.
                _vertex.SupportProperties.Remove(this);
                _vertex.InvalidateGraphElement();
                _vertex = value;
                _vertex.SupportProperties.Add(this);
                _vertex.InvalidateGraphElement();
            }
        }

        public virtual Vect3 RotationVector
        {
            get { return _rotationVector; }
            set
            {
                _rotationVector = value;
                this.Rotation = GetRotationAngleYawPitch();
                this.Vertex?.InvalidateGraphElement();          
            }
        }

        public Vect3 Rotation { get; private set; }
        public TelterelStaticSupportType Type { get; private set; }
        public virtual Vect3 Translate
        {
            get { return _translate; }
            set
            {
                _translate = value;
                this.Vertex?.InvalidateGraphElement();               
            }
        }

        public TelterelStaticSupportProperties(WireframeVertex vertex, Vect3 rotation, Vect3 translate, TelterelStaticSupportType type, bool invalidateVertex = true)
        {
            _vertex = vertex;
            this.Type = type;
            _translate = translate;

            // With invalidateVertex false the fields are set directly, skipping the vertex
            // invalidation done by the setter. Neither path adds this support to the vertex's
            // list.
            if (invalidateVertex)
                this.RotationVector = rotation;
            else
            {
                _rotationVector = rotation;
                Rotation = GetRotationAngleYawPitch();
            }
        }

        private Vect3 GetRotationAngleYawPitch()
        {
            // With RotationVector v, N = (v.z, −v.y, −v.x), giving (atan2(N.y, N.x), 0,
            // −asin(N.z)). For example, v = (1,0,0) yields (0, 0, π/2). If |v.x| exceeds 1, asin
            // yields NaN.
            Vect3 Normal = new Vect3(this.RotationVector.z, -this.RotationVector.y, -this.RotationVector.x);
            return new Vect3(Math.Atan2(Normal.y, Normal.x), 0, -Math.Asin(Normal.z));
        }

        public static void UpdateRotation(WireframeVertex vert)
        {
            for (int i = 0; i < vert.SupportProperties.Count; i++)
            {
                if (!vert.SupportProperties[i].UpdateRotation())
                    i--;
            }
        }
        private bool UpdateRotation()
        {
            WireframeCoveringFace face = null;
            foreach (WireframeCoveringFace face2 in this.Vertex.CoveringFaces)
            {
                // A second covering face makes the support remove itself and return false. With no
                // face, the support is left unchanged.
                if (face != null)
                {
                    this.Vertex.SupportProperties.Remove(this);
                    this.Vertex.InvalidateGraphElement();
                    return false;
                }
                face = face2;
            }
            if (face == null)
                return true;
            Vect3 v1 = face.BottomLeft - face.TopLeft;
            Vect3 v2 = face.BottomLeft - face.BottomRight;
            // The face normal is (BL − BR) × (BL − TL), normalized, taken from two corner edges at
            // BottomLeft.
            Vect3 localZ = v2.Cross(v1).Normalized;

            if ((localZ - this.RotationVector).Length > 0.00001)
            {
                this.RotationVector = localZ;
            }
            return true;
        }
    
        public override bool Equals(object obj)
        {
            TelterelStaticSupportProperties other = obj as TelterelStaticSupportProperties;
            if (other == null)
            {
                return false;
            }

            // The vertices must be the same reference and the types equal, while rotation and
            // translation may differ by up to 1e-5; & evaluates all four terms.
            return (Vertex == other.Vertex)
                & ((RotationVector - other.RotationVector).Length < 0.00001)
                & Type == other.Type
                & ((Translate - other.Translate).Length < 0.00001)
                ;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        private static bool IsPointOnLine(Vect3 lineStart, Vect3 lineEnd, Vect3 pnt)
        {
            // Uses |AB| − |AP| − |PB|, which is near zero only when P lies on segment AB. For
            // example, A = (0,0,0), B = (10,0,0) and P = (5,1,0) give about 0.198, above 0.1, so
            // the result is false.
            return Math.Abs((lineStart - lineEnd).Length - (lineStart - pnt).Length - (pnt - lineEnd).Length) < 0.1;
        }

        public void ApplySupportMove(WireframeEdge initialEdge, WireframeVertex initialEdgeVert, WireframeVertex newedgeVert, ref List<TelterelStaticSupportProperties> supportsToRemove)
        {
            List<Tuple<Vect3, Vect3>> edges = new List<Tuple<Vect3, Vect3>>()
            {
                new Tuple <Vect3, Vect3>(initialEdge.OrientedStartVertex.Coords, initialEdge.OrientedEndVertex.Coords)
            };

            this.ApplySupportMove(edges, initialEdgeVert, newedgeVert, ref supportsToRemove);
        }

        public void ApplySupportMove(List<Tuple<Vect3, Vect3>> initialEdges, WireframeVertex initialEdgeVert, WireframeVertex newedgeVert, ref List<TelterelStaticSupportProperties> supportsToRemove)
        {
            // A support with no translation sits on the vertex itself. It is copied to the new
            // vertex unless one is already close, and it is not queued for removal.
            if (this.Translate.Length < 0.001)
            {
                if (!(newedgeVert.SupportProperties.Any(x => (x.Vertex.Coords - newedgeVert.Coords).Length < 0.1)))
                {
                    var newSupport = new TelterelStaticSupportProperties(newedgeVert, this.RotationVector, this.Translate, this.Type);
                    newedgeVert.SupportProperties.Add(newSupport);
                }
                return;
            }

            supportsToRemove.Add(this);

            // pos is the support's absolute position. If pos lies on an initial edge, the copy
            // keeps the same translation from the new vertex; otherwise it keeps pos itself.
            // Example: vertex (0,0,0), Translate (2,0,0) and new vertex (0,5,0) place the copy at
            // (2,5,0) in the first case. In the second case it stays at (2,0,0), with translation
            // (2,−5,0).
            Vect3 pos = initialEdgeVert.Coords + this.Translate;
            if (initialEdges.Any(x => IsPointOnLine(x.Item1, x.Item2, pos)))
            {
                if (!(newedgeVert.SupportProperties.Any(x => (x.Vertex.Coords + x.Translate - (newedgeVert.Coords + this.Translate)).Length < 0.1)))
                {
                    var newSupport = new TelterelStaticSupportProperties(newedgeVert, this.RotationVector, this.Translate, this.Type);
                    newedgeVert.SupportProperties.Add(newSupport);
                }
            }
            else if (!(newedgeVert.SupportProperties.Any(x => (x.Vertex.Coords + x.Translate - pos).Length < 0.1)))
            {
                TelterelStaticSupportProperties newSupport = new TelterelStaticSupportProperties(newedgeVert, this.RotationVector, (pos - newedgeVert.Coords), this.Type);
                newedgeVert.SupportProperties.Add(newSupport);
            }
        }
    }
}
