/*
 * Turns a typed position reference into a number rounded to two decimals, using the profile's
 * length, height, width and four end angles. Input that starts with LH, LW, RH or RW is an
 * edge-dependent offset. Its text from the fourth character goes through Convert_HRef_Xref or
 * Convert_WRef_Xref, then is scaled by the tangent of the matching angle, counted from the left
 * end or back from the length. Other input is a formula: standalone W, H and L letters, and angle
 * names when Accepted_Char holds A, become profile numbers before
 * ZENVORIA_Functions.EvaluateExpression computes it. Nothing is computed unless the license code
 * matches.
 */
using System;
using System.Collections;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GarneTix
{
    public partial class ZENVORIA_Telrivia
    {
        /// <summary>
        /// Accepted_Char lists which letters may be substituted. The default "WHL" leaves out "A",
        /// so angle handling only happens when a caller passes it explicitly.
        /// </summary>
        private static Type_CheckInput Convert_Input_Old(Type_ProfileProperties ProfileProperties, string XRef, string Accepted_Char = "WHL")
        {
            int GEJ;
            XRef = Strings.Trim(XRef);
            string tempInput;
            // These defaults are what the caller gets back when the license check fails: Output 0,
            // Result false and an empty Type, with Input holding the trimmed text.
            Type_CheckInput MyReturn = default;
            MyReturn.Input = Strings.Trim(XRef);
            MyReturn.Output = 0f;
            MyReturn.Result = false;
            MyReturn.Type = "";

            // On a mismatch the method only shows a message box and returns the defaults set
            // above.
            if (string.Equals(ZENVORIA_License.License, Licentiecode))
            {
                string Expression = Strings.UCase(Strings.Trim(XRef));
                // The prefix is only taken when the text is longer than two characters. A bare
                // "LH" gives an empty prefix and falls through to the formula branch.
                string start = Strings.Len(Expression) > 2 ? Strings.Mid(Expression, 1, 2) : "";
                float AFloat, ALH, ALW;
                ALH = ProfileProperties.LHAngle;
                ALW = ProfileProperties.LWAngle;
                float ARH, ARW;
                ARH = ProfileProperties.RHAngle;
                ARW = ProfileProperties.RWAngle;
                float AH, AW;
                AH = ProfileProperties.Height;
                AW = ProfileProperties.Width;
                float AL = ProfileProperties.Length, SaveXRef = 0f;
                // The edge branches read the value from position 4 onward, so the third character
                // is skipped. For "LH 50" the value text is "50".
                if (string.Equals(start, "LH") | string.Equals(start, "LW") | string.Equals(start, "RH") | string.Equals(start, "RW"))
                {
                    if (string.Equals(start, "LH"))
                    {
                        // Angles over 90 use the negative complement and measure from the far side
                        // of the height. For example, ALH = 120 gives AFloat = -30, so the result
                        // is (-AH + converted) * tan(-30°).
                        if (ALH > 90f)
                        {
                            AFloat = (float)(90f - ALH);
                            SaveXRef = (float)((-AH + Convert_HRef_Xref(Strings.Mid(XRef, 4, Strings.Len(XRef) - 3), AH)) * System.Math.Tan((double)AFloat * (Math.PI / 180)));
                        }
                        else
                        {
                            // For ALH = 60 the factor is tan(90 - 60) = tan(30°) ≈ 0.577, so a
                            // converted value of 10 yields about 5.77.
                            AFloat = ALH;
                            SaveXRef = (float)(Convert_HRef_Xref(Strings.Mid(XRef, 4, Strings.Len(XRef) - 3), AH) * System.Math.Tan((90f - AFloat) * (Math.PI / 180)));
                        }
                    }
                    else if (string.Equals(start, "RH"))
                    {
                        // The right-hand cases reuse the left-hand formulas but subtract the
                        // offset from the length AL, so the position is measured back from the
                        // right end.
                        if (ARH > 90f)
                        {
                            AFloat = (float)(90f - ARH);
                            SaveXRef = (float)(AL - (-AH + Convert_HRef_Xref(Strings.Mid(XRef, 4, Strings.Len(XRef) - 3), AH)) * System.Math.Tan((double)AFloat * (Math.PI / 180)));
                        }
                        else
                        {
                            AFloat = ARH;
                            SaveXRef = (float)(AL - Convert_HRef_Xref(Strings.Mid(XRef, 4, Strings.Len(XRef) - 3), AH) * System.Math.Tan((90f - AFloat) * (Math.PI / 180)));
                        }
                    }
                    else if (string.Equals(start, "LW"))
                    {
                        if (ALW > 90f)
                        {
                            AFloat = (float)(90f - ALW);
                            SaveXRef = (float)((-AW + Convert_WRef_Xref(Strings.Mid(XRef, 4, Strings.Len(XRef) - 3), AW)) * System.Math.Tan((double)AFloat * (Math.PI / 180)));
                        }
                        else
                        {
                            AFloat = ALW;
                            SaveXRef = (float)(Convert_WRef_Xref(Strings.Mid(XRef, 4, Strings.Len(XRef) - 3), AW) * System.Math.Tan((90f - AFloat) * (Math.PI / 180)));
                        }
                    }
                    else if (string.Equals(start, "RW"))
                    {
                        if (ARW > 90f)
                        {
                            AFloat = (float)(90f - ARW);
                            SaveXRef = (float)(AL - (-AW + Convert_WRef_Xref(Strings.Mid(XRef, 4, Strings.Len(XRef) - 3), AW)) * System.Math.Tan((double)AFloat * (Math.PI / 180)));
                        }
                        else
                        {
                            AFloat = ARW;
                            SaveXRef = (float)(AL - Convert_WRef_Xref(Strings.Mid(XRef, 4, Strings.Len(XRef) - 3), AW) * System.Math.Tan((90f - AFloat) * (Math.PI / 180)));
                        }
                    }

                    // The computed offset is turned back into text, so both branches share the
                    // single evaluation step below.
                    Expression = Conversions.ToString(SaveXRef);
                    MyReturn.Type = "EDGEDEPENDENT";
                }
                else
                {
                    // The check runs on the trimmed but not upper-cased XRef, so only an
                    // upper-case leading "A" counts. The whole expression is then replaced by the
                    // left-height angle, and any following text is dropped.
                    if (Strings.InStr(1, Accepted_Char, "A") != 0 & string.Equals(Strings.Mid(XRef, 1, 1), "A"))
                    {
                        Expression = Conversions.ToString(ALH);
                    }
                    else if (Strings.InStr(1, Accepted_Char, "A") != 0 & string.Equals(Strings.Mid(XRef, 1, 2), "-A"))
                    {
                        Expression = Conversions.ToString(-ALH);
                    }

                    // The W, H and L loops all work the same way. A letter is only replaced when
                    // its neighbours, after trimming spaces, are an operator, a bracket or
                    // nothing. With AW = 40, "W/2" becomes "40/2", while "2W" has "2" before the
                    // letter and is rejected.
                    if (Strings.InStr(1, Accepted_Char, "W") != 0)
                    {
                        do
                        {
                            // InStr is 1-based and returns 0 when no letter is left, which ends
                            // the loop.
                            GEJ = Strings.InStr(1, Expression, "W");
                            if (GEJ != 0)
                            {
                                tempInput = Strings.Mid(Strings.Trim(Strings.Mid(Expression, GEJ + 1, Strings.Len(Expression) - GEJ)), 1, 1);
                                var tempInput2 = Strings.Trim(Strings.Mid(Expression, 1, GEJ - 1));
                                string tempInput3;
                                if (Strings.Len(tempInput2) != 0)
                                {
                                    tempInput3 = Strings.Mid(tempInput2, Strings.Len(tempInput2), 1);
                                }
                                else
                                {
                                    tempInput3 = "";
                                }

                                if ((string.Equals(tempInput, "") | string.Equals(tempInput, "+") | string.Equals(tempInput, "-") | string.Equals(tempInput, "*") | string.Equals(tempInput, "/") | string.Equals(tempInput, ")")) & (string.Equals(tempInput3, "") | string.Equals(tempInput3, "+") | string.Equals(tempInput3, "-") | string.Equals(tempInput3, "*") | string.Equals(tempInput3, "/") | string.Equals(tempInput3, "(")))
                                {
                                    Expression = Strings.Mid(Expression, 1, GEJ - 1) + Conversions.ToString(AW) + Strings.Mid(Expression, GEJ + 1, Strings.Len(Expression) - GEJ);
                                }
                                else
                                {
                                    // The lower-case marker contains no upper-case W, H or L, so
                                    // this also ends this loop and the ones that follow.
                                    Expression = "fout";
                                }
                            }
                        }
                        while (GEJ != 0);
                    }

                    // Substitution order matters: W, H and L letters are already numbers by the
                    // time the angle-name checks below look at the text.
                    if (Strings.InStr(1, Accepted_Char, "H") != 0)
                    {
                        do
                        {
                            GEJ = Strings.InStr(1, Expression, "H");
                            if (GEJ != 0)
                            {
                                tempInput = Strings.Mid(Strings.Trim(Strings.Mid(Expression, GEJ + 1, Strings.Len(Expression) - GEJ)), 1, 1);
                                var tempInput2 = Strings.Trim(Strings.Mid(Expression, 1, GEJ - 1));
                                string tempInput3;
                                if (Strings.Len(tempInput2) != 0)
                                {
                                    tempInput3 = Strings.Mid(tempInput2, Strings.Len(tempInput2), 1);
                                }
                                else
                                {
                                    tempInput3 = "";
                                }

                                if ((string.Equals(tempInput, "") | string.Equals(tempInput, "+") | string.Equals(tempInput, "-") | string.Equals(tempInput, "*") | string.Equals(tempInput, "/") | string.Equals(tempInput, ")")) & (string.Equals(tempInput3, "") | string.Equals(tempInput3, "+") | string.Equals(tempInput3, "-") | string.Equals(tempInput3, "*") | string.Equals(tempInput3, "/") | string.Equals(tempInput3, "(")))
                                {
                                    Expression = Strings.Mid(Expression, 1, GEJ - 1) + Conversions.ToString(AH) + Strings.Mid(Expression, GEJ + 1, Strings.Len(Expression) - GEJ);
                                }
                                else
                                {
                                    Expression = "fout";
                                }
                            }
                        }
                        while (GEJ != 0);
                    }

                    if (Strings.InStr(1, Accepted_Char, "L") != 0)
                    {
                        do
                        {
                            GEJ = Strings.InStr(1, Expression, "L");
                            if (GEJ != 0)
                            {
                                tempInput = Strings.Mid(Strings.Trim(Strings.Mid(Expression, GEJ + 1, Strings.Len(Expression) - GEJ)), 1, 1);
                                var tempInput2 = Strings.Trim(Strings.Mid(Expression, 1, GEJ - 1));
                                string tempInput3;
                                if (Strings.Len(tempInput2) != 0)
                                {
                                    tempInput3 = Strings.Mid(tempInput2, Strings.Len(tempInput2), 1);
                                }
                                else
                                {
                                    tempInput3 = "";
                                }

                                if ((string.Equals(tempInput, "") | string.Equals(tempInput, "+") | string.Equals(tempInput, "-") | string.Equals(tempInput, "*") | string.Equals(tempInput, "/") | string.Equals(tempInput, ")")) & (string.Equals(tempInput3, "") | string.Equals(tempInput3, "+") | string.Equals(tempInput3, "-") | string.Equals(tempInput3, "*") | string.Equals(tempInput3, "/") | string.Equals(tempInput3, "(")))
                                {
                                    Expression = Strings.Mid(Expression, 1, GEJ - 1) + Conversions.ToString(AL) + Strings.Mid(Expression, GEJ + 1, Strings.Len(Expression) - GEJ);
                                }
                                else
                                {
                                    Expression = "fout";
                                }
                            }
                        }
                        while (GEJ != 0);
                    }

                    // Only the first SIN is checked. It must be followed directly by one of the
                    // four angle names in brackets; otherwise the whole expression becomes the
                    // marker.
                    GEJ = Strings.InStr(1, Expression, "SIN");
                    if (GEJ != 0)
                    {
                        start = Strings.Mid(Expression, GEJ + 3, 4);
                        if (!string.Equals(start, "(LH)") & !string.Equals(start, "(LW)") & !string.Equals(start, "(RH)") & !string.Equals(start, "(RW)"))
                        {
                            Expression = "fout";
                        }
                    }

                    // Like the SIN check, this only looks at the first COS and its four following
                    // characters.
                    GEJ = Strings.InStr(1, Expression, "COS");
                    if (GEJ != 0)
                    {
                        start = Strings.Mid(Expression, GEJ + 3, 4);
                        if (!string.Equals(start, "(LH)") & !string.Equals(start, "(LW)") & !string.Equals(start, "(RH)") & !string.Equals(start, "(RW)"))
                        {
                            Expression = "fout";
                        }
                    }

                    // Like the SIN check, this only looks at the first TAN and its four following
                    // characters.
                    GEJ = Strings.InStr(1, Expression, "TAN");
                    if (GEJ != 0)
                    {
                        start = Strings.Mid(Expression, GEJ + 3, 4);
                        if (!string.Equals(start, "(LH)") & !string.Equals(start, "(LW)") & !string.Equals(start, "(RH)") & !string.Equals(start, "(RW)"))
                        {
                            Expression = "fout";
                        }
                    }

                    // Angle names become their value times the same factor as Math.PI / 180 used
                    // in the edge branches. For example, an LW angle of 90 turns into about
                    // 1.5708.
                    if (Strings.InStr(1, Accepted_Char, "A") != 0)
                    {
                        Expression = Strings.Replace(Expression, "LH", Conversions.ToString(ALH * 0.017453292519943295d), 1, -1, CompareMethod.Binary);
                        Expression = Strings.Replace(Expression, "LW", Conversions.ToString(ALW * 0.017453292519943295d), 1, -1, CompareMethod.Binary);
                        Expression = Strings.Replace(Expression, "RH", Conversions.ToString(ARH * 0.017453292519943295d), 1, -1, CompareMethod.Binary);
                        Expression = Strings.Replace(Expression, "RW", Conversions.ToString(ARW * 0.017453292519943295d), 1, -1, CompareMethod.Binary);
                    }

                    MyReturn.Type = "NORMAL";
                }

                // Conversions.ToString writes numbers using the current culture, so the expression
                // is passed through ChangeSeparator_String with the system decimal symbol before
                // it is evaluated.
                string DecSymbool = ZENVORIA_Functions.Get_DecimalSymbol();
                try
                {
                    // The hashtable is empty, so the expression holds only numbers and operators
                    // once the substitutions are done.
                    var MyHashTable = new Hashtable();
                    SaveXRef = ZENVORIA_Functions.EvaluateExpression(ZENVORIA_Functions.ChangeSeparator_String(Expression, DecSymbool), MyHashTable);
                    // A NaN or infinite result, such as from a division by zero, counts as failure
                    // and never reaches Output.
                    if (float.IsNaN(SaveXRef) | float.IsInfinity(SaveXRef) | float.IsNegativeInfinity(SaveXRef) | float.IsPositiveInfinity(SaveXRef))
                    {
                        MyReturn.Output = 0f;
                        MyReturn.Result = false;
                    }
                    else
                    {
                        // Math.Round works on double here and by default rounds a midpoint to the
                        // even digit. For example, 12.3456 becomes 12.35.
                        MyReturn.Output = (float)Math.Round(SaveXRef, 2);
                        MyReturn.Result = true;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception during evaluation gives Output 0 and Result false. The VB
                    // error state is set and then cleared, so no error is left recorded
                    // afterwards.
                    ProjectData.SetProjectError(ex);
                    MyReturn.Output = 0f;
                    MyReturn.Result = false;
                    ProjectData.ClearProjectError();
                }
            }
            else
            {
                Interaction.MsgBox("License incorrect!");
            }

            return MyReturn;
        }
    }
}
