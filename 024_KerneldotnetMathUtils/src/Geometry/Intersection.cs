using System;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.MathUtils.Geometry
{
    /// <summary>
    /// An intersection result: its kind, an untyped payload whose runtime type depends on the kind,
    /// and flags giving extra details.
    /// </summary>
    public struct Intersection
    {
        public readonly IntersectionType IntersectionType;
        public readonly Object IntersectionData;
        public readonly IntersectionInfo Info;

        /// <summary>
        /// Info is set to Nothing, so no flags apply.
        /// </summary>
        public Intersection(IntersectionType pType, Object pData)
        {
            this.IntersectionType = pType;
            this.IntersectionData = pData;
            this.Info = IntersectionInfo.Nothing;
        }

        public Intersection(IntersectionType pType, Object pData, IntersectionInfo pInfo)
        {
            this.IntersectionType = pType;
            this.IntersectionData = pData;
            this.Info = pInfo;
        }

        public override string ToString()
        {
            return string.Format("[Intersection type: {0} data: {1} info: {2}]",
                this.IntersectionType, this.IntersectionData, this.Info);
        }

        /// <summary>
        /// True only when every flag in pRefInfo is set in Info.
        /// </summary>
        public bool Has(IntersectionInfo pRefInfo)
        {
            return (this.Info & pRefInfo) == pRefInfo;
        }

        public bool IsPointOnCommonLine()
        {
            return IntersectionType == IntersectionType.Point
                && Has(IntersectionInfo.CommonLine);
        }


        /// <summary>
        /// Compare the intersection type, ignoring the data
        /// </summary>
        public static bool operator ==(Intersection isec, IntersectionType type)
        {
            return isec.IntersectionType == type;
        }
        /// <summary>
        /// Compare the intersection type, ignoring the data
        /// </summary>
        public static bool operator !=(Intersection isec, IntersectionType type)
        {
            return isec.IntersectionType != type;
        }

        /// <summary>
        /// These casts throw when the payload has another runtime type. Check IntersectionType
        /// first, or use the TryGet methods.
        /// </summary>
        public Vect2 GetVect2()
        {
            return (Vect2)this.IntersectionData;
        }
        public Vect3 GetVect3()
        {
            return (Vect3)this.IntersectionData;
        }
        public LineSegment2 GetLineSegment2()
        {
            return (LineSegment2)this.IntersectionData;
        }
        public LineSegment3 GetLineSegment3()
        {
            return (LineSegment3)this.IntersectionData;
        }
        public Arc GetArc()
        {
            return (Arc)this.IntersectionData;
        }

        /// <summary>
        /// Return true if the requested type is the type of intersection, and set the result to it.
        /// Else return false and set result to its default value.
        /// </summary>
        public bool TryGetVect2(out Vect2 result)
        {
            return TryGetObjHelper(out result);
        }
        /// <summary>
        /// Return true if the requested type is the type of intersection, and set the result to it.
        /// Else return false and set result to its default value.
        /// </summary>
        public bool TryGetVect3(out Vect3 result)
        {
            return TryGetObjHelper(out result);
        }
        /// <summary>
        /// Return true if the requested type is the type of intersection, and set the result to it.
        /// Else return false and set result to its default value.
        /// </summary>
        public bool TryGetLineSegment2(out LineSegment2 result)
        {
            return TryGetObjHelper(out result);
        }
        /// <summary>
        /// Return true if the requested type is the type of intersection, and set the result to it.
        /// Else return false and set result to its default value.
        /// </summary>
        public bool TryGetLineSegment3(out LineSegment3 result)
        {
            return TryGetObjHelper(out result);
        }
        /// <summary>
        /// Return true if the requested type is the type of intersection, and set the result to it.
        /// Else return false and set result to its default value.
        /// </summary>
        public bool TryGetArc(out Arc result)
        {
            return TryGetObjHelper(out result);
        }

        /// <summary>
        /// This tests the payload's runtime type, not IntersectionType. A null payload always
        /// returns false.
        /// </summary>
        private bool TryGetObjHelper<T>(out T obj)
        {
            if (this.IntersectionData is T)
            {
                obj = (T)this.IntersectionData;
                return true;
            }
            else
            {
                obj = default(T);
                return false;
            }
        }


        /// <summary>
        /// The payload is null, so the Get methods must not be called on it.
        /// </summary>
        public static Intersection None { get { return new Intersection(IntersectionType.None, null); } }
        public static Intersection Point(Vect2 pPoint) { return new Intersection(IntersectionType.Point, pPoint); }
        public static Intersection Point(Vect3 pPoint) { return new Intersection(IntersectionType.Point, pPoint); }
        /// <summary>
        /// A tangent is a Point with the Tangent flag, so a test for == IntersectionType.Point also
        /// matches tangents.
        /// </summary>
        public static Intersection Tangent(Vect2 pPoint) { return new Intersection(IntersectionType.Point, pPoint, IntersectionInfo.Tangent); }
        public static Intersection Line(Line2 pLine) { return new Intersection(IntersectionType.Line, pLine); }
        public static Intersection Line(Line3 pLine) { return new Intersection(IntersectionType.Line, pLine); }
        public static Intersection LineSegment(LineSegment2 pSegment) { return new Intersection(IntersectionType.LineSegment, pSegment); }
        /// <summary>
        /// Also a Point kind; only the CommonLine flag tells it apart.
        /// </summary>
        public static Intersection PointOnCommonLine(Vect2 pPoint) { return new Intersection(IntersectionType.Point, pPoint, IntersectionInfo.CommonLine); }
        public static Intersection LineSegment(LineSegment3 pSegment) { return new Intersection(IntersectionType.LineSegment, pSegment); }
        public static Intersection Ray(Ray3 pRay) { return new Intersection(IntersectionType.Ray, pRay); }


        public static Intersection Circle(Circle pCircle)
        {
            return new Intersection(IntersectionType.Circle, pCircle);
        }
        public static Intersection Arc(Arc pArc)
        {
            return new Intersection(IntersectionType.Arc, pArc);
        }

        internal static Intersection Plane(Plane3 plane1)
        {
            return new Intersection(IntersectionType.Plane, plane1);
        }
    }
}
