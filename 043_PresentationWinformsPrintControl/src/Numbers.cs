/*
 * Parses numeric text with the invariant culture: ParseToFloat evaluates exponents itself and
 * throws on bad input, while ParseDouble reads commas as decimal points and signals failure by a
 * flag or a -1 result.
 */
using System;
using System.Globalization;

namespace Presentation.Winforms.PrintControl
{
  internal class Numbers
  {
    public static float ParseToFloat(string str)
    {
      float val;

      // Splits at the first E or e and parses both halves recursively, so "1.5e3" gives 1.5 * 10^3
      // = 1500.
      var pos = str.IndexOfAny(new[] { 'E', 'e' });
      if (pos > -1)
      {
        var mantissa = ParseToFloat(str.Substring(0, pos));
        var exponent = ParseToFloat(str.Substring(pos + 1));
        val = (float)Math.Pow(10.0, exponent) * mantissa;
      }
      else
      {
        try
        {
          val = float.Parse(str, NumberStyles.Float, CultureInfo.InvariantCulture);
        }
        catch (Exception e)
        {
          throw new Exception("Input string was not in a correct format: " + str, e);
        }
      }
      return val;
    }

    public static bool ParseDouble(string p_text, out double p_rv)
    {
      double l_value;
      if (!double.TryParse(p_text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out l_value))
      {
        p_rv = -1.0;
        return false;
      }

      p_rv = l_value;
      return true;
    }

    public static double ParseDouble(string p_text)
    {
      var l_rv = 0.0;
      // On failure this returns -1.0, because the out argument overwrites the 0.0 start value.
      ParseDouble(p_text, out l_rv);
      return l_rv;
    }

  }
}
