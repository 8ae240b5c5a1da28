/*
 * Issues increasing ids from a per-instance counter starting at 1; Reset restarts it, and Raise
 * makes the next id exceed i.
 */
using System;

namespace Kernel.dotnet.Wireframe
{
    public class IdProvider
    {
        private int _autoIncremental;

        public int NewId()
        {
            _autoIncremental++;
            return _autoIncremental;
        }

        public void Reset()
        {
            _autoIncremental = 0;
        }

        public void Raise(int i)
        {
            _autoIncremental = Math.Max(i, _autoIncremental);
        }
    }
}
