using System;

namespace Kernel.dotnet.wrapper
{
    /// <summary>
    /// A variable of the kernel that a report shows (a job setting, a command's variable, one of a
    /// cost's values). Its kinds (choice, database id, article id, cost) read their value behind the
    /// same native variable; Release frees it once.
    /// </summary>
    [ContextClass(TranslateID = 808, DefaultLabel = "Variable")]
    public class Variable : NativeVariable
    {
        public unsafe Variable(H_Variable* t) : base(t)
        {
        }

        /// <summary>A kind whose value does not come from a native variable (a cost link).</summary>
        protected unsafe Variable() : base(null)
        {
        }
    }

    public partial class VariableCost
    {
        public unsafe VariableCost(global::H_CalculationCostValueLink* p)
        {
            _cost = p;
        }
    }
}
