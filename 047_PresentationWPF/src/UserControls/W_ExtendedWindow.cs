using System.Windows;
using System.Windows.Input;
using Presentation.WPF.Extensions.Commands.CExtended;

namespace Presentation.WPF.UserControls
{
    /// <summary>
    /// Base window of the progress and patch dialogs: a WPF window that also answers the
    /// <see cref="WindowCommands.Close"/> command, bound to the Escape key.
    /// </summary>
    public class W_ExtendedWindow : Window
    {
        public W_ExtendedWindow()
        {
            CommandBindings.Add(new CommandBinding(WindowCommands.Close, (s, e) => Close()));
            InputBindings.Add(new KeyBinding(WindowCommands.Close, Key.Escape, ModifierKeys.None));
        }
    }
}
