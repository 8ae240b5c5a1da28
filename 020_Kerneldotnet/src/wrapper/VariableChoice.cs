using System;
using ContextUtils;
namespace Kernel.dotnet.wrapper
{
    /// <summary>
    /// Represents the general variable that holds a choice.
    /// </summary>
    [ContextClass(TranslateID = 825, DefaultLabel = "Variable Choice")]
    public unsafe class VariableChoice : Variable
    {
        /// <summary>
        /// Get the index embedded in the choice class.
        /// </summary>
        [ContextProperty(TranslateID = 407, DefaultLabel = "Index")]
        public int Index
        {
            get
            {
                int returnValue = Module1.wxv(this.getChoice());
                GC.KeepAlive(this);
                return returnValue;
            }
        }
        /// <summary>
        /// Resolves the choice behind the base variable's native pointer on every call, so Index is
        /// never cached.
        /// </summary>
        private global::H_Choice8* getChoice()
        {
            global::H_Choice8* returnValue = Module1.wxt(Module1.wxo(this.pointer));
            GC.KeepAlive(this);
            return returnValue;
        }
    }
}
