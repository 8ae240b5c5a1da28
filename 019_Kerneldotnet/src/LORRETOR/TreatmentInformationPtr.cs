/*
 * Exposes a native treatment information record through bool flags, point accessors and a length.
 * The flag getters and setters go through Module1.gpl and gpm on the sub-object that Module1.htb
 * returns for the base pointer. The point accessors pass a caller-supplied H_Point3D buffer to gnz
 * or gob together with the sub-object from htc. Every native call is followed by GC.KeepAlive so
 * the wrapper stays reachable while its pointer is in use.
 */
namespace Kernel.dotnet.LORRETOR
{
    using Kernel.dotnet.MemoryBuffer;
    using Kernel.dotnet;
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Declares no constructor, so a new instance runs the parameterless base constructor and
    /// starts with a null pointer.
    /// </summary>
    public unsafe class TreatmentInformationPtr : TreatmentInformationWrapper
    {
        public bool DimRef
        {
            get
            {
                int num2;
                // Turns the native int into 0 or 1 before the bool test, so any nonzero result,
                // such as 5, reads as true.
                if (Module1.gpl(Module1.htb(base.pointer)) == 0)
                {
                    num2 = 0;
                }
                else
                {
                    num2 = 1;
                }
                bool dimRef = num2 != 0;
                // Keeps the wrapper reachable until both native calls on its pointer have
                // returned.
                GC.KeepAlive(this);
                return dimRef;
            }
            set
            {
                // Writes exactly 1 for true and 0 for false, never any other nonzero int.
                Module1.gpm(Module1.htb(base.pointer), value ? 1 : 0);
                GC.KeepAlive(this);
            }
        }

        public bool FromeNode
        {
            get
            {
                int num2;
                if (Module1.gpl(Module1.htb(base.pointer)) == 0)
                {
                    num2 = 0;
                }
                else
                {
                    num2 = 1;
                }
                bool fromeNode = num2 != 0;
                GC.KeepAlive(this);
                return fromeNode;
            }
            set
            {
                Module1.gpm(Module1.htb(base.pointer), value ? 1 : 0);
                GC.KeepAlive(this);
            }
        }

        public bool ShowAlways
        {
            get
            {
                int num2;
                if (Module1.gpl(Module1.htb(base.pointer)) == 0)
                {
                    num2 = 0;
                }
                else
                {
                    num2 = 1;
                }
                bool showAlways = num2 != 0;
                GC.KeepAlive(this);
                return showAlways;
            }
            set
            {
                Module1.gpm(Module1.htb(base.pointer), value ? 1 : 0);
                GC.KeepAlive(this);
            }
        }

        public bool SplitIfNeeded
        {
            get
            {
                int num2;
                if (Module1.gpl(Module1.htb(base.pointer)) == 0)
                {
                    num2 = 0;
                }
                else
                {
                    num2 = 1;
                }
                bool splitIfNeeded = num2 != 0;
                GC.KeepAlive(this);
                return splitIfNeeded;
            }
            set
            {
                Module1.gpm(Module1.htb(base.pointer), value ? 1 : 0);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        public H_Point3D* get_InsPnt(H_Point3D* point)
        {
            // Fills the buffer the caller supplies and returns that same pointer, so the caller
            // owns the storage. The buffer must be non-null and writable, because nothing here
            // checks it.
            Module1.gnz(point, Module1.htc(base.pointer));
            GC.KeepAlive(this);
            return point;
        }

        [SpecialName]
        public void set_InsPnt(H_Point3D* value)
        {
            // Passes the htc sub-object and the caller's point to Module1.gob. The point stays
            // owned by the caller.
            Module1.gob(Module1.htc(base.pointer), value);
            GC.KeepAlive(this);
        }

        [SpecialName]
        public H_Point3D* get_InsDir(H_Point3D* point)
        {
            Module1.gnz(point, Module1.htc(base.pointer));
            GC.KeepAlive(this);
            return point;
        }

        [SpecialName]
        public void set_InsDir(H_Point3D* value)
        {
            Module1.gob(Module1.htc(base.pointer), value);
            GC.KeepAlive(this);
        }

        [SpecialName]
        public H_Point3D* get_RefDir(H_Point3D* point)
        {
            Module1.gnz(point, Module1.htc(base.pointer));
            GC.KeepAlive(this);
            return point;
        }

        [SpecialName]
        public void set_RefDir(H_Point3D* value)
        {
            Module1.gob(Module1.htc(base.pointer), value);
            GC.KeepAlive(this);
        }

        public double Length
        {
            get
            {
                // Unlike the flags and points, Length works on the base pointer itself rather than
                // on a sub-object.
                double length = Module1.hrr(base.pointer);
                GC.KeepAlive(this);
                return length;
            }
            set
            {
                Module1.hrs(base.pointer, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe HN_MemoryBufferReader GetReader()
        {
            HN_MemoryBufferReader reader = HN_MemoryBufferReader.DecompressFrom(new HN_Blob(0L));
            // A null result from DecompressFrom reaches the caller as null rather than as an
            // exception, so callers must test the return value.
            if (reader == null)
            {
                GC.KeepAlive(this);
                return null;
            }
            return reader;
        }
    }
}
