/*
 * Turns a native change record into managed values. Date rebuilds a DateTime from six native
 * fields, and Description copies the native text, giving null when there is none.
 */
using Kernel.dotnet;
using System;
using System.Runtime.CompilerServices;


namespace Kernel.dotnet
{
    public class HP_ChangePtr : ChangePtrBase
    {
        public unsafe HP_ChangePtr(HP_Change* t) : base(t) { }
        public unsafe DateTime Date()
        {
            // Arguments go by position into DateTime(year, month, day, hour, minute, second): the
            // first three come from htv's result and the last three from htz's. An impossible
            // combination makes DateTime throw ArgumentOutOfRangeException.
            DateTime  res = new DateTime(Module1.htt(Module1.htv(Module1.hts(pointer))),
                Module1.htu(Module1.htv(Module1.hts(pointer))),
                Module1.htw(Module1.htv(Module1.hts(pointer))),
                Module1.htx(Module1.htz(Module1.hts(pointer))),
                Module1.hty(Module1.htz(Module1.hts(pointer))),
                Module1.hua(Module1.htz(Module1.hts(pointer))));
				System.GC.KeepAlive(this); return res; 
        }

        /// <summary>What the change was, as its author explained it.</summary>
        public unsafe string Description()
        {
            sbyte* text = Module1.HP_Change_getDescription(pointer);
            System.GC.KeepAlive(this);
            return text == null ? null : new string(text);
        }}
    

}
