/*
 * Variable subclass that reports the permanent data type of its database id. The inherited pointer
 * goes through Module1.wxo and Module1.wyd, and Module1.vbc reads the type from the result.
 */
using System;
using ContextUtils;
namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 1091, DefaultLabel = "Variable Article ID")]
    public unsafe class VariableDbID : Variable
    {
        #region Type
        /// <summary>
        /// Get Type.
        /// </summary>
        [ContextProperty(TranslateID = 51, DefaultLabel = "Type")]
        public ePermanentData Type
        {
            get
            {
                global::CCS_pt_type permanentType = Module1.vbc(this.getDbID());
                GC.KeepAlive(this);
                // Enum-to-enum cast by underlying value; a value with no matching member is
                // returned unchanged, not rejected.
                return (ePermanentData)permanentType;
            }
        }
        #endregion

        private global::H_DbTypeId* getDbID()
        {
            global::H_DbTypeId* returnValue = Module1.wyd(Module1.wxo(this.pointer));
            GC.KeepAlive(this);
            return returnValue;
        }
    }
}
