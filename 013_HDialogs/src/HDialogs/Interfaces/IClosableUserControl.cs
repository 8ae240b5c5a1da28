/*
 * Disposable user control that reports whether it may be closed now.
 */
namespace HDialogs.Interfaces
{
    public interface IClosableUserControl: System.IDisposable
    {
        bool CanClose();
    }
}
