/*
 * Code-behind for the search suggestion control. It only declares bindable properties: a name, an
 * integer list size and the ICollectionView of suggestions that the XAML presents.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;



namespace Presentation.WPF.ConstructionPicker.UserControls
{
    /// <summary>
    /// Logique d'interaction pour UC_SearchSuggestion.xaml
    /// </summary>
    public partial class UC_SearchSuggestion : UserControl
    {
        /// <summary>
        /// ObjectName has no CLR wrapper, so it is read and set only through bindings or
        /// GetValue/SetValue.
        /// </summary>
        public static readonly DependencyProperty ObjectNameProperty = DependencyProperty.Register("ObjectName", typeof(String), typeof(UC_SearchSuggestion));
        public static readonly DependencyProperty ListBoxSizeProperty = DependencyProperty.Register("ListBoxSize", typeof(int), typeof(UC_SearchSuggestion));
        public static readonly DependencyProperty ListBoxObjectsProperty = DependencyProperty.Register("ListBoxObjects", typeof(ICollectionView), typeof(UC_SearchSuggestion));
        public int ListBoxSize
        {
            get { return (int)GetValue(ListBoxSizeProperty); }
            set { SetValue(ListBoxSizeProperty, value); }
        }

        public ICollectionView ListBoxObjects
        {
            get { return (ICollectionView)GetValue(ListBoxObjectsProperty);}
            set { SetValue(ListBoxObjectsProperty, value); }
        }

        public UC_SearchSuggestion()
        {
            InitializeComponent();
        }
    }
}
