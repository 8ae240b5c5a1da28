/*
 * Resolves the text position expressions used for profiles into numbers, and rewrites patterns and
 * treatment vectors for mirrored profile stands. Convert_XRef2 is the richest path: it picks the
 * angles and the height and width for a profile position. For LH, RH, LW and RW expressions it
 * then resolves the height or width part through Convert_HRef_Xref or Convert_WRef_Xref and
 * projects it onto the length axis with the matching end angle. Each converter first compares
 * ZENVORIA_License.License with Licentiecode; on a mismatch it shows a message box and returns 0
 * or an empty string. The mirror methods return the pattern or vector with its fields rewritten
 * only for certain stand numbers, and hand it back unchanged for any other stand.
 */
#define DebugOn
using System;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GarneTix
{
	public partial class ZENVORIA_Telrivia
	{
		/// <summary>
		/// Turns a height expression into a number. A lone H gives ProfileHeight; H/n, H+n and H-n
		/// divide by, add or subtract n; text without a leading H is parsed as a plain number.
		/// Example: with ProfileHeight 80, H/2 gives 40 and H-5 gives 75. Matching is
		/// case-sensitive, and an H followed by any other second character leaves the result at 0.
		/// </summary>
		private static float Convert_HRef_Xref(string HRef, float ProfileHeight)
		{
			float result = default(float);
			float result2 = 0f;
			if (Operators.CompareString(ZENVORIA_License.License, Licentiecode, false) == 0)
			{
				string decimalSymbol = ZENVORIA_Functions.Get_DecimalSymbol();
				// Trimming first keeps a leading space from hiding the H prefix.
				HRef = Strings.Trim(HRef);
				if (Operators.CompareString(Strings.Mid(HRef, 1, 1), "H", false) == 0)
				{
					if (Strings.Len(HRef) > 1)
					{
						string left = Strings.Mid(HRef, 2, 1);
						if (Operators.CompareString(left, "/", false) == 0)
						{
							// The operand starts at the third character, so for H/2 the text 2
							// goes through ChangeSeparator_String with the local decimal symbol
							// before Convert.ToSingle parses it.
							result = ProfileHeight / Convert.ToSingle(ZENVORIA_Functions.ChangeSeparator_String(Strings.Mid(HRef, 3, checked(Strings.Len(HRef) - 2)), decimalSymbol));
						}
						else if (Operators.CompareString(left, "+", false) == 0)
						{
							result = ProfileHeight + Convert.ToSingle(ZENVORIA_Functions.ChangeSeparator_String(Strings.Mid(HRef, 3, checked(Strings.Len(HRef) - 2)), decimalSymbol));
						}
						else if (Operators.CompareString(left, "-", false) == 0)
						{
							result = ProfileHeight - Convert.ToSingle(ZENVORIA_Functions.ChangeSeparator_String(Strings.Mid(HRef, 3, checked(Strings.Len(HRef) - 2)), decimalSymbol));
						}
					}
					else
					{
						result = ProfileHeight;
					}
				}
				else
				{
					// Text without the H prefix is treated as an absolute value, passed through
					// ChangeSeparator_String with the local decimal symbol before parsing.
					result = Convert.ToSingle(ZENVORIA_Functions.ChangeSeparator_String(HRef, decimalSymbol));
				}
				result2 = result;
			}
			else
			{
				Interaction.MsgBox("License incorrect!", MsgBoxStyle.OkOnly, null);
			}
			return result2;
		}

		/// <summary>
		/// Width counterpart of Convert_WRef_Xref's height twin, with the same grammar keyed on W.
		/// W gives ProfileWidth, W/n, W+n and W-n adjust it, and other text is parsed as a number.
		/// Example: with ProfileWidth 60, W+10 gives 70 and W/3 gives 20.
		/// </summary>
		private static float Convert_WRef_Xref(string WRef, float ProfileWidth)
		{
			float result = default(float);
			float result2 = 0f;
			if (Operators.CompareString(ZENVORIA_License.License, Licentiecode, false) == 0)
			{
				string decimalSymbol = ZENVORIA_Functions.Get_DecimalSymbol();
				WRef = Strings.Trim(WRef);
				if (Operators.CompareString(Strings.Mid(WRef, 1, 1), "W", false) == 0)
				{
					if (Strings.Len(WRef) > 1)
					{
						string left = Strings.Mid(WRef, 2, 1);
						if (Operators.CompareString(left, "/", false) == 0)
						{
							result = ProfileWidth / Convert.ToSingle(ZENVORIA_Functions.ChangeSeparator_String(Strings.Mid(WRef, 3, checked(Strings.Len(WRef) - 2)), decimalSymbol));
						}
						else if (Operators.CompareString(left, "+", false) == 0)
						{
							result = ProfileWidth + Convert.ToSingle(ZENVORIA_Functions.ChangeSeparator_String(Strings.Mid(WRef, 3, checked(Strings.Len(WRef) - 2)), decimalSymbol));
						}
						else if (Operators.CompareString(left, "-", false) == 0)
						{
							result = ProfileWidth - Convert.ToSingle(ZENVORIA_Functions.ChangeSeparator_String(Strings.Mid(WRef, 3, checked(Strings.Len(WRef) - 2)), decimalSymbol));
						}
					}
					else
					{
						result = ProfileWidth;
					}
				}
				else
				{
					result = Convert.ToSingle(ZENVORIA_Functions.ChangeSeparator_String(WRef, decimalSymbol));
				}
				result2 = result;
			}
			else
			{
				Interaction.MsgBox("License incorrect!", MsgBoxStyle.OkOnly, null);
			}
			return result2;
		}

		/// <summary>
		/// Builds the text form of an X position for a reference face. When XWaarde holds no H or
		/// W, the result is X_Referentie for a REL position on face 1 and XWaarde otherwise. When
		/// it holds H or W and the position is REL, the part after the first space gets a side
		/// prefix (L or R, then H or W). Any other position returns XWaarde unchanged.
		/// </summary>
		private static string Convert_Xref(float Lengte_Profiel, string Positie, string X_Referentie, string XWaarde, int Nummer_ReferentieVlak)
		{
			string result = "";
			if (Operators.CompareString(ZENVORIA_License.License, Licentiecode, false) == 0)
			{
				X_Referentie = Strings.Trim(X_Referentie);
				// Positie is upper-cased, so rel and REL match alike; the non-short-circuit &
				// evaluates both tests.
				if (Operators.CompareString(Strings.UCase(Positie), "REL", false) == 0 & Nummer_ReferentieVlak == 1)
				{
					result = X_Referentie;
				}
				// InStr returns 0 when the letter is absent. The search is binary, so a lowercase
				// h or w does not count as a height or width reference.
				if (Strings.InStr(1, XWaarde, "H", CompareMethod.Binary) == 0 & Strings.InStr(1, XWaarde, "W", CompareMethod.Binary) == 0)
				{
					if (Operators.CompareString(Strings.UCase(Positie), "REL", false) == 0 & Nummer_ReferentieVlak == 1)
					{
						result = X_Referentie;
					}
					else
					{
						result = XWaarde;
					}
				}
				else if (Operators.CompareString(Strings.UCase(Positie), "REL", false) == 0)
				{
					// Takes the second space-separated token, so XWaarde must contain a space
					// here; for LH H/2 the expression is H/2.
					string expression = Strings.Trim(Strings.Split(XWaarde, " ", -1, CompareMethod.Binary)[1]);
					// Example: with Lengte_Profiel 1000 and X_Referentie 300, 300 <= 500 so the
					// left prefixes are used, while X_Referentie 700 selects the right ones.
					// X_Referentie must convert to a number at this point.
					if (Conversions.ToDouble(X_Referentie) <= (double)Lengte_Profiel / 2.0)
					{
						if (Strings.InStr(1, XWaarde, "H", CompareMethod.Binary) != 0)
						{
							result = "LH " + expression;
						}
						// If XWaarde contains both H and W, this later check overwrites the H
						// prefix, so W wins.
						if (Strings.InStr(1, XWaarde, "W", CompareMethod.Binary) != 0)
						{
							result = "LW " + expression;
						}
					}
					else
					{
						if (Strings.InStr(1, XWaarde, "H", CompareMethod.Binary) != 0)
						{
							result = "RH " + expression;
						}
						if (Strings.InStr(1, XWaarde, "W", CompareMethod.Binary) != 0)
						{
							result = "RW " + expression;
						}
					}
				}
				else
				{
					result = XWaarde;
				}
			}
			else
			{
				Interaction.MsgBox("License incorrect!", MsgBoxStyle.OkOnly, null);
			}
			return result;
		}

		/// <summary>
		/// Resolves an X position expression along the profile length to a number, using the
		/// profile's dimensions and end angles as seen from Position. LH, RH, LW and RW project a
		/// height or width reference through the matching angle. L, L/n, L+n and L-n work on
		/// Length, and anything else is parsed as a plain number.
		/// </summary>
		private float Convert_XRef2(string XRef, ZENVORIA_Telrivia.Type_ProfileProperties ProfileProperties, int Position)
		{
			float result = default(float);
			float LHAngle2 = default(float);
			float RHAngle2 = default(float);
			float Height_Profile2 = default(float);
			float LWAngle2 = default(float);
			float RWAngle2 = default(float);
			float Width_Profile2 = default(float);
			float result2 = 0f;
			if (Operators.CompareString(ZENVORIA_License.License, Licentiecode, false) == 0)
			{
				float num;
				string decimalSymbol = ZENVORIA_Functions.Get_DecimalSymbol();
				XRef = Strings.Trim(XRef);
				// Positions 0 and 1 use the stored values; 2 and 3 replace each angle by its
				// supplement; 4 and 5 swap the height and width roles; 6 and 7 swap and
				// supplement. A position outside 0 to 7 leaves all six locals at 0.
				int profilePosition = Position;
				switch (profilePosition)
				{
				case 0:
					LHAngle2 = ProfileProperties.LHAngle;
					RHAngle2 = ProfileProperties.RHAngle;
					Height_Profile2 = ProfileProperties.Height;
					LWAngle2 = ProfileProperties.LWAngle;
					RWAngle2 = ProfileProperties.RWAngle;
					Width_Profile2 = ProfileProperties.Width;
					break;
				case 1:
					LHAngle2 = ProfileProperties.LHAngle;
					RHAngle2 = ProfileProperties.RHAngle;
					Height_Profile2 = ProfileProperties.Height;
					LWAngle2 = ProfileProperties.LWAngle;
					RWAngle2 = ProfileProperties.RWAngle;
					Width_Profile2 = ProfileProperties.Width;
					break;
				case 2:
					// Example: a stored LHAngle of 60 becomes 120 here, which sends an LH
					// expression into the over-90 branch below.
					LHAngle2 = 180f - ProfileProperties.LHAngle;
					RHAngle2 = 180f - ProfileProperties.RHAngle;
					Height_Profile2 = ProfileProperties.Height;
					LWAngle2 = 180f - ProfileProperties.LWAngle;
					RWAngle2 = 180f - ProfileProperties.RWAngle;
					Width_Profile2 = ProfileProperties.Width;
					break;
				case 3:
					LHAngle2 = 180f - ProfileProperties.LHAngle;
					RHAngle2 = 180f - ProfileProperties.RHAngle;
					Height_Profile2 = ProfileProperties.Height;
					LWAngle2 = 180f - ProfileProperties.LWAngle;
					RWAngle2 = 180f - ProfileProperties.RWAngle;
					Width_Profile2 = ProfileProperties.Width;
					break;
				case 4:
					LHAngle2 = ProfileProperties.LWAngle;
					RHAngle2 = ProfileProperties.RWAngle;
					Height_Profile2 = ProfileProperties.Width;
					LWAngle2 = ProfileProperties.LHAngle;
					RWAngle2 = ProfileProperties.RHAngle;
					Width_Profile2 = ProfileProperties.Height;
					break;
				case 5:
					LHAngle2 = ProfileProperties.LWAngle;
					RHAngle2 = ProfileProperties.RWAngle;
					Height_Profile2 = ProfileProperties.Width;
					LWAngle2 = ProfileProperties.LHAngle;
					RWAngle2 = ProfileProperties.RHAngle;
					Width_Profile2 = ProfileProperties.Height;
					break;
				case 6:
					LHAngle2 = 180f - ProfileProperties.LWAngle;
					RHAngle2 = 180f - ProfileProperties.RWAngle;
					Height_Profile2 = ProfileProperties.Width;
					LWAngle2 = 180f - ProfileProperties.LHAngle;
					RWAngle2 = 180f - ProfileProperties.RHAngle;
					Width_Profile2 = ProfileProperties.Height;
					break;
				case 7:
					LHAngle2 = 180f - ProfileProperties.LWAngle;
					RHAngle2 = 180f - ProfileProperties.RWAngle;
					Height_Profile2 = ProfileProperties.Width;
					LWAngle2 = 180f - ProfileProperties.LHAngle;
					RWAngle2 = 180f - ProfileProperties.RHAngle;
					Width_Profile2 = ProfileProperties.Height;
					break;
				}
				// Two-letter prefixes are tested before the single L so that LH or LW is not read
				// as a length expression. The operand starts at character 4, skipping the prefix
				// and one separator, as in LH H/2.
				if (Operators.CompareString(Strings.Mid(XRef, 1, 2), "LH", false) == 0)
				{
					// Over 90 degrees num is negative and the height reference is taken relative
					// to Height_Profile2. Example: angle 135, height 100 and reference H/2 give
					// (-100 + 50) * tan(-45°) = 50.
					if (LHAngle2 > 90f)
					{
						num = 90f - LHAngle2;
						// The height reference is resolved against ProfileProperties.Height, while
						// the subtraction uses Height_Profile2, which differs from it at positions
						// 4 to 7. The constant converts degrees to radians for Math.Tan.
						result = (float)((-Height_Profile2 + ZENVORIA_Telrivia.Convert_HRef_Xref(Strings.Mid(XRef, 4, checked(Strings.Len(XRef) - 3)), ProfileProperties.Height)) * Math.Tan((double)num * 0.017453292519943295));
					}
					else
					{
						// Up to 90 degrees the offset is h * tan(90° - angle). Example: angle 45
						// with reference H and height 100 gives 100 * tan(45°) = 100; an angle of
						// 90 gives 0.
						num = LHAngle2;
						result = (float)(ZENVORIA_Telrivia.Convert_HRef_Xref(Strings.Mid(XRef, 4, checked(Strings.Len(XRef) - 3)), ProfileProperties.Height) * Math.Tan((90f - num) * 0.017453292519943295));
					}
				}
				else if (Operators.CompareString(Strings.Mid(XRef, 1, 2), "RH", false) == 0)
				{
					if (RHAngle2 > 90f)
					{
						num = 90f - RHAngle2;
						// RH measures from the right end: the same projection is subtracted from
						// Length. Example: Length 2000 and a projected offset of 100 give 1900.
						result = (float)(ProfileProperties.Length - (-Height_Profile2 + ZENVORIA_Telrivia.Convert_HRef_Xref(Strings.Mid(XRef, 4, checked(Strings.Len(XRef) - 3)), ProfileProperties.Height)) * Math.Tan((double)num * 0.017453292519943295));
					}
					else
					{
						num = RHAngle2;
						result = (float)(ProfileProperties.Length - ZENVORIA_Telrivia.Convert_HRef_Xref(Strings.Mid(XRef, 4, checked(Strings.Len(XRef) - 3)), ProfileProperties.Height) * Math.Tan((90f - num) * 0.017453292519943295));
					}
				}
				else if (Operators.CompareString(Strings.Mid(XRef, 1, 2), "LW", false) == 0)
				{
					// LW and RW repeat the LH and RH arithmetic with the width angles, resolving
					// the reference with Convert_WRef_Xref against the stored width.
					if (LWAngle2 > 90f)
					{
						num = 90f - LWAngle2;
						result = (float)((-Width_Profile2 + ZENVORIA_Telrivia.Convert_WRef_Xref(Strings.Mid(XRef, 4, checked(Strings.Len(XRef) - 3)), ProfileProperties.Width)) * Math.Tan((double)num * 0.017453292519943295));
					}
					else
					{
						num = LWAngle2;
						result = (float)(ZENVORIA_Telrivia.Convert_WRef_Xref(Strings.Mid(XRef, 4, checked(Strings.Len(XRef) - 3)), ProfileProperties.Width) * Math.Tan((90f - num) * 0.017453292519943295));
					}
				}
				else if (Operators.CompareString(Strings.Mid(XRef, 1, 2), "RW", false) == 0)
				{
					if (RWAngle2 > 90f)
					{
						num = 90f - RWAngle2;
						result = (float)(ProfileProperties.Length - (-Width_Profile2 + ZENVORIA_Telrivia.Convert_WRef_Xref(Strings.Mid(XRef, 4, checked(Strings.Len(XRef) - 3)), ProfileProperties.Width)) * Math.Tan((double)num * 0.017453292519943295));
					}
					else
					{
						num = RWAngle2;
						result = (float)(ProfileProperties.Length - ZENVORIA_Telrivia.Convert_WRef_Xref(Strings.Mid(XRef, 4, checked(Strings.Len(XRef) - 3)), ProfileProperties.Width) * Math.Tan((90f - num) * 0.017453292519943295));
					}
				}
				else if (Operators.CompareString(Strings.Mid(XRef, 1, 1), "L", false) == 0)
				{
					// A lone L gives Length; L/n, L+n and L-n divide by, add or subtract n.
					// Example: L/4 on length 2000 gives 500. Any other second character leaves the
					// result at 0.
					if (Strings.Len(XRef) > 1)
					{
						string left = Strings.Mid(XRef, 2, 1);
						if (Operators.CompareString(left, "/", false) == 0)
						{
							result = ProfileProperties.Length / ZENVORIA_Functions.ChangeSeparator_Single(Strings.Mid(XRef, 3, checked(Strings.Len(XRef) - 2)), decimalSymbol);
						}
						else if (Operators.CompareString(left, "+", false) == 0)
						{
							result = ProfileProperties.Length + ZENVORIA_Functions.ChangeSeparator_Single(Strings.Mid(XRef, 3, checked(Strings.Len(XRef) - 2)), decimalSymbol);
						}
						else if (Operators.CompareString(left, "-", false) == 0)
						{
							result = ProfileProperties.Length - ZENVORIA_Functions.ChangeSeparator_Single(Strings.Mid(XRef, 3, checked(Strings.Len(XRef) - 2)), decimalSymbol);
						}
					}
					else
					{
						result = ProfileProperties.Length;
					}
				}
				else
				{
					// Plain numbers go through ChangeSeparator_Single, which returns the float
					// directly.
					result = ZENVORIA_Functions.ChangeSeparator_Single(XRef, decimalSymbol);
				}
				result2 = result;
			}
			else
			{
				Interaction.MsgBox("License incorrect!", MsgBoxStyle.OkOnly, null);
			}
			return result2;
		}

		/// <summary>
		/// Same W grammar as Convert_WRef_Xref, but it takes the width from ProfileProperties and
		/// parses through ChangeSeparator_Single. Example: width 60 and W-15 give 45.
		/// </summary>
		private static float Convert_WRef(string WRef, ZENVORIA_Telrivia.Type_ProfileProperties ProfileProperties)
		{
			float result = default(float);
			float result2 = 0f;
			if (Operators.CompareString(ZENVORIA_License.License, Licentiecode, false) == 0)
			{
				string decimalSymbol = ZENVORIA_Functions.Get_DecimalSymbol();
				WRef = Strings.Trim(WRef);
				if (Operators.CompareString(Strings.Mid(WRef, 1, 1), "W", false) == 0)
				{
					if (Strings.Len(WRef) > 1)
					{
						string left = Strings.Mid(WRef, 2, 1);
						if (Operators.CompareString(left, "/", false) == 0)
						{
							result = ProfileProperties.Width / ZENVORIA_Functions.ChangeSeparator_Single(Strings.Mid(WRef, 3, checked(Strings.Len(WRef) - 2)), decimalSymbol);
						}
						else if (Operators.CompareString(left, "+", false) == 0)
						{
							result = ProfileProperties.Width + ZENVORIA_Functions.ChangeSeparator_Single(Strings.Mid(WRef, 3, checked(Strings.Len(WRef) - 2)), decimalSymbol);
						}
						else if (Operators.CompareString(left, "-", false) == 0)
						{
							result = ProfileProperties.Width - ZENVORIA_Functions.ChangeSeparator_Single(Strings.Mid(WRef, 3, checked(Strings.Len(WRef) - 2)), decimalSymbol);
						}
					}
					else
					{
						result = ProfileProperties.Width;
					}
				}
				else
				{
					result = ZENVORIA_Functions.ChangeSeparator_Single(WRef, decimalSymbol);
				}
				result2 = result;
			}
			else
			{
				Interaction.MsgBox("License incorrect!", MsgBoxStyle.OkOnly, null);
			}
			return result2;
		}

		/// <summary>
		/// Height counterpart of Convert_WRef, using ProfileProperties.Height. Example: height 80
		/// and H/4 give 20.
		/// </summary>
		private static float Convert_HRef(string HRef, ZENVORIA_Telrivia.Type_ProfileProperties ProfileProperties)
		{
			float result = default(float);
			float result2 = 0f;
			if (Operators.CompareString(ZENVORIA_License.License, Licentiecode, false) == 0)
			{
				string decimalSymbol = ZENVORIA_Functions.Get_DecimalSymbol();
				HRef = Strings.Trim(HRef);
				// The comparison result is turned into True or False text, upper-cased and parsed
				// back. This yields the same boolean as the comparison itself, so the H match
				// stays case-sensitive.
				if (Conversions.ToBoolean(Strings.UCase(Conversions.ToString(Operators.CompareString(Strings.Mid(HRef, 1, 1), "H", false) == 0))))
				{
					if (Strings.Len(HRef) > 1)
					{
						// Upper-casing leaves the operator characters /, + and - unchanged.
						string left = Strings.UCase(Strings.Mid(HRef, 2, 1));
						if (Operators.CompareString(left, "/", false) == 0)
						{
							result = ProfileProperties.Height / ZENVORIA_Functions.ChangeSeparator_Single(Strings.Mid(HRef, 3, checked(Strings.Len(HRef) - 2)), decimalSymbol);
						}
						else if (Operators.CompareString(left, "+", false) == 0)
						{
							result = ProfileProperties.Height + ZENVORIA_Functions.ChangeSeparator_Single(Strings.Mid(HRef, 3, checked(Strings.Len(HRef) - 2)), decimalSymbol);
						}
						else if (Operators.CompareString(left, "-", false) == 0)
						{
							result = ProfileProperties.Height - ZENVORIA_Functions.ChangeSeparator_Single(Strings.Mid(HRef, 3, checked(Strings.Len(HRef) - 2)), decimalSymbol);
						}
					}
					else
					{
						result = ProfileProperties.Height;
					}
				}
				else
				{
					result = ZENVORIA_Functions.ChangeSeparator_Single(HRef, decimalSymbol);
				}
				result2 = result;
			}
			else
			{
				Interaction.MsgBox("License incorrect!", MsgBoxStyle.OkOnly, null);
			}
			return result2;
		}

		/// <summary>
		/// Rewrites a pattern's length formulas for a mirrored profile stand, so that positions
		/// counted from one end are expressed from the other. Only stands -1, 1, 2, 5 and 6 are
		/// changed. FIXNUMBER, MINDISTANCE and MAXDISTANCE rewrite FPar1 and FPar2; FIXDISTANCE
		/// rewrites FPar1 and flips the sign of Par2.
		/// </summary>
		private static ZENVORIA_Telrivia.Type_Pattern Mirror_Patterns2(ZENVORIA_Telrivia.Type_Pattern Pattern, int Profielstand)
		{
			string decimalSymbol = ZENVORIA_Functions.Get_DecimalSymbol();
			int num = Profielstand;
			if (num == -1 || num == 1 || num == 2 || num == 5 || num == 6)
			{
				// Type is trimmed but not upper-cased, so the names must match in capitals.
				if (Operators.CompareString(Strings.Trim(Pattern.Type), "FIXNUMBER", false) == 0 | Operators.CompareString(Strings.Trim(Pattern.Type), "MINDISTANCE", false) == 0 | Operators.CompareString(Strings.Trim(Pattern.Type), "MAXDISTANCE", false) == 0)
				{
					string text = Pattern.FPar1;
					// A lone L becomes 0, and L/n becomes L/(n/(n-1)). Any other L form drops its
					// first two characters, so L-200 becomes 200. A plain value v becomes L-v, so
					// 200 becomes L-200.
					if (Operators.CompareString(Strings.Mid(text, 1, 1), "L", false) == 0)
					{
						if (Strings.Len(text) == 1)
						{
							text = Conversions.ToString(0);
						}
						else if (Operators.CompareString(Strings.Mid(text, 2, 1), "/", false) == 0)
						{
							float divisor = ZENVORIA_Functions.ChangeSeparator_Single(Strings.Mid(text, 3, checked(Strings.Len(text) - 2)), decimalSymbol);
							// L/(n/(n-1)) equals L - L/n. Example: L/4, a quarter in, becomes
							// L/1.3333333, three quarters in; for n = 2 the divisor stays 2, so
							// the middle maps to itself.
							divisor /= divisor - 1f;
							text = "L/" + Conversions.ToString(divisor);
						}
						else
						{
							text = Strings.Mid(text, 3, checked(Strings.Len(text) - 2));
						}
					}
					else
					{
						text = "L-" + text;
					}
					Pattern.FPar1 = text;
					// FPar2 follows exactly the same rules as FPar1 above.
					text = Pattern.FPar2;
					if (Operators.CompareString(Strings.Mid(text, 1, 1), "L", false) == 0)
					{
						if (Strings.Len(text) == 1)
						{
							text = Conversions.ToString(0);
						}
						else if (Operators.CompareString(Strings.Mid(text, 2, 1), "/", false) == 0)
						{
							float divisor = ZENVORIA_Functions.ChangeSeparator_Single(Strings.Mid(text, 3, checked(Strings.Len(text) - 2)), decimalSymbol);
							divisor /= divisor - 1f;
							text = "L/" + Conversions.ToString(divisor);
						}
						else
						{
							text = Strings.Mid(text, 3, checked(Strings.Len(text) - 2));
						}
					}
					else
					{
						text = "L-" + text;
					}
					Pattern.FPar2 = text;
				}
				if (Operators.CompareString(Strings.Trim(Pattern.Type), "FIXDISTANCE", false) == 0)
				{
					string text = Pattern.FPar1;
					if (Operators.CompareString(Strings.Mid(text, 1, 1), "L", false) == 0)
					{
						if (Strings.Len(text) == 1)
						{
							text = Conversions.ToString(0);
						}
						else if (Operators.CompareString(Strings.Mid(text, 2, 1), "/", false) == 0)
						{
							float divisor = ZENVORIA_Functions.ChangeSeparator_Single(Strings.Mid(text, 3, checked(Strings.Len(text) - 2)), decimalSymbol);
							divisor /= divisor - 1f;
							text = "L/" + Conversions.ToString(divisor);
						}
						else
						{
							text = Strings.Mid(text, 3, checked(Strings.Len(text) - 2));
						}
					}
					else
					{
						text = "L-" + text;
					}
					Pattern.FPar1 = text;
					// Par2 only changes sign, so 250 becomes -250, while FPar2 is left as it was
					// for this type.
					Pattern.Par2 = -Pattern.Par2;
				}
			}
			return Pattern;
		}

		/// <summary>
		/// Same stand and type selection as Mirror_Patterns2, but each affected formula is handed
		/// to Mirror_Formula instead of being rewritten inline.
		/// </summary>
		private static ZENVORIA_Telrivia.Type_Pattern Mirror_Pattern(ZENVORIA_Telrivia.Type_Pattern Pattern, int Profielstand)
		{
			ZENVORIA_Functions.Get_DecimalSymbol();
			int num = Profielstand;
			if (num == -1 || num == 1 || num == 2 || num == 5 || num == 6)
			{
				if (Operators.CompareString(Strings.Trim(Pattern.Type), "FIXNUMBER", false) == 0 | Operators.CompareString(Strings.Trim(Pattern.Type), "MINDISTANCE", false) == 0 | Operators.CompareString(Strings.Trim(Pattern.Type), "MAXDISTANCE", false) == 0)
				{
					Pattern.FPar1 = ZENVORIA_Telrivia.Mirror_Formula(Pattern.FPar1);
					Pattern.FPar2 = ZENVORIA_Telrivia.Mirror_Formula(Pattern.FPar2);
				}
				if (Operators.CompareString(Strings.Trim(Pattern.Type), "FIXDISTANCE", false) == 0)
				{
					Pattern.FPar1 = ZENVORIA_Telrivia.Mirror_Formula(Pattern.FPar1);
					// As in Mirror_Patterns2, FIXDISTANCE keeps FPar2 and only negates Par2.
					Pattern.Par2 = -Pattern.Par2;
				}
			}
			return Pattern;
		}

		/// <summary>
		/// Mirrors a treatment vector for stands 1, 2, 5 and 6; unlike the pattern mirrors, stand
		/// -1 is not included. The angle and WCorr change sign, and FW is rewritten so that a width
		/// position is expressed from the other side.
		/// </summary>
		private static ZENVORIA_Telrivia.Type_TreatmentVector Mirror_TreatmentVector(ZENVORIA_Telrivia.Type_TreatmentVector TreatmentVector, int Profielstand)
		{
			string decimalSymbol = ZENVORIA_Functions.Get_DecimalSymbol();
			int num = Profielstand;
			if (num == 1 || num == 2 || num == 5 || num == 6)
			{
				TreatmentVector.Angle = -TreatmentVector.Angle;
				// W/n becomes W/(n/(n-1)) rounded to two decimals, and any other W form loses its
				// W and has its number negated. Plain numbers get a W prefix with the value
				// negated.
				if (Operators.CompareString(Strings.Mid(TreatmentVector.FW, 1, 1), "W", false) == 0)
				{
					if (Operators.CompareString(Strings.Mid(TreatmentVector.FW, 2, 1), "/", false) == 0)
					{
						float divisor = ZENVORIA_Functions.ChangeSeparator_Single(Strings.Mid(TreatmentVector.FW, 3, checked(Strings.Len(TreatmentVector.FW) - 2)), decimalSymbol);
						// Example: W/4 gives 4/3, rounded to 1.33, so FW becomes W/1.33; W/2 stays
						// W/2.
						float mirroredDivisor = (float)Math.Round((double)(divisor / (divisor - 1f)), 2);
						TreatmentVector.FW = "W/" + Conversions.ToString(mirroredDivisor);
					}
					else
					{
						// Example: W-10 parses -10 from the second character on and becomes 10,
						// and W+5 becomes -5.
						TreatmentVector.FW = Conversions.ToString(-ZENVORIA_Functions.ChangeSeparator_Single(Strings.Mid(TreatmentVector.FW, 2, checked(Strings.Len(TreatmentVector.FW) - 1)), decimalSymbol));
					}
				}
				else if (ZENVORIA_Functions.ChangeSeparator_Single(TreatmentVector.FW, decimalSymbol) > 0f)
				{
					// Example: 10 becomes W-10, because the minus sign of -10 follows directly
					// after the W.
					TreatmentVector.FW = "W" + Conversions.ToString(-ZENVORIA_Functions.ChangeSeparator_Single(TreatmentVector.FW, decimalSymbol));
				}
				else
				{
					// Example: -10 becomes W+10, since negating gives 10 and the plus sign is
					// added explicitly.
					TreatmentVector.FW = "W+" + Conversions.ToString(-ZENVORIA_Functions.ChangeSeparator_Single(TreatmentVector.FW, decimalSymbol));
				}
				// WCorr is negated for every stand handled here, so 3 becomes -3.
				TreatmentVector.WCorr = -TreatmentVector.WCorr;
			}
			return TreatmentVector;
		}
	}
}
