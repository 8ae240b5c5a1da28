/*
 * Formats boolean bindings as localized Yes/No text and supplies a Wrapper element that carries
 * machine data to the validation rules. Wrapper holds the id-to-name map and the machine being
 * edited as dependency properties, so XAML can bind them. The rules read those properties when
 * they run.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

using Kernel.dotnet;

namespace Presentation.WPF.Machine
{
	/// <summary>
	/// The rules hold a reference to this element and read both properties at the moment Validate
	/// is called.
	/// </summary>
	public class Wrapper : FrameworkElement
	{
		public static readonly DependencyProperty AllMachineNamesProperty = DependencyProperty.Register("AllMachineNames",
            typeof(System.Collections.Generic.Dictionary<String, String>), typeof(Wrapper),
			new FrameworkPropertyMetadata(null));
		
		public static readonly DependencyProperty CurrentMachineProperty = DependencyProperty.Register("CurrentMachine",
            typeof(Kernel.dotnet.Machine.HN_MachineRankingItem), typeof(Wrapper),
			new FrameworkPropertyMetadata(null));

		public System.Collections.Generic.Dictionary<String, String> AllMachineNames
		{
			get
			{
				return (System.Collections.Generic.Dictionary<String, String> )GetValue(AllMachineNamesProperty);
			}
			set
			{
				SetValue(AllMachineNamesProperty, value);
			}
		}
		
		public Kernel.dotnet.Machine.HN_MachineRankingItem CurrentMachine
		{
			get
			{
				return (Kernel.dotnet.Machine.HN_MachineRankingItem )GetValue(CurrentMachineProperty);
			}
			set
			{
				SetValue(CurrentMachineProperty, value);
			}
		}
	}

    public class YesNoBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            HN_Localization localization = new HN_Localization("WU_MACHINE");

            // A null or non-boolean value counts as false, so it shows the No text.
            Boolean boolValue = value is Boolean && (Boolean)value;

            if (!boolValue)
                return localization.Translate(56, "__No");
            else
                return localization.Translate(55, "__Yes");
        }
        
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            HN_Localization localization = new HN_Localization("WU_MACHINE");

            // Only an exact match of the translated Yes text (entry 55) gives true; any other
            // text, including null, gives false.
            return value != null && value.ToString() == localization.Translate(55, "__Yes");
        }
    }
}
