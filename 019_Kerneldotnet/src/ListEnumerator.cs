/*
 * Walks a VariableExpressionListCollection by index through the non-generic IEnumerator pattern.
 * The position starts at -1 and returns there on Reset, MoveNext advances it and reports whether
 * it is still below Count, and Current returns the item there or null when the position is out of
 * range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Kernel.dotnet.Error;
using static global::Module1;

namespace Kernel.dotnet
{
    public class ListEnumerator : System.Collections.IEnumerator
    {
        private VariableExpressionListCollection _myList;

        // Index position in the list
        private int _position;

        public ListEnumerator(VariableExpressionListCollection l)
        {
            _myList = l;
            _position = -1;
        }

        public virtual object Current
        {
            get
            {
                if (_position >= 0)
                {
                    var idx = _position;
                    if (idx < _myList.Count)
                    {
                        object value = _myList[idx];
                        GC.KeepAlive(this);
                        return value;
                    }
                }
                GC.KeepAlive(this);
                return null;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool MoveNext()
        {
            // The position keeps growing past Count on repeated calls; Current then returns null
            // rather than throwing.
            var idx = ++_position;
            bool result = idx < _myList.Count;
            GC.KeepAlive(this);
            return result;
        }

        public virtual void Reset()
        {
            _position = -1;
        }
    }
}
