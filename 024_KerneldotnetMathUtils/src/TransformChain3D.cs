using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Transformations;

namespace Kernel.dotnet.MathUtils
{
    /// <summary>
    /// Represents a sequential chain of spatial transformations.
    /// </summary>
    public class TransformChain3D : IEquatable<TransformChain3D>, IEnumerable<Transform3D>
    {
        private readonly List<Transform3D> _transforms;

        private Boolean _hashCalculated;
        private Int32 _hash;



        /// <summary>
        /// Builds a new empty transformation chain.
        /// </summary>
        public TransformChain3D() : this(Enumerable.Empty<Transform3D>()) { }

        /// <summary>
        /// Builds a new transformation chain from given set of transformations.
        /// </summary>
        /// <param name="initialTransforms">The initial transformation chain.</param>
        public TransformChain3D(params Transform3D[] initialTransforms) : this((IEnumerable<Transform3D>)initialTransforms) { }
        private readonly Object _monitor = new Object();
        /// <summary>
        /// Builds a new transformation chain from given set of transformations.
        /// </summary>
        /// <param name="initialTransforms">The initial transformation chain.</param>
        public TransformChain3D(IEnumerable<Transform3D> initialTransforms)
        {
            // The input is copied, so later changes to the caller's array or sequence do not reach
            // the chain.
            _transforms = new List<Transform3D>(initialTransforms);
        }
        /// <summary>
        /// Number of transformation objects in the chain.
        /// </summary>
        public Int32 Count
        {
            get { return _transforms.Count; }
        }
        /// <summary>
        /// Gets the transformation at given index.
        /// </summary>
        /// <param name="idx">Zero-based index of the transform to retrieve.</param>
        /// <returns>Transformation object.</returns>
        public Transform3D this[Int32 idx]
        {
            get { return _transforms[idx]; }
        }
        /// <summary>
        /// Gets value indicating whether all transformations in this instance are identities.
        /// </summary>
        public Boolean IsIdentity
        {
            get { return _transforms.All(t => t.IsIdentity); }
        }

        /// <summary>
        /// Calculates combined transformation matrix for this transformation chain.
        /// </summary>
        /// <returns>Combined transformation matrix.</returns>
        public Matrix4x4 GetValue()
        {
            // Matrices are multiplied in chain order, starting from Identity; an empty chain gives
            // Identity.
            return _transforms.Select(t => t.GetValue()).Aggregate(Matrix4x4.Identity, (current, m) => Matrix4x4.Multiply(ref current, ref m));
        }

        /// <summary>
        /// Converts this transformation chain to equivalent <see cref="CompositeTransform3D"/>.
        /// </summary>
        /// <returns>Converted transformation chain.</returns>
        /// <exception cref="InvalidOperationException">if conversion fails.</exception>
        public CompositeTransform3D ToCompositeTransform()
        {
            return ToCompositeTransform(ref ApproximateComparer.Default);
        }

        /// <summary>
        /// Converts this transformation chain to equivalent <see cref="CompositeTransform3D"/>.
        /// </summary>
        /// <param name="apx">Approximation comparer.</param>
        /// <returns>Converted transformation chain.</returns>
        /// <exception cref="InvalidOperationException">if conversion fails.</exception>
        public CompositeTransform3D ToCompositeTransform(ref ApproximateComparer apx)
        {
            String msg;
            var conv = TryConvertToCompositeTransformImpl(ref apx, out msg);
            if (conv == null)
                throw new InvalidOperationException(msg);
            return conv;
        }

        /// <summary>
        /// Converts this transformation chain to equivalent <see cref="CompositeTransform3D"/>.
        /// </summary>
        /// <param name="apx">Approximation comparer.</param>
        /// <param name="errorMsg">On failure, contains failure message.</param>
        /// <returns>Converted transformation chain or null when conversion failed (check <paramref name="errorMsg"/>).</returns>
        protected CompositeTransform3D TryConvertToCompositeTransformImpl(ref ApproximateComparer apx, out String errorMsg)
        {
            var value = GetValue();
            errorMsg = null;
            Vect3 t, s;
            Quat q;
            // A matrix that cannot be split into scale, rotation and translation fails here with a
            // message instead of an exception.
            if (!value.Decompose(out s, out q, out t))
            {
                errorMsg = "Cannot convert to CompositeTransform3D: " + this;
                return null;
            }
            // A composite holds a single scale factor, so all three axis scales must agree within
            // the comparer's tolerance before s.x stands for all of them.
            if (!apx.Equals(s.x, s.y) || !apx.Equals(s.y, s.z))
            {
                errorMsg = "Scale is not uniform";
                return null;
            }
            return CompositeTransform3D.Create(s.x, ref t, ref q);
        }

        /// <summary>
        /// Tries to convert this transformation chain to equivalent <see cref="CompositeTransform3D"/>.
        /// </summary>
        /// <param name="apx">Approximation comparer.</param>
        /// <param name="transform">On success contains converted transformation.</param>
        /// <returns>True if conversion was successful, false otherwise.</returns>
        public Boolean TryConvertToCompositeTransform(ref ApproximateComparer apx, out CompositeTransform3D transform)
        {
            String msg;
            transform = TryConvertToCompositeTransformImpl(ref apx, out msg);
            return transform != null;
        }

        /// <summary>
        /// Gets value indicating whether all transformations in this chain are identities.
        /// Unlike <see cref="IsIdentity"/>, this may actually return an incorrect value in case that there exist transformation chains which are identities but that information isn't stored in values returned by <see cref="Transform3D.GetHintIsIdentity"/>.
        /// If this methods returns false, it's guaranteed that <see cref="IsIdentity"/> returns the same value.
        /// </summary>
        /// <returns>True if it's guaranteed that all transformations in this chain are identities, false otherwise.</returns>
        public Boolean GetHintIsIdentity()
        {
            // The chain is reported as a sure identity when every transform hints that it is one;
            // an empty chain also returns true.
            return _transforms.All(t => t.GetHintIsIdentity());
        }

        #region IEquatable<TransformChain3D>, IEnumerable<Transform3D> implementation

        /// <summary>
        /// Determines whether this transformation chain equal another one.
        /// </summary>
        /// <param name="other">The other transformation chain to test for equality.</param>
        /// <returns>True, if this instance and <paramref name="other"/> are equal.</returns>
        public Boolean Equals(TransformChain3D other)
        {
            Boolean isEqual;
            // Cheap checks first: count, then the cached hashes. Items are compared pairwise only
            // when both match, so order matters.
            if (other == null || _transforms.Count != other._transforms.Count)
            {
                isEqual = false;
            }
            else
            {
                CalcHashOnNeed();
                other.CalcHashOnNeed();
                if (this._hash != other._hash)
                {
                    isEqual = false;
                }
                else
                {
                    isEqual = true;
                    for (var i = 0; i < _transforms.Count; i++)
                    {
                        if (!_transforms[i].Equals(other._transforms[i]))
                        {
                            isEqual = false;
                            break;
                        }
                    }
                }
            }
            return isEqual;
        }

        /// <summary>
        /// Calculates hash code for this instance.
        /// </summary>
        /// <returns>Hash code.</returns>
        public override Int32 GetHashCode()
        {
            CalcHashOnNeed();
            return _hash;
        }

        private void CalcHashOnNeed()
        {
            // Double-checked lock: the hash is computed once, even with concurrent callers.
            if (_hashCalculated)
                return;
            lock (_monitor)
            {
                if (_hashCalculated)
                    return;
                // Seeded with the count, then folded as 31·h + item. Two items with hashes a and b
                // give (31·2 + a)·31 + b. Overflow wraps in the default unchecked context.
                _hash = _transforms.Count;
                foreach (var transform in _transforms)
                {
                    _hash = 31 * _hash + transform.GetHashCode();
                }

                _hashCalculated = true;
            }
        }

        public IEnumerator<Transform3D> GetEnumerator()
        {
            return this._transforms.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this._transforms.GetEnumerator();
        }

        #endregion
    }

}
