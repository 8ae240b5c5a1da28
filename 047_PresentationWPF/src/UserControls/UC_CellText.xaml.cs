/*
 * Hosts one cell pointer for its XAML to bind to, through the CellItem dependency property.
 */
using System.Windows.Controls;
using System.Windows;
using Kernel.dotnet;

namespace Presentation.WPF.UserControls
{
    /// <summary>
    /// Logique d'interaction pour UC_CellText.xaml
    /// </summary>
    public partial class UC_CellText : System.Windows.Controls.UserControl
    {
        #region CellItem
        /// <summary>
        /// The getter casts with as, so an unset value gives null rather than throwing.
        /// </summary>
        public static readonly DependencyProperty CellItemProperty = DependencyProperty.Register("CellItem", typeof(HN_ExcelCellPtr), typeof(UC_CellText));
        public HN_ExcelCellPtr CellItem
        {
            get { return GetValue(CellItemProperty) as HN_ExcelCellPtr; }
            set { SetValue(CellItemProperty, value); }
        }
        #endregion

        public UC_CellText()
        {
            InitializeComponent();
        }
    }
}
