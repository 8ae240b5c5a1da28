/*
 * Declares an empty class; it holds no data and no behaviour.
 */
namespace HDialogsDataModels
{
    public class HN_GlassTableProtectionFeature
    {
    }
}
