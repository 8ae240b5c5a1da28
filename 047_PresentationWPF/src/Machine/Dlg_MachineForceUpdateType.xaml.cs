/*
 * Dialog that asks the user to classify a machine whose type was not accepted, offering LORRETOR
 * or saw. Its texts come from the WU_MACHINE localization group, with the machine id inserted into
 * the message. After Apply, MachineType holds the chosen type as an int and DialogResult is true.
 */
using System.Windows;
using System.Windows.Controls;
using Kernel.dotnet;
using System.Windows.Threading;
using DataTable = System.Data.DataTable;
using Application = System.Windows.Application;

namespace Presentation.WPF.Machine
{
    /// <summary>
    /// Logique d'interaction pour DlgMachineForceUpdateType.xaml
    /// </summary>
    public partial class Dlg_MachineForceUpdateType : Window
    {
        private int _machineType;
        /// <summary>
        /// Stays 0 until evDone runs, so callers should read it only after DialogResult is true.
        /// </summary>
        public int MachineType => _machineType;
        private HN_Localization _loc = new HN_Localization("WU_MACHINE");
        public Dlg_MachineForceUpdateType(string machineId)
        {
            InitializeComponent();
            Title = _loc.Translate(121, "__Update machine type");
            rb_LORRETOR.Content = _loc.Translate(65, "__LORRETOR machine");
            rb_SAW.Content = _loc.Translate(71, "__Saw machine");
            btnApply.Content = _loc.Translate(122, "__Apply");
            btnCancel.Content = _loc.Translate(123, "__Cancel");
            // machineId is passed to fill the {0} placeholder in the message.
            textBox.Text = _loc.Translate(124, "__The machine type '{0}' is not correct. Please specify which machine type it is about :", machineId);
        }

        private void evDone(object sender, RoutedEventArgs e)
        {
            // Anything other than a checked saw button, including no choice at all, gives the LORRETOR
            // type.
            _machineType = rb_SAW.IsChecked == true ? (int)HN_MachineType.M_SAW : (int)HN_MachineType.M_LORRETOR;
            DialogResult = true;
        }
    }
}
