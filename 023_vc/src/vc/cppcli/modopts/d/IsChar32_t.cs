/*
 * Empty marker class with no fields or methods beyond its constructor.
 */
namespace vc.cppcli.modopts.d
{
    internal class IsChar32_t
    {
        public IsChar32_t()
        {
        }
    }
}
