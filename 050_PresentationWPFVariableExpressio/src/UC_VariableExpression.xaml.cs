/*
 * Holds a single variable expression in a user control through the Reference dependency property;
 * the code-behind only initializes the component and never reads Reference itself.
 */
namespace Presentation.WPF.VariableExpression
{
    using Kernel.dotnet;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Logique d'interaction pour UC_VariableExpression.xaml
    /// </summary>
    public partial class UC_VariableExpression : UserControl
    {
        /// <summary>
        /// Registered with default metadata and no change callback, so setting Reference runs no
        /// code here.
        /// </summary>
        public static DependencyProperty ReferenceProperty = DependencyProperty.Register("Reference", typeof(H_VariableExpressionPtr), typeof(UC_VariableExpression), new PropertyMetadata());

        public H_VariableExpressionPtr Reference { get { return (H_VariableExpressionPtr)GetValue(ReferenceProperty); } set { SetValue(ReferenceProperty, value); } }

        public UC_VariableExpression()
        {
            InitializeComponent();
        }
    }
}
