/*
 * Shares one lazily created counter through Provider and issues ids from 1 upward. Raise never
 * lowers it, so Raise(7) at 3 makes the next id 8, while the Counter setter can set any value,
 * including a lower one.
 */
using System;

namespace Kernel.dotnet.Wireframe
{
    public class NumericIdProvider
    {
        public static NumericIdProvider Provider
        {
            get
            {
                if (mInstance == null) mInstance = new NumericIdProvider();
                return mInstance;
            }
        }
        public int Counter
        {
            get { return mCounter; }
            set { mCounter = value; }
        }

        private NumericIdProvider()
        {
            mCounter = 0;
        }

		public virtual int NewId()
        {
            return ++mCounter;
        }

        public void Raise(int pValue)
        {
            mCounter = Math.Max(mCounter, pValue);
        }

        private int mCounter;
        private static NumericIdProvider mInstance;
    }
}
