/*
 * Holds a raw H_Node pointer for managed code and compares it by address with another wrapper's
 * pointer. Release hands the pointer to Module1.vet and then Module1.delete, and afterwards the
 * field is null.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
	public class NativeNode
	{
		protected unsafe H_Node* pointer;

        public unsafe NativeNode(H_Node* t)
        {
            pointer = t;
        }

        public virtual unsafe H_Node* ToPointer()
        {
            return pointer;
        }
        //destructor
        public virtual unsafe void Release()
        {
            H_Node *nativePointer = pointer;
            if (nativePointer != null)
            {
                Module1.vet(nativePointer);
                Module1.delete((void*)nativePointer, 240uL);
            }
            // Clearing the pointer keeps a repeated Release from reaching native code twice for
            // the same node.
            pointer = null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool PointersAreEquals(NativeNode another)
		{
			bool result = pointer == another.ToPointer();
			GC.KeepAlive(this);
			return result;
		}
    }
}
