/*
 * Holds a growable list of SimplePolygon2. The list constructor copies the polygon references into
 * a new list, but ShapeList returns the internal list itself, so changes made through it affect
 * this shape.
 */
using System.Collections.Generic;

using Kernel.dotnet.MathUtils.Geometry;
namespace Kernel.dotnet.Wireframe
{
    public class ComplexShape
    {

        public ComplexShape()
        {
            mShapeList = new List<SimplePolygon2> ();
        }

        public ComplexShape(List<SimplePolygon2> aList)
        {
            this.mShapeList = new List<SimplePolygon2>();
            foreach (SimplePolygon2 sp in aList)
                this.mShapeList.Add(sp);
        }

        private List<SimplePolygon2> mShapeList;


        public List<SimplePolygon2> ShapeList { get { return mShapeList; } }

        public void Add(SimplePolygon2 s) { this.mShapeList.Add(s); }
        public int Count() { return this.mShapeList.Count; }
    }
}
