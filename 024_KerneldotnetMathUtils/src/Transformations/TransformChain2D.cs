/*
 * An ordered list of 2D transforms that acts as a single Transform2D, applying its members in the
 * order they were appended. Apply passes the point through each member in list order, and the
 * matrix methods multiply the member matrices in that order, starting from identity. Append
 * subscribes the chain to each new member's Changed event and DropLast unsubscribes it, so an edit
 * to a member shows up as a change of the chain. Members supplied through the constructor are
 * added without such subscriptions.
 */
namespace Kernel.dotnet.MathUtils.Transformations
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using LinearAlgebra;

    public class TransformChain2D : Transform2D, IEquatable<TransformChain2D>, IEnumerable<Transform2D>
    {
        private readonly List<Transform2D> _transforms;

        public int Count
        {
            get { return _transforms.Count; }
        }

        public override bool IsIdentity
        {
            // True for an empty chain, since All over no elements yields true.
            get { return _transforms.All(t => t.IsIdentity); }
        }

        public Transform2D this[int idx]
        {
            // Read-only access by position; an index outside 0..Count-1 throws from the list.
            get { return _transforms[idx];}
        }

        public TransformChain2D()
            :this (new List<Transform2D>())
        {}

        public TransformChain2D(IEnumerable<Transform2D> initialTransforms)
        {
            // Copies the sequence into a new list but does not hook the members' Changed events,
            // so changes to them are not forwarded by this chain.
            _transforms = new List<Transform2D>(initialTransforms);
        }

        public override Transform2D Inverse2D
        {
            // Reverses the order and inverts each member, because undoing A then B means undoing B
            // first: a chain [translate t, rotate r] inverts to [rotate -r, translate -t].
            get { return new TransformChain2D(_transforms.AsEnumerable().Reverse().Select(t => t.Inverse2D)); }
        }

        public override Vect2 Apply(Vect2 point)
        {
            // The first-appended member runs first: for [translate (1, 0), uniform scale 2], point
            // (1, 1) becomes (2, 1) and then (4, 2).
            return _transforms.Aggregate(point, (previousResult, transform) => transform.Apply(previousResult));
        }

        public override Matrix3x3 Get2DValue()
        {
            return _transforms.Select(t => t.Get2DValue())
                              .Aggregate(Matrix3x3.Identity, (current, m) => Matrix3x3.Multiply(ref current, ref m));
        }

        public override Matrix4x4 Get3DValue()
        {
            return _transforms.Select(t => t.Get3DValue())
                              .Aggregate(Matrix4x4.Identity, (current, m) => Matrix4x4.Multiply(ref current, ref m));
        }

        public Transform2D Simplify()
        {
            // Produces a MatrixTransform2D from the combined matrix at the time of the call.
            return new MatrixTransform2D(Get2DValue());
        }

        public TransformChain2D GetReversedClone()
        {
            // Copies the members into a new chain, then reverses that copy's list in place with
            // List's own Reverse, so this chain keeps its order. Both chains share the same member
            // objects.
            var tc = new TransformChain2D(this);
            tc._transforms.Reverse();
            return tc;
        }

        public override object Duplicate()
        {
            // A new chain over the same member instances, with no change subscriptions on them.
            return new TransformChain2D(this);
        }

        public TransformChain2D Append(params Transform2D[] transformations)
        {
            foreach (var transform in transformations)
            {
                // Each added member also forwards its changes to this chain through
                // OnChildTransformChanged.
                _transforms.Add(transform);
                transform.Changed += OnChildTransformChanged;
            }
            // Raised once per Append call, after all members are added, even when no
            // transformation is passed.
            NotifyChanged();
            return this;
        }

        public TransformChain2D DropLast()
        {
            if (_transforms.Count == 0) throw new InvalidOperationException("DropLast: Count == 0!");
            var last = _transforms.Last();
            _transforms.RemoveAt(_transforms.Count-1);
            // Unhooks the removed member so its later changes no longer notify this chain.
            last.Changed -= OnChildTransformChanged;
            // Like Append, dropping raises NotifyChanged.
            NotifyChanged();
            return this;
        }

        public TransformChain2D AppendTranslation(double x, double y)
        {
            return AppendTranslation(new Vect2(x, y));
        }

        public TransformChain2D AppendTranslation(Vect2 translation)
        {
            return Append(new Translation2D(translation));
        }

        public TransformChain2D AppendRotation(double angle)
        {
            return Append(new Rotation2D(angle));
        }

        public TransformChain2D AppendScale(double uniformScale)
        {
            // A single factor appends a UniformScale2D rather than a Scale2D.
            return Append(new UniformScale2D(uniformScale));
        }

        public TransformChain2D AppendScale(Vect2 scale)
        {
            return Append(new Scale2D(scale));
        }

        public TransformChain2D AppendScale(double sx, double sy)
        {
            return AppendScale(new Vect2(sx, sy));
        }

        public TransformChain2D AppendScaleX(double sx)
        {
            return AppendScale(new Vect2(sx, 1));
        }

        public TransformChain2D AppendScaleY(double sy)
        {
            return AppendScale(new Vect2(1, sy));
        }

        public TransformChain2D AppendMirrorX()
        {
            return AppendScale(new Vect2(-1, 1));
        }

        public TransformChain2D AppendMirrorY()
        {
            return AppendScale(new Vect2(1, -1));
        }

        private void OnChildTransformChanged(Transform t)
        {
            // Forwards any member's change as a change of the whole chain.
            NotifyChanged();
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("TrChain2D (");
            // Lists the members in application order.
            foreach (var t in _transforms)
            {
                sb.Append(String.Format("{0}->", t));
            }
            sb.Append(')');
            return sb.ToString();
        }

        public bool Equals(TransformChain2D other)
        {
            return other != null && _transforms.SequenceEqual(other._transforms);
        }

        public override bool Equals(object obj)
        {
            // The as-cast turns null or any object that is not a TransformChain2D into null, which
            // the typed Equals rejects.
            return Equals(obj as TransformChain2D);
        }

        public override int GetHashCode()
        {
            // Hashes only the count and the first member, so chains that differ after the first
            // can share a hash.
            int result = _transforms.Count;
            if (_transforms.Count > 0)
            {
                result = result*31 + _transforms[0].GetHashCode();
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

        public override bool GetHintIsIdentity()
        {
            // True only for an empty chain; a chain of identity members still returns false here,
            // unlike IsIdentity.
            return _transforms.Count == 0;
        }
    }
}
