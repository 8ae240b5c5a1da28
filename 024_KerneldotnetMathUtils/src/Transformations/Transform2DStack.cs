/*
 * Collects 2D transforms on a LIFO stack, so the most recently pushed transform is enumerated, and
 * therefore applied, first. Apply feeds the point through each transform in that order, and the
 * matrix methods multiply the per-transform matrices in the same order, starting from identity.
 * The Push helpers wrap values in the matching transform type and return this for chaining. Unlike
 * TransformChain2D, this type is not itself a Transform2D and does not subscribe to its members'
 * change notifications.
 */
namespace Kernel.dotnet.MathUtils.Transformations
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using LinearAlgebra;

    public class Transform2DStack : IEquatable<Transform2DStack>, IEnumerable<Transform2D>, ITransform2DConvertible
    {
        private readonly Stack<Transform2D> _transforms;

        Transform2D ITransform2DConvertible.ToTransform2D()
        {
            // The explicit conversion collapses the stack into one matrix-backed transform via
            // Simplify.
            return Simplify();
        }

        public int Count
        {
            get { return _transforms.Count; }
        }

        public bool IsIdentity
        {
            // All over an empty stack yields true, so an empty stack counts as identity.
            get { return _transforms.All(t => t.IsIdentity); }
        }

        public Transform2DStack()
        {
            _transforms = new Stack<Transform2D>();
        }

        public Transform2DStack(IEnumerable<Transform2D> initialTransforms)
        {
            // Stack's constructor pushes items in sequence order, so the last item of
            // initialTransforms ends up on top and is applied first.
            _transforms = new Stack<Transform2D>(initialTransforms);
        }

        public Vect2 Apply(Vect2 point)
        {
            // Enumeration runs from top to bottom: after PushTranslation(t) then PushRotation(r),
            // a point is rotated by r and the result is then translated by t.
            return _transforms.Aggregate(point, (previousResult, transform) => transform.Apply(previousResult));
        }

        public Matrix3x3 Get2DValue()
        {
            return _transforms.Select(t => t.Get2DValue())
                              .Aggregate(Matrix3x3.Identity, (current, m) => Matrix3x3.Multiply(ref current, ref m));
        }

        public Matrix4x4 Get3DValue()
        {
            return _transforms.Select(t => t.Get3DValue())
                              .Aggregate(Matrix4x4.Identity, (current, m) => Matrix4x4.Multiply(ref current, ref m));
        }

        public Transform2D Simplify()
        {
            // Builds a MatrixTransform2D from the combined 3×3 matrix computed at the time of the
            // call.
            return new MatrixTransform2D(Get2DValue());
        }

        public object Duplicate()
        {
            // The stack enumerates top first; reversing gives bottom-first order, which the
            // constructor pushes back so the original top ends on top again and the order is kept.
            // The member transforms themselves are shared, not copied.
            return new Transform2DStack(_transforms.Reverse());
        }

        public Transform2DStack Push(params Transform2D[] transformations)
        {
            // Pushed in argument order, so the last argument ends on top and is applied first.
            foreach (var transform in transformations)
            {
                _transforms.Push(transform);
            }
            return this;
        }

        public Transform2DStack DropLast()
        {
            // Removes the top, meaning the most recently pushed transform; an empty stack throws.
            if (_transforms.Count == 0) throw new InvalidOperationException("DropLast: Count == 0!");
            _transforms.Pop();
            return this;
        }

        public Transform2DStack PushTranslation(double x, double y)
        {
            return PushTranslation(new Vect2(x, y));
        }

        public Transform2DStack PushTranslation(Vect2 translation)
        {
            return Push(new Translation2D(translation));
        }

        public Transform2DStack PushRotation(double angle)
        {
            return Push(new Rotation2D(angle));
        }

        public Transform2DStack PushScale(double uniformScale)
        {
            // A single factor uses UniformScale2D, while the Vect2 and two-double overloads use
            // Scale2D.
            return Push(new UniformScale2D(uniformScale));
        }

        public Transform2DStack PushScale(Vect2 scale)
        {
            return Push(new Scale2D(scale));
        }

        public Transform2DStack PushScale(double sx, double sy)
        {
            return PushScale(new Vect2(sx, sy));
        }

        public Transform2DStack PushScaleX(double sx)
        {
            return PushScale(new Vect2(sx, 1));
        }

        public Transform2DStack PushScaleY(double sy)
        {
            return PushScale(new Vect2(1, sy));
        }

        public Transform2DStack PushMirrorX()
        {
            // The factors (-1, 1) negate X.
            return PushScale(new Vect2(-1, 1));
        }

        public Transform2DStack PushMirrorY()
        {
            return PushScale(new Vect2(1, -1));
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("Tr2DStack (");
            // Lists the members top first, the same order Apply uses.
            foreach (var t in _transforms)
            {
                sb.Append(String.Format("{0}->", t));
            }
            sb.Append(')');
            return sb.ToString();
        }

        public bool Equals(Transform2DStack other)
        {
            // Compares members pairwise in top-to-bottom order, using their own Equals.
            return other != null && _transforms.SequenceEqual(other._transforms);
        }

        public override int GetHashCode()
        {
            // Hashes only the count and the top member, so stacks that differ below the top can
            // share a hash.
            int result = _transforms.Count;
            if (_transforms.Count > 0)
            {
                result = result * 31 + _transforms.Peek().GetHashCode();
            }
            return result;
        }

        public IEnumerator<Transform2D> GetEnumerator()
        {
            return _transforms.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _transforms.GetEnumerator();
        }

        public bool GetHintIsIdentity()
        {
            // A cheap test that is true only for an empty stack; a non-empty stack of identity
            // members still returns false here, unlike IsIdentity.
            return _transforms.Count == 0;
        }
    }
}
