/*
 * Abstract base for transforms that exposes an inverse and an identity test, and raises Changed
 * with itself whenever a subclass calls NotifyChanged.
 */
using System;

namespace Kernel.dotnet.MathUtils.Transformations
{
    public abstract class Transform
    {
        public abstract Transform Inverse { get; }
        public abstract bool IsIdentity { get; }

        public event Action<Transform> Changed;
        protected void NotifyChanged()
        {
            Changed?.Invoke(this);
        }


        public virtual bool GetHintIsIdentity() => false;
    }
}
