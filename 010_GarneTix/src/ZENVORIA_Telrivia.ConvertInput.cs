/*
 * Turns a text reference into a number, using a profile's dimensions and angles, and returns a
 * Type_CheckInput holding the original text, the value rounded to two decimals, a success flag, a
 * type tag and, for edge-based input, the edge with its reference and angle. Input that is already
 * numeric goes straight to evaluation. Input starting with LH, LW, RH or RW becomes an offset
 * along the length, worked out from the matching edge angle. Any other text is rewritten pass by
 * pass: A, X, V, angle names and W, H, L become numbers, and each pass runs only when its letter
 * is in Accepted_Char. A pass that finds a token in a bad position replaces the whole text with
 * "fout", and whatever text is left goes to ZENVORIA_Functions.EvaluateExpression.
 */
using System;
using System.Collections;
using System.Data.SQLite;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GarneTix
{
    public partial class ZENVORIA_Telrivia
    {

        /// <summary>
        /// Accepted_Char switches the substitution passes on by letter (A, X, V, W, H, L); the
        /// default "WHL" leaves A, X and V off. AngleVector picks which pair of angles a leading A
        /// stands for. Changes to AngleVector inside the method stay local because it is a value
        /// parameter. Only the evaluation step at the end sits inside the try, so exceptions from
        /// the substitution passes reach the caller.
        /// </summary>
        private static Type_CheckInput Convert_Input(Type_ProfileProperties ProfileProperties, Type_Variables Variables, string XRef, string Accepted_Char = "WHL", float AngleVector = 0.0f)
        {
            // This is pi/180, so multiplying degrees by it gives radians, for example 30 ×
            // DegToRad ≈ 0.5236.
            const double DegToRad = 0.017453292519943295;
            // Stays 0 unless one of the four edge branches assigns it.
            float MoveHref = 0.0F;  //movement in case of determination by HRef
            // Working copy of the input that every pass rewrites in place; its final text is what
            // gets evaluated.
            string NewRef;
            Type_CheckInput CheckInput;
            // Holds the first non-blank character after a found token, used for the neighbour
            // check. In the SIN/COS/TAN step it holds the tail from the closing parenthesis
            // onward.
            string XEdge = "";
            // A 1-based position from Strings.InStr, or 0 when nothing is found; the do-while
            // passes repeat while it is above 0.
            int edgexpos;
            // Trimmed text in front of the current token; its last character is the left neighbour
            // that gets checked.
            string rest;
            // First holds the first two characters of the input for the edge test, then the left
            // neighbour of each token in the passes.
            string before;
            //variables for getting profile data
            string Before = "", After;
            float LHAngle, LWAngle;
            float RHAngle, RWAngle;
            float Height, Width, Length;
            // Copy of Variables.X that the X pass inserts as text.
            float X = Variables.X;
            // A struct local declared without new must have its fields assigned before it is
            // returned. These defaults are what the caller sees for any field a later branch
            // leaves alone, such as Edge and Type for plain numeric input.
            CheckInput.Input = XRef;
            CheckInput.Output = 0F;
            CheckInput.Result = false;
            CheckInput.Type = "";
            CheckInput.Edge = "";
            // HRef and WRef are strings holding the reference text, so their empty value is "0"
            // rather than a number.
            CheckInput.HRef = 0.ToString();
            CheckInput.HAngle = 0F;
            CheckInput.WRef = 0.ToString();
            CheckInput.WAngle = 0F;

            // The input is upper-cased so that every case-sensitive search below matches
            // lower-case input too, for example "w/2" becomes "W/2". The lower-case "fout" marker
            // is never matched by any of those searches, so once it is set it survives every later
            // pass.
            NewRef = Strings.UCase(XRef);
            // A plain number skips all substitution, leaves Type as "" and goes directly to
            // evaluation.
            if (!Information.IsNumeric(NewRef))
            {
                //input is geen reeel getal, controleren of dit een textcommando bevat
                before = Strings.Mid(NewRef, 1, 2);

                // The profile values are read once into locals; the edge branches and all
                // substitution passes use these copies.
                LHAngle = ProfileProperties.LHAngle;
                LWAngle = ProfileProperties.LWAngle;
                RHAngle = ProfileProperties.RHAngle;
                RWAngle = ProfileProperties.RWAngle;
                Height = ProfileProperties.Height;
                Width = ProfileProperties.Width;
                Length = ProfileProperties.Length;
                // Input such as "LH=25" is edge dependent. Here the third character is skipped and
                // the rest, "25", is the reference passed to Convert_HRef_Xref or
                // Convert_WRef_Xref.
                if ((Strings.StrComp(before, "LH") == 0) | (Strings.StrComp(before, "LW") == 0) | (Strings.StrComp(before, "RH") == 0) | (Strings.StrComp(before, "RW") == 0))
                {
                    // This reads the same two characters as before and upper-cases them, so it
                    // equals before; with no reference after them it is empty and the input fails.
                    After = Strings.Len(XRef) > 2 ? Strings.UCase(Strings.Mid(XRef, 1, 2)) : "";
                    // Only one of the four branches can run, because After equals before whenever
                    // the input is longer than two characters. Each branch reads the reference
                    // from position 4 onward, so the third character acts as a separator.
                    if(Strings.StrComp(After, "LH") == 0)
                    {
                        // For an angle above 90 the tangent uses 90 minus the angle, which is
                        // negative, and is applied to the converted reference minus Height.
                        // Example: LHAngle 120, Height 100, converted reference 40 gives (40 −
                        // 100) × tan(−30°) ≈ −60 × −0.577 ≈ 34.64.
                        if(LHAngle > 90)
                        {
                            AngleVector = (90.000000F - LHAngle);
                            MoveHref = (float)((0.0F - Height + Convert_HRef_Xref(Strings.Mid(NewRef, 4, Strings.Len(NewRef) - 3), Height)) * Math.Tan(AngleVector * DegToRad));
                        }
                        else
                        {
                            // For an angle of 90 or less the converted reference is multiplied by
                            // tan(90 − angle). Example: LHAngle 60 and converted reference 20 give
                            // 20 × tan(30°) ≈ 11.55. LHAngle exactly 90 gives tan 0, so the offset
                            // is 0.
                            AngleVector = LHAngle;
                            MoveHref = (float)(Convert_HRef_Xref(Strings.Mid(NewRef, 4, Strings.Len(NewRef) - 3), Height) * Math.Tan((90.000000F - AngleVector) * DegToRad));
                        }
                        // The edge code and the reference text are stored for the caller. HRef is
                        // taken from the original XRef, so it keeps its case. The W fields are
                        // reset so that only the H side is reported.
                        CheckInput.Edge = before;
                        CheckInput.HRef = Strings.Mid(XRef, 4, Strings.Len(XRef) - 3);
                        CheckInput.HAngle = LHAngle;
                        CheckInput.WRef = 0.ToString();
                        CheckInput.WAngle = 0F;
                    }
                    else if (Strings.StrComp(After, "RH") == 0)
                    {
                        // The right-hand edges are measured back from the far end, so the same
                        // product is subtracted from Length. Example: Length 1000, RHAngle 60,
                        // converted reference 20 give 1000 − 11.55 = 988.45.
                        if (RHAngle > 90)
                        {
                            AngleVector = (90.0000F - RHAngle);
                            // The multiplication binds before the subtraction, so only the product
                            // is taken off Length and Length itself is not scaled.
                            MoveHref = (float)(Length - (0.0F - Height + Convert_HRef_Xref(Strings.Mid(NewRef, 4, Strings.Len(NewRef) - 3), Height)) * Math.Tan(AngleVector * DegToRad));
                        }
                        else
                        {
                            AngleVector = RHAngle;
                            MoveHref = (float)(Length - Convert_HRef_Xref(Strings.Mid(NewRef, 4, Strings.Len(NewRef) - 3), Height) * Math.Tan((90.000000F - AngleVector) * DegToRad));
                        }
                        CheckInput.Edge = before;
                        CheckInput.HRef = Strings.Mid(XRef, 4, Strings.Len(XRef) - 3);
                        CheckInput.HAngle = RHAngle;
                        CheckInput.WRef = 0.ToString();
                        CheckInput.WAngle = 0F;
                    }
                    else if (Strings.StrComp(After, "LW") == 0)
                    {
                        // The LW branch mirrors LH but uses Width and Convert_WRef_Xref. It fills
                        // WRef and WAngle and clears the H fields.
                        if (LWAngle > 90)
                        {
                            AngleVector = (90.000000F - LWAngle);
                            MoveHref = (float)((0.0F - Width + Convert_WRef_Xref(Strings.Mid(NewRef, 4, Strings.Len(NewRef) - 3), Width)) * Math.Tan(AngleVector * DegToRad));
                        }
                        else
                        {
                            AngleVector = LWAngle;
                            MoveHref = (float)(Convert_WRef_Xref(Strings.Mid(NewRef, 4, Strings.Len(NewRef) - 3), Width) * Math.Tan((90.000000F - AngleVector) * DegToRad));
                        }
                        CheckInput.Edge = before;
                        CheckInput.WRef = Strings.Mid(XRef, 4, Strings.Len(XRef) - 3);
                        CheckInput.WAngle = LWAngle;
                        CheckInput.HRef = 0.ToString();
                        CheckInput.HAngle = 0F;
                    }
                    else if (Strings.StrComp(After, "RW") == 0)
                    {
                        // The RW branch mirrors RH, subtracting the Width-based product from
                        // Length and reporting the reference on the W side.
                        if (RWAngle > 90)
                        {
                            AngleVector = (90.000000F - RWAngle);
                            MoveHref = (float)(Length - (0.0F - Width + Convert_WRef_Xref(Strings.Mid(NewRef, 4, Strings.Len(NewRef) - 3), Width)) * Math.Tan(AngleVector * DegToRad));
                        }
                        else
                        {
                            AngleVector = RWAngle;
                            MoveHref = (float)(Length - Convert_WRef_Xref(Strings.Mid(NewRef, 4, Strings.Len(NewRef) - 3), Width) * Math.Tan((90.000000F - AngleVector) * DegToRad));
                        }
                        CheckInput.Edge = before;
                        CheckInput.WRef = Strings.Mid(XRef, 4, Strings.Len(XRef) - 3);
                        CheckInput.WAngle = RWAngle;
                        CheckInput.HRef = 0.ToString();
                        CheckInput.HAngle = 0F;
                    }
                    // The computed offset becomes the expression to evaluate, so it is rounded to
                    // two decimals like any other result. When nothing followed the edge code, the
                    // "fout" marker is passed on instead.
                    NewRef = Strings.Len(After) != 0 ? MoveHref.ToString() : "fout";
                    // Type is set to EDGEDEPENDENT even when NewRef became "fout"; callers must
                    // read Result to know whether the value is usable.
                    CheckInput.Type = "EDGEDEPENDENT";
                }
                else
                {
                    // A leading A, with A accepted, replaces the whole input with an edge angle in
                    // degrees, so any text after the A is dropped. The angle is written as
                    // ToString output, not converted to radians.
                    if ((Strings.InStr(1, Accepted_Char, "A", Microsoft.VisualBasic.CompareMethod.Binary) > 0) & (Strings.StrComp(Strings.Mid(Strings.Trim(NewRef), 1, 1), "A") == 0))
                    {
                        // A float switch needs an exact match. Any AngleVector other than 0, 90,
                        // 180 or 270 leaves NewRef as typed, and the later passes then handle the
                        // A.
                        switch (AngleVector)
                        {
                            case 0.0f:
                                {
                                    // The side is chosen by comparing X with half the length.
                                    // Example: with Length 1000, X 499.9 takes the left angle and
                                    // X 500 takes the right angle.
                                    if (Variables.X < Length / 2.0)
                                        NewRef = LHAngle.ToString();
                                    else
                                        NewRef = RHAngle.ToString();
                                    break;
                                }

                            case 90.0f:
                                {
                                    if (Variables.X < Length / 2.0)
                                        NewRef = LWAngle.ToString();
                                    else
                                        NewRef = RWAngle.ToString();
                                    break;
                                }

                            // 180 is treated like 0 and uses the H angles; 270 is treated like 90
                            // and uses the W angles.
                            case 180.0f:
                                {
                                    if (Variables.X < Length / 2.0)
                                        NewRef = LHAngle.ToString();
                                    else
                                        NewRef = RHAngle.ToString();
                                    break;
                                }

                            case 270.0f:
                                {
                                    if (Variables.X < Length / 2.0)
                                        NewRef = LWAngle.ToString();
                                    else
                                        NewRef = RWAngle.ToString();
                                    break;
                                }
                        }
                    }
                    else if ((Strings.InStr(1, Accepted_Char, "A", Microsoft.VisualBasic.CompareMethod.Binary) > 0) & Strings.StrComp(Strings.Mid(Strings.Trim(NewRef), 1, 2), "-A") == 0)
                    {
                        // Same choice as above for input starting with "-A", but the negated angle
                        // is written, so an LHAngle of 60 becomes "-60".
                        switch (AngleVector)
                        {
                            case 0.0f:
                                {
                                    if (Variables.X < Length / 2.0)
                                        NewRef = (-LHAngle).ToString();
                                    else
                                        NewRef = (-RHAngle).ToString();
                                    break;
                                }

                            case 90.0f:
                                {
                                    if (Variables.X < Length / 2.0)
                                        NewRef = (-LWAngle).ToString();
                                    else
                                        NewRef = (-RWAngle).ToString();
                                    break;
                                }

                            case 180.0f:
                                {
                                    if (Variables.X < Length / 2.0)
                                        NewRef = (-LHAngle).ToString();
                                    else
                                        NewRef = (-RHAngle).ToString();
                                    break;
                                }

                            case 270.0f:
                                {
                                    if (Variables.X < Length / 2.0)
                                        NewRef = (-LWAngle).ToString();
                                    else
                                        NewRef = (-RWAngle).ToString();
                                    break;
                                }
                        }
                    }
                    // The X pass replaces each standalone X with the X value. Example: with X 250,
                    // "X+10" becomes "250+10" and "2*X" becomes "2*250", but "2X" becomes "fout".
                    if (Strings.InStr(1, Accepted_Char, "X", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                    {
                        do
                        {
                            // Each round finds the leftmost remaining X. The loop ends when none
                            // is left, which includes the case where NewRef was just set to the
                            // lower-case "fout".
                            edgexpos = Strings.InStr(1, NewRef, "X", Microsoft.VisualBasic.CompareMethod.Binary);
                            if (edgexpos > 0)
                            {
                                // An X at the very start has no left neighbour, so only the
                                // character after it is checked. Here that character may be
                                // nothing or one of + - * /, but not ")".
                                if (edgexpos == 1)
                                {
                                    XEdge = Strings.Mid(Strings.Trim(Strings.Mid(NewRef, edgexpos + 1, Strings.Len(NewRef) - edgexpos)), 1, 1);
                                    if ((Strings.StrComp(XEdge, "") == 0) | (Strings.StrComp(XEdge, "+") == 0) | (Strings.StrComp(XEdge, "-") == 0) | (Strings.StrComp(XEdge, "*") == 0) | (Strings.StrComp(XEdge, "/") == 0))
                                        NewRef = X.ToString() + Strings.Mid(NewRef, edgexpos + 1, Strings.Len(NewRef) - edgexpos);
                                    else
                                        NewRef = "fout";
                                }
                                else
                                {
                                    // An X further in needs an operator or "(" before it and an
                                    // operator, ")" or nothing after it. Blanks are trimmed away,
                                    // so "2 * X" still passes.
                                    XEdge = Strings.Mid(Strings.Trim(Strings.Mid(NewRef, edgexpos + 1, Strings.Len(NewRef) - edgexpos)), 1, 1);
                                    rest = Strings.Trim(Strings.Mid(NewRef, 1, edgexpos - 1));
                                    if (Strings.Len(rest) != 0)
                                        before = Strings.Mid(rest, Strings.Len(rest), 1);
                                    else
                                        before = "";
                                    if (((Strings.StrComp(XEdge, "") == 0) | (Strings.StrComp(XEdge, "+") == 0) | (Strings.StrComp(XEdge, "-") == 0) | (Strings.StrComp(XEdge, "*") == 0) | (Strings.StrComp(XEdge, "/") == 0) | (Strings.StrComp(XEdge, ")") == 0)) & ((Strings.StrComp(before, "") == 0) | (Strings.StrComp(before, "+") == 0) | (Strings.StrComp(before, "-") == 0) | (Strings.StrComp(before, "*") == 0) | (Strings.StrComp(before, "/") == 0) | (Strings.StrComp(before, "(") == 0)))
                                        NewRef = Strings.Mid(NewRef, 1, edgexpos - 1) + X.ToString() + Strings.Mid(NewRef, edgexpos + 1, Strings.Len(NewRef) - edgexpos);
                                    else
                                        NewRef = "fout";
                                }
                            }
                        } while (edgexpos > 0);
                    }
                    // The V pass replaces V tokens numbered 0 to 99 with the text of the matching
                    // Variables.V entry, using the same neighbour rules as the X pass.
                    if (Strings.InStr(1, Accepted_Char, "V", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                    {
                        bool Found;
                        do
                        {
                            Found = false;
                            // Counting down finds two-digit tokens before their one-digit
                            // prefixes. "V12" is matched as V12 before the search for "V1" runs,
                            // so it is not read as V1 followed by "2". A number above 99, such as
                            // "V100", matches V10 with a digit after it and becomes "fout".
                            for (int Atalvar = 99; Atalvar >= 0; Atalvar += -1)
                            {
                                int WPos;
                                // WPos is the token length: 2 for V0 to V9 and 3 for V10 to V99.
                                // It is used to step past the token when slicing.
                                if (Atalvar < 10)
                                    WPos = 2;
                                else
                                    WPos = 3;
                                edgexpos = Strings.InStr(1, NewRef, "V" + Atalvar.ToString(), Microsoft.VisualBasic.CompareMethod.Binary);
                                if (edgexpos > 0)
                                {
                                    Found = true;
                                    if (edgexpos == 1)
                                    {
                                        // The length argument is the count of characters after the
                                        // token. Example: "V12+5" with edgexpos 1 and WPos 3 gives
                                        // Mid(4, 2) = "+5".
                                        XEdge = Strings.Mid(Strings.Trim(Strings.Mid(NewRef, edgexpos + WPos, Strings.Len(NewRef) - (edgexpos + (WPos - 1)))), 1, 1);
                                        if ((Strings.StrComp(XEdge, "") == 0) | (Strings.StrComp(XEdge, "+") == 0) | (Strings.StrComp(XEdge, "-") == 0) | (Strings.StrComp(XEdge, "*") == 0) | (Strings.StrComp(XEdge, "/") == 0))
                                            NewRef = Variables.V[Atalvar].Value + Strings.Mid(NewRef, edgexpos + WPos, Strings.Len(NewRef));
                                        else
                                            NewRef = "fout";
                                    }
                                    else
                                    {
                                        // For a token inside the text, the left neighbour and
                                        // right neighbour must both pass the same check as in the
                                        // X pass before the value is spliced in.
                                        XEdge = Strings.Mid(Strings.Trim(Strings.Mid(NewRef, edgexpos + WPos, Strings.Len(NewRef) - (edgexpos + (WPos - 1)))), 1, 1);
                                        rest = Strings.Trim(Strings.Mid(NewRef, 1, edgexpos - 1));
                                        if (Strings.Len(rest) != 0)
                                            before = Strings.Mid(rest, Strings.Len(rest), 1);
                                        else
                                            before = "";
                                        if (((Strings.StrComp(XEdge, "") == 0) | (Strings.StrComp(XEdge, "+") == 0) | (Strings.StrComp(XEdge, "-") == 0) | (Strings.StrComp(XEdge, "*") == 0) | (Strings.StrComp(XEdge, "/") == 0) | (Strings.StrComp(XEdge, ")") == 0)) & ((Strings.StrComp(before, "") == 0) | (Strings.StrComp(before, "+") == 0) | (Strings.StrComp(before, "-") == 0) | (Strings.StrComp(before, "*") == 0) | (Strings.StrComp(before, "/") == 0) | (Strings.StrComp(before, "(") == 0)))
                                            NewRef = Strings.Mid(NewRef, 1, edgexpos - 1) + Variables.V[Atalvar].Value + Strings.Mid(NewRef, edgexpos + WPos, Strings.Len(NewRef) - (edgexpos + (WPos - 1)));
                                        else
                                            NewRef = "fout";
                                    }
                                }
                            }
                        } while (Found);
                        // A second round over V0 to V9 with the same checks, taking the text from
                        // the separate fields Variables.V0 to Variables.V9, one per switch case,
                        // instead of indexing Variables.V.
                        do
                        {
                            Found = false;
                            for (int Atalvar = 0; Atalvar <= 9; Atalvar++)
                            {
                                edgexpos = Strings.InStr(1, NewRef, "V" + Atalvar.ToString(), Microsoft.VisualBasic.CompareMethod.Binary);
                                if (edgexpos > 0)
                                {
                                    Found = true;
                                    if (edgexpos == 1)
                                    {
                                        // The tokens here are always two characters long, which is
                                        // why positions are offset by 2 and lengths by 1.
                                        XEdge = Strings.Mid(Strings.Trim(Strings.Mid(NewRef, edgexpos + 2, Strings.Len(NewRef) - (edgexpos + 1))), 1, 1);
                                        if ((Strings.StrComp(XEdge, "") == 0) | (Strings.StrComp(XEdge, "+") == 0) | (Strings.StrComp(XEdge, "-") == 0) | (Strings.StrComp(XEdge, "*") == 0) | (Strings.StrComp(XEdge, "/") == 0))
                                        {
                                            // Atalvar picks which field supplies the text for a
                                            // token found at the start; the rest of the string
                                            // after the token is appended.
                                            switch (Atalvar)
                                            {
                                                case 0:
                                                    {
                                                        NewRef = Variables.V0.Value + Strings.Mid(NewRef, edgexpos + 2, Strings.Len(NewRef));
                                                        break;
                                                    }

                                                case 1:
                                                    {
                                                        NewRef = Variables.V1.Value + Strings.Mid(NewRef, edgexpos + 2, Strings.Len(NewRef));
                                                        break;
                                                    }

                                                case 2:
                                                    {
                                                        NewRef = Variables.V2.Value + Strings.Mid(NewRef, edgexpos + 2, Strings.Len(NewRef));
                                                        break;
                                                    }

                                                case 3:
                                                    {
                                                        NewRef = Variables.V3.Value + Strings.Mid(NewRef, edgexpos + 2, Strings.Len(NewRef));
                                                        break;
                                                    }

                                                case 4:
                                                    {
                                                        NewRef = Variables.V4.Value + Strings.Mid(NewRef, edgexpos + 2, Strings.Len(NewRef));
                                                        break;
                                                    }

                                                case 5:
                                                    {
                                                        NewRef = Variables.V5.Value + Strings.Mid(NewRef, edgexpos + 2, Strings.Len(NewRef));
                                                        break;
                                                    }

                                                case 6:
                                                    {
                                                        NewRef = Variables.V6.Value + Strings.Mid(NewRef, edgexpos + 2, Strings.Len(NewRef));
                                                        break;
                                                    }

                                                case 7:
                                                    {
                                                        NewRef = Variables.V7.Value + Strings.Mid(NewRef, edgexpos + 2, Strings.Len(NewRef));
                                                        break;
                                                    }

                                                case 8:
                                                    {
                                                        NewRef = Variables.V8.Value + Strings.Mid(NewRef, edgexpos + 2, Strings.Len(NewRef));
                                                        break;
                                                    }

                                                case 9:
                                                    {
                                                        NewRef = Variables.V9.Value + Strings.Mid(NewRef, edgexpos + 2, Strings.Len(NewRef));
                                                        break;
                                                    }
                                            }
                                        }
                                        else
                                            NewRef = "fout";
                                    }
                                    else
                                    {
                                        // Same neighbour check for a token found inside the text,
                                        // followed by the same per-field splice.
                                        XEdge = Strings.Mid(Strings.Trim(Strings.Mid(NewRef, edgexpos + 2, Strings.Len(NewRef) - (edgexpos + 1))), 1, 1);
                                        rest = Strings.Trim(Strings.Mid(NewRef, 1, edgexpos - 1));
                                        if (Strings.Len(rest) != 0)
                                            before = Strings.Mid(rest, Strings.Len(rest), 1);
                                        else
                                            before = "";
                                        if (((Strings.StrComp(XEdge, "") == 0) | (Strings.StrComp(XEdge, "+") == 0) | (Strings.StrComp(XEdge, "-") == 0) | (Strings.StrComp(XEdge, "*") == 0) | (Strings.StrComp(XEdge, "/") == 0) | (Strings.StrComp(XEdge, ")") == 0)) & ((Strings.StrComp(before, "") == 0) | (Strings.StrComp(before, "+") == 0) | (Strings.StrComp(before, "-") == 0) | (Strings.StrComp(before, "*") == 0) | (Strings.StrComp(before, "/") == 0) | (Strings.StrComp(before, "(") == 0)))
                                        {
                                            switch (Atalvar)
                                            {
                                                case 0:
                                                    {
                                                        NewRef = Strings.Mid(NewRef, 1, edgexpos - 1) + Variables.V0.Value + Strings.Mid(NewRef, edgexpos + 2, Strings.Len(NewRef) - (edgexpos + 1));
                                                        break;
                                                    }

                                                case 1:
                                                    {
                                                        NewRef = Strings.Mid(NewRef, 1, edgexpos - 1) + Variables.V1.Value + Strings.Mid(NewRef, edgexpos + 2, Strings.Len(NewRef) - (edgexpos + 1));
                                                        break;
                                                    }

                                                case 2:
                                                    {
                                                        NewRef = Strings.Mid(NewRef, 1, edgexpos - 1) + Variables.V2.Value + Strings.Mid(NewRef, edgexpos + 2, Strings.Len(NewRef) - (edgexpos + 1));
                                                        break;
                                                    }

                                                case 3:
                                                    {
                                                        NewRef = Strings.Mid(NewRef, 1, edgexpos - 1) + Variables.V3.Value + Strings.Mid(NewRef, edgexpos + 2, Strings.Len(NewRef) - (edgexpos + 1));
                                                        break;
                                                    }

                                                case 4:
                                                    {
                                                        NewRef = Strings.Mid(NewRef, 1, edgexpos - 1) + Variables.V4.Value + Strings.Mid(NewRef, edgexpos + 2, Strings.Len(NewRef) - (edgexpos + 1));
                                                        break;
                                                    }

                                                case 5:
                                                    {
                                                        NewRef = Strings.Mid(NewRef, 1, edgexpos - 1) + Variables.V5.Value + Strings.Mid(NewRef, edgexpos + 2, Strings.Len(NewRef) - (edgexpos + 1));
                                                        break;
                                                    }

                                                case 6:
                                                    {
                                                        NewRef = Strings.Mid(NewRef, 1, edgexpos - 1) + Variables.V6.Value + Strings.Mid(NewRef, edgexpos + 2, Strings.Len(NewRef) - (edgexpos + 1));
                                                        break;
                                                    }

                                                case 7:
                                                    {
                                                        NewRef = Strings.Mid(NewRef, 1, edgexpos - 1) + Variables.V7.Value + Strings.Mid(NewRef, edgexpos + 2, Strings.Len(NewRef) - (edgexpos + 1));
                                                        break;
                                                    }

                                                case 8:
                                                    {
                                                        NewRef = Strings.Mid(NewRef, 1, edgexpos - 1) + Variables.V8.Value + Strings.Mid(NewRef, edgexpos + 2, Strings.Len(NewRef) - (edgexpos + 1));
                                                        break;
                                                    }

                                                case 9:
                                                    {
                                                        NewRef = Strings.Mid(NewRef, 1, edgexpos - 1) + Variables.V9.Value + Strings.Mid(NewRef, edgexpos + 2, Strings.Len(NewRef) - (edgexpos + 1));
                                                        break;
                                                    }
                                            }
                                        }
                                        else
                                            NewRef = "fout";
                                    }
                                }
                            }
                        } while (Found);
                    }
                    // The first "SIN(" is checked: the text up to the next ")" must be a number or
                    // one of the listed angle names. Example: "2*SIN(30)+1" gives Before "2*SIN(",
                    // After "30" and XEdge ")+1", and becomes "2*SIN(0.5235987755982988)+1".
                    edgexpos = Strings.InStr(1, NewRef, "SIN(", Microsoft.VisualBasic.CompareMethod.Binary);
                    if (edgexpos > 0)
                    {
                        // Without a closing parenthesis After is "", which fails the list check
                        // and turns NewRef into "fout"; the stale Before and XEdge are then never
                        // used.
                        if (Strings.InStr(edgexpos + 4, NewRef, ")", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                        {
                            // After is the text between the "(" and the first ")" after it, so a
                            // nested parenthesis ends the argument early.
                            After = Strings.Mid(NewRef, edgexpos + 4, Strings.InStr(edgexpos + 4, NewRef, ")", Microsoft.VisualBasic.CompareMethod.Binary) - (edgexpos + 4));
                            Before = Strings.Left(NewRef, edgexpos + 3);
                            XEdge = Strings.Mid(NewRef, Strings.InStr(edgexpos + 4, NewRef, ")", Microsoft.VisualBasic.CompareMethod.Binary), (Strings.Len(NewRef) - Strings.InStr(edgexpos + 4, NewRef, ")", Microsoft.VisualBasic.CompareMethod.Binary)) + 1);
                        }
                        else
                            After = "";
                        // Numeric arguments are converted from degrees to radians here. Listed
                        // angle names such as "90-LH" are left alone for the A replacement below,
                        // which inserts them in radians.
                        if (!(Information.IsNumeric(After) | (Strings.StrComp(After, "LH") == 0) | (Strings.StrComp(After, "LW") == 0) | (Strings.StrComp(After, "RH") == 0) | (Strings.StrComp(After, "RW") == 0) | (Strings.StrComp(After, "90-LH") == 0) | (Strings.StrComp(After, "90-LW") == 0) | (Strings.StrComp(After, "90-RH") == 0) | (Strings.StrComp(After, "90-RW") == 0) | (Strings.StrComp(After, "LH-90") == 0) | (Strings.StrComp(After, "LW-90") == 0) | (Strings.StrComp(After, "RH-90") == 0) | (Strings.StrComp(After, "RW-90") == 0) | (Strings.StrComp(After, "90-LH/2") == 0) | (Strings.StrComp(After, "90-LW/2") == 0) | (Strings.StrComp(After, "90-RH/2") == 0) | (Strings.StrComp(After, "90-RW/2") == 0)))
                            NewRef = "fout";
                        else if (Information.IsNumeric(After))
                            NewRef = Before + (Conversions.ToDouble(After) * DegToRad) + XEdge;
                    }
                    // The same check and conversion is done for the first "COS(", on the text left
                    // by the SIN step.
                    edgexpos = Strings.InStr(1, NewRef, "COS(", Microsoft.VisualBasic.CompareMethod.Binary);
                    if (edgexpos > 0)
                    {
                        if (Strings.InStr(edgexpos + 4, NewRef, ")", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                        {
                            After = Strings.Mid(NewRef, edgexpos + 4, Strings.InStr(edgexpos + 4, NewRef, ")", Microsoft.VisualBasic.CompareMethod.Binary) - (edgexpos + 4));
                            Before = Strings.Left(NewRef, edgexpos + 3);
                            XEdge = Strings.Mid(NewRef, Strings.InStr(edgexpos + 4, NewRef, ")", Microsoft.VisualBasic.CompareMethod.Binary), (Strings.Len(NewRef) - Strings.InStr(edgexpos + 4, NewRef, ")", Microsoft.VisualBasic.CompareMethod.Binary)) + 1);
                        }
                        else
                            After = "";
                        if (!(Information.IsNumeric(After) | (Strings.StrComp(After, "LH") == 0) | (Strings.StrComp(After, "LW") == 0) | (Strings.StrComp(After, "RH") == 0) | (Strings.StrComp(After, "RW") == 0) | (Strings.StrComp(After, "90-LH") == 0) | (Strings.StrComp(After, "90-LW") == 0) | (Strings.StrComp(After, "90-RH") == 0) | (Strings.StrComp(After, "90-RW") == 0) | (Strings.StrComp(After, "LH-90") == 0) | (Strings.StrComp(After, "LW-90") == 0) | (Strings.StrComp(After, "RH-90") == 0) | (Strings.StrComp(After, "RW-90") == 0) | (Strings.StrComp(After, "90-LH/2") == 0) | (Strings.StrComp(After, "90-LW/2") == 0) | (Strings.StrComp(After, "90-RH/2") == 0) | (Strings.StrComp(After, "90-RW/2") == 0)))
                            NewRef = "fout";
                        else if (Information.IsNumeric(After))
                            NewRef = Before + (Conversions.ToDouble(After) * DegToRad) + XEdge;
                    }
                    // The same check and conversion is done for the first "TAN(".
                    edgexpos = Strings.InStr(1, NewRef, "TAN(", Microsoft.VisualBasic.CompareMethod.Binary);
                    if (edgexpos > 0)
                    {
                        if (Strings.InStr(edgexpos + 4, NewRef, ")", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                        {
                            After = Strings.Mid(NewRef, edgexpos + 4, Strings.InStr(edgexpos + 4, NewRef, ")", Microsoft.VisualBasic.CompareMethod.Binary) - (edgexpos + 4));
                            Before = Strings.Left(NewRef, edgexpos + 3);
                            XEdge = Strings.Mid(NewRef, Strings.InStr(edgexpos + 4, NewRef, ")", Microsoft.VisualBasic.CompareMethod.Binary), (Strings.Len(NewRef) - Strings.InStr(edgexpos + 4, NewRef, ")", Microsoft.VisualBasic.CompareMethod.Binary)) + 1);
                        }
                        else
                            After = "";
                        if (!(Information.IsNumeric(After) | (Strings.StrComp(After, "LH") == 0) | (Strings.StrComp(After, "LW") == 0) | (Strings.StrComp(After, "RH") == 0) | (Strings.StrComp(After, "RW") == 0) | (Strings.StrComp(After, "90-LH") == 0) | (Strings.StrComp(After, "90-LW") == 0) | (Strings.StrComp(After, "90-RH") == 0) | (Strings.StrComp(After, "90-RW") == 0) | (Strings.StrComp(After, "LH-90") == 0) | (Strings.StrComp(After, "LW-90") == 0) | (Strings.StrComp(After, "RH-90") == 0) | (Strings.StrComp(After, "RW-90") == 0) | (Strings.StrComp(After, "90-LH/2") == 0) | (Strings.StrComp(After, "90-LW/2") == 0) | (Strings.StrComp(After, "90-RH/2") == 0) | (Strings.StrComp(After, "90-RW/2") == 0)))
                            NewRef = "fout";
                        else if (Information.IsNumeric(After))
                            NewRef = Before + (Conversions.ToDouble(After) * DegToRad) + XEdge;
                    }
                    // Angle names anywhere in the text become radians with ten decimals. Longer
                    // names go first because shorter ones are inside them: with LHAngle 60,
                    // "90-LH/2" gives (90 − 30) × pi/180 = 1.0471975512, but replacing "LH" first
                    // would leave "90-1.0471975512/2". Without A in Accepted_Char the names reach
                    // the H, W and L passes and fail there: in "SIN(LH)" the H has "L" before it,
                    // so the result is "fout".
                    if (Strings.InStr(1, Accepted_Char, "A", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                    {
                        NewRef = Strings.Replace(NewRef, "LH-90", Strings.Format((LHAngle - 90.000000F) * DegToRad, "0.0000000000"), 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                        NewRef = Strings.Replace(NewRef, "LW-90", Strings.Format((LWAngle - 90.000000F) * DegToRad, "0.0000000000"), 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                        NewRef = Strings.Replace(NewRef, "RH-90", Strings.Format((RHAngle - 90.000000F) * DegToRad, "0.0000000000"), 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                        NewRef = Strings.Replace(NewRef, "RW-90", Strings.Format((RWAngle - 90.000000F) * DegToRad, "0.0000000000"), 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                        NewRef = Strings.Replace(NewRef, "90-LH/2", Strings.Format((90.000000F - LHAngle / 2f) * DegToRad, "0.0000000000"), 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                        NewRef = Strings.Replace(NewRef, "90-LW/2", Strings.Format((90.000000F - LWAngle / 2f) * DegToRad, "0.0000000000"), 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                        NewRef = Strings.Replace(NewRef, "90-RH/2", Strings.Format((90.000000F - RHAngle / 2f) * DegToRad, "0.0000000000"), 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                        NewRef = Strings.Replace(NewRef, "90-RW/2", Strings.Format((90.000000F - RWAngle / 2f) * DegToRad, "0.0000000000"), 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                        NewRef = Strings.Replace(NewRef, "90-LH", Strings.Format((90.000000F - LHAngle) * DegToRad, "0.0000000000"), 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                        NewRef = Strings.Replace(NewRef, "90-LW", Strings.Format((90.000000F - LWAngle) * DegToRad, "0.0000000000"), 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                        NewRef = Strings.Replace(NewRef, "90-RH", Strings.Format((90.000000F - RHAngle) * DegToRad, "0.0000000000"), 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                        NewRef = Strings.Replace(NewRef, "90-RW", Strings.Format((90.000000F - RWAngle) * DegToRad, "0.0000000000"), 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                        NewRef = Strings.Replace(NewRef, "LH", Strings.Format((LHAngle) * DegToRad, "0.0000000000"), 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                        NewRef = Strings.Replace(NewRef, "LW", Strings.Format((LWAngle) * DegToRad, "0.0000000000"), 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                        NewRef = Strings.Replace(NewRef, "RH", Strings.Format((RHAngle) * DegToRad, "0.0000000000"), 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                        NewRef = Strings.Replace(NewRef, "RW", Strings.Format((RWAngle) * DegToRad, "0.0000000000"), 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                    }
                    // The W pass replaces each standalone W with Width, with the same neighbour
                    // rules as the X pass. Example: Width 200 turns "W/2" into "200/2".
                    if (Strings.InStr(1, Accepted_Char, "W", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                    {
                        do
                        {
                            // None of the letters in SIN, COS or TAN is a token letter, so the
                            // function names get through this pass and the H and L passes
                            // untouched.
                            edgexpos = Strings.InStr(1, NewRef, "W", Microsoft.VisualBasic.CompareMethod.Binary);
                            if (edgexpos > 0)
                            {
                                if (edgexpos == 1)
                                {
                                    XEdge = Strings.Mid(Strings.Trim(Strings.Mid(NewRef, edgexpos + 1, Strings.Len(NewRef) - edgexpos)), 1, 1);
                                    if ((Strings.StrComp(XEdge, "") == 0) | (Strings.StrComp(XEdge, "+") == 0) | (Strings.StrComp(XEdge, "-") == 0) | (Strings.StrComp(XEdge, "*") == 0) | (Strings.StrComp(XEdge, "/") == 0))
                                        NewRef = Width.ToString() + Strings.Mid(NewRef, edgexpos + 1, Strings.Len(NewRef) - edgexpos);
                                    else
                                        NewRef = "fout";
                                }
                                else
                                {
                                    XEdge = Strings.Mid(Strings.Trim(Strings.Mid(NewRef, edgexpos + 1, Strings.Len(NewRef) - edgexpos)), 1, 1);
                                    rest = Strings.Trim(Strings.Mid(NewRef, 1, edgexpos - 1));
                                    if (Strings.Len(rest) != 0)
                                        before = Strings.Mid(rest, Strings.Len(rest), 1);
                                    else
                                        before = "";
                                    if (((Strings.StrComp(XEdge, "") == 0) | (Strings.StrComp(XEdge, "+") == 0) | (Strings.StrComp(XEdge, "-") == 0) | (Strings.StrComp(XEdge, "*") == 0) | (Strings.StrComp(XEdge, "/") == 0) | (Strings.StrComp(XEdge, ")") == 0)) & ((Strings.StrComp(before, "") == 0) | (Strings.StrComp(before, "+") == 0) | (Strings.StrComp(before, "-") == 0) | (Strings.StrComp(before, "*") == 0) | (Strings.StrComp(before, "/") == 0) | (Strings.StrComp(before, "(") == 0)))
                                        NewRef = Strings.Mid(NewRef, 1, edgexpos - 1) + Width.ToString() + Strings.Mid(NewRef, edgexpos + 1, Strings.Len(NewRef) - edgexpos);
                                    else
                                        NewRef = "fout";
                                }
                            }
                        } while (edgexpos > 0);
                    }
                    // The H pass replaces each standalone H with Height. It runs after the angle
                    // names are gone, so the H in "LH" is never seen here when A is accepted.
                    if (Strings.InStr(1, Accepted_Char, "H", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                    {
                        do
                        {
                            edgexpos = Strings.InStr(1, NewRef, "H", Microsoft.VisualBasic.CompareMethod.Binary);
                            if (edgexpos > 0)
                            {
                                if (edgexpos == 1)
                                {
                                    XEdge = Strings.Mid(Strings.Trim(Strings.Mid(NewRef, edgexpos + 1, Strings.Len(NewRef) - edgexpos)), 1, 1);
                                    if ((Strings.StrComp(XEdge, "") == 0) | (Strings.StrComp(XEdge, "+") == 0) | (Strings.StrComp(XEdge, "-") == 0) | (Strings.StrComp(XEdge, "*") == 0) | (Strings.StrComp(XEdge, "/") == 0))
                                        NewRef = Height.ToString() + Strings.Mid(NewRef, edgexpos + 1, Strings.Len(NewRef) - edgexpos);
                                    else
                                        NewRef = "fout";
                                }
                                else
                                {
                                    XEdge = Strings.Mid(Strings.Trim(Strings.Mid(NewRef, edgexpos + 1, Strings.Len(NewRef) - edgexpos)), 1, 1);
                                    rest = Strings.Trim(Strings.Mid(NewRef, 1, edgexpos - 1));
                                    if (Strings.Len(rest) != 0)
                                        before = Strings.Mid(rest, Strings.Len(rest), 1);
                                    else
                                        before = "";
                                    if (((Strings.StrComp(XEdge, "") == 0) | (Strings.StrComp(XEdge, "+") == 0) | (Strings.StrComp(XEdge, "-") == 0) | (Strings.StrComp(XEdge, "*") == 0) | (Strings.StrComp(XEdge, "/") == 0) | (Strings.StrComp(XEdge, ")") == 0)) & ((Strings.StrComp(before, "") == 0) | (Strings.StrComp(before, "+") == 0) | (Strings.StrComp(before, "-") == 0) | (Strings.StrComp(before, "*") == 0) | (Strings.StrComp(before, "/") == 0) | (Strings.StrComp(before, "(") == 0)))
                                        NewRef = Strings.Mid(NewRef, 1, edgexpos - 1) + Height.ToString() + Strings.Mid(NewRef, edgexpos + 1, Strings.Len(NewRef) - edgexpos);
                                    else
                                        NewRef = "fout";
                                }
                            }
                        } while (edgexpos > 0);
                    }
                    // The L pass replaces each standalone L with Length. Example: Length 1000
                    // turns "L-50" into "1000-50".
                    if (Strings.InStr(1, Accepted_Char, "L", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                    {
                        do
                        {
                            edgexpos = Strings.InStr(1, NewRef, "L", Microsoft.VisualBasic.CompareMethod.Binary);
                            if (edgexpos > 0)
                            {
                                if (edgexpos == 1)
                                {
                                    XEdge = Strings.Mid(Strings.Trim(Strings.Mid(NewRef, edgexpos + 1, Strings.Len(NewRef) - edgexpos)), 1, 1);
                                    if ((Strings.StrComp(XEdge, "") == 0) | (Strings.StrComp(XEdge, "+") == 0) | (Strings.StrComp(XEdge, "-") == 0) | (Strings.StrComp(XEdge, "*") == 0) | (Strings.StrComp(XEdge, "/") == 0))
                                        NewRef = Length.ToString() + Strings.Mid(NewRef, edgexpos + 1, Strings.Len(NewRef) - edgexpos);
                                    else
                                        NewRef = "fout";
                                }
                                else
                                {
                                    XEdge = Strings.Mid(Strings.Trim(Strings.Mid(NewRef, edgexpos + 1, Strings.Len(NewRef) - edgexpos)), 1, 1);
                                    rest = Strings.Trim(Strings.Mid(NewRef, 1, edgexpos - 1));
                                    if (Strings.Len(rest) != 0)
                                        before = Strings.Mid(rest, Strings.Len(rest), 1);
                                    else
                                        before = "";
                                    if (((Strings.StrComp(XEdge, "") == 0) | (Strings.StrComp(XEdge, "+") == 0) | (Strings.StrComp(XEdge, "-") == 0) | (Strings.StrComp(XEdge, "*") == 0) | (Strings.StrComp(XEdge, "/") == 0) | (Strings.StrComp(XEdge, ")") == 0)) & ((Strings.StrComp(before, "") == 0) | (Strings.StrComp(before, "+") == 0) | (Strings.StrComp(before, "-") == 0) | (Strings.StrComp(before, "*") == 0) | (Strings.StrComp(before, "/") == 0) | (Strings.StrComp(before, "(") == 0)))
                                        NewRef = Strings.Mid(NewRef, 1, edgexpos - 1) + Length.ToString() + Strings.Mid(NewRef, edgexpos + 1, Strings.Len(NewRef) - edgexpos);
                                    else
                                        NewRef = "fout";
                                }
                            }
                        } while (edgexpos > 0);
                    }
                    // Type is set to NORMAL even when NewRef ended as "fout"; Result below is what
                    // reports success.
                    CheckInput.Type = "NORMAL";
                }
            }
            // The decimal symbol from Get_DecimalSymbol and the text are passed through
            // ChangeSeparator_String before evaluation, so the separators in the substituted
            // numbers go to the evaluator in that form.
            string Decimal = ZENVORIA_Functions.Get_DecimalSymbol();
            try
            {
                // The parameter table is empty because every token has already been replaced by
                // text.
                Hashtable @param = new Hashtable();
                float calc = ZENVORIA_Functions.EvaluateExpression(ZENVORIA_Functions.ChangeSeparator_String(NewRef, Decimal), @param);
                // A NaN or infinite result counts as a failure and is reported as 0, so Output
                // never carries a non-finite value.
                if (float.IsNaN(calc) | float.IsInfinity(calc) | float.IsNegativeInfinity(calc) | float.IsPositiveInfinity(calc))
                {
                    CheckInput.Output = 0.0F;
                    CheckInput.Result = false;
                }
                else
                {
                    // A finite result is rounded to two decimals through double. Example: 33.33333
                    // becomes 33.33. Math.Round with no mode rounds exact midpoints to the even
                    // digit.
                    CheckInput.Output = (float)Math.Round((double)calc, 2);
                    CheckInput.Result = true;
                }
            }
            catch (Exception exc)
            {
                // The Visual Basic runtime's error state is set and then cleared, so the caught
                // exception leaves no pending Err for code that reads it. The result is reported
                // as a failure with Output 0.
                ProjectData.SetProjectError(exc);
                CheckInput.Output = 0.0F;
                CheckInput.Result = false;
                ProjectData.ClearProjectError();
            }
            // Input always holds the original XRef as given, not the upper-cased copy. HRef, WRef
            // and Edge are filled only by the edge-dependent branch.
            return CheckInput;
        }
    }
}
