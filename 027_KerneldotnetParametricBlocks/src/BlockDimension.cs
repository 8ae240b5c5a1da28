/*
 * Models a block dimension whose W equals D plus a left and a right delta, and how those deltas
 * are found. BlockDimensionData keeps that sum in step: setting W recomputes D, while setting D or
 * either delta recomputes W. Cotation entries record a node, edge, parameter and scale, and the P
 * variant adds a type that BlockDimension uses as a dictionary key to group them. UpdateDeltas
 * picks the groups named by Left and Right, asks a ResourceFinder for each offset and recomputes D
 * from the unchanged W. CreateDimension then draws the dimension shortened by both deltas.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.MathUtils;

namespace Kernel.dotnet.ParametricBlocks
{
    /// <summary>
    /// A plain value holder whose fields are set only by constructors or the subclass; the
    /// parameterless constructor leaves scale at 0, where the others default it to 1.0.
    /// </summary>
    [Serializable]
    public class BlockDimentionCotationType
    {
        protected int node;
        protected int edge;
        protected eBlockDimentionCotationTypeParameter parameter;
        protected double scale;

        public BlockDimentionCotationType()
        {
        }

        /// <summary>
        /// Copies only the base fields, so a PBlockDimentionCotationType passed in loses its Type;
        /// BlockDimension stores its entries this way and keeps the type only as the dictionary
        /// key.
        /// </summary>
        public BlockDimentionCotationType(BlockDimentionCotationType bdct)
        {
            this.node = bdct.node;
            this.edge = bdct.edge;
            this.parameter = bdct.parameter;
            this.scale = bdct.scale;
        }

        public BlockDimentionCotationType(int n, int e, eBlockDimentionCotationTypeParameter p)
        {
            this.node = n;
            this.edge = e;
            this.parameter = p;
            this.scale = 1.0;
        }

        public BlockDimentionCotationType(int n, int e, eBlockDimentionCotationTypeParameter p, double s)
        {
            this.node = n;
            this.edge = e;
            this.parameter = p;
            this.scale = s;
        }

        public int Node
        {
            get { return node; }
        }

        public int Edge
        {
            get { return edge; }
        }

        public eBlockDimentionCotationTypeParameter Parameter
        {
            get { return parameter; }
        }
        
        public double Scale
        {
            get { return scale; }
        }
    }

    /// <summary>
    /// Adds the grouping type; the constructors that take only a type, or nothing, leave node, edge
    /// and scale at 0 and the parameter at its default.
    /// </summary>
    public class PBlockDimentionCotationType:BlockDimentionCotationType
    {
        private eBlockDimentionCotationType type;

        public PBlockDimentionCotationType()
        {
            
        }

        public PBlockDimentionCotationType(eBlockDimentionCotationType t)
        {
            type = t;
        }
        /// <summary>
        /// Without a parameter the entry is marked Undefined, with scale 1.0.
        /// </summary>
        public PBlockDimentionCotationType(eBlockDimentionCotationType t, int n, int e)
        {
            type = t;
            this.node = n;
            this.edge = e;
            this.parameter = eBlockDimentionCotationTypeParameter.Undefined;
            this.scale = 1.0;
        }

        public PBlockDimentionCotationType(eBlockDimentionCotationType t, int n, int e, eBlockDimentionCotationTypeParameter p)
        {
            type = t;
            this.node = n;
            this.edge = e;
            this.parameter = p;
            this.scale = 1.0;
        }

        public PBlockDimentionCotationType(eBlockDimentionCotationType t, int n, int e, eBlockDimentionCotationTypeParameter p, double s)
        {
            type = t;
            this.node = n;
            this.edge = e;
            this.parameter = p;
            this.scale = s;
        }

        public eBlockDimentionCotationType Type
        {
            get { return type; }
        }
    }

    [Serializable]
    public class BlockDimensionData
    {
        /// <summary>
        /// Copies the fields directly and bypasses the setters, so nothing is recomputed.
        /// </summary>
        public void CopyFrom(BlockDimensionData data)
        {
            d = data.d;
            deltaLeft = data.deltaLeft;
            deltaRight = data.deltaRight;
            w = data.w;
        }

        protected double d = 0.0;
        protected double deltaLeft = 0.0;
        protected double deltaRight = 0.0;
        protected double w = 0.0;

        public double W
        {
            get
            {
                return w;
            }
            set
            {

                // Setting W keeps both deltas and adjusts D, e.g. deltas 100 and 50 with W = 1000
                // give D = 850; D goes negative when the deltas exceed W.
                w = value;
                d = w - (deltaRight + deltaLeft);
            }
        }

        public double DeltaLeft
        {
            get
            {
                return deltaLeft;
            }
            set
            {
                // Changing a delta keeps D and moves W, e.g. D 850, right delta 50 and left delta
                // set to 200 give W = 1100.
                deltaLeft = value;
                w = d + deltaRight + deltaLeft;
            }
        }

        public double DeltaRight
        {
            get
            {
                return deltaRight;
            }
            set
            {
                deltaRight = value;
                w = d + deltaRight + deltaLeft;
            }
        }

        public double D
        {
            get
            {
                return d;
            }
            set
            {
                d = value;
                w = d + deltaRight + deltaLeft;
            }
        }

        /// <summary>
        /// Unit direction from start to end: the start moves forward by the left delta and the end
        /// moves back by the right one, e.g. (0,0,0) to (1000,0,0) with deltas 100 and 50 gives
        /// (100,0,0) to (950,0,0).
        /// </summary>
        public BuildingBlockDimension CreateDimension(Vect3 start, Vect3 end, Vect3 offset, ObjectParameter param, ParametricObject o)
        {
            Vect3 normalizedT = end - start;
            normalizedT.Normalize();
            return new BuildingBlockDimension(start + (deltaLeft * normalizedT), end - (deltaRight * normalizedT), offset, param, o, false, false);
        }
    }

    [Serializable]
    public class BlockDimension: BlockDimensionData
    {

        /// <summary>
        /// Select which group of cotation entries UpdateDeltas uses for each side.
        /// </summary>
        private eBlockDimentionCotationType right;
        private eBlockDimentionCotationType left;

        protected BuildingBlock block;

        private Dictionary<eBlockDimentionCotationType, List<BlockDimentionCotationType>> blockDimentionCotationType = new Dictionary<eBlockDimentionCotationType, List<BlockDimentionCotationType>>();

        public BlockDimension()
        {
            
        }
        /// <summary>
        /// Groups the entries by Type in their given order, with entries of the same type sharing
        /// one list; each is stored as a base-class copy.
        /// </summary>
        public BlockDimension(BuildingBlock b, params PBlockDimentionCotationType[] parameters)
        {

            for (int i = 0; i < parameters.Length; i++)
            {
                BlockDimentionCotationType pCDTP = new BlockDimentionCotationType(parameters[i]);

                if (!(blockDimentionCotationType.Keys.Contains((parameters[i]).Type)))
                {
                    blockDimentionCotationType[parameters[i].Type] = new List<BlockDimentionCotationType>();
                }

                blockDimentionCotationType[parameters[i].Type].Add(pCDTP);
            }
            block = b;
        }

        /// <summary>
        /// The dictionary reference is shared, not copied, so later changes to the groups of either
        /// object show in both.
        /// </summary>
        public void CopyFrom(BlockDimension data)
        {
            base.CopyFrom(data);
            block = data.block;
            right = data.right;
            left = data.left;
            blockDimentionCotationType = data.blockDimentionCotationType;
        }

        public BuildingBlock Block
        {
            get { return block; }
        }

        /// <summary>
        /// Returns the live dictionary, so callers can change the groups directly.
        /// </summary>
        public Dictionary<eBlockDimentionCotationType, List<BlockDimentionCotationType>> BlockDimentionCotationType
        {
            get { return blockDimentionCotationType; }
        }
        
        public eBlockDimentionCotationType Left
        {
            get
            {
                return left;
            }
            set
            {
                left = value;
            }
        }

        public eBlockDimentionCotationType Right
        {
            get
            {
                return right;
            }
            set
            {
                right = value;
            }
        }

        public Vect2 UpdateDeltas()
        {

            return UpdateDeltas(false);

        }

        public Vect2 UpdateDeltas(bool only90)
        {
            ResourceFinder lFinder = new ResourceFinder(block);
            eBlockDimentionCotationType lDimensionType = Left;

            // A side with no group of its own falls back to the matching Undefined group, and its
            // delta becomes 0 if that group is missing too; only90 is passed through to
            // findOffset.
            if (!blockDimentionCotationType.Keys.Contains(lDimensionType))
                lDimensionType = eBlockDimentionCotationType.LUndefined;

            if (blockDimentionCotationType.Keys.Contains(lDimensionType))
            {
                deltaLeft = lFinder.findOffset(blockDimentionCotationType[lDimensionType], only90);
            }
            else
            {
                deltaLeft = 0.0;
            }

            lDimensionType = right;

            if (!blockDimentionCotationType.Keys.Contains(lDimensionType))
                lDimensionType = eBlockDimentionCotationType.RUndefined;

            if (blockDimentionCotationType.Keys.Contains(lDimensionType))
            {
                deltaRight = lFinder.findOffset(blockDimentionCotationType[lDimensionType], only90);
            }
            else
            {
                deltaRight = 0.0;
            }

            // W is kept and D is set directly, e.g. W 1000 with offsets 120 and 80 gives D 800.
            d = w - (deltaRight + deltaLeft);

            // In the result, x holds the right delta and y holds the left.
            return new Vect2(deltaRight, deltaLeft);
        }
    }
}
