/*
 * Empty marker class; it has only a default constructor and no state.
 */
namespace vc.cppcli.modopts.d
{
    internal class IsChar16_t
    {
        public IsChar16_t()
        {
        }
    }
}
