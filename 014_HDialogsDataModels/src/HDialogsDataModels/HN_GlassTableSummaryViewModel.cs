/*
 * Declares an empty class with no members, so it carries nothing.
 */
namespace HDialogsDataModels
{
    public class HN_GlassTableSummaryViewModel
    {
    }
}
