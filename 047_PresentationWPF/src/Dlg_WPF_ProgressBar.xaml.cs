/*
 * Modal progress dialog that drives a BackgroundWorker supplied by the caller. The caller sets
 * Worker before the window loads, and Window_Loaded subscribes to the worker's events and starts
 * it with the argument given to the constructor. Coded progress reports update the caption, sub
 * caption, maximum and current value, and a percentage derived from them. When the worker
 * completes, the dialog closes with DialogResult true.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Presentation.WPF
{
    /// <summary>
    /// Logique d'interaction pour Dlg_WPF_ProgressBar.xaml
    /// </summary>
    public partial class Dlg_WPF_ProgressBar : Presentation.WPF.UserControls.W_ExtendedWindow
    {
        public static readonly DependencyProperty TitleWindowProperty      = DependencyProperty.Register("TitleWindow", typeof(string), typeof(Dlg_WPF_ProgressBar));
        public static readonly DependencyProperty CaptionProperty          = DependencyProperty.Register("Caption", typeof(string), typeof(Dlg_WPF_ProgressBar));
        public static readonly DependencyProperty SubCaptionProperty       = DependencyProperty.Register("SubCaption", typeof(string), typeof(Dlg_WPF_ProgressBar));
        public static readonly DependencyProperty ProgressValueProperty    = DependencyProperty.Register("ProgressValue", typeof(double), typeof(Dlg_WPF_ProgressBar));
        public static readonly DependencyProperty ProgressMaximumProperty  = DependencyProperty.Register("ProgressMaximum", typeof(double), typeof(Dlg_WPF_ProgressBar));
        public static readonly DependencyProperty ProgressPercentageProperty = DependencyProperty.Register("ProgressPercentage", typeof(double), typeof(Dlg_WPF_ProgressBar));
        /// <summary>
        /// Kept until load and passed to RunWorkerAsync, so the worker's DoWork handler receives it
        /// as e.Argument; it is null by default.
        /// </summary>
        object _bwArgument = null;
        public Dlg_WPF_ProgressBar(object bwArgument = null)
        {
            InitializeComponent();
            TranslateControls();
            _bwArgument = bwArgument;
        }

        /// <summary>
        /// On donne le texte (définit dans un dictionnaire xml défine pour la langue utilisateur) à nos contrôles principaux
        /// sans oublier les messages box (en C#) qui n'apparaissent aucunement à la conversion. 
        /// 
        /// C'est très laborieux mais toujours plus intéressant que d'avoir à faire de la double-maintenance sur les fichiers xaml. 
        /// 
        /// </summary>
        private void TranslateControls()
        {
            Kernel.dotnet.HN_Localization loc = new Kernel.dotnet.HN_Localization("PGS_BAR");

            this.TitleWindow = loc.Translate(0, "__Loading..");
        }

        /// <summary>
        /// Without a Worker nothing starts, and the window stays open until something else closes
        /// it. RunWorkerAsync is called here on the UI thread, so the worker raises ProgressChanged
        /// and RunWorkerCompleted on that thread and the handlers can set dependency properties
        /// directly.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if(this.Worker != null)
            {
                this.Worker.ProgressChanged += new ProgressChangedEventHandler(ProgressChanged);
                this.Worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.ProgressCompleted);
                this.Worker.RunWorkerAsync(_bwArgument); // Your background operation
            }       
        }

        #region Properties

        public string TitleWindow
        {
            get { return (string)GetValue(TitleWindowProperty); }
            set { SetValue(TitleWindowProperty, value); }
        }
        public string Caption
        {
            get { return (string)GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
        }

        public string SubCaption
        {
            get { return (string)GetValue(SubCaptionProperty); }
            set { SetValue(SubCaptionProperty, value); }
        }

        public double ProgressValue
        {
            get { return (double)GetValue(ProgressValueProperty); }
            set { SetValue(ProgressValueProperty, value); }
        }

        public double ProgressMaximum
        {
            get { return (double)GetValue(ProgressMaximumProperty); }
            set { SetValue(ProgressMaximumProperty, value); }
        }

        public double ProgressPercentage
        {
            get { return (double)GetValue(ProgressPercentageProperty); }
            set { SetValue(ProgressPercentageProperty, value); }
        }

        #endregion

        #region BackGround Worker implementation

        public BackgroundWorker Worker
        {
            get; set;
        }
        /// <summary>
        /// Codes: 1 is the caption text, 4 an absolute step, 8 one more step, 16 a new maximum and
        /// 32 the sub caption. For instance, after (16, 200), a (4, 50) gives ProgressValue 50 and
        /// ProgressPercentage 25, and a following (8, null) gives 51 and 25.5.
        /// </summary>
        private void ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            switch (e.ProgressPercentage)
            {
                case 1:     // Caption
                    this.Caption = (string)e.UserState;
                    break;
                case 4:     // Step
                    this.ProgressValue = Convert.ToDouble(e.UserState);
                    this.ProgressPercentage = (double)(this.ProgressValue / this.ProgressMaximum) * 100.0;
                    break;
                case 8:     // Counter
                    this.ProgressValue += 1.0;
                    this.ProgressPercentage = (double)(this.ProgressValue / this.ProgressMaximum) * 100.0;
                    break;
                case 16:    // Maximum
                    // A new maximum restarts the value at 0 but leaves ProgressPercentage as it
                    // was until the next step or counter report.
                    this.ProgressMaximum = Convert.ToDouble( e.UserState);
                    this.ProgressValue = 0.0;
                    break;
                case 32:    // Sub caption
                    this.SubCaption = (string)e.UserState;
                    break;
            }
        }

        /// <summary>
        /// Closes with DialogResult true whether the work succeeded, failed or was cancelled;
        /// e.Error and e.Result are not read here.
        /// </summary>
        private void ProgressCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }
        #endregion
    }
}
