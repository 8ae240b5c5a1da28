/*
 * Shows one choice with its description, selection flag, article collection and Choice.eState
 * value, each stored as a dependency property so it can take a binding. None of them registers
 * metadata, so no callback runs on change, IsSelected starts false and State starts at the enum's
 * zero value. Mouse clicks arriving from article items are raised again on this control.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using static Presentation.WPF.Dlg_WPF_ChoiceViewer;

namespace Presentation.WPF.UserControls
{
    /// <summary>
    /// Interaction logic for UC_ChoiceViewerItem.xaml
    /// </summary>
    public partial class UC_ChoiceViewerItem : System.Windows.Controls.UserControl
    {
        public static readonly DependencyProperty DescriptionProperty =
            DependencyProperty.Register("Description", typeof(string), typeof(UC_ChoiceViewerItem));

        public string Description
        {
            get { return (string)GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }

        public static readonly DependencyProperty IsSelectedProperty =
             DependencyProperty.Register("IsSelected", typeof(bool), typeof(UC_ChoiceViewerItem));

        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        public static readonly DependencyProperty ArticlesProperty =
         DependencyProperty.Register("Articles", typeof(ObservableCollection<Article>), typeof(UC_ChoiceViewerItem));

        /// <summary>
        /// The registered type is an ObservableCollection of Article, matching this property.
        /// </summary>
        public ObservableCollection<Article> Articles
        {
            get { return (ObservableCollection<Article>)GetValue(ArticlesProperty); }
            set { SetValue(ArticlesProperty, value); }
        }

        /// <summary>
        /// Choice.eState resolves through the static import of Dlg_WPF_ChoiceViewer.
        /// </summary>
        public static readonly DependencyProperty StateProperty =
     DependencyProperty.Register("State", typeof(Choice.eState),
         typeof(UC_ChoiceViewerItem));

        public Choice.eState State
        {
            get { return (Choice.eState)GetValue(StateProperty); }
            set { SetValue(StateProperty, value); }
        }


        public UC_ChoiceViewerItem()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Raises the same event args on this control, so handlers attached to the choice item also
        /// receive left clicks that started on an article item.
        /// </summary>
        private void UC_ChoiceViewerArticleItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.RaiseEvent(e);
        }
    }
}
