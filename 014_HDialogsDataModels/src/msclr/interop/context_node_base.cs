/*
 * A flag shared by every marshalling handle, set to true for all of them.
 */
namespace msclr.interop
{
    internal class context_node_base
    {
        public static bool _Needs_Context = true;
    }
}
