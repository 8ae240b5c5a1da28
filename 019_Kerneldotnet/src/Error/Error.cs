using System;
using System.Collections.Generic;

namespace Kernel.dotnet.Error
{
    public enum ErrorType
    {
        Error,
        Warning,
        Info,
        Message
    }

    /// <summary>
    /// Path of ids that names the element an error is about: the element's own id first, then the
    /// ids of its parents.
    /// </summary>
    public class ObjectId : IComparable<ObjectId>
    {
        /// <summary>The empty path: names no element (the error panel's "all objects").</summary>
        public static readonly ObjectId Null = new ObjectId();

        public int[] Id { get; set; }

        public int Size
        {
            get { return Id.Length; }
        }

        public ObjectId()
        {
            Id = new int[0];
        }

        public ObjectId(int id)
        {
            Id = new int[] { id };
        }

        public ObjectId(int id, ObjectId parent)
        {
            Id = new int[1 + parent.Id.Length];
            Id[0] = id;
            Array.Copy(parent.Id, 0, Id, 1, parent.Id.Length);
        }

        /// <summary>Orders by the ids from the first on; a path that is the start of another comes first.</summary>
        public int CompareTo(ObjectId other)
        {
            if (other == null)
                return 1;
            for (int i = 0; i < Id.Length && i < other.Id.Length; i++)
            {
                if (Id[i] != other.Id[i])
                    return Id[i].CompareTo(other.Id[i]);
            }
            return Id.Length.CompareTo(other.Id.Length);
        }

        public override bool Equals(object obj)
        {
            return CompareTo(obj as ObjectId) == 0;
        }

        public override int GetHashCode()
        {
            int h = 17;
            foreach (int i in Id)
                h = h * 31 + i;
            return h;
        }

        public static bool operator ==(ObjectId a, ObjectId b)
        {
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }

        public static bool operator !=(ObjectId a, ObjectId b)
        {
            return !(a == b);
        }

        public override string ToString()
        {
            return string.Join(".", Id);
        }
    }

    /// <summary>One entry of an error list: its text, its kind and the element it is about.</summary>
    public class Error
    {
        public string MessageWithoutId { get; private set; }

        public ErrorType Type { get; private set; }

        public object Source { get; private set; }

        public ObjectId OId { get; private set; }

        /// <summary>The picture that the error panel shows for the error's kind.</summary>
        public System.Drawing.Image Icon { get; set; }

        public Error(string message, ErrorType type, object source, ObjectId oid)
        {
            MessageWithoutId = message;
            Type = type;
            Source = source;
            OId = oid ?? new ObjectId();
        }

        /// <summary>The text, led by the element's id when the error names one.</summary>
        public string Message
        {
            get { return OId.Size == 0 ? MessageWithoutId : "[" + OId + "] " + MessageWithoutId; }
        }

        public override string ToString()
        {
            return Message;
        }
    }
}

namespace Kernel.dotnet
{
    public delegate void ErrorEventHandler(object sender, Kernel.dotnet.Error.Error e);
}
