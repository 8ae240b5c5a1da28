using System.Windows.Input;

namespace Presentation.WPF.Extensions.Commands.CExtended
{
    /// <summary>Commands of the extended window (<see cref="Presentation.WPF.UserControls.W_ExtendedWindow"/>).</summary>
    public static class WindowCommands
    {
        public static readonly RoutedCommand Close = new RoutedCommand("Close", typeof(WindowCommands));
    }
}
