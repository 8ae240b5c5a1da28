/*
 * Contract for objects whose selected state callers can set.
 */
namespace Kernel.dotnet.Wireframe
{
    public interface ITelterelSelectable
    {
        void SetSelected(bool selected);
    }
}
