/*
 * Declares the shared block types: a parameterless delegate that yields a 3D offset, enumerations
 * that classify connection-face edges, connection sides and dimension annotation kinds, and the
 * IBlock contract that ties a block's dimension table to its slope shapes and to the calls that
 * recompute them.
 */
#region references

using System.Collections.Generic;
using System.Reflection.Emit;

using Kernel.dotnet.MathUtils;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.Utils;

using Kernel.dotnet.MathUtils.LinearAlgebra;

#endregion

namespace Kernel.dotnet.ParametricBlocks
{
	/// <summary>
	/// Takes no arguments, so any value it returns has to come from state captured when the
	/// delegate instance is created.
	/// </summary>
	public delegate Vect3 OffsetCalculator();


	public enum ConnectionFaceEdgeType
    {
        NotConnectionFaceEdge,
        WallEdge,
        RoofEdge,
        BackEdge,
        GroundEdge
    }

    /// <summary>
    /// Neutral is zero, so a default-initialised field of this type reads as Neutral.
    /// </summary>
    public enum ConnectionSide
    {
        Neutral = 0,
        Left = 1,
        Right = 2,
        PergolaLeft = 3,
        PergolaRight = 4,
        PergolaFront = 5,
        PergolaBack = 6
    }

    /// <summary>
    /// Values come in groups of eight kinds: R and L Undefined, Dale and Toiture, then Ridge and
    /// Gutter. The unnumbered group is 0 to 7 and each later group adds 256, so R3Dale is 256 + 1 =
    /// 257 and Gutter5 is 768 + 7 = 775. The kind sits in value % 256 and the group in value / 256.
    /// </summary>
    public enum eBlockDimentionCotationType : int
    {
        RUndefined = 0,
        RDale = 1,
        RToiture = 2,
        LUndefined = 3,
        LDale = 4,
        LToiture = 5,
        Ridge = 6,
        Gutter = 7,
        R3Undefined = 256,
        R3Dale = 257,
        R3Toiture = 258,
        L3Undefined = 259,
        L3Dale = 260,
        L3Toiture = 261,
        Ridge3 = 262,
        Gutter3 = 263,
        R4Undefined = 512,
        R4Dale = 513,
        R4Toiture = 514,
        L4Undefined = 515,
        L4Dale = 516,
        L4Toiture = 517,
        Ridge4 = 518,
        Gutter4 = 519,
        R5Undefined = 768,
        R5Dale = 769,
        R5Toiture = 770,
        L5Undefined = 771,
        L5Dale = 772,
        L5Toiture = 773,
        Ridge5 = 774,
        Gutter5 = 775,
        R6Undefined = 1024,
        R6Dale = 1025,
        R6Toiture = 1026,
        L6Undefined = 1027,
        L6Dale = 1028,
        L6Toiture = 1029,
        Ridge6 = 1030,
        Gutter6 = 1031,
        R7Undefined = 1280,
        R7Dale = 1281,
        R7Toiture = 1282,
        L7Undefined = 1283,
        L7Dale = 1284,
        L7Toiture = 1285,
        Ridge7 = 1286,
        Gutter7 = 1287,
        // The names that the other files of the framework editor and its Static3D calculation use.
        __ENUM__COTATION_RIFLARD = 512,
        __ENUM__COTATION_STRINGERING = 513,
        __ENUM__COTATION_JACK_JOIST = 514,
        __ENUM__COTATION_RAFTER_SNIP = 515
    }

    /// <summary>
    /// Undefined is zero, so a default value means no width parameter.
    /// </summary>
    public enum eBlockDimentionCotationTypeParameter : int
    {
        Undefined = 0,
        Width_L = 1,
        Width_ML = 2,
        Width_R = 3,
        Width_MR = 4
    }

    public interface IBlock
    {
        Dictionary<ObjectParameter, BlockDimension> BlockDimensions { get; }
        SlopeShape Shape { get; }
        SlopeShape ShapeReference { get; set; }

        void ReinterpretDimensions();

        void InitDimensions();

        void ComputeShapeFromW();

        eBlockDimentionCotationType getCotationSubType();

        bool GetTiranVariables(out double length, out double H1, out double H2);
    }
}
