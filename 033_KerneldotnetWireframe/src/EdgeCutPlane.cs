/*
 * A cutting plane at one end of a WireframeEdge, kept as a 4x4 transform. Its third row is read as
 * the plane normal and its fourth row as the origin. Reset builds an orthonormal frame at the
 * edge's start or end vertex. AddOffset, AddRotation and AddTranslation then multiply further
 * matrices onto it, so the result depends on the order of those calls.
 */
using System;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.Wireframe
{
    public class EdgeCutPlane
    {
        private Matrix4x4 transformationMatrix;

        internal EdgeCutPlane(WireframeEdge edge)
        {
            ParentEdge = edge;
        }

        private WireframeEdge ParentEdge;


        public Matrix4x4 Transformation
        {
            get
            {
                return this.transformationMatrix;
            }
            set
            {
                this.transformationMatrix = value;
            }
        }

        public Plane3 CuttingPlane
        {
            get
            {
                Vect3 point = new Vect3(this.transformationMatrix.m41, this.transformationMatrix.m42, this.transformationMatrix.m43);
                Vect3 normal = new Vect3(this.transformationMatrix.m31, this.transformationMatrix.m32, this.transformationMatrix.m33);
                return new Plane3(point, normal);
            }
        }

        public Vect3 Origin
        {
            get
            {
                return new Vect3(this.transformationMatrix.m41, this.transformationMatrix.m42, this.transformationMatrix.m43);
            }
        }

        public Vect3 Normal
        {
            get
            {
                return new Vect3(this.transformationMatrix.m31, this.transformationMatrix.m32, this.transformationMatrix.m33);
            }
        }

        internal void ResetBeginCutPlane()
        {
            Vect3 origin = ParentEdge.OrientedStartVertex.Coords;
            // The begin plane uses the negated edge direction, so its normal points opposite to
            // the end plane's normal.
            this.Reset(origin, -ParentEdge.OrientedDirection);
        }

        internal void ResetEndCutPlane()
        {
            Vect3 origin = ParentEdge.OrientedEndVertex.Coords;
            this.Reset(origin, ParentEdge.OrientedDirection);
        }

        private void Reset(Vect3 p, Vect3 d)
        {
            Vect3 xVec;
            Vect3 yVec;

            Vect3 zVec = d;
            zVec.Normalize();
            Vect3 mReference;
            // A reference axis parallel to z would give a zero cross product, so world X replaces
            // world Z when z is nearly vertical. For d = (0,0,5): z = (0,0,1), the reference is X,
            // x = X×z = (0,-1,0) and y = z×x = (1,0,0).
            if (Vect3.Cross(zVec, Vect3.UnitZ).Length < 0.00001)
                mReference = new Vect3(1.0, 0.0, 0.0);
            else
                mReference = new Vect3(0.0, 0.0, 1.0);

            xVec =  Vect3.Cross(mReference, zVec);
            xVec.Normalize();

            yVec = Vect3.Cross(zVec, xVec);
            yVec.Normalize();

            this.transformationMatrix = Matrix4x4.CreateTransform(xVec, yVec, zVec, p);
        }

        internal void AddOffset(double calculatedOffset, Vect3 vecDir)
        {
            // check the orientation of the edge

            Matrix4x4 translation;

            Vect3 zCutVect = GetZVector(this.transformationMatrix);
            // The sign picks the branch so that a positive offset always moves the plane against
            // vecDir. With z along vecDir the plane moves by −offset·z, and with z opposed by
            // +offset·z. A zero dot product takes the second branch.
            double sign = Vect3.Dot(zCutVect, vecDir);
            if (sign > 0)
                translation = Matrix4x4.CreateTranslation(-(calculatedOffset) * zCutVect);
            else
                translation = Matrix4x4.CreateTranslation((calculatedOffset) * zCutVect);

            // and translates the plane according to the calculated offset
            this.transformationMatrix *= translation;
        }

        internal void AddRotation(Matrix4x4 RotationMatrix)
        {
            this.transformationMatrix *= RotationMatrix;
        }

        internal void AddTranslation(Vect3 translation)
        {
            Matrix4x4 finalTranslation = Matrix4x4.CreateTranslation(translation);

            this.transformationMatrix *= finalTranslation;
        }

        static public Vect3 GetZVector(Matrix4x4 tr)
        {
            Vect3 z;

            // Reads the same third row as Normal, without normalizing it.
            z.x = tr.m31;
            z.y = tr.m32;
            z.z = tr.m33;

            return z;
        }

    }
}
