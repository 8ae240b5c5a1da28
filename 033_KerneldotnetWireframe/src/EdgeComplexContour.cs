/*
 * Stores a rotation together with a copy of a ComplexShape's polygon list. It hands the polygon
 * vertices out as float 2D points, either as Vect2F or as GlmSharp vec2, with one inner list per
 * polygon in the shape's order.
 */
using System.Collections.Generic;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Geometry;

namespace Kernel.dotnet.Wireframe
{
    public class EdgeComplexContour
    {
        public EdgeComplexContour(ComplexShape aShapeList, double aRotation)
        {
            // Because the list is copied, polygons added to the source shape later do not appear
            // here, though the polygons themselves are shared.
            mContours = new ComplexShape(aShapeList.ShapeList);
            mRotation = aRotation;
        }

        private ComplexShape mContours;
        private double mRotation;

        public double Rotation { get { return this.mRotation; } }
        public List<List<Vect2F>> Polys
        {
            get
            {
                // Each read builds fresh lists, and doubles are narrowed to float, so precision
                // beyond float is lost.
                List<List<Vect2F>> lContour = new List<List<Vect2F>>();
                foreach (SimplePolygon2 sp in mContours.ShapeList)
                {
                    List<Vect2F> lSp = new List<Vect2F>();
                    foreach (Vect2 v in sp.Vertices)
                        lSp.Add(new Vect2F((float)v.x, (float)v.y));

                    lContour.Add(lSp);
                }

                return lContour;
            }
        }

        public List<List<GlmSharp.vec2>> PolysGLM
        {
            get
            {
                List<List<GlmSharp.vec2>> lContour = new List<List<GlmSharp.vec2>>();
                foreach (SimplePolygon2 sp in mContours.ShapeList)
                {
                    List<GlmSharp.vec2> lSp = new List<GlmSharp.vec2>();
                    foreach (Vect2 v in sp.Vertices)
                        lSp.Add(new GlmSharp.vec2((float)v.x, (float)v.y));

                    lContour.Add(lSp);
                }

                return lContour;
            }
        }
    }
}
