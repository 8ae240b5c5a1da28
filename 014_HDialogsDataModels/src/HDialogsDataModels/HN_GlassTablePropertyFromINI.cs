/*
 * Declares an empty class with no fields, properties or methods.
 */
namespace HDialogsDataModels
{
    public class HN_GlassTablePropertyFromINI
    {
    }
}
