using System;
using System.Collections.Generic;
using Kernel.dotnet.SceneGraph;

namespace Kernel.dotnet
{
    /// <summary>
    /// serializable clipboard buffer
    /// </summary>
    [Serializable]
    public partial class ClipboardBuffer
    {
         /// <summary>
        /// data buffer
        /// </summary>
        public byte[] data;

        /// <summary>
        /// new clipboard with data buffer
        /// </summary>
        public ClipboardBuffer(List<IClippable> clipables)
        {
            this.data = ListToByte(clipables);
        }

        /// <summary>
        /// new clipboard with data buffer
        /// </summary>
        public ClipboardBuffer(IClippable clipable)
        {
            // A single item is wrapped in a one-element list so both constructors produce the same
            // byte layout.
            List<IClippable> l = new List<IClippable>();
            l.Add(clipable);
            this.data = ListToByte(l);
        }

        /// <summary>
        /// Explicit cast as a list of IClipable
        /// </summary>
        public static explicit operator List<IClippable>(ClipboardBuffer buffer)
        {
            // Deserializes from data on each cast, so every cast returns a new list.
            return buffer.ToList();
        }
    }
}
