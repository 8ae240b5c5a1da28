/*
 * Reports licence facts from native code without holding any state. Each property calls vwq,
 * passes its result to vwr, and reads one value from that with its own getter. Every read is
 * therefore fresh, and all License instances answer alike.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.wrapper
{

    [ContextClass(TranslateID = 161, DefaultLabel = "License")]
    public class License
    {
        [ContextProperty(TranslateID = 462, DefaultLabel = "Is automatically renewed?")]
        public unsafe bool IsAutomaticallyRenewed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool r0 = Module1.vwt(Module1.vwr(Module1.vwq()));
                // KeepAlive only keeps the wrapper itself alive here, since it holds no pointer.
                GC.KeepAlive(this);
                return r0;
            }
        }

        [ContextProperty(TranslateID = 463, DefaultLabel = "Is special?")]
        public unsafe bool IsSpecial
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool r0 = Module1.vwu(Module1.vwr(Module1.vwq()));
                GC.KeepAlive(this);
                return r0;
            }
        }

        [ContextProperty(TranslateID = 464, DefaultLabel = "Is offline?")]
        public unsafe bool IsOffline
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool r0 = Module1.vwx(Module1.vwr(Module1.vwq()));
                GC.KeepAlive(this);
                return r0;
            }
        }

        [ContextProperty(TranslateID = 465, DefaultLabel = "Available seats")]
        public unsafe int AvailableSeats
        {
            get
            {
                // vwy returns a uint, which is cast to int. In an unchecked context, values above
                // int.MaxValue wrap to negative; for example, 4294967295 becomes -1.
                uint r0 = Module1.vwy(Module1.vwr(Module1.vwq()));
                GC.KeepAlive(this);
                return (int)r0;
            }
        }
    }

}
