/*
 * Computes the profile of a symmetric two-slope shape whose ridge lies horizontally at half the
 * depth. Every W and D entry point goes to a symmetric variant, and each variant ends by copying
 * the symmetric ridge data into the free ridge data. From W, the eve and ridge right deltas come
 * from the slope direction and the gutter and ridge roundings, with W values kept. From D, the
 * heights give eave and ridge points, and the deltas are vertical gaps between those points and
 * the outer tangent common to both rounding circles.
 */
using Kernel.dotnet.Framework;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using System;

namespace Kernel.dotnet.ParametricBlocks
{
    public class DoubleSlopeShape : SlopeShape
    {
        public DoubleSlopeShape(IBlock b, ObjectParameter dp, BlockDimension d) : base(b,dp,d) { }

        /// <summary>
        /// The arctangent of rise over half the depth, plus π/2. Ridge W 3000, eve W 2200 and depth
        /// W 1600 give atan(800/800) = π/4, so the result is 3π/4.
        /// </summary>
        public override Double SlopeAngle()
        {
            // Relying on the width (length from the slope to the negative z-direction), these two wireframe models are symmetric. 
            return (Math.Atan((mRidgeHeightData.W - mEveHeightData.W) / (mDepth.W / 2.0))) + (Math.PI/2.0);
        }

        public override void ComputeShapeFromW()
        {
            ComputeSymetricShapeFromW();
        }

        public override void ComputeSymetricShapeFromW()
        {
            DoubleVect2 dvA = SymmetricRidge;
            DoubleVect2 dvB = Gutter;
            // The returned vector's x and y are written back at the end as the right and left
            // depth deltas, so only the eve and ridge deltas change.
            MathUtils.LinearAlgebra.Vect2 oldDepthDelta = mDepth.UpdateDeltas();
            // Decimal arithmetic is used throughout. This vector runs along the slope from eave to
            // ridge, (half depth, rise). A depth W of zero leaves its x at zero, and the decimal
            // divisions below then throw.
            Vect2Dec normal = new Vect2Dec((decimal)mDepth.W / 2.0M, (decimal)mSymmetricRidgeHeightData.W - (decimal)mEveHeightData.W);
            normal.Normalize();
            // This is the perpendicular of the slope direction; scaled by the rounding radius and
            // reduced by the rounding delta, it gives an offset point.
            Vect2Dec offset = new Vect2Dec(normal.y, -normal.x);

            offset *= (decimal)dvB.radius;
            offset -= new Vect2Dec(dvB.delta);
            // Scaling the slope vector to the offset's x and subtracting the offset leaves x at
            // zero. nProj.y is then the vertical gap between the slope line through the origin and
            // the offset point, and that gap becomes the delta.
            Vect2Dec nProj = normal * offset.x / normal.x;
            nProj -= offset;                                                        // Delta
            // W is saved before and reassigned after setting DeltaRight, so W ends at its prior
            // value whatever the delta setter does.
            double oldTWidth = mEveHeightData.W;
            mEveHeightData.DeltaRight = (double)nProj.y;
            mEveHeightData.W = oldTWidth;

            offset = new Vect2Dec(normal.y, -normal.x);
            offset *= (decimal)dvA.radius;
            offset -= new Vect2Dec(dvA.delta);
            nProj = normal * offset.x / normal.x;
            nProj -= offset;
            double oldHRWidth = mSymmetricRidgeHeightData.W;
            mSymmetricRidgeHeightData.DeltaRight = (double)nProj.y;
            mSymmetricRidgeHeightData.W = oldHRWidth;
            mRidgeHeightData.CopyFrom(mSymmetricRidgeHeightData); // the freely defined ridge should equal the along sloping one for the double version
            double oldDWidth = mDepth.W;

            mDepth.DeltaRight = oldDepthDelta.x;
            mDepth.DeltaLeft = oldDepthDelta.y;

            mDepth.W = oldDWidth;
        }

        public override void ComputeShapeFromD()
        {
            ComputeSymmetricShapeFromD();
        }

        public override void ComputeSymmetricShapeFromD()
        {
            DoubleVect2 dvB = SymmetricRidge;
            ComputeShapeFromD(ref dvB, ref mSymmetricRidgeHeightData);
            mRidgeHeightData.CopyFrom(mSymmetricRidgeHeightData); // the freely defined ridge should equal the along sloping one for the double version
        }

        /// <summary>
        /// The eave point is the origin, and the ridge point sits at half the depth, raised by
        /// ridge D minus eve D. Each rounding circle is centred at its point plus its delta. In
        /// every branch both centres move by their radius along one unit vector proportional to
        /// λ·perp − ΔR·axis, where λ is the tangent length and axis is the unit centre-to-centre
        /// direction. That vector is perpendicular to the line through the two moved points, which
        /// is the outer tangent; equal radii are the ΔR = 0 case.
        /// </summary>
        private void ComputeShapeFromD(ref DoubleVect2 dvB, ref BlockDimensionData ridgeHeight)
        {
            DoubleVect2 dvA = Gutter;

            mDepth.W = WireframeDepth;
            var oldDepthDelta = mDepth.UpdateDeltas();
            decimal deltaH = (decimal)ridgeHeight.D - (decimal)EveHeight.D;
            Vect2Dec eavePoint = new Vect2Dec(0.0M, 0.0M);
            Vect2Dec ridgePoint = new Vect2Dec((decimal)mDepth.W / 2.0M, deltaH);
            Vect2Dec center1 = eavePoint + new Vect2Dec(dvA.delta);
            Vect2Dec center2 = ridgePoint + new Vect2Dec(dvB.delta);
            // A radius difference beyond ±1e-7 selects one of the first two branches; smaller
            // differences use the equal-radius branch.
            decimal deltaR = (decimal)dvB.radius - (decimal)dvA.radius;

            if (deltaR > 0.0000001M)
            {
                decimal deltaC = (center2 - center1).Length;
                decimal lambdaSquare = ExtendMath.Sqrt(deltaC * deltaC - deltaR * deltaR, 0.000000000000000000000001M);
                decimal lambdaP = deltaR * lambdaSquare / deltaC;
                decimal length = ExtendMath.Sqrt(deltaR * deltaR - lambdaP * lambdaP, 0.000000000000000000000001M);
                Vect2Dec normal = center2 - center1;
                normal.Normalize();
                Vect2Dec nProj = new Vect2Dec(-normal.y, normal.x);
                // length works out to ΔR²/ΔC and lambdaP to ΔR·λ/ΔC, so dir has length |ΔR| before
                // normalizing.
                normal *= -length;
                nProj *= lambdaP;
                Vect2Dec dir = normal + nProj;
                // don't produce smaller radii (with tangent to only one of two planar surfaces) 
                if (ExtendMath.Abs(dir.Length) > 0.0000001M)
                {
                    dir.Normalize();
                    center1 += dir * (decimal)dvA.radius;
                    center2 += dir * (decimal)dvB.radius;
                    Vect2Dec direction = center2 - center1;
                    Vect2Dec eaveProj = direction * ((eavePoint - center1).x / direction.x);
                    Vect2Dec ridgeProj = direction * ((ridgePoint - center2).x / direction.x);

                    // deltaE is the tangent line's height at the eave x, measured from the eave
                    // point at y 0. deltaMR is the line's height at the ridge x, measured above
                    // the ridge point.
                    decimal deltaE = eaveProj.y + center1.y;
                    decimal deltaMR = ridgeProj.y + (center2.y - ridgePoint.y);
                    mEveHeightData.DeltaRight = (double)deltaE;
                    ridgeHeight.DeltaRight = (double)deltaMR;
                    mDepth.DeltaRight = oldDepthDelta.x;
                    mDepth.DeltaLeft = oldDepthDelta.y;
                }
            }
            else if (deltaR < -0.0000001M)
            {
                decimal deltaC = (center2 - center1).Length;
                decimal lambdaSquare = ExtendMath.Sqrt(deltaC * deltaC - deltaR * deltaR, 0.000000000000000000000001M);
                // This is negated here and paired with +length below, so after normalizing, dir
                // matches the positive branch's formula with a negative ΔR.
                decimal lambdaP = -deltaR * lambdaSquare / deltaC;
                decimal length = ExtendMath.Sqrt(deltaR * deltaR - lambdaP * lambdaP, 0.000000000000000000000001M);
                Vect2Dec normal = center2 - center1;
                normal.Normalize();
                Vect2Dec nProj = new Vect2Dec(-normal.y, normal.x);
                normal *= length;
                nProj *= lambdaP;
                Vect2Dec dir = normal + nProj;
                // don't produce smaller radii (with tangent to only one of two planar surfaces) 
                if (ExtendMath.Abs(dir.Length) > 0.0000001M)
                {
                    dir.Normalize();
                    center1 += dir * (decimal)dvA.radius;
                    center2 += dir * (decimal)dvB.radius;
                    Vect2Dec direction = center2 - center1;
                    Vect2Dec eaveProj = direction * ((eavePoint - center1).x / direction.x);
                    Vect2Dec ridgeProj = direction * ((ridgePoint - center2).x / direction.x);
                    
                    decimal deltaE = eaveProj.y + center1.y;
                    decimal deltaMR = ridgeProj.y + (center2.y - ridgePoint.y);
                    mEveHeightData.DeltaRight = (double)deltaE;
                    ridgeHeight.DeltaRight = (double)deltaMR;
                    mDepth.DeltaRight = oldDepthDelta.x;
                    mDepth.DeltaLeft = oldDepthDelta.y;
                }
            }
            else
            {
                Vect2Dec normal = center2 - center1;
                normal.Normalize();
                normal = new Vect2Dec(-normal.y, normal.x);
                center1 += normal * (decimal)dvA.radius;
                center2 += normal * (decimal)dvB.radius;
                Vect2Dec direction = center2 - center1;
                Vect2Dec eaveProj = direction * ((eavePoint - center1).x / direction.x);
                Vect2Dec ridgeProj = direction * ((ridgePoint - center2).x / direction.x);
                
                // Example: zero radii and zero deltas leave both centres on the eave and ridge
                // points. The tangent line is then the slope itself, and both deltas are 0.
                decimal deltaE = eaveProj.y + center1.y;
                decimal deltaMR = ridgeProj.y + (center2.y - ridgePoint.y);
                mEveHeightData.DeltaRight = (double)deltaE;
                ridgeHeight.DeltaRight = (double)deltaMR;
                mDepth.DeltaRight = oldDepthDelta.x;
                mDepth.DeltaLeft = oldDepthDelta.y;
            }
        }
    }
}
