/*
 * Converts strings written in a custom digit alphabet to integers, and checks user-entered text
 * against fixed patterns. Each check stands alone, with no shared state. Most checks return false
 * for null or empty input. The ones for optional fields (address, SAP id, state, contact full
 * name) return true, so those fields may be left blank. Every pattern uses IgnoreCase, so a-z also
 * admits capitals.
 */
using System;
using System.Net.Mail;
using System.Text.RegularExpressions;

namespace LicenseTools
{
	public static class StringExtension
	{
		/// <summary>
		/// Reads the string as a number whose digits are characters of baseFrom: each character's
		/// position in baseFrom is its value, and baseFrom.Length is the radix, most significant
		/// first. For example, "1A" with baseFrom "0123456789ABCDEF" gives 0*16+1 = 1, then 1*16+10
		/// = 26. An empty string yields 0.
		/// </summary>
		public static int ToBase10Int(this string myString, string baseFrom)
		{
			int result = 0;
			foreach (char chr in myString)
			{
				result = (baseFrom.Length * result) + baseFrom.IndexOf(chr);
			}
			return result;
		}

		/// <summary>
		/// Same accumulation as ToBase10Int, but in ulong, so longer digit strings fit.
		/// </summary>
		public static ulong ToBase10Ulong(this string myString, string baseFrom)
		{
			ulong result = 0;
			foreach (char chr in myString)
			{
				result = ((ulong)baseFrom.Length * result) + (ulong)baseFrom.IndexOf(chr);
			}
			return result;
		}

		public static bool IsValidEmail(this string myString)
		{
			//Return true if email address in valid and false if it is invalid
			if (!String.IsNullOrEmpty(myString))
			{
				// One field may hold several addresses, separated by semicolons or CRLF line
				// breaks; both become ';' so that a single Split handles them.
				string[] multipleMail = myString.Replace("\r\n", ";").Split(';');
				// The local part is either quoted, or starts and ends with a letter or digit with
				// no two dots in a row. The domain is either a bracketed dotted IPv4 literal or
				// dot-separated labels ending in a top-level label of 2 to 24 characters.
				string regExp = @"^(?("")("".+?(?<!\\)""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))" +
												@"(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9][\-a-z0-9]{0,22}[a-z0-9]))$";
				Regex expressionChecker = new Regex(regExp, RegexOptions.IgnoreCase);

				foreach (string onemail in multipleMail)
				{
					if (!String.IsNullOrEmpty(onemail) && !expressionChecker.IsMatch(onemail))
					{
						return false;
					}
				}
				return true;
			}
			else
				return false;
		}

		public static bool IsValidMACAddress(this string myString)
		{
			if (!String.IsNullOrEmpty(myString))
			{
				return Regex.IsMatch(myString, @"[a-f0-9]{12}", RegexOptions.IgnoreCase);
			}
			return false;
		}

		public static bool IsValidPassword(this string myString)
		{
			if (!String.IsNullOrEmpty(myString))
			{
				return Regex.IsMatch(myString, @"^[a-z0-9]{6,32}$", RegexOptions.IgnoreCase);
			}
			return false;
		}

		public static bool IsValidPhone(this string myString)
		{
			return true;
		}

		public static bool IsValidSYROTECUsername(this string myString)
		{
			if (String.IsNullOrEmpty(myString)) return false;

			return true;
		}

		public static bool IsValidAdminUsername(this string myString)
		{
			if (String.IsNullOrEmpty(myString)) return false;
			return Regex.IsMatch(myString, @"^[_a-z]{4,16}$", RegexOptions.IgnoreCase);
		}

		public static bool IsValidSoftwareName(this string myString)
		{
			if (String.IsNullOrEmpty(myString)) return false;
			return Regex.IsMatch(myString, @"^[ a-z0-9]{2,64}$", RegexOptions.IgnoreCase);
		}

		public static bool IsValidModuleName(this string myString)
		{
			if (String.IsNullOrEmpty(myString)) return false;
			return Regex.IsMatch(myString, @"^[ a-z0-9]{2,64}$", RegexOptions.IgnoreCase);
		}

		public static bool IsValidModuleLabel(this string myString)
		{
			if (String.IsNullOrEmpty(myString)) return false;
			// \w also admits digits, underscore and non-ASCII letters, so labels allow more than
			// module names do.
			return Regex.IsMatch(myString, @"^[- \w'/]{2,64}$", RegexOptions.IgnoreCase);
		}

		public static bool IsValidProductName(this string myString)
		{
			if (String.IsNullOrEmpty(myString)) return false;
			return Regex.IsMatch(myString, @"^[ a-z0-9]{2,64}$", RegexOptions.IgnoreCase);
		}

		public static bool IsValidCustomerName(this string myString)
		{
			if (String.IsNullOrEmpty(myString)) return false;
			// Also allows '&' and '.', so "A & B Co." matches.
			return Regex.IsMatch(myString, @"^[-'& .\w]{2,64}$", RegexOptions.IgnoreCase);
		}

		public static bool IsValidCustomerAddress(this string myString)
		{
			// Optional field: null or empty counts as valid. Otherwise it must be 2 to 255 word
			// characters, spaces, hyphens, apostrophes, commas or periods.
			if (String.IsNullOrEmpty(myString)) return true;
			return Regex.IsMatch(myString, @"^[- ',.\w]{2,255}$", RegexOptions.IgnoreCase);
		}

		public static bool IsValidCustomerSapId(this string myString)
		{
			if (String.IsNullOrEmpty(myString)) return true;
			return Regex.IsMatch(myString, @"^[0-9]{1,16}$", RegexOptions.IgnoreCase);
		}

		public static bool IsValidCustomerZipCode(this string myString)
		{
			if (String.IsNullOrEmpty(myString)) return false;
			// Required, but one character is enough. Spaces and hyphens admit forms such as
			// "12345-6789".
			return Regex.IsMatch(myString, @"^[- a-z0-9]{1,16}$", RegexOptions.IgnoreCase);
		}

		public static bool IsValidCustomerCity(this string myString)
		{
			if (String.IsNullOrEmpty(myString)) return false;
			return Regex.IsMatch(myString, @"^[- '\w]{2,255}$", RegexOptions.IgnoreCase);
		}

		public static bool IsValidCustomerState(this string myString)
		{
			if (String.IsNullOrEmpty(myString)) return true;
			return Regex.IsMatch(myString, @"^[- '\w]{2,255}$", RegexOptions.IgnoreCase);
		}

		public static bool IsValidCustomerContactFirstname(this string myString)
		{
			if (String.IsNullOrEmpty(myString)) return false;
			return Regex.IsMatch(myString, @"^[-' \w]{2,64}$", RegexOptions.IgnoreCase);
		}

		public static bool IsValidCustomerContactLastname(this string myString)
		{
			if (String.IsNullOrEmpty(myString)) return false;
			return Regex.IsMatch(myString, @"^[-' \w]{2,64}$", RegexOptions.IgnoreCase);
		}

		public static bool IsValidCustomerContactFullname(this string myString)
		{
			if (String.IsNullOrEmpty(myString)) return true;
			return Regex.IsMatch(myString, @"^[-' \w]{2,128}$", RegexOptions.IgnoreCase);
		}

		public static bool IsValidZoneName(this string myString)
		{
			if (String.IsNullOrEmpty(myString)) return false;
			return Regex.IsMatch(myString, @"^[ a-z]{2,32}$", RegexOptions.IgnoreCase);
		}

		public static bool IsValidCustomerTypeName(this string myString)
		{
			if (String.IsNullOrEmpty(myString)) return false;
			return Regex.IsMatch(myString, @"^[ a-z]{2,32}$", RegexOptions.IgnoreCase);
		}
	}
}
