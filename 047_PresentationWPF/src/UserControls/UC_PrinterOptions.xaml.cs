/*
 * Code-behind for a printer options control that only loads its XAML layout and adds no logic of
 * its own.
 */
using MelbeTro;
using MelbeTro.Model;
using Kernel.dotnet;
using Presentation.Winforms.Translation;
using System.Windows.Controls;

namespace Presentation.WPF.UserControls
{
    /// <summary>
    /// Lógica interna para UC_PrinterOptions.xaml
    /// </summary>
    public partial class UC_PrinterOptions
    {
		public UC_PrinterOptions()
        {
            InitializeComponent();
        }

    }
}
