using System.Windows;
using System.Windows.Controls;
using Kernel.dotnet;
using Kernel.dotnet.Translation;

namespace Presentation.WPF.VariableExpression
{
    /// <summary>
    /// Logique d'interaction pour UC_VariableVeListDefinition.xaml
    /// </summary>
    public partial class UC_VariableVeListDefinition : UserControl
    {
        /// <summary>
        /// Référence à l'objet à afficher, fournie via la propriété statique
        /// </summary>
        public static DependencyProperty ReferenceProperty = DependencyProperty.Register("Reference", typeof(H_VariableVeListDefinitionPtr), typeof(UC_VariableVeListDefinition));
        /// <summary>
        /// Référence à l'objet à afficher, fournie via la propriété statique
        /// </summary>
        public H_VariableVeListDefinitionPtr Reference
        {
            get { return (H_VariableVeListDefinitionPtr)GetValue(ReferenceProperty); }
            set { SetValue(ReferenceProperty, value); }
        }
        /// <summary>
        /// Constructeur
        /// </summary>
        public UC_VariableVeListDefinition()
        {
            InitializeComponent();
        }


        private void translate()
        {
            Kernel.dotnet.Translation.Translation tr = new Kernel.dotnet.Translation.Translation("VARLISTVIEW");
            lName.Text = tr.Get(3, "__Name");
            // The current label text is passed as the fallback, so the XAML text stays when no
            // translation is found.
            lType.Text = tr.Get(40, lType.Text);
        }

        /// <summary>
        /// The labels are translated on Loaded and not in the constructor.
        /// </summary>
        private void ucVariableVeListDefinition_Loaded(object sender, RoutedEventArgs e)
        {
            translate();
        }
    }
}
