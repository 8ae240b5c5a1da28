/*
 * Wraps a native cost-value link as a Variable; the static factory passes the pointer straight to
 * the constructor and adds nothing else.
 */
namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 1259, DefaultLabel = "Variable Cost")]
    public partial class VariableCost : Variable
    {
        private unsafe global::H_CalculationCostValueLink* _cost;

        public unsafe static VariableCost CreateFromHCalculationCostValueLink(global::H_CalculationCostValueLink* p)
        {
            return new VariableCost(p);
        }
    }
}
