using Presentation.VisualDrawing.Elements;
using System.Collections.Generic;
using Kernel.dotnet.Utils;

namespace Presentation.VisualDrawing
{
    /// <summary>
    ///     Class describing a hit on a drawing element.
    /// </summary>
    public class Hit
    {
        /// <summary>
        ///     Enum denoting the hit type.
        /// </summary>
        public enum Types
        {
            StartGismo,
            EndGismo,
            Edge,
            HoleStartGismo,
            HoleEndGismo,
            HoleEdge,
            LeftBottomGismo,
            LeftTopGismo,
            RightBottomGismo,
            RightTopGismo,
            LeftEdge,
            RightEdge,
            BottomEdge,
            TopEdge,
            Inside,
            Center,
            Rectangle
        }

        /// <summary>
        /// Holds a copy of the caller's array, so later changes to that array do not alter this
        /// hit.
        /// </summary>
        private readonly object[] mParams;

        /// <summary>
        ///     Gets the type of this hit.
        /// </summary>
        public Types Type { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this hit is part of a hole.
        /// </summary>
        public bool IsHoleHit => Type == Types.HoleEdge || Type == Types.HoleStartGismo || Type == Types.HoleEndGismo;

        /// <summary>
        ///     Gets the stack containing the primitives recursively nested in the hit primitive.
        /// </summary>
        public Stack<VisualDrawingElement> Trace { get; }

        /// <summary>
        ///     Gets the hit primitive.
        /// </summary>
        public VisualDrawingElement Primitive { get; }

        /// <summary>
        /// Gets the element at the top of the <see cref="Trace"/> stack.
        /// </summary>
        public VisualDrawingElement Top => Trace.Peek();

        /// <summary>
        ///     Gets the hit parameters.
        /// </summary>
        public object[] Parameters
        {
            get
            {
                Validator.Check(mParams, "mParams");
                return mParams;
            }
        }

        /// <summary>
        ///     Gets the number of hit parameters.
        /// </summary>
        public int ParametersCount { get { return mParams.Length; } }

        /// <summary>
        ///     Constructs a new hit.
        /// </summary>
        /// <param name="pPrimitive">Hit primitive.</param>
        /// <param name="pType">Hit type.</param>
        /// <param name="pParams">Hit parameters (specific for hit types).</param>
        public Hit(VisualDrawingElement pPrimitive, Types pType, params object[] pParams)
        {
            Validator.Check(pPrimitive, "pPrimitive");

            Primitive = pPrimitive;
            Type = pType;
            // Starts with the primitive itself; callers push enclosing elements on top, so Top is
            // the outermost element of the trace.
            Trace = new Stack<VisualDrawingElement>();
            Trace.Push(Primitive);
            // With params, pParams is an empty array, not null, when no arguments are given, so
            // Clone is safe in that case.
            mParams = (object[])pParams.Clone();
        }
    }
}
