/*
 * A measured span from Start to End, drawn at an offset from the reference points StartRef and
 * EndRef and tied to one parameter of a parametric object, with optional lock flags. Value is the
 * straight distance from Start to End and cannot be assigned. Read and Write store the points and
 * flags in one fixed order that both must keep.
 */
using System;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;

namespace Kernel.dotnet.Wireframe
{
    public class ParametricObjectDimension
    {
        public Vect3 Start
        {
            get;
            set;
        }

        public Vect3 End
        {
            get;
            set;
        }

        public Vect3 StartRef
        {
            get;
            set;
        }

        public Vect3 EndRef
        {
            get;
            set;
        }

        public ObjectParameter Parameter
        {
            get;
            private set;
        }

        public ParametricObject Object
        {
            get;
            set;
        }

        public bool IsLockable
        {
            get;
            set;
        }

        public bool IsLocked
        {
            get;
            set;
        }

        public static double Spacing = 899;
        public static double EndingSize = 100;

        /// <summary>
        /// The offset does not change Value: the constructor adds the same offset to both reference
        /// points, so the Start-to-End length equals the StartRef-to-EndRef length. For example,
        /// refs (0,0,0) and (3,4,0) give 5 for any offset. Assigning Value throws
        /// NotImplementedException.
        /// </summary>
        virtual public double Value { get { return Vect3.GetLength(End - Start); } set { throw new NotImplementedException("should not be there !"); } }

        public ParametricObjectDimension()
        {

        }

        /// <summary>
        /// Copies the points, parameter and flags from dim but binds the copy to obj, so a
        /// dimension can be cloned for another object.
        /// </summary>
        public ParametricObjectDimension(ParametricObjectDimension dim, ParametricObject obj)
        {
            Start = dim.Start;
            End = dim.End;
            StartRef = dim.StartRef;
            EndRef = dim.EndRef;
            Parameter = dim.Parameter;
            Object = obj;
            IsLockable = dim.IsLockable;
            IsLocked = dim.IsLocked;
        }

        /// <summary>
        /// Start and End are the reference points shifted by the same offset vector.
        /// </summary>
        public ParametricObjectDimension(Vect3 startRef, Vect3 endRef, Vect3 offset, ObjectParameter param, ParametricObject obj, bool isLockable = false, bool isLocked = false)
        {
            Start = startRef + offset;
            End = endRef + offset;
            StartRef = startRef;
            EndRef = endRef;
            Parameter = param;
            Object = obj;
            IsLockable = isLockable;
            IsLocked = isLocked;
        }

        virtual public bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            //Check end of buffer before reading
            if (buffer.error())
                return false;

            //Should be always saved as 0
            buffer.readByte("Version");
            // The order is End, EndRef, IsLockable, IsLocked, Start, StartRef, as Write emits it.
            // Parameter and Object are not stored, so they keep their defaults after loading.
            var end = new Vect3(); end.Read(buffer); End = end;
            var endRef = new Vect3(); endRef.Read(buffer); EndRef = endRef;
            IsLockable = buffer.readBool("IsLockable");
            IsLocked = buffer.readBool("IsLocked");
            var start = new Vect3(); start.Read(buffer); Start = start;
            var startRef = new Vect3(); startRef.Read(buffer); StartRef = startRef;

            return !buffer.error();
        }

        virtual public bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            //Check buffer state before writing
            if (buffer.error())
                return false;

            //Should be always saved as 0
            byte version = 0;
            buffer.writeByte(version, "Version");

            End.Write(buffer);
            EndRef.Write(buffer);
            buffer.writeBool(IsLockable, "IsLockable");
            buffer.writeBool(IsLocked, "IsLocked");
            Start.Write(buffer);
            StartRef.Write(buffer);

            return !buffer.error();
        }
    }
}
