/*
 * Gives every wireframe component a key-value Data bag that is created on first access, so
 * untouched components allocate no dictionary.
 */
using System.Collections.Generic;

namespace Kernel.dotnet.Wireframe
{
    public abstract class WireframeComponent
    {
        protected Dictionary<string, object> _data;
        public Dictionary<string, object> Data
        {
            get
            {
                if (_data == null)
                {
                    _data = new Dictionary<string, object>();
                }
                return _data;
            }
        }
    }
}
