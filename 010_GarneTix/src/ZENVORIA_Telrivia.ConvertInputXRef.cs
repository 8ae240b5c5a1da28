/*
 * Turns a typed position reference into a number, either by substituting profile dimensions into
 * an arithmetic expression or by projecting a height or width offset onto an angled profile end.
 * Convert_Input_XRef first checks the license, then normalises the text, picks angles and side
 * sizes from Position, and rewrites the text into a plain expression. That expression is handed to
 * ZENVORIA_Functions.EvaluateExpression, and the rounded result is returned in a Type_CheckInput
 * together with the kind of reference that was recognised. For edge references it calls
 * Convert_HRef_Xref or Convert_WRef_Xref and combines their result with the chosen end angle.
 */
using System;
using System.Collections;
using GarneTix;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GarneTix
{
    public partial class ZENVORIA_Telrivia
    {
        /// <summary>
        /// Returns a Type_CheckInput whose Result is true only when the final expression evaluated;
        /// Output is then rounded to two decimals, otherwise 0. Accepted_Char lists which letters
        /// may be substituted, and "A" is off by default. Parameter switches W and H between the
        /// position-dependent side sizes and the raw profile Width and Height. Type becomes
        /// "NORMAL" for expressions, "EDGEDEPENDENT" for LH/LW/RH/RW references, and stays "" for
        /// plain numbers or when the license check fails.
        /// </summary>
        private static Type_CheckInput Convert_Input_XRef(string XRef, Type_ProfileProperties ProfileProperties, int Position, string Accepted_Char = "WHL", bool Parameter = false)
        {
            // Position measured along the profile for edge references, filled in only by the
            // LH/RH/LW/RW branches and 0 otherwise.
            float edgePosition = 0f;
            // The start and end angles and the side sizes stay 0 when Position is not in 0 to 7,
            // because no switch case assigns them then.
            float startHAngle = 0f;
            float endHAngle = 0f;
            float sideHeight = 0f;
            float startWAngle = 0f;
            float endWAngle = 0f;
            float sideWidth = 0f;
            // The decimal symbol is read before the input is touched, so the separator conversion
            // below uses the current one.
            string decimalSymbol = ZENVORIA_Functions.Get_DecimalSymbol();
            // Only the trimmed text is kept, so the edge branch and the "A" test read XRef without
            // leading spaces; Input echoes this trimmed text.
            XRef = Strings.Trim(XRef);
            // All fields get a neutral value first, so any early path or failure returns Result
            // false and Output 0 instead of leftovers.
            Type_CheckInput result;
            result.Input = XRef;
            result.Output = 0f;
            result.Result = false;
            result.Type = "";
            result.Edge = "";
            result.HRef = Conversions.ToString(0);
            result.HAngle = 0f;
            result.WRef = Conversions.ToString(0);
            result.WAngle = 0f;
            // All of the conversion runs only when the stored license equals Licentiecode,
            // compared case-sensitively; otherwise only a message box is shown.
            if (Operators.CompareString(ZENVORIA_License.License, ZENVORIA_Telrivia.Licentiecode, false) == 0)
            {
                // The text is upper-cased after the separator change, so letters like "w", "sin("
                // or "lh" match the upper-case searches below.
                string expression = Strings.UCase(ZENVORIA_Functions.ChangeSeparator_String(XRef, decimalSymbol));
                int index;
                string nextChar;
                string before;
                string lastChar;
                // A purely numeric input skips all substitution and goes straight to evaluation,
                // leaving Type empty.
                if (!Versioned.IsNumeric(expression))
                {
                    // The first two characters decide between the edge-reference branch (LH, LW,
                    // RH, RW) and the general expression branch.
                    string prefix = Strings.Mid(expression, 1, 2);
                    // Positions 0/3 and 4/7 take the left angles as the start and the right angles
                    // as the end, while 1/2 and 5/6 take them the other way round. Positions 4 to
                    // 7 also swap Height and Width for the side sizes. For example, with Height
                    // 80, Width 60 and Position 5, sideHeight is 60, sideWidth is 80, and
                    // startHAngle is RHAngle.
                    switch (Position)
                    {
                        case 0:
                        case 3:
                            startHAngle = ProfileProperties.LHAngle;
                            startWAngle = ProfileProperties.LWAngle;
                            endHAngle = ProfileProperties.RHAngle;
                            endWAngle = ProfileProperties.RWAngle;
                            sideHeight = ProfileProperties.Height;
                            sideWidth = ProfileProperties.Width;
                            break;
                        case 1:
                        case 2:
                            startHAngle = ProfileProperties.RHAngle;
                            startWAngle = ProfileProperties.RWAngle;
                            endHAngle = ProfileProperties.LHAngle;
                            endWAngle = ProfileProperties.LWAngle;
                            sideHeight = ProfileProperties.Height;
                            sideWidth = ProfileProperties.Width;
                            break;
                        case 4:
                        case 7:
                            startHAngle = ProfileProperties.LHAngle;
                            startWAngle = ProfileProperties.LWAngle;
                            endHAngle = ProfileProperties.RHAngle;
                            endWAngle = ProfileProperties.RWAngle;
                            sideHeight = ProfileProperties.Width;
                            sideWidth = ProfileProperties.Height;
                            break;
                        case 5:
                        case 6:
                            startHAngle = ProfileProperties.RHAngle;
                            startWAngle = ProfileProperties.RWAngle;
                            endHAngle = ProfileProperties.LHAngle;
                            endWAngle = ProfileProperties.LWAngle;
                            sideHeight = ProfileProperties.Width;
                            sideWidth = ProfileProperties.Height;
                            break;
                    }
                    // General expression branch: the letters W, H and L are replaced by numbers
                    // and trigonometric arguments are checked, so that the evaluator receives only
                    // numbers, operators and function names.
                    if (Operators.CompareString(prefix, "LH", false) != 0 && Operators.CompareString(prefix, "LW", false) != 0 && Operators.CompareString(prefix, "RH", false) != 0 && Operators.CompareString(prefix, "RW", false) != 0)
                    {
                        // The "A" test reads the raw trimmed XRef, not the upper-cased expression,
                        // so a lower-case "a" does not match. When it matches, the whole
                        // expression is replaced by the start height angle and anything after the
                        // A is dropped.
                        if (Strings.InStr(1, Accepted_Char, "A", CompareMethod.Binary) != 0 && Operators.CompareString(Strings.Mid(XRef, 1, 1), "A", false) == 0)
                        {
                            expression = Conversions.ToString(startHAngle);
                        }
                        else if (Strings.InStr(1, Accepted_Char, "A", CompareMethod.Binary) != 0 && Operators.CompareString(Strings.Mid(XRef, 1, 2), "-A", false) == 0)
                        {
                            // A leading "-A" gives the negated start height angle, for example -45
                            // when startHAngle is 45.
                            expression = Conversions.ToString(-startHAngle);
                        }
                        // Each pass replaces only the first W, and the loop repeats until no W is
                        // left. The marker "fout" contains no W, H or L, so writing it also ends
                        // this loop and the loops for H and L.
                        if (Strings.InStr(1, Accepted_Char, "W", CompareMethod.Binary) != 0)
                        {
                            do
                            {
                                index = Strings.InStr(1, expression, "W", CompareMethod.Binary);
                                if (index == 0)
                                {
                                    break;
                                }
                                // nextChar is the first non-blank character after the letter, or
                                // "" when the letter ends the expression.
                                nextChar = Strings.Mid(Strings.Trim(Strings.Mid(expression, index + 1, Strings.Len(expression) - index)), 1, 1);
                                // At the start of the expression only an end of text or an
                                // operator may follow the letter. A closing bracket is not allowed
                                // here, unlike in the middle case below.
                                if (index == 1)
                                {
                                    if (Operators.CompareString(nextChar, "", false) == 0 | Operators.CompareString(nextChar, "+", false) == 0 | Operators.CompareString(nextChar, "-", false) == 0 | Operators.CompareString(nextChar, "*", false) == 0 | Operators.CompareString(nextChar, "/", false) == 0)
                                    {
                                        // Example with Width 60 and Parameter false: "W/2" becomes
                                        // "60/2". With Parameter true, the position-dependent
                                        // sideWidth is used instead.
                                        if (Parameter)
                                        {
                                            expression = Conversions.ToString(sideWidth) + Strings.Mid(expression, index + 1, Strings.Len(expression) - index);
                                        }
                                        else
                                        {
                                            expression = Conversions.ToString(ProfileProperties.Width) + Strings.Mid(expression, index + 1, Strings.Len(expression) - index);
                                        }
                                    }
                                    else
                                    {
                                        // Text such as "WX" puts the non-numeric marker in place
                                        // of the whole expression, so none of the later steps
                                        // produce a number from it.
                                        expression = "fout";
                                    }
                                }
                                else
                                {
                                    // lastChar is the last non-blank character before the letter.
                                    // The letter is accepted only as a standalone operand: an
                                    // operator, "(" or nothing before it, and an operator, ")" or
                                    // nothing after it.
                                    before = Strings.Trim(Strings.Mid(expression, 1, index - 1));
                                    if (Strings.Len(before) != 0)
                                    {
                                        lastChar = Strings.Mid(before, Strings.Len(before), 1);
                                    }
                                    else
                                    {
                                        lastChar = "";
                                    }
                                    // Example: "(W+10)*2" with Width 60 becomes "(60+10)*2". "2W"
                                    // fails because lastChar is "2", and the expression becomes
                                    // the marker.
                                    if ((Operators.CompareString(nextChar, "", false) == 0 | Operators.CompareString(nextChar, "+", false) == 0 | Operators.CompareString(nextChar, "-", false) == 0 | Operators.CompareString(nextChar, "*", false) == 0 | Operators.CompareString(nextChar, "/", false) == 0 | Operators.CompareString(nextChar, ")", false) == 0) & (Operators.CompareString(lastChar, "", false) == 0 | Operators.CompareString(lastChar, "+", false) == 0 | Operators.CompareString(lastChar, "-", false) == 0 | Operators.CompareString(lastChar, "*", false) == 0 | Operators.CompareString(lastChar, "/", false) == 0 | Operators.CompareString(lastChar, "(", false) == 0))
                                    {
                                        if (Parameter)
                                        {
                                            expression = Strings.Mid(expression, 1, index - 1) + Conversions.ToString(sideWidth) + Strings.Mid(expression, index + 1, Strings.Len(expression) - index);
                                        }
                                        else
                                        {
                                            expression = Strings.Mid(expression, 1, index - 1) + Conversions.ToString(ProfileProperties.Width) + Strings.Mid(expression, index + 1, Strings.Len(expression) - index);
                                        }
                                    }
                                    else
                                    {
                                        expression = "fout";
                                    }
                                }
                            }
                            while (index != 0);
                        }
                        // Same substitution for H, running after W has already been replaced, so
                        // any H left in the text is checked against the characters around it in
                        // the same way.
                        if (Strings.InStr(1, Accepted_Char, "H", CompareMethod.Binary) != 0)
                        {
                            do
                            {
                                index = Strings.InStr(1, expression, "H", CompareMethod.Binary);
                                if (index == 0)
                                {
                                    break;
                                }
                                nextChar = Strings.Mid(Strings.Trim(Strings.Mid(expression, index + 1, Strings.Len(expression) - index)), 1, 1);
                                if (index == 1)
                                {
                                    if (Operators.CompareString(nextChar, "", false) == 0 | Operators.CompareString(nextChar, "+", false) == 0 | Operators.CompareString(nextChar, "-", false) == 0 | Operators.CompareString(nextChar, "*", false) == 0 | Operators.CompareString(nextChar, "/", false) == 0)
                                    {
                                        if (Parameter)
                                        {
                                            expression = Conversions.ToString(sideHeight) + Strings.Mid(expression, index + 1, Strings.Len(expression) - index);
                                        }
                                        else
                                        {
                                            expression = Conversions.ToString(ProfileProperties.Height) + Strings.Mid(expression, index + 1, Strings.Len(expression) - index);
                                        }
                                    }
                                    else
                                    {
                                        expression = "fout";
                                    }
                                }
                                else
                                {
                                    before = Strings.Trim(Strings.Mid(expression, 1, index - 1));
                                    if (Strings.Len(before) != 0)
                                    {
                                        lastChar = Strings.Mid(before, Strings.Len(before), 1);
                                    }
                                    else
                                    {
                                        lastChar = "";
                                    }
                                    if ((Operators.CompareString(nextChar, "", false) == 0 | Operators.CompareString(nextChar, "+", false) == 0 | Operators.CompareString(nextChar, "-", false) == 0 | Operators.CompareString(nextChar, "*", false) == 0 | Operators.CompareString(nextChar, "/", false) == 0 | Operators.CompareString(nextChar, ")", false) == 0) & (Operators.CompareString(lastChar, "", false) == 0 | Operators.CompareString(lastChar, "+", false) == 0 | Operators.CompareString(lastChar, "-", false) == 0 | Operators.CompareString(lastChar, "*", false) == 0 | Operators.CompareString(lastChar, "/", false) == 0 | Operators.CompareString(lastChar, "(", false) == 0))
                                    {
                                        if (Parameter)
                                        {
                                            expression = Strings.Mid(expression, 1, index - 1) + Conversions.ToString(sideHeight) + Strings.Mid(expression, index + 1, Strings.Len(expression) - index);
                                        }
                                        else
                                        {
                                            expression = Strings.Mid(expression, 1, index - 1) + Conversions.ToString(ProfileProperties.Height) + Strings.Mid(expression, index + 1, Strings.Len(expression) - index);
                                        }
                                    }
                                    else
                                    {
                                        expression = "fout";
                                    }
                                }
                            }
                            while (index != 0);
                        }
                        // Same substitution for L, which always uses ProfileProperties.Length
                        // whatever Parameter is.
                        if (Strings.InStr(1, Accepted_Char, "L", CompareMethod.Binary) != 0)
                        {
                            do
                            {
                                index = Strings.InStr(1, expression, "L", CompareMethod.Binary);
                                if (index == 0)
                                {
                                    break;
                                }
                                nextChar = Strings.Mid(Strings.Trim(Strings.Mid(expression, index + 1, Strings.Len(expression) - index)), 1, 1);
                                if (index == 1)
                                {
                                    if (Operators.CompareString(nextChar, "", false) == 0 | Operators.CompareString(nextChar, "+", false) == 0 | Operators.CompareString(nextChar, "-", false) == 0 | Operators.CompareString(nextChar, "*", false) == 0 | Operators.CompareString(nextChar, "/", false) == 0)
                                    {
                                        expression = Conversions.ToString(ProfileProperties.Length) + Strings.Mid(expression, index + 1, Strings.Len(expression) - index);
                                    }
                                    else
                                    {
                                        expression = "fout";
                                    }
                                }
                                else
                                {
                                    before = Strings.Trim(Strings.Mid(expression, 1, index - 1));
                                    if (Strings.Len(before) != 0)
                                    {
                                        lastChar = Strings.Mid(before, Strings.Len(before), 1);
                                    }
                                    else
                                    {
                                        lastChar = "";
                                    }
                                    if ((Operators.CompareString(nextChar, "", false) == 0 | Operators.CompareString(nextChar, "+", false) == 0 | Operators.CompareString(nextChar, "-", false) == 0 | Operators.CompareString(nextChar, "*", false) == 0 | Operators.CompareString(nextChar, "/", false) == 0 | Operators.CompareString(nextChar, ")", false) == 0) & (Operators.CompareString(lastChar, "", false) == 0 | Operators.CompareString(lastChar, "+", false) == 0 | Operators.CompareString(lastChar, "-", false) == 0 | Operators.CompareString(lastChar, "*", false) == 0 | Operators.CompareString(lastChar, "/", false) == 0 | Operators.CompareString(lastChar, "(", false) == 0))
                                    {
                                        expression = Strings.Mid(expression, 1, index - 1) + Conversions.ToString(ProfileProperties.Length) + Strings.Mid(expression, index + 1, Strings.Len(expression) - index);
                                    }
                                    else
                                    {
                                        expression = "fout";
                                    }
                                }
                            }
                            while (index != 0);
                        }
                        string head;
                        string tail;
                        string argument;
                        // Only the first "SIN(" is examined, and its argument runs up to the first
                        // ")" after it, so nested brackets inside the argument are cut short.
                        index = Strings.InStr(1, expression, "SIN(", CompareMethod.Binary);
                        if (index != 0)
                        {
                            head = "";
                            tail = "";
                            if (Strings.InStr(index + 4, expression, ")", CompareMethod.Binary) != 0)
                            {
                                // argument is the text strictly between "SIN(" and that ")"; for
                                // "SIN(30)+5", argument is "30".
                                argument = Strings.Mid(expression, index + 4, Strings.InStr(index + 4, expression, ")", CompareMethod.Binary) - (index + 4));
                                // head keeps everything up to and including "SIN(", and tail keeps
                                // the ")" and everything after it, so only the argument is
                                // rewritten.
                                head = Strings.Left(expression, index + 3);
                                tail = Strings.Mid(expression, Strings.InStr(index + 4, expression, ")", CompareMethod.Binary), Strings.Len(expression) - Strings.InStr(index + 4, expression, ")", CompareMethod.Binary) + 1);
                            }
                            else
                            {
                                argument = "";
                            }
                            // The argument must be a number or one of the listed angle names;
                            // anything else, or a missing ")" that leaves argument empty, turns
                            // the expression into the marker. Listed names are left in the text
                            // unchanged.
                            if (!Versioned.IsNumeric(argument) && Operators.CompareString(argument, "LH", false) != 0 && Operators.CompareString(argument, "LW", false) != 0 && Operators.CompareString(argument, "RH", false) != 0 && Operators.CompareString(argument, "RW", false) != 0 && Operators.CompareString(argument, "90-LH", false) != 0 && Operators.CompareString(argument, "90-LW", false) != 0 && Operators.CompareString(argument, "90-RH", false) != 0 && Operators.CompareString(argument, "90-RW", false) != 0 && Operators.CompareString(argument, "LH-90", false) != 0 && Operators.CompareString(argument, "LW-90", false) != 0 && Operators.CompareString(argument, "RH-90", false) != 0 && Operators.CompareString(argument, "RW-90", false) != 0 && Operators.CompareString(argument, "90-LH/2", false) != 0 && Operators.CompareString(argument, "90-LW/2", false) != 0 && Operators.CompareString(argument, "90-RH/2", false) != 0 && Operators.CompareString(argument, "90-RW/2", false) != 0)
                            {
                                expression = "fout";
                            }
                            else if (Versioned.IsNumeric(argument))
                            {
                                // The numeric argument is multiplied by pi/180 to turn degrees
                                // into radians. For example, "SIN(30)" becomes
                                // "SIN(0.5235987755982988)" with the current decimal symbol.
                                expression = head + Conversions.ToString(Conversions.ToDouble(argument) * 0.017453292519943295) + tail;
                            }
                        }
                        // COS and TAN follow the same rules as SIN, and each also handles only its
                        // first occurrence.
                        index = Strings.InStr(1, expression, "COS(", CompareMethod.Binary);
                        if (index != 0)
                        {
                            head = "";
                            tail = "";
                            if (Strings.InStr(index + 4, expression, ")", CompareMethod.Binary) != 0)
                            {
                                argument = Strings.Mid(expression, index + 4, Strings.InStr(index + 4, expression, ")", CompareMethod.Binary) - (index + 4));
                                head = Strings.Left(expression, index + 3);
                                tail = Strings.Mid(expression, Strings.InStr(index + 4, expression, ")", CompareMethod.Binary), Strings.Len(expression) - Strings.InStr(index + 4, expression, ")", CompareMethod.Binary) + 1);
                            }
                            else
                            {
                                argument = "";
                            }
                            if (!Versioned.IsNumeric(argument) && Operators.CompareString(argument, "LH", false) != 0 && Operators.CompareString(argument, "LW", false) != 0 && Operators.CompareString(argument, "RH", false) != 0 && Operators.CompareString(argument, "RW", false) != 0 && Operators.CompareString(argument, "90-LH", false) != 0 && Operators.CompareString(argument, "90-LW", false) != 0 && Operators.CompareString(argument, "90-RH", false) != 0 && Operators.CompareString(argument, "90-RW", false) != 0 && Operators.CompareString(argument, "LH-90", false) != 0 && Operators.CompareString(argument, "LW-90", false) != 0 && Operators.CompareString(argument, "RH-90", false) != 0 && Operators.CompareString(argument, "RW-90", false) != 0 && Operators.CompareString(argument, "90-LH/2", false) != 0 && Operators.CompareString(argument, "90-LW/2", false) != 0 && Operators.CompareString(argument, "90-RH/2", false) != 0 && Operators.CompareString(argument, "90-RW/2", false) != 0)
                            {
                                expression = "fout";
                            }
                            else if (Versioned.IsNumeric(argument))
                            {
                                expression = head + Conversions.ToString(Conversions.ToDouble(argument) * 0.017453292519943295) + tail;
                            }
                        }
                        index = Strings.InStr(1, expression, "TAN(", CompareMethod.Binary);
                        if (index != 0)
                        {
                            head = "";
                            tail = "";
                            if (Strings.InStr(index + 4, expression, ")", CompareMethod.Binary) != 0)
                            {
                                argument = Strings.Mid(expression, index + 4, Strings.InStr(index + 4, expression, ")", CompareMethod.Binary) - (index + 4));
                                head = Strings.Left(expression, index + 3);
                                tail = Strings.Mid(expression, Strings.InStr(index + 4, expression, ")", CompareMethod.Binary), Strings.Len(expression) - Strings.InStr(index + 4, expression, ")", CompareMethod.Binary) + 1);
                            }
                            else
                            {
                                argument = "";
                            }
                            if (!Versioned.IsNumeric(argument) && Operators.CompareString(argument, "LH", false) != 0 && Operators.CompareString(argument, "LW", false) != 0 && Operators.CompareString(argument, "RH", false) != 0 && Operators.CompareString(argument, "RW", false) != 0 && Operators.CompareString(argument, "90-LH", false) != 0 && Operators.CompareString(argument, "90-LW", false) != 0 && Operators.CompareString(argument, "90-RH", false) != 0 && Operators.CompareString(argument, "90-RW", false) != 0 && Operators.CompareString(argument, "LH-90", false) != 0 && Operators.CompareString(argument, "LW-90", false) != 0 && Operators.CompareString(argument, "RH-90", false) != 0 && Operators.CompareString(argument, "RW-90", false) != 0 && Operators.CompareString(argument, "90-LH/2", false) != 0 && Operators.CompareString(argument, "90-LW/2", false) != 0 && Operators.CompareString(argument, "90-RH/2", false) != 0 && Operators.CompareString(argument, "90-RW/2", false) != 0)
                            {
                                expression = "fout";
                            }
                            else if (Versioned.IsNumeric(argument))
                            {
                                expression = head + Conversions.ToString(Conversions.ToDouble(argument) * 0.017453292519943295) + tail;
                            }
                        }
                        // Type is set even when the expression became the marker; Result, set
                        // after evaluation, shows whether it produced a number.
                        result.Type = "NORMAL";
                    }
                    else
                    {
                        // edge is taken from the raw XRef, and only when the text is longer than
                        // two characters. A bare "LH" leaves edge empty and ends as the marker.
                        // The offset is the text from the fourth character onward, so the third
                        // character is skipped.
                        string edge = Strings.Len(XRef) > 2 ? Strings.UCase(Strings.Mid(XRef, 1, 2)) : "";
                        float angle;
                        if (Operators.CompareString(edge, "LH", false) == 0)
                        {
                            // Angles above 90 degrees measure from the opposite face: the offset
                            // is taken from sideHeight and the tangent of the negative difference
                            // is used.
                            if (startHAngle > 90f)
                            {
                                // Example: startHAngle 135 gives angle -45, and with sideHeight 80
                                // and a converted offset of 20, the position is (-80+20)*tan(-45°)
                                // = 60.
                                angle = 90f - startHAngle;
                                edgePosition = Conversions.ToSingle((-sideHeight + ZENVORIA_Telrivia.Convert_HRef_Xref(Strings.Mid(XRef, 4, Strings.Len(XRef) - 3), ProfileProperties.Height)) * Math.Tan(angle * 0.017453292519943295));
                            }
                            else
                            {
                                angle = startHAngle;
                                // For angles up to 90 degrees the converted offset is scaled by
                                // tan(90°-angle). With angle 45 and offset 20 this gives 20, and
                                // with angle 90 it gives 0, the profile start.
                                edgePosition = Conversions.ToSingle(ZENVORIA_Telrivia.Convert_HRef_Xref(Strings.Mid(XRef, 4, Strings.Len(XRef) - 3), ProfileProperties.Height) * Math.Tan((90f - angle) * 0.017453292519943295));
                            }
                            // Edge comes from the upper-cased expression, while HRef keeps the raw
                            // offset text for the caller. The unused width fields are reset to
                            // zero.
                            result.Edge = prefix;
                            result.HRef = Strings.Mid(XRef, 4, Strings.Len(XRef) - 3);
                            result.HAngle = startHAngle;
                            result.WRef = Conversions.ToString(0);
                            result.WAngle = 0f;
                        }
                        else if (Operators.CompareString(edge, "RH", false) == 0)
                        {
                            // Right-hand references use endHAngle and measure back from
                            // ProfileProperties.Length.
                            if (endHAngle > 90f)
                            {
                                angle = 90f - endHAngle;
                                // Example: Length 1000, endHAngle 135, sideHeight 80 and offset 20
                                // give 1000 - 60 = 940.
                                edgePosition = Conversions.ToSingle(ProfileProperties.Length - (-sideHeight + ZENVORIA_Telrivia.Convert_HRef_Xref(Strings.Mid(XRef, 4, Strings.Len(XRef) - 3), ProfileProperties.Height)) * Math.Tan(angle * 0.017453292519943295));
                            }
                            else
                            {
                                angle = endHAngle;
                                edgePosition = Conversions.ToSingle(ProfileProperties.Length - ZENVORIA_Telrivia.Convert_HRef_Xref(Strings.Mid(XRef, 4, Strings.Len(XRef) - 3), ProfileProperties.Height) * Math.Tan((90f - angle) * 0.017453292519943295));
                            }
                            result.Edge = prefix;
                            result.HRef = Strings.Mid(XRef, 4, Strings.Len(XRef) - 3);
                            result.HAngle = endHAngle;
                            result.WRef = Conversions.ToString(0);
                            result.WAngle = 0f;
                        }
                        else if (Operators.CompareString(edge, "LW", false) == 0)
                        {
                            // Width references mirror the height ones, using sideWidth, the start
                            // width angle and Convert_WRef_Xref with ProfileProperties.Width.
                            if (startWAngle > 90f)
                            {
                                angle = 90f - startWAngle;
                                edgePosition = Conversions.ToSingle((-sideWidth + ZENVORIA_Telrivia.Convert_WRef_Xref(Strings.Mid(XRef, 4, Strings.Len(XRef) - 3), ProfileProperties.Width)) * Math.Tan(angle * 0.017453292519943295));
                            }
                            else
                            {
                                angle = startWAngle;
                                edgePosition = Conversions.ToSingle(ZENVORIA_Telrivia.Convert_WRef_Xref(Strings.Mid(XRef, 4, Strings.Len(XRef) - 3), ProfileProperties.Width) * Math.Tan((90f - angle) * 0.017453292519943295));
                            }
                            result.Edge = prefix;
                            result.WRef = Strings.Mid(XRef, 4, Strings.Len(XRef) - 3);
                            result.WAngle = startWAngle;
                            result.HRef = Conversions.ToString(0);
                            result.HAngle = 0f;
                        }
                        else if (Operators.CompareString(edge, "RW", false) == 0)
                        {
                            // Right width references take endWAngle and subtract the projected
                            // offset from Length, as the RH branch does.
                            if (endWAngle > 90f)
                            {
                                angle = 90f - endWAngle;
                                edgePosition = Conversions.ToSingle(ProfileProperties.Length - (-sideWidth + ZENVORIA_Telrivia.Convert_WRef_Xref(Strings.Mid(XRef, 4, Strings.Len(XRef) - 3), ProfileProperties.Width)) * Math.Tan(angle * 0.017453292519943295));
                            }
                            else
                            {
                                angle = endWAngle;
                                edgePosition = Conversions.ToSingle(ProfileProperties.Length - ZENVORIA_Telrivia.Convert_WRef_Xref(Strings.Mid(XRef, 4, Strings.Len(XRef) - 3), ProfileProperties.Width) * Math.Tan((90f - angle) * 0.017453292519943295));
                            }
                            result.Edge = prefix;
                            result.WRef = Strings.Mid(XRef, 4, Strings.Len(XRef) - 3);
                            result.WAngle = endWAngle;
                            result.HRef = Conversions.ToString(0);
                            result.HAngle = 0f;
                        }
                        // The computed position is turned back into text so the same evaluation
                        // step below handles both branches.
                        expression = Strings.Len(edge) != 0 ? Conversions.ToString(edgePosition) : "fout";
                        result.Type = "EDGEDEPENDENT";
                    }
                }
                // Evaluation failures are caught so that bad input yields Result false instead of
                // an exception to the caller.
                try
                {
                    // An empty table is passed, so no named values are supplied to the evaluator
                    // beyond the numbers already written into the text.
                    Hashtable expressions = new Hashtable();
                    float value = ZENVORIA_Functions.EvaluateExpression(expression, expressions);
                    if (!Versioned.IsNumeric(value))
                    {
                        result.Output = 0f;
                        result.Result = false;
                    }
                    else
                    {
                        // Math.Round with two digits uses its default midpoint rule, rounding to
                        // even; for example, 33.3333 becomes 33.33.
                        result.Output = (float)Math.Round((double)value, 2);
                        result.Result = true;
                    }
                }
                catch (Exception ex)
                {
                    // The exception is recorded in the Visual Basic error state and cleared again,
                    // so the failure shows up only through Result false.
                    ProjectData.SetProjectError(ex);
                    result.Output = 0f;
                    result.Result = false;
                    ProjectData.ClearProjectError();
                }
            }
            else
            {
                // Without a matching license, the returned value still has its defaults: Input set
                // to the trimmed text, Result false and Output 0.
                Interaction.MsgBox("License incorrect!", MsgBoxStyle.OkOnly, null);
            }
            // The value is returned on every path, including after the license message and after a
            // caught exception.
            return result;
        }
    }
}
