/*
 * Turns an availability code string into a tooltip text from the "SUM_LIST" localization set, with
 * one translation entry per known code. Several error codes share one message. A null value gives
 * null, and any code not listed is returned unchanged so it still shows up.
 */
using Kernel.dotnet;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Presentation.WPF.SumList.Converters
{
    public class CellAvailabilityTooltipConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return null;

            // A new localizer is built on every conversion, so no translation state is kept
            // between calls.
            HN_Localization translator = new HN_Localization("SUM_LIST");

            // A hard cast: a non-string, non-null value, such as DBNull, throws
            // InvalidCastException here.
            string availability = (string)value;

            // Each comparison is exact and case-sensitive, so "ok" or "OK " falls through to the
            // raw-code return.
            if (availability == "OK")
            {
                return translator.Translate(62, "__Item is available");
            }else if (availability == "NO")
            {
                return translator.Translate(63, "__Item is not available for now");
            }

            else if (availability == "REFRESH")
            {
                // The code marks a lookup still in progress, as opposed to a final answer.
                return translator.Translate(79, "__Looking for availability..");
            }else if (availability == "ERR(406(V1))")
            {
                return translator.Translate(64, "__Item is marked for deletion");
            }
            else if (availability == "ERR(004(ZCOMALU))")
            {
                return translator.Translate(65, "__Item is not available for internet sales");
            }
            else if (availability == "ERR(382(V1))")
            {
                return translator.Translate(66, "__Item is not defined for current sales org");
            }
            else if (availability == "ERR(005(ZCOMALU))" || availability == "ERR(011(ZCOMALU))" || availability == "ERR(012(ZCOMALU))" || availability == "ERR(012(ZOE))" || availability == "ERR(012(ZOE))")
            {
                // All of these configuration-related error codes collapse to the same translated
                // message.
                return translator.Translate(67, "__Configuration data inconsistency");
            }
            else if (availability == "ERR(028(V1))")
            {
                return translator.Translate(68, "__Item is not available for sales");
            }
            else if (availability == "ERR(305(M3))")
            {
                return translator.Translate(69, "__Item doesn't exist or is not activated");
            }
            else if (availability == "ERR(351(M3))")
            {
                return translator.Translate(70, "__Item is not maintened in given plant");
            }
            else if (availability == "ERR(328(MM))")
            {
                return translator.Translate(71, "__Quantities cannot be converted for the item");
            }
            else if (availability == "ERR(001(HTTP))" || availability == "ERR(000(WEBSERVICE))")
            {
                // Transport-level and service-level failures share one support message.
                return translator.Translate(72, "__Something went wrong on server side. Please, contact the support.");
            }
            else if (availability == "ERR(000(TOKEN))")
            {
                return translator.Translate(73, "__Software must be restarted");
            }


            // Unknown codes are shown as-is; for example "ERR(999(X))" appears verbatim in the
            // tooltip.
            return availability;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
