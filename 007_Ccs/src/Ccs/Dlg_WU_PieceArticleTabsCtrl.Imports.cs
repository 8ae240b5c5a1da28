// The classes whose static members the piece article panel imports (using static): the variable
// helpers of the Ccs namespace and the wind uplift calculation's piece article constants. The
// panel calls none of their members, so they hold none.
namespace Ccs
{
    public static class VariableUtilities
    {
    }
}

namespace H.Bll.WindUpliftCalc.PieceArticle
{
    public static class CnsNVariable
    {
    }

    public static class CnsPaType
    {
    }
}
