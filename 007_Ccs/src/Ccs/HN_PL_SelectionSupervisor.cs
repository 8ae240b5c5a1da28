/*
 * Gives two entry points for selection: a graphic representation propagates upward to its parents,
 * and a part propagates downward to its included parts and their representations.
 */
using  Ccs;

namespace Ccs
{
public class HN_PL_SelectionSupervisor
{
    public static void Select(HN_PL_GraphicRepresentation graphRepresentation, bool select)
    {
        graphRepresentation.SelectWithPropagationToParents(select);
    }
    public static void Select(HN_PL_Part part, bool select)
    {
        part.SelectWithPropagationToIncludedPartsAndGraphicsRepresentations(select);
    }
}
}
