/*
 * Empty class; the drawing controller hands a new instance of it to the clipboard action after a
 * copy.
 */
namespace HClipboard
{
    public class HN_CadClipboardObject
    {
    }
}
