/*
 * Holds a permanent data id and name as bindable properties and fills a prefix combo box from a
 * given list. A UI action in the XAML calls evSelectPermanentData, which bubbles
 * SelectPermanentData up to the parent.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Presentation.WPF.SumList.UserControls
{
    /// <summary>
    /// Logique d'interaction pour UC_PermanentDataId.xaml
    /// </summary>
    public partial class UC_PermanentDataId : UserControl
    {
        public static readonly DependencyProperty PermanentDataIdProperty = DependencyProperty.Register(
          "PermanentDataId", typeof(string), typeof(UC_PermanentDataId));
        public static readonly DependencyProperty PermanentDataNameProperty = DependencyProperty.Register(
          "PermanentDataName", typeof(string), typeof(UC_PermanentDataId));
        public string PermanentDataId
        {
            get { return (string)GetValue(PermanentDataIdProperty); }
            set { SetValue(PermanentDataIdProperty, value); }
        }
        public string PermanentDataName
        {
            get { return (string)GetValue(PermanentDataNameProperty); }
            set { SetValue(PermanentDataNameProperty, value); }
        }

        public static readonly RoutedEvent SelectPermanentDataEvent = EventManager.RegisterRoutedEvent("SelectPermanentData", RoutingStrategy.Bubble
          , typeof(RoutedEventHandler), typeof(UC_QuickAccessMenu));
        public event RoutedEventHandler SelectPermanentData
        {
            add { AddHandler(SelectPermanentDataEvent, value); }
            remove { RemoveHandler(SelectPermanentDataEvent, value); }
        }

        public UC_PermanentDataId()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Appends each string to cbIdPrefix in list order. Existing entries are kept, so calling
        /// this twice lists every entry twice.
        /// </summary>
        public void fillFabricatorList(List<string> fabricatorList)
        {
            foreach (var f in fabricatorList)
            {
                cbIdPrefix.Items.Add(f);
            }
        }

        /// <summary>
        /// The event carries no payload, so handlers read PermanentDataId and PermanentDataName
        /// from the source control.
        /// </summary>
        private void evSelectPermanentData(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs selectPermanentDataArgs = new RoutedEventArgs(SelectPermanentDataEvent);
            RaiseEvent(selectPermanentDataArgs);
        }
    }
}
