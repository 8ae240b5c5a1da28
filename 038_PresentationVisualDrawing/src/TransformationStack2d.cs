using System;
using System.Collections.Generic;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Presentation.VisualDrawing
{
    /// <summary>
    /// Class that handles nested transformations.
    /// </summary>
    public class TransformationStack2d
    {
        /// <summary>
        /// Enum denoting the type of transformation stack.
        /// </summary>
        public enum TransformationType
        {
            Render,
            Pick
        }

        private Stack<Matrix3x3> mTransforms;
        private readonly TransformationType mType;
        private bool mControlZoomEnabled = true;
        private bool mControlPanEnabled = true;

        private static TransformationStack2d mCommonRenderStack;
        private static TransformationStack2d mCommonPickStack;

        /// <summary>
        /// Gets the transformation stack shared by all VisualDrawingDevices for picking.
        /// </summary>
        public static TransformationStack2d CommonPickStack
        {
            get
            {
                // Lazy creation with no locking; the shared pick stack is built on first access.
                if (mCommonPickStack == null) { mCommonPickStack = new TransformationStack2d(TransformationType.Pick); }

                return mCommonPickStack;
            }
        }

        /// <summary>
        /// Constructs a new transformation stack.
        /// </summary>
        /// <param name="pType">The type of the stack.</param>
        public TransformationStack2d(TransformationType pType)
        {
            mTransforms = new Stack<Matrix3x3>(10);
            // The identity at the bottom is never popped, so Value and Peek always have a matrix
            // to return.
            mTransforms.Push(Matrix3x3.Identity);
            mType = pType;
        }

        /// <summary>
        /// Gets the current transformation matrix.
        /// </summary>
        public Matrix3x3 Value => mTransforms.Peek();

        /// <summary>
        /// Gets the stack type.
        /// </summary>
        public TransformationType Type => mType;

        /// <summary>
        /// Gets the number of elements on the stack.
        /// </summary>
        public int Count => mTransforms.Count;

        /// <summary>
        /// Gets or sets the zoom enablement state.
        /// </summary>
        public bool ControlZoomEnabled { get => mControlZoomEnabled; set => mControlZoomEnabled = value; }

        /// <summary>
        /// Gets or sets the pan enablement state.
        /// </summary>
        public bool ControlPanEnabled { get => mControlPanEnabled; set => mControlPanEnabled = value; }

        /// <summary>
        /// Pushes a new transformation and combines with the last one on the stack.
        /// </summary>
        /// <param name="pMatrix">The diff transformation to push.</param>
        public void Push(ref Matrix3x3 pMatrix)
        {
            var top = mTransforms.Peek();
            // Render stacks multiply the new matrix before the top and pick stacks after it, so
            // the two stack types compose nesting in opposite orders.
            var result = mType == TransformationType.Render ? Matrix3x3.Multiply(ref pMatrix, ref top) : Matrix3x3.Multiply(ref top, ref pMatrix);
            mTransforms.Push(result);
        }

        /// <summary>
        /// Pops the stack.
        /// </summary>
        /// <returns>The transformation popped from the stack.</returns>
        public Matrix3x3 Pop()
        {
            // Count 1 means only the base identity is left; popping it would leave Value without a
            // matrix, so that case throws instead.
            if (mTransforms.Count > 1)
                return mTransforms.Pop();
            throw new Exception("Pop can not be executed because TransformationStack is empty.");
        }

        /// <summary>
        /// Makes a copy of this transformation stack.
        /// </summary>
        /// <returns>Copy of the transformation stack</returns>
        public TransformationStack2d Copy()
        {
            var tstack = new TransformationStack2d(mType);
            tstack.mTransforms = new Stack<Matrix3x3>(mTransforms.Count);
            // ToArray returns items top first, so pushing from the end back to index 0 rebuilds
            // the same order in the copy.
            var mMatrixes = mTransforms.ToArray();
            for (int i = mMatrixes.Length - 1; i >= 0; i--)
            {
                tstack.mTransforms.Push(mMatrixes[i]);
            }
            return tstack;
        }
    }

}
