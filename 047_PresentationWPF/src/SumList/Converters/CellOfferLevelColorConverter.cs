/*
 * Picks a background brush for a grid cell from the row's "OfferLevel" value. The level is parsed
 * as an integer and used as an index into a choice list, whose English text must read "(R,G,B)".
 * That list is loaded once from an id read from the configuration file and then cached in a static
 * field. Any missing, unparsable or out-of-range piece leaves the brush Transparent.
 */
using System;
using System.Data;
using System.Globalization;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace Presentation.WPF.SumList.Converters
{
    public class CellOfferLevelColorConverter : IValueConverter
    {
        /// <summary>
        /// Shared by every instance and loaded lazily on the first parsable level; once set, it is
        /// reused for the life of the process.
        /// </summary>
        public static Kernel.dotnet.H_Choice8Ptr OfferLevelChoice;

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            DataGridCell cell = value as DataGridCell;
            if (cell == null)
                return null;

            DataRowView rowView = cell.DataContext as DataRowView;
            if (rowView == null)
                return null;

            int level = 0;
            Brush brush = Brushes.Transparent;
            
            // The cast throws if the column holds DBNull or a non-string. Text such as "abc" fails
            // to parse and gives Transparent, while "3" gives level 3.
            if (int.TryParse((string)rowView.Row["OfferLevel"], NumberStyles.Integer, culture, out level))
            {
                if (OfferLevelChoice == null)
                {
                    // The choice id comes from the OFFERLEVEL/COLOUR_CHOICE_ID setting, falling
                    // back to the built-in default path when the setting is absent.
                    Kernel.dotnet.H_DbIdPtr idChoice = Kernel.dotnet.H_DbIdPtr.Create(Kernel.dotnet.HN_ConfigurationFile.GetINIString("OFFERLEVEL", "COLOUR_CHOICE_ID", @"ZENVORIA/OFFERLEVEL"));            
                    OfferLevelChoice = Kernel.dotnet.H_Choice8Ptr.Create(idChoice);
                    // The id handle is released once the choice object has been created from it.
                    idChoice.Release();
 
                }
                // If creation returned null, the field stays null and loading is tried again on
                // the next conversion.
                if (OfferLevelChoice !=null)
                {
                    // Uses the English text of the entry at index level, whatever the UI language
                    // is.
                    string colorText = OfferLevelChoice.GetText(Kernel.dotnet.eLanguageCode.LANGUAGE_EN, level);
                    if( !String.IsNullOrEmpty(colorText))
                    {
                        // Only an exact form like "(255,128,0)" matches; spaces, such as "(255,
                        // 128, 0)", make it fail.
                        Regex r = new Regex(@"^\((\d+),(\d+),(\d+)\)$");
                        Match m = r.Match(colorText);
                        if (m !=null && m.Success && m.Groups.Count == 4)
                        {
                            byte R, G, B;
                            // \d+ accepts values like "300", which fail byte parsing here and
                            // leave the brush Transparent.
                            if (byte.TryParse(m.Groups[1].Value, out R))
                            {
                                if (byte.TryParse(m.Groups[2].Value, out G))
                                {
                                    if (byte.TryParse(m.Groups[3].Value, out B))
                                    {
                                        BrushConverter bc = new BrushConverter();                                        
                                        brush = new SolidColorBrush(Color.FromRgb(R,G,B));
                                    }
                                }                                
                            }
                            
                        }
                    }                    
                }
            }
            
            return brush;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
