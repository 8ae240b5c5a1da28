/*
 * Modal help window showing a HelpDescription string. Its button and title texts are localized
 * through an HN_Localization created with "CTR_PCK", each call passing a numeric key and a default
 * text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Kernel.dotnet;

namespace Presentation.WPF.ConstructionPicker
{
    /// <summary>
    /// Logique d'interaction pour Dlg_WPF_HelpReader.xaml
    /// </summary>
    public partial class Dlg_WPF_HelpReader : Window
    {

        //Attributs

        public String HelpDescription { get; set; }

        public Dlg_WPF_HelpReader()
        {
            InitializeComponent();
            // Runs after InitializeComponent, because btnClose only exists once the XAML has
            // loaded.
            TranslateControls();
            // The window is its own DataContext so the XAML can bind to HelpDescription, which
            // must be set before showing because it raises no change notification.
            this.DataContext = this;
            Icon = Kernel.dotnet.HN_Utils.GetBrandIconAsImageSource();
        }

        private void TranslateControls()
        {

            Kernel.dotnet.HN_Localization translationManager = new Kernel.dotnet.HN_Localization("CTR_PCK");
            btnClose.Content = translationManager.Translate(11, "__Close");
            Title = translationManager.Translate(10, "__Help");
        }

    }
}
