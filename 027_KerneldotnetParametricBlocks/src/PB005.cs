/*
 * Holds the plan dimensions as properties over private fields with starting values, plus fixed
 * limits that the range queries use.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;

using MemoryBuffer = Kernel.dotnet.MemoryBuffer;
using Wireframe = Kernel.dotnet.Wireframe;

namespace Kernel.dotnet.ParametricBlocks
{
    public partial class PB005 : BuildingBlock
    {
        public double Width { get { return mWidth; } set { mWidth = value; } }
        private double mWidth = 4000;

        public double Depth { get { return mDepth; } set { mDepth = value; } }
        private double mDepth = 3000;

        public double CutPositon { get { return mCutPosition; } set { mCutPosition = value; } }
        private double mCutPosition = 2000;

        public double CutWidth { get { return mCupWidth; } set { mCupWidth = value; } }
        private double mCupWidth = 1000;

        public double CutDepth1 { get { return mCutDepth1; } set { mCutDepth1 = value; } }
        /// <summary>
        /// The default cut depths of -500 and 500 cancel out, so a new block's right face is
        /// exactly as wide as Depth.
        /// </summary>
        private double mCutDepth1 = -500;

        public double CutDepth2 { get { return mCutDepth2; } set { mCutDepth2 = value; } }
        private double mCutDepth2 = 500;

        /// <summary>
        /// GetMinValue uses these two as lower bounds for the cut position and the cut width.
        /// </summary>
        public readonly double cutPositionMinVal = 300;
        public readonly double cutWidthMinVal = 300;

        public readonly double cutDepth2MaxVal = 10000;
        public readonly double cutDepth1MaxVal = 10000;

        /// <summary>
        /// GetInvalidParameterRangeAroundZero reports this value for both cut depths.
        /// </summary>
        public readonly double cutLimitAroundZero = 200;

    }

}
