/*
 * Parses a macro held as an array of text lines into a Type_Makro, but only when
 * ZENVORIA_License.License equals Licentiecode; otherwise it shows a message box and returns the
 * unfilled object. Reading starts at line[1], and each line is dispatched on its first letter to a
 * reader for one kind of section: info (I), profile (P), reference planes (X), reference vectors
 * (V), patterns (C or F) and treatments (M). Every reader advances one shared line index and stops
 * on the first line it did not consume, so sections can appear in any order. The four collections
 * are arrays indexed from 1 and grown with Utils.CopyArray. After the pass, each numeric field is
 * evaluated again from its stored formula text with Convert_Input, Convert_Input_XRef,
 * Convert_WRef and Convert_HRef, so the final numbers come from the F-fields.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GarneTix
{
    public partial class ZENVORIA_Telrivia
    {
        /// <summary>
        /// line needs at least two elements, and a section that runs to the end of the array makes
        /// an inner reader index past the end and throw IndexOutOfRangeException. MacroProperties
        /// supplies the variables, the level fields and a fallback X for the first plane. The
        /// ProfileProperties parameter is the profile that every formula is evaluated against; it
        /// is separate from importMcr.ProfileProperties, which the P lines fill. XrefFromMacro
        /// keeps plane X formulas exactly as written. ConvertCylinder replaces each cylinder
        /// treatment with a hole and an MS treatment instead of a single MC entry.
        /// </summary>
        private static Type_Makro ImportMCR(
          string[] line,
          ZENVORIA_Telrivia.Type_MacroProperties MacroProperties,
          ZENVORIA_Telrivia.Type_ProfileProperties ProfileProperties,
          bool XrefFromMacro,
          bool ConvertCylinder = true)
        {
            // Created before the license check so that the failing path still has an object to
            // return.
            Type_Makro importMcr = new Type_Makro();
            int vectorNumber = 0;
            // These four cylinder texts are scoped to the method, not to one M section, so a later
            // cylinder section starts with whatever an earlier one left. cylinderCount, not these
            // strings, decides when a cylinder is complete.
            string cylMaxDiam = null;
            string cylMinDiam = null;
            string cylLength = null;
            string cylRotation = null;
            // CompareString with false is a binary, case-sensitive comparison that returns 0 on
            // equality. Only an exact match runs the parser; any other value goes to the else
            // branch at the end.
            if (Operators.CompareString(ZENVORIA_License.License, Licentiecode, false) == 0)
            {
                string[] parts;
                string[] valueParts;
                string key;
                string value;
                string firstChar;
                string flagValue;
                string treatmentType;
                int planeNumber;
                int patternNumber;
                int depthIndex;
                int cylinderCount;
                bool isNumbered;
                Type_CheckInput checkInput;
                float cylLengthValue;
                float maxDiamValue;
                float minDiamValue;
                // The culture's decimal symbol. Each direct Convert.ToSingle below first passes
                // its text through ChangeSeparator_String with this symbol, and Convert.ToSingle
                // parses using the current culture.
                string decimalSymbol = ZENVORIA_Functions.Get_DecimalSymbol();
                // The Convert_Input calls below read MacroProperties.Variables, not
                // importMcr.Variables.
                importMcr.Variables = MacroProperties.Variables;
                importMcr.Info.ISecurityLevel = MacroProperties.SecurityLevel;
                importMcr.Info.IMacroLevel = MacroProperties.MacroLevel;
                importMcr.Info.IDatabaseMacros = MacroProperties.DatabaseMacros;
                // Each collection starts with count 0 and a one-element array, so index 0 always
                // exists and real entries start at index 1. The count is also the highest index
                // written, and the final loops run from 1 to it.
                importMcr.Aantal_Referentiepijlen = 0;
                importMcr.Referentiepijl = new Type_TreatmentVector[checked(importMcr.Aantal_Referentiepijlen + 1)];
                importMcr.Aantal_Referentievlakken = 0;
                importMcr.Referentievlak = new Type_ReferencePlane[checked(importMcr.Aantal_Referentievlakken + 1)];
                importMcr.Aantal_Patterns = 0;
                importMcr.Pattern = new Type_Pattern[checked(importMcr.Aantal_Patterns + 1)];
                importMcr.Aantal_Bewerkingen = 0;
                importMcr.Bewerking = new Type_Bewerking[checked(importMcr.Aantal_Bewerkingen + 1)];
                // Each of these holds the number of the previous header of its kind. Starting at 0
                // means a first header numbered 0 starts nothing new: for X it is ignored, and for
                // V and patterns its data goes into slot 0.
                int lastPlane = 0;
                int lastPattern = 0;
                int lastVector = 0;
                int lineIndex = 0;
                // Advancing before the first read means line[0] is never examined.
                checked { ++lineIndex; }
                string currentLine = line[lineIndex];
                // Each pass dispatches the current line by its upper-cased first letter. A reader
                // leaves currentLine on the first line it did not handle without advancing past
                // it, so the next pass splits that line again and dispatches it. The loop stops
                // once lineIndex reaches UBound(line), so the last element is never dispatched by
                // this switch, although an inner reader may read it.
                do
                {
                    // At this level key is the untrimmed, original-case text before the first '=',
                    // and value is the untrimmed text after it, or an empty string when there is
                    // no '='. Any text after a second '=' is dropped. Of the cases below, only X
                    // and M use these outer values.
                    parts = Strings.Split(currentLine, "=", -1, CompareMethod.Binary);
                    key = parts[0];
                    value = Information.UBound(parts, 1) > 0 ? parts[1] : "";
                    firstChar = Strings.UCase(Strings.Mid(currentLine, 1, 1));
                    switch (firstChar)
                    {
                        case "I":
                            do
                            {
                                parts = Strings.Split(currentLine, "=", -1, CompareMethod.Binary);
                                key = Strings.UCase(Strings.Trim(parts[0]));
                                value = Information.UBound(parts, 1) > 0 ? parts[1] : "";
                                if (Strings.InStr(1, key, "IVERSION", CompareMethod.Binary) != 0)
                                    importMcr.Info.IVersion = value;
                                else if (Strings.InStr(1, key, "ILINK", CompareMethod.Binary) != 0)
                                    importMcr.Info.ILink = value;
                                else if (Strings.InStr(1, key, "ITREATMENT", CompareMethod.Binary) != 0)
                                    importMcr.Info.INaam = value;
                                else if (Strings.InStr(1, key, "IID", CompareMethod.Binary) != 0)
                                    importMcr.Info.IId = Conversions.ToLong(value);
                                else if (Strings.InStr(1, key, "IPOSITION", CompareMethod.Binary) != 0)
                                    importMcr.Info.IPosition = value;
                                else if (Strings.InStr(1, key, "IFACE", CompareMethod.Binary) != 0)
                                    importMcr.Info.IFace = Convert.ToInt32(value);
                                checked { ++lineIndex; }
                                currentLine = line[lineIndex];
                                firstChar = Strings.UCase(Strings.Mid(currentLine, 1, 1));
                            }
                            while (Operators.CompareString(firstChar, "I", false) == 0);
                            break;
                        // Consumes consecutive P lines into importMcr.ProfileProperties; these
                        // values feed no conversion in this method. Every numeric key goes through
                        // ChangeSeparator_String and Convert.ToSingle, so non-numeric text throws.
                        // Keys match only as spelled here, including PHEIGTH.
                        case "P":
                            do
                            {
                                parts = Strings.Split(currentLine, "=", -1, CompareMethod.Binary);
                                key = Strings.UCase(Strings.Trim(parts[0]));
                                value = Information.UBound(parts, 1) > 0 ? parts[1] : "";
                                if (Strings.InStr(1, key, "PPROFILE", CompareMethod.Binary) != 0)
                                    importMcr.ProfileProperties.PProfile = value;
                                else if (Strings.InStr(1, key, "PLENGTH", CompareMethod.Binary) != 0)
                                    importMcr.ProfileProperties.PLength = Convert.ToSingle(ZENVORIA_Functions.ChangeSeparator_String(value, decimalSymbol));
                                else if (Strings.InStr(1, key, "PWIDTH", CompareMethod.Binary) != 0)
                                    importMcr.ProfileProperties.PWidth = Convert.ToSingle(ZENVORIA_Functions.ChangeSeparator_String(value, decimalSymbol));
                                else if (Strings.InStr(1, key, "PHEIGTH", CompareMethod.Binary) != 0)
                                    importMcr.ProfileProperties.PHeight = Convert.ToSingle(ZENVORIA_Functions.ChangeSeparator_String(value, decimalSymbol));
                                else if (Strings.InStr(1, key, "PLHANGLE", CompareMethod.Binary) != 0)
                                    importMcr.ProfileProperties.PLHAngle = Convert.ToSingle(ZENVORIA_Functions.ChangeSeparator_String(value, decimalSymbol));
                                else if (Strings.InStr(1, key, "PLWANGLE", CompareMethod.Binary) != 0)
                                    importMcr.ProfileProperties.PLWAngle = Convert.ToSingle(ZENVORIA_Functions.ChangeSeparator_String(value, decimalSymbol));
                                else if (Strings.InStr(1, key, "PRHANGLE", CompareMethod.Binary) != 0)
                                    importMcr.ProfileProperties.PRHAngle = Convert.ToSingle(ZENVORIA_Functions.ChangeSeparator_String(value, decimalSymbol));
                                else if (Strings.InStr(1, key, "PRWANGLE", CompareMethod.Binary) != 0)
                                    importMcr.ProfileProperties.PRWAngle = Convert.ToSingle(ZENVORIA_Functions.ChangeSeparator_String(value, decimalSymbol));
                                checked { ++lineIndex; }
                                currentLine = line[lineIndex];
                                firstChar = Strings.UCase(Strings.Mid(currentLine, 1, 1));
                            }
                            while (Operators.CompareString(firstChar, "P", false) == 0);
                            break;
                        // Handles one reference-plane line. A plane is appended only when its
                        // number differs from the previous X line's number, and the count grows by
                        // one instead of taking that number. So X3 then X7 gives planes 1 and 2,
                        // and X1, X2, X1 gives three planes.
                        case "X":
                            parts = Strings.Split(currentLine, "=", -1, CompareMethod.Binary);
                            // Example: 'X12=W' gives Mid(2,2) = '12', which is numeric, so 12;
                            // 'X1=0' gives '1=', which is not numeric, so the single character '1'
                            // gives 1. A line without a digit after the X makes ToInteger throw.
                            planeNumber = Information.IsNumeric(Strings.Mid(currentLine, 2, 2)) ? Conversions.ToInteger(Strings.Mid(currentLine, 2, 2)) : Conversions.ToInteger(Strings.Mid(currentLine, 2, 1));
                            if (planeNumber != lastPlane)
                            {
                                lastPlane = planeNumber;
                                // CopyArray keeps the existing planes and adds one slot for the
                                // new count.
                                checked { ++importMcr.Aantal_Referentievlakken; }
                                importMcr.Referentievlak = (Type_ReferencePlane[])Utils.CopyArray(importMcr.Referentievlak, new Type_ReferencePlane[checked(importMcr.Aantal_Referentievlakken + 1)]);
                                importMcr.Referentievlak[importMcr.Aantal_Referentievlakken].Active = true;
                                // Choosing the FX formula: with XrefFromMacro the line's own text
                                // is kept. Otherwise the first plane takes MacroProperties.X when
                                // its text contains neither 'W' nor 'H' (case-sensitive), so '150'
                                // is replaced but 'W-20' is kept. value here is the untrimmed
                                // outer value.
                                if (XrefFromMacro)
                                    importMcr.Referentievlak[importMcr.Aantal_Referentievlakken].FX = value;
                                else if (importMcr.Aantal_Referentievlakken == 1 & Strings.InStr(value, "W", CompareMethod.Binary) == 0 & Strings.InStr(value, "H", CompareMethod.Binary) == 0)
                                    importMcr.Referentievlak[importMcr.Aantal_Referentievlakken].FX = MacroProperties.X;
                                else
                                    importMcr.Referentievlak[importMcr.Aantal_Referentievlakken].FX = value;
                                // X is computed here and computed again in the final loop from the
                                // same FX and ProfileProperties.
                                checkInput = Convert_Input_XRef(importMcr.Referentievlak[importMcr.Aantal_Referentievlakken].FX, ProfileProperties, 0, "WHL", false);
                                importMcr.Referentievlak[importMcr.Aantal_Referentievlakken].X = checkInput.Output;
                            }
                            // A trimmed key of three characters, such as 'X01', skips the four
                            // following lines plus this one, five lines in all. A two-character
                            // key such as 'X1' advances by one. Skipped lines are not parsed, and
                            // a repeated plane number also goes through this skip.
                            if (Strings.Len(Strings.Trim(parts[0])) == 3)
                            {
                                checked
                                {
                                    ++lineIndex;
                                    ++lineIndex;
                                    ++lineIndex;
                                    ++lineIndex;
                                }
                            }
                            checked { ++lineIndex; }
                            currentLine = line[lineIndex];
                            break;
                        // Consumes consecutive V lines. A line whose second character, or second
                        // and third characters, is not a digit is skipped. A new vector number
                        // sets Aantal_Referentiepijlen to that number, not to the count plus one,
                        // and resizes the array to the number plus one. So V1 then V3 leaves slot
                        // 2 default and inactive, and a lower number after a higher one shrinks
                        // the array to fit it.
                        case "V":
                            do
                            {
                                isNumbered = false;
                                if (Information.IsNumeric(Strings.Mid(currentLine, 2, 2)))
                                {
                                    vectorNumber = Conversions.ToInteger(Strings.Mid(currentLine, 2, 2));
                                    isNumbered = true;
                                }
                                else if (Information.IsNumeric(Strings.Mid(currentLine, 2, 1)))
                                {
                                    vectorNumber = Conversions.ToInteger(Strings.Mid(currentLine, 2, 1));
                                    isNumbered = true;
                                }
                                else
                                    isNumbered = false;
                                if (isNumbered)
                                {
                                    // The number is compared only with the previous line's, so the
                                    // keys of one vector need to be on consecutive lines. Going
                                    // back to a number resizes the array again; slots that still
                                    // fit keep their data, because CopyArray copies the existing
                                    // elements.
                                    if (vectorNumber != lastVector)
                                    {
                                        lastVector = vectorNumber;
                                        importMcr.Aantal_Referentiepijlen = vectorNumber;
                                        importMcr.Referentiepijl = (Type_TreatmentVector[])Utils.CopyArray(importMcr.Referentiepijl, new Type_TreatmentVector[checked(importMcr.Aantal_Referentiepijlen + 1)]);
                                        importMcr.Referentiepijl[importMcr.Aantal_Referentiepijlen].Active = true;
                                    }
                                    parts = Strings.Split(currentLine, "=", -1, CompareMethod.Binary);
                                    key = Strings.UCase(Strings.Trim(parts[0]));
                                    value = Information.UBound(parts, 1) > 0 ? Strings.Trim(parts[1]) : "";
                                    // The value is split on single spaces. The first token is the
                                    // formula FW, evaluated by Convert_WRef. When there are more
                                    // tokens, the last one becomes the correction FWCorr. Example:
                                    // 'W 5' gives FW 'W' and FWCorr '5', while 'W' alone gives
                                    // FWCorr '0' and WCorr 0. Middle tokens, as in 'W x 5', are
                                    // ignored.
                                    if (Strings.InStr(1, key, "WIDTH", CompareMethod.Binary) != 0)
                                    {
                                        valueParts = Strings.Split(value, " ", -1, CompareMethod.Binary);
                                        importMcr.Referentiepijl[importMcr.Aantal_Referentiepijlen].FW = valueParts[0];
                                        importMcr.Referentiepijl[importMcr.Aantal_Referentiepijlen].W = Convert_WRef(importMcr.Referentiepijl[importMcr.Aantal_Referentiepijlen].FW, ProfileProperties);
                                        if (Information.UBound(valueParts, 1) > 0)
                                        {
                                            importMcr.Referentiepijl[importMcr.Aantal_Referentiepijlen].FWCorr = valueParts[Information.UBound(valueParts, 1)];
                                            // IsNumeric picks the route. Text such as '5' is
                                            // parsed directly; anything else, such as a variable
                                            // expression, is evaluated by Convert_Input with the
                                            // macro variables and the 'XWHLV' argument.
                                            importMcr.Referentiepijl[importMcr.Aantal_Referentiepijlen].WCorr = Information.IsNumeric(valueParts[Information.UBound(valueParts, 1)]) ? Convert.ToSingle(ZENVORIA_Functions.ChangeSeparator_String(ZENVORIA_Functions.NotNull<string>(valueParts[Information.UBound(valueParts, 1)], "0"), decimalSymbol)) : Convert_Input(ProfileProperties, MacroProperties.Variables, valueParts[Information.UBound(valueParts, 1)], "XWHLV", 0.0f).Output;
                                        }
                                        else
                                        {
                                            importMcr.Referentiepijl[importMcr.Aantal_Referentiepijlen].FWCorr = "0";
                                            importMcr.Referentiepijl[importMcr.Aantal_Referentiepijlen].WCorr = 0.0f;
                                        }
                                    }
                                    else if (Strings.InStr(1, key, "HEIGHT", CompareMethod.Binary) != 0)
                                    {
                                        valueParts = Strings.Split(value, " ", -1, CompareMethod.Binary);
                                        importMcr.Referentiepijl[importMcr.Aantal_Referentiepijlen].FH = valueParts[0];
                                        importMcr.Referentiepijl[importMcr.Aantal_Referentiepijlen].H = Convert_HRef(importMcr.Referentiepijl[importMcr.Aantal_Referentiepijlen].FH, ProfileProperties);
                                        if (Information.UBound(valueParts, 1) > 0)
                                        {
                                            importMcr.Referentiepijl[importMcr.Aantal_Referentiepijlen].FHCorr = valueParts[Information.UBound(valueParts, 1)];
                                            importMcr.Referentiepijl[importMcr.Aantal_Referentiepijlen].HCorr = Information.IsNumeric(valueParts[Information.UBound(valueParts, 1)]) ? Convert.ToSingle(ZENVORIA_Functions.ChangeSeparator_String(valueParts[Information.UBound(valueParts, 1)], decimalSymbol)) : Convert_Input(ProfileProperties, MacroProperties.Variables, valueParts[Information.UBound(valueParts, 1)], "XWHLV", 0.0f).Output;
                                        }
                                        else
                                        {
                                            importMcr.Referentiepijl[importMcr.Aantal_Referentiepijlen].FHCorr = "0";
                                            importMcr.Referentiepijl[importMcr.Aantal_Referentiepijlen].HCorr = 0.0f;
                                        }
                                    }
                                    else if (Strings.InStr(1, key, "ANGLE", CompareMethod.Binary) != 0)
                                    {
                                        // The angle is normalised by at most one step in each
                                        // direction. So -30 becomes 330 and 360 becomes 0, but
                                        // -400 only becomes -40 and 725 becomes 365.
                                        importMcr.Referentiepijl[importMcr.Aantal_Referentiepijlen].Angle = Convert.ToSingle(ZENVORIA_Functions.ChangeSeparator_String(value, decimalSymbol));
                                        if (importMcr.Referentiepijl[importMcr.Aantal_Referentiepijlen].Angle < 0.0f)
                                            importMcr.Referentiepijl[importMcr.Aantal_Referentiepijlen].Angle += 360f;
                                        if (importMcr.Referentiepijl[importMcr.Aantal_Referentiepijlen].Angle >= 360.0f)
                                            importMcr.Referentiepijl[importMcr.Aantal_Referentiepijlen].Angle -= 360f;
                                    }
                                    else if (Strings.InStr(1, key, "FORMULA", CompareMethod.Binary) != 0)
                                    {
                                        // The text is stored as Conditions exactly as trimmed; it
                                        // is not evaluated here.
                                        importMcr.Referentiepijl[importMcr.Aantal_Referentiepijlen].Conditions = value;
                                    }
                                    else if (Strings.InStr(1, key, "DEPTHFROM", CompareMethod.Binary) != 0)
                                    {
                                        // The depth index comes from the key's last character: the
                                        // M that ends 'DEPTHFROM' means 1; otherwise the character
                                        // must be a digit. So 'V1DEPTHFROM3' gives 3, and
                                        // 'V1DEPTHFROM12' gives 2, because only one character is
                                        // read.
                                        depthIndex = Operators.CompareString(Strings.Right(key, 1), "M", false) == 0 ? 1 : Conversions.ToInteger(Strings.Right(key, 1));
                                        importMcr.Referentiepijl[importMcr.Aantal_Referentiepijlen].Number_Of_Depths = depthIndex;
                                        // Number_Of_Depths takes this index, and the table is
                                        // resized to index plus one. Rows added in rising order
                                        // keep the earlier rows, but a lower index after a higher
                                        // one shrinks the table.
                                        importMcr.Referentiepijl[importMcr.Aantal_Referentiepijlen].DepthTable = (Type_Macro_DepthTable[])Utils.CopyArray(importMcr.Referentiepijl[importMcr.Aantal_Referentiepijlen].DepthTable, new Type_Macro_DepthTable[checked(importMcr.Referentiepijl[importMcr.Aantal_Referentiepijlen].Number_Of_Depths + 1)]);
                                        // Every new depth row starts with Steps 1.
                                        importMcr.Referentiepijl[importMcr.Aantal_Referentiepijlen].DepthTable[depthIndex].Steps = 1;
                                        importMcr.Referentiepijl[importMcr.Aantal_Referentiepijlen].DepthTable[depthIndex].StartDepth = Convert.ToSingle(ZENVORIA_Functions.ChangeSeparator_String(value, decimalSymbol));
                                    }
                                    else if (Strings.InStr(1, key, "DEPTHTO", CompareMethod.Binary) != 0)
                                    {
                                        // DEPTHTO and FACTOR use the same last-character rule: a
                                        // trailing O or R means row 1. They write into DepthTable
                                        // without resizing it, so a DEPTHFROM line for that row or
                                        // a higher one must come first, or the index is out of
                                        // range.
                                        depthIndex = Operators.CompareString(Strings.Right(key, 1), "O", false) == 0 ? 1 : Conversions.ToInteger(Strings.Right(key, 1));
                                        importMcr.Referentiepijl[importMcr.Aantal_Referentiepijlen].DepthTable[depthIndex].EndDepth = Convert.ToSingle(ZENVORIA_Functions.ChangeSeparator_String(value, decimalSymbol));
                                    }
                                    else if (Strings.InStr(1, key, "FACTOR", CompareMethod.Binary) != 0)
                                    {
                                        depthIndex = Operators.CompareString(Strings.Right(key, 1), "R", false) == 0 ? 1 : Conversions.ToInteger(Strings.Right(key, 1));
                                        importMcr.Referentiepijl[importMcr.Aantal_Referentiepijlen].DepthTable[depthIndex].Factor = Convert.ToSingle(ZENVORIA_Functions.ChangeSeparator_String(value, decimalSymbol));
                                    }
                                    else if (Strings.InStr(1, key, "STEPDEPTH", CompareMethod.Binary) != 0)
                                        importMcr.Referentiepijl[importMcr.Aantal_Referentiepijlen].StepDepth = Convert.ToSingle(ZENVORIA_Functions.ChangeSeparator_String(value, decimalSymbol));
                                    // After each numbered line the reader advances by one, and the
                                    // do-while checks the new line's upper-cased first letter.
                                    checked { ++lineIndex; }
                                    currentLine = line[lineIndex];
                                    firstChar = Strings.UCase(Strings.Mid(currentLine, 1, 1));
                                }
                                else
                                {
                                    // An unnumbered V line is passed over without touching any
                                    // vector.
                                    checked { ++lineIndex; }
                                    currentLine = line[lineIndex];
                                    firstChar = Strings.UCase(Strings.Mid(currentLine, 1, 1));
                                }
                            }
                            while (Operators.CompareString(firstChar, "V", false) == 0);
                            break;
                        // Reads pattern blocks with a fixed layout: a header, three parameter
                        // lines, an optional PAR4 line, a start flag and an end flag. Optional
                        // MIRRORLAST, EVENNUMBER, ODDNUMBER and POSITION lines may follow, in that
                        // order. The parameter and flag lines are taken by position, so their own
                        // key text is not checked.
                        case "C":
                        case "F":
                            do
                            {
                                // Numbering works as in the V reader. The count is set to the
                                // pattern number and the array resized to the number plus one, and
                                // only a change from the previous header starts a new pattern.
                                if (Information.IsNumeric(Strings.Mid(currentLine, 2, 2)))
                                    patternNumber = Conversions.ToInteger(Strings.Mid(currentLine, 2, 2));
                                else
                                    patternNumber = Conversions.ToInteger(Strings.Mid(currentLine, 2, 1));
                                if (patternNumber != lastPattern)
                                {
                                    lastPattern = patternNumber;
                                    importMcr.Aantal_Patterns = patternNumber;
                                    importMcr.Pattern = (Type_Pattern[])Utils.CopyArray(importMcr.Pattern, new Type_Pattern[checked(importMcr.Aantal_Patterns + 1)]);
                                    importMcr.Pattern[importMcr.Aantal_Patterns].Active = true;
                                    // Type is the trimmed text after the first '='. For
                                    // 'C1=Linear', InStr gives 3, so Mid starts at 4 and takes 9-3
                                    // = 6 characters, 'Linear'. Without '=', InStr is 0 and the
                                    // whole line is taken.
                                    importMcr.Pattern[importMcr.Aantal_Patterns].Type = Strings.Trim(Strings.Mid(currentLine, checked(Strings.InStr(1, currentLine, "=", CompareMethod.Binary) + 1), checked(Strings.Len(currentLine) - Strings.InStr(1, currentLine, "=", CompareMethod.Binary))));
                                }
                                checked { ++lineIndex; }
                                currentLine = line[lineIndex];
                                // The text after '=' is extracted the same way, then each
                                // case-sensitive 'VAR' is replaced by 'V', so 'VAR2*3' becomes
                                // 'V2*3'. Convert_Input then evaluates it with 'XWHLV', and the
                                // final loop evaluates it again.
                                importMcr.Pattern[importMcr.Aantal_Patterns].FPar1 = Strings.Replace(Strings.Trim(Strings.Mid(currentLine, checked(Strings.InStr(1, currentLine, "=", CompareMethod.Binary) + 1), checked(Strings.Len(currentLine) - Strings.InStr(1, currentLine, "=", CompareMethod.Binary)))), "VAR", "V", 1, -1, CompareMethod.Binary);
                                importMcr.Pattern[importMcr.Aantal_Patterns].Par1 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Pattern[importMcr.Aantal_Patterns].FPar1, "XWHLV", 0.0f).Output;
                                checked { ++lineIndex; }
                                currentLine = line[lineIndex];
                                importMcr.Pattern[importMcr.Aantal_Patterns].FPar2 = Strings.Replace(Strings.Trim(Strings.Mid(currentLine, checked(Strings.InStr(1, currentLine, "=", CompareMethod.Binary) + 1), checked(Strings.Len(currentLine) - Strings.InStr(1, currentLine, "=", CompareMethod.Binary)))), "VAR", "V", 1, -1, CompareMethod.Binary);
                                importMcr.Pattern[importMcr.Aantal_Patterns].Par2 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Pattern[importMcr.Aantal_Patterns].FPar2, "XWHLV", 0.0f).Output;
                                checked { ++lineIndex; }
                                currentLine = line[lineIndex];
                                importMcr.Pattern[importMcr.Aantal_Patterns].FPar3 = Strings.Replace(Strings.Trim(Strings.Mid(currentLine, checked(Strings.InStr(1, currentLine, "=", CompareMethod.Binary) + 1), checked(Strings.Len(currentLine) - Strings.InStr(1, currentLine, "=", CompareMethod.Binary)))), "VAR", "V", 1, -1, CompareMethod.Binary);
                                importMcr.Pattern[importMcr.Aantal_Patterns].Par3 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Pattern[importMcr.Aantal_Patterns].FPar3, "XWHLV", 0.0f).Output;
                                checked { ++lineIndex; }
                                currentLine = line[lineIndex];
                                // The fourth parameter is recognised by 'PAR4' anywhere in the
                                // upper-cased line. Without that line, FPar4 keeps its default and
                                // the same line is read as the start flag.
                                if (Strings.InStr(1, Strings.UCase(currentLine), "PAR4", CompareMethod.Binary) > 0)
                                {
                                    importMcr.Pattern[importMcr.Aantal_Patterns].FPar4 = Strings.Replace(Strings.Trim(Strings.Mid(currentLine, checked(Strings.InStr(1, currentLine, "=", CompareMethod.Binary) + 1), checked(Strings.Len(currentLine) - Strings.InStr(1, currentLine, "=", CompareMethod.Binary)))), "VAR", "V", 1, -1, CompareMethod.Binary);
                                    importMcr.Pattern[importMcr.Aantal_Patterns].Par4 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Pattern[importMcr.Aantal_Patterns].FPar4, "XWHLV", 0.0f).Output;
                                    checked { ++lineIndex; }
                                    currentLine = line[lineIndex];
                                }
                                flagValue = Strings.Trim(Strings.Mid(currentLine, checked(Strings.InStr(1, currentLine, "=", CompareMethod.Binary) + 1), checked(Strings.Len(currentLine) - Strings.InStr(1, currentLine, "=", CompareMethod.Binary))));
                                // A flag is true only when its trimmed text is exactly '1'; 'true'
                                // or '01' give false.
                                importMcr.Pattern[importMcr.Aantal_Patterns].StartActive = Operators.CompareString(flagValue, "1", false) == 0;
                                checked { ++lineIndex; }
                                currentLine = line[lineIndex];
                                flagValue = Strings.Trim(Strings.Mid(currentLine, checked(Strings.InStr(1, currentLine, "=", CompareMethod.Binary) + 1), checked(Strings.Len(currentLine) - Strings.InStr(1, currentLine, "=", CompareMethod.Binary))));
                                importMcr.Pattern[importMcr.Aantal_Patterns].EndActive = Operators.CompareString(flagValue, "1", false) == 0;
                                checked { ++lineIndex; }
                                currentLine = line[lineIndex];
                                // Each optional line is tested on its key. When the line is
                                // missing, the field gets false (or 0) and the same line goes on
                                // to the next test. A matching key is read through parts[1], so
                                // its line needs an '='.
                                parts = Strings.Split(currentLine, "=", -1, CompareMethod.Binary);
                                if (Strings.InStr(1, Strings.UCase(parts[0]), "MIRRORLAST", CompareMethod.Binary) > 0)
                                {
                                    flagValue = Strings.Trim(parts[1]);
                                    importMcr.Pattern[importMcr.Aantal_Patterns].MirrorLast = Operators.CompareString(flagValue, "1", false) == 0;
                                    checked { ++lineIndex; }
                                    currentLine = line[lineIndex];
                                }
                                else
                                    importMcr.Pattern[importMcr.Aantal_Patterns].MirrorLast = false;
                                parts = Strings.Split(currentLine, "=", -1, CompareMethod.Binary);
                                if (Strings.InStr(1, Strings.UCase(parts[0]), "EVENNUMBER", CompareMethod.Binary) > 0)
                                {
                                    flagValue = Strings.Trim(parts[1]);
                                    importMcr.Pattern[importMcr.Aantal_Patterns].EvenNumber = Operators.CompareString(flagValue, "1", false) == 0;
                                    checked { ++lineIndex; }
                                    currentLine = line[lineIndex];
                                }
                                else
                                    importMcr.Pattern[importMcr.Aantal_Patterns].EvenNumber = false;
                                parts = Strings.Split(currentLine, "=", -1, CompareMethod.Binary);
                                if (Strings.InStr(1, Strings.UCase(parts[0]), "ODDNUMBER", CompareMethod.Binary) > 0)
                                {
                                    flagValue = Strings.Trim(parts[1]);
                                    importMcr.Pattern[importMcr.Aantal_Patterns].OddNumber = Operators.CompareString(flagValue, "1", false) == 0;
                                    checked { ++lineIndex; }
                                    currentLine = line[lineIndex];
                                }
                                else
                                    importMcr.Pattern[importMcr.Aantal_Patterns].OddNumber = false;
                                parts = Strings.Split(currentLine, "=", -1, CompareMethod.Binary);
                                if (Strings.InStr(1, Strings.UCase(parts[0]), "POSITION", CompareMethod.Binary) > 0)
                                {
                                    flagValue = Strings.Trim(parts[1]);
                                    // POSITION accepts only '0', '1' or '2'. Any other text, or a
                                    // missing line, gives 0.
                                    if (Operators.CompareString(flagValue, "0", false) == 0)
                                        importMcr.Pattern[importMcr.Aantal_Patterns].Position = 0;
                                    else if (Operators.CompareString(flagValue, "1", false) == 0)
                                        importMcr.Pattern[importMcr.Aantal_Patterns].Position = 1;
                                    else if (Operators.CompareString(flagValue, "2", false) == 0)
                                        importMcr.Pattern[importMcr.Aantal_Patterns].Position = 2;
                                    else
                                        importMcr.Pattern[importMcr.Aantal_Patterns].Position = 0;
                                    checked { ++lineIndex; }
                                    currentLine = line[lineIndex];
                                }
                                else
                                    importMcr.Pattern[importMcr.Aantal_Patterns].Position = 0;
                                // This letter is not upper-cased, unlike the outer dispatch. A
                                // lower-case c or f therefore ends this reader, and the outer
                                // switch, which does upper-case, starts the reader again for it.
                                firstChar = Strings.Mid(currentLine, 1, 1);
                            }
                            while (Operators.CompareString(firstChar, "C", false) == 0 | Operators.CompareString(firstChar, "F", false) == 0);
                            break;
                        // Each M section adds one treatment. treatmentType is the second character
                        // of the untrimmed, original-case outer key, so 'MH=...' gives 'H'; a
                        // lower-case second letter matches no case below and sets no Type. The
                        // section ends after the line whose trimmed, upper-cased key is exactly
                        // '-', and it leaves currentLine on the line that follows.
                        case "M":
                            checked { ++importMcr.Aantal_Bewerkingen; }
                            importMcr.Bewerking = (Type_Bewerking[])Utils.CopyArray(importMcr.Bewerking, new Type_Bewerking[checked(importMcr.Aantal_Bewerkingen + 1)]);
                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Actief = true;
                            treatmentType = Strings.Mid(key, 2, 1);
                            cylinderCount = 0;
                            do
                            {
                                parts = Strings.Split(currentLine, "=", -1, CompareMethod.Binary);
                                key = Strings.UCase(Strings.Trim(parts[0]));
                                value = Information.UBound(parts, 1) > 0 ? parts[1] : "";
                                switch (treatmentType)
                                {
                                    // Type is set again on every line of the section. DIAM,
                                    // CHAMFER and TAP keys are matched by containment, and Angle
                                    // is kept at 0.
                                    case "H":
                                        importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Type = "MH";
                                        if (Strings.InStr(1, key, "DIAM", CompareMethod.Binary) != 0)
                                        {
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar1 = value;
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par1 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar1, "WHL", 0.0f).Output;
                                        }
                                        else if (Strings.InStr(1, key, "CHAMFER", CompareMethod.Binary) != 0)
                                        {
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar2 = value;
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par2 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar2, "WHL", 0.0f).Output;
                                        }
                                        else if (Strings.InStr(1, key, "TAP", CompareMethod.Binary) != 0)
                                        {
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar3 = value;
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par3 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar3, "WHL", 0.0f).Output;
                                        }
                                        importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Angle = 0.0f;
                                        break;
                                    // Each of the four CYL keys increments cylinderCount; at 4 the
                                    // cylinder is written and the counter reset. Lines are
                                    // counted, not distinct keys, so a repeated key counts again
                                    // and completes the set with whatever the other three strings
                                    // hold.
                                    case "C":
                                        if (Strings.InStr(1, key, "CYLMAXDIAM", CompareMethod.Binary) != 0)
                                        {
                                            checked { ++cylinderCount; }
                                            cylMaxDiam = value;
                                        }
                                        else if (Strings.InStr(1, key, "CYLMINDIAM", CompareMethod.Binary) != 0)
                                        {
                                            checked { ++cylinderCount; }
                                            cylMinDiam = value;
                                        }
                                        else if (Strings.InStr(1, key, "CYLLENGTH", CompareMethod.Binary) != 0)
                                        {
                                            checked { ++cylinderCount; }
                                            cylLength = value;
                                        }
                                        else if (Strings.InStr(1, key, "CYLROTATION", CompareMethod.Binary) != 0)
                                        {
                                            checked { ++cylinderCount; }
                                            cylRotation = value;
                                        }
                                        if (cylinderCount == 4)
                                        {
                                            // With ConvertCylinder, the current entry becomes an
                                            // MH hole with diameter cylMaxDiam, and an MS entry is
                                            // appended within the same section. From then on
                                            // Aantal_Bewerkingen points at the MS entry, so every
                                            // later key line of the section writes to it.
                                            if (ConvertCylinder)
                                            {
                                                importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Type = "MH";
                                                importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par1 = Convert_Input(ProfileProperties, MacroProperties.Variables, cylMaxDiam, "WHL", 0.0f).Output;
                                                // FPar1 stores the computed number as text, because
                                                // the final loop evaluates Par1 again from FPar1,
                                                // not from cylMaxDiam.
                                                importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar1 = Conversions.ToString(importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par1);
                                                checked { ++importMcr.Aantal_Bewerkingen; }
                                                importMcr.Bewerking = (Type_Bewerking[])Utils.CopyArray(importMcr.Bewerking, new Type_Bewerking[checked(importMcr.Aantal_Bewerkingen + 1)]);
                                                importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Actief = true;
                                                importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Type = "MS";
                                                cylLengthValue = Convert_Input(ProfileProperties, MacroProperties.Variables, cylLength, "WHL", 0.0f).Output;
                                                maxDiamValue = Convert_Input(ProfileProperties, MacroProperties.Variables, cylMaxDiam, "WHL", 0.0f).Output;
                                                minDiamValue = Convert_Input(ProfileProperties, MacroProperties.Variables, cylMinDiam, "WHL", 0.0f).Output;
                                                // The MS length is cylLength - maxDiam +
                                                // sqrt((maxDiam/2)² - (minDiam/2)²) + 1. Example:
                                                // length 20, max 10, min 6 gives 20 - 10 + sqrt(25 -
                                                // 9) + 1 = 15. If minDiam is larger than maxDiam,
                                                // Math.Sqrt returns NaN.
                                                importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par1 = (float)(cylLengthValue - maxDiamValue + Math.Sqrt((double)(maxDiamValue / 2f * (maxDiamValue / 2f) - minDiamValue / 2f * (minDiamValue / 2f))) + 1.0);
                                                importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar1 = Conversions.ToString(importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par1);
                                                importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par2 = Convert_Input(ProfileProperties, MacroProperties.Variables, cylMinDiam, "WHL", 0.0f).Output;
                                                importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar2 = Conversions.ToString(importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par2);
                                                importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par3 = Convert_Input(ProfileProperties, MacroProperties.Variables, cylRotation, "WHL", 0.0f).Output;
                                                importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar3 = Conversions.ToString(importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par3);
                                            }
                                            else
                                            {
                                                // Without conversion, the four texts stay as
                                                // formulas in FPar1 to FPar4 in the order max
                                                // diameter, min diameter, length, rotation. Angle
                                                // takes the evaluated rotation.
                                                importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Type = "MC";
                                                importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar1 = cylMaxDiam;
                                                importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par1 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar1, "WHL", 0.0f).Output;
                                                importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar2 = cylMinDiam;
                                                importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par2 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar2, "WHL", 0.0f).Output;
                                                importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar3 = cylLength;
                                                importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par3 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar3, "WHL", 0.0f).Output;
                                                importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar4 = cylRotation;
                                                importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par4 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar4, "WHL", 0.0f).Output;
                                                importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Angle = importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par4;
                                            }
                                            // Resetting means a second cylinder in the same
                                            // section needs four more CYL lines.
                                            cylinderCount = 0;
                                        }
                                        break;
                                    // Angle is copied from Par4 on every line of the section. So
                                    // it ends as the rotation once a ROTATION line has been read,
                                    // however the keys are ordered.
                                    case "R":
                                        importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Type = "MR";
                                        if (Strings.InStr(1, key, "LENGTH", CompareMethod.Binary) != 0)
                                        {
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar1 = value;
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par1 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar1, "WHL", 0.0f).Output;
                                        }
                                        else if (Strings.InStr(1, key, "HEIGTH", CompareMethod.Binary) != 0)
                                        {
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar2 = value;
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par2 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar2, "WHL", 0.0f).Output;
                                        }
                                        else if (Strings.InStr(1, key, "RADIUS", CompareMethod.Binary) != 0)
                                        {
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar3 = value;
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par3 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar3, "WHL", 0.0f).Output;
                                        }
                                        else if (Strings.InStr(1, key, "ROTATION", CompareMethod.Binary) != 0)
                                        {
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar4 = value;
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par4 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar4, "WHL", 0.0f).Output;
                                        }
                                        importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Angle = importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par4;
                                        break;
                                    // Works like the R case with three parameters: ROTATION goes
                                    // to Par3, and Angle follows Par3 on every line.
                                    case "S":
                                        importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Type = "MS";
                                        if (Strings.InStr(1, key, "LENGTH", CompareMethod.Binary) != 0)
                                        {
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar1 = value;
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par1 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar1, "WHL", 0.0f).Output;
                                        }
                                        else if (Strings.InStr(1, key, "HEIGTH", CompareMethod.Binary) != 0)
                                        {
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar2 = value;
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par2 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar2, "WHL", 0.0f).Output;
                                        }
                                        else if (Strings.InStr(1, key, "ROTATION", CompareMethod.Binary) != 0)
                                        {
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar3 = value;
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par3 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar3, "WHL", 0.0f).Output;
                                        }
                                        importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Angle = importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par3;
                                        break;
                                    // ANGLE is evaluated with 'A' and the other keys with 'WHL'.
                                    // DEPTH is checked first, so a key containing both DEPTH and
                                    // TYPE counts as DEPTH.
                                    case "B":
                                        importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Type = "MB";
                                        if (Strings.InStr(1, key, "DEPTH", CompareMethod.Binary) != 0)
                                        {
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar1 = value;
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par1 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar1, "WHL", 0.0f).Output;
                                        }
                                        else if (Strings.InStr(1, key, "ANGLE", CompareMethod.Binary) != 0)
                                        {
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar2 = value;
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par2 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar2, "A", 0.0f).Output;
                                        }
                                        else if (Strings.InStr(1, key, "TYPE", CompareMethod.Binary) != 0)
                                        {
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar3 = value;
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par3 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar3, "WHL", 0.0f).Output;
                                        }
                                        break;
                                    // Only this case trims the values before storing them. The
                                    // ANGLE key uses 'A' and the other keys use 'WHL'.
                                    case "N":
                                        importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Type = "MN";
                                        if (Strings.InStr(1, key, "MNOTCHDEPTH", CompareMethod.Binary) != 0)
                                        {
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar1 = Strings.Trim(value);
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par1 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar1, "WHL", 0.0f).Output;
                                        }
                                        else if (Strings.InStr(1, key, "MNOTCHANGLE", CompareMethod.Binary) != 0)
                                        {
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar2 = Strings.Trim(value);
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par2 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar2, "A", 0.0f).Output;
                                        }
                                        else if (Strings.InStr(1, key, "MNOTCHSAWINGS", CompareMethod.Binary) != 0)
                                        {
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar3 = Strings.Trim(value);
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par3 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar3, "WHL", 0.0f).Output;
                                        }
                                        break;
                                    // The only type that fills FPar5 here. The final loop
                                    // evaluates Par3 and Par4 with 'WHL', even though this reader
                                    // uses 'A' for them.
                                    case "2":
                                        importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Type = "M2";
                                        if (Strings.InStr(1, key, "MNOTCHDEPTH", CompareMethod.Binary) != 0)
                                        {
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar1 = value;
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par1 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar1, "WHL", 0.0f).Output;
                                        }
                                        else if ((Strings.InStr(1, key, "MNOTCHANGLE", CompareMethod.Binary) & ~Strings.InStr(1, key, "MNOTCHANGLEVER", CompareMethod.Binary) & ~Strings.InStr(1, key, "MNOTCHANGLEHOR", CompareMethod.Binary)) != 0)
                                        {
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar2 = value;
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par2 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar2, "A", 0.0f).Output;
                                        }
                                        else if (Strings.InStr(1, key, "MNOTCHANGLEVER", CompareMethod.Binary) != 0)
                                        {
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar3 = value;
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par3 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar3, "A", 0.0f).Output;
                                        }
                                        else if (Strings.InStr(1, key, "MNOTCHANGLEHOR", CompareMethod.Binary) != 0)
                                        {
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar4 = value;
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par4 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar4, "A", 0.0f).Output;
                                        }
                                        else if (Strings.InStr(1, key, "MNOTCHSAWINGS", CompareMethod.Binary) != 0)
                                        {
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar5 = value;
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par5 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar5, "WHL", 0.0f).Output;
                                        }
                                        break;
                                    // The keys are matched by containment in the order shown.
                                    // MPROTECTEDEND is evaluated with 'A' and the others with
                                    // 'WHL'.
                                    case "P":
                                        importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Type = "MP";
                                        if (Strings.InStr(1, key, "MPROTECTEDBEGIN", CompareMethod.Binary) != 0)
                                        {
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar1 = value;
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par1 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar1, "WHL", 0.0f).Output;
                                        }
                                        else if (Strings.InStr(1, key, "MPROTECTEDEND", CompareMethod.Binary) != 0)
                                        {
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar2 = value;
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par2 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar2, "A", 0.0f).Output;
                                        }
                                        else if (Strings.InStr(1, key, "MWARNING", CompareMethod.Binary) != 0)
                                        {
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar3 = value;
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par3 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar3, "WHL", 0.0f).Output;
                                        }
                                        else if (Strings.InStr(1, key, "MSIDES", CompareMethod.Binary) != 0)
                                        {
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar4 = value;
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par4 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FPar4, "WHL", 0.0f).Output;
                                        }
                                        break;
                                    // Only the MEXTERN text is kept, as ExternalMacro; nothing is
                                    // evaluated.
                                    case "E":
                                        importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Type = "ME";
                                        if (Strings.InStr(1, key, "MEXTERN", CompareMethod.Binary) != 0)
                                            importMcr.Bewerking[importMcr.Aantal_Bewerkingen].ExternalMacro = value;
                                        break;
                                }
                                // An X-prefixed key links the treatment to a plane, with the
                                // number read as in the X reader, and resets Pattern to -1. So an
                                // X key after an F or C key drops the pattern link. The value is
                                // kept as FXCorr, and XCorr is that value evaluated with 'VA' and
                                // rounded to 2 decimals.
                                if (Operators.CompareString(Strings.Left(key, 1), "X", false) == 0)
                                {
                                    importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Referentievlak = Information.IsNumeric(Strings.Mid(key, 2, 2)) ? Conversions.ToInteger(Strings.Mid(key, 2, 2)) : Conversions.ToInteger(Strings.Mid(key, 2, 1));
                                    importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FXCorr = value;
                                    importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Pattern = -1;
                                    importMcr.Bewerking[importMcr.Aantal_Bewerkingen].XCorr = (float)Math.Round(Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FXCorr, "VA", 0.0f).Output, 2);
                                    if (Operators.CompareString(treatmentType, "C", false) == 0 & ConvertCylinder)
                                    {
                                        importMcr.Bewerking[checked(importMcr.Aantal_Bewerkingen - 1)].Referentievlak = importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Referentievlak;
                                        importMcr.Bewerking[checked(importMcr.Aantal_Bewerkingen - 1)].FXCorr = importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FXCorr;
                                        importMcr.Bewerking[checked(importMcr.Aantal_Bewerkingen - 1)].Pattern = importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Pattern;
                                        importMcr.Bewerking[checked(importMcr.Aantal_Bewerkingen - 1)].XCorr = importMcr.Bewerking[importMcr.Aantal_Bewerkingen].XCorr;
                                        importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FXCorr = Conversions.ToString(importMcr.Bewerking[importMcr.Aantal_Bewerkingen].XCorr + (Conversions.ToDouble(cylLength) - Conversions.ToDouble(cylMaxDiam) / 2.0 - importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par1 / 2f) * Math.Cos(importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Par3 * (Math.PI / 180.0)));
                                        importMcr.Bewerking[importMcr.Aantal_Bewerkingen].XCorr = Conversions.ToSingle(importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FXCorr);
                                    }
                                }
                                // An F- or C-prefixed key links the treatment to a pattern number,
                                // read the same way, and sets FXCorr and XCorr from the value.
                                // Unlike the X branch, it leaves Referentievlak as it was.
                                if (Operators.CompareString(Strings.Left(key, 1), "F", false) == 0 | Operators.CompareString(Strings.Left(key, 1), "C", false) == 0)
                                {
                                    importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Pattern = Information.IsNumeric(Strings.Mid(key, 2, 2)) ? Conversions.ToInteger(Strings.Mid(key, 2, 2)) : Conversions.ToInteger(Strings.Mid(key, 2, 1));
                                    importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FXCorr = value;
                                    importMcr.Bewerking[importMcr.Aantal_Bewerkingen].XCorr = (float)Math.Round(Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FXCorr, "VA", 0.0f).Output, 2);
                                    if (Operators.CompareString(treatmentType, "C", false) == 0 & ConvertCylinder)
                                    {
                                        importMcr.Bewerking[checked(importMcr.Aantal_Bewerkingen - 1)].Pattern = importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Pattern;
                                        importMcr.Bewerking[checked(importMcr.Aantal_Bewerkingen - 1)].FXCorr = importMcr.Bewerking[importMcr.Aantal_Bewerkingen].FXCorr;
                                        importMcr.Bewerking[checked(importMcr.Aantal_Bewerkingen - 1)].XCorr = importMcr.Bewerking[importMcr.Aantal_Bewerkingen].XCorr;
                                    }
                                }
                                // The stored vector number is later used as an index into the
                                // vector array, so it must lie between 0 and
                                // Aantal_Referentiepijlen.
                                if (Operators.CompareString(Strings.Left(key, 1), "V", false) == 0)
                                {
                                    importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Referentiepijl = Information.IsNumeric(Strings.Mid(key, 2, 2)) ? Conversions.ToInteger(Strings.Mid(key, 2, 2)) : Conversions.ToInteger(Strings.Mid(key, 2, 1));
                                    if (Operators.CompareString(treatmentType, "C", false) == 0 & ConvertCylinder)
                                        importMcr.Bewerking[checked(importMcr.Aantal_Bewerkingen - 1)].Referentiepijl = importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Referentiepijl;
                                }
                                // These keys are compared exactly against the trimmed, upper-cased
                                // key, while their values are untrimmed. The VB Conversions calls
                                // throw on text they cannot convert, and MFACTOR does not pass
                                // through ChangeSeparator_String.
                                if (Operators.CompareString(key, "MTOOL", false) == 0)
                                    importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Tool = value;
                                if (Operators.CompareString(key, "MSENSE", false) == 0)
                                    importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Sense = Conversions.ToByte(value);
                                if (Operators.CompareString(key, "MFACTOR", false) == 0)
                                    importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Factor = Conversions.ToSingle(value);
                                if (Operators.CompareString(key, "MBROACH", false) == 0)
                                    importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Broach = Conversions.ToBoolean(value);
                                if (Operators.CompareString(key, "MGROUP", false) == 0)
                                    importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Group = Conversions.ToInteger(value);
                                if (Operators.CompareString(key, "MPRIORITY", false) == 0)
                                    importMcr.Bewerking[importMcr.Aantal_Bewerkingen].Priority = Conversions.ToInteger(value);
                                // The loop condition tests the key of the line just handled, so
                                // the '-' line itself goes through the body before the section
                                // ends.
                                checked { ++lineIndex; }
                                currentLine = line[lineIndex];
                            }
                            while (Operators.CompareString(key, "-", false) != 0);
                            break;
                        default:
                            // A line whose first letter starts no section, a blank line included,
                            // is skipped.
                            checked { ++lineIndex; }
                            currentLine = line[lineIndex];
                            break;
                    }
                }
                while (lineIndex < Information.UBound(line, 1));
                // From here on, the stored texts are evaluated again with the same
                // ProfileProperties and Variables. Each plane's X is recomputed from FX.
                int planeCount = importMcr.Aantal_Referentievlakken;
                for (int index = 1; index <= planeCount; index = checked(index + 1))
                {
                    checkInput = Convert_Input_XRef(importMcr.Referentievlak[index].FX, ProfileProperties, 0, "WHL", false);
                    importMcr.Referentievlak[index].X = checkInput.Output;
                }
                // Pattern parameters are evaluated again from FPar1 to FPar4; this includes FPar4
                // for blocks that had no PAR4 line.
                int patternCount = importMcr.Aantal_Patterns;
                for (int index = 1; index <= patternCount; index = checked(index + 1))
                {
                    importMcr.Pattern[index].Par1 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Pattern[index].FPar1, "XWHLV", 0.0f).Output;
                    importMcr.Pattern[index].Par2 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Pattern[index].FPar2, "XWHLV", 0.0f).Output;
                    importMcr.Pattern[index].Par3 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Pattern[index].FPar3, "XWHLV", 0.0f).Output;
                    importMcr.Pattern[index].Par4 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Pattern[index].FPar4, "XWHLV", 0.0f).Output;
                }
                // Vector widths, heights and corrections are evaluated again from their texts.
                // Numbering gaps, such as slot 2 after V1 and V3, are included in the loop with
                // their default texts.
                int vectorCount = importMcr.Aantal_Referentiepijlen;
                for (int index = 1; index <= vectorCount; index = checked(index + 1))
                {
                    importMcr.Referentiepijl[index].W = Convert_WRef(importMcr.Referentiepijl[index].FW, ProfileProperties);
                    importMcr.Referentiepijl[index].H = Convert_HRef(importMcr.Referentiepijl[index].FH, ProfileProperties);
                    if (Information.IsNumeric(importMcr.Referentiepijl[index].FWCorr))
                        importMcr.Referentiepijl[index].WCorr = Convert.ToSingle(ZENVORIA_Functions.ChangeSeparator_String(ZENVORIA_Functions.NotNull<string>(importMcr.Referentiepijl[index].FWCorr, "0"), decimalSymbol));
                    else
                        importMcr.Referentiepijl[index].WCorr = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Referentiepijl[index].FWCorr, "XWHLV", 0.0f).Output;
                    if (Information.IsNumeric(importMcr.Referentiepijl[index].FHCorr))
                        importMcr.Referentiepijl[index].HCorr = Convert.ToSingle(ZENVORIA_Functions.ChangeSeparator_String(ZENVORIA_Functions.NotNull<string>(importMcr.Referentiepijl[index].FHCorr, "0"), decimalSymbol));
                    else
                        importMcr.Referentiepijl[index].HCorr = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Referentiepijl[index].FHCorr, "XWHLV", 0.0f).Output;
                }
                // Treatments get their final values here, and some arguments differ from the
                // section readers. Par1 uses 'VWHL' instead of 'WHL'. Par2 always uses 'A' with
                // the Angle of the vector named by Referentiepijl. Par3 to Par5 use 'WHL' even
                // where a reader used 'A'.
                int treatmentCount = importMcr.Aantal_Bewerkingen;
                for (int index = 1; index <= treatmentCount; index = checked(index + 1))
                {
                    importMcr.Bewerking[index].XCorr = (float)Math.Round(Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[index].FXCorr, "VA", 0.0f).Output, 2);
                    importMcr.Bewerking[index].Par1 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[index].FPar1, "VWHL", 0.0f).Output;
                    // Example: a treatment with a V2 key whose vector was given ANGLE=-30 passes
                    // 330 as the last argument.
                    importMcr.Bewerking[index].Par2 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[index].FPar2, "A", importMcr.Referentiepijl[importMcr.Bewerking[index].Referentiepijl].Angle).Output;
                    importMcr.Bewerking[index].Par3 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[index].FPar3, "WHL", 0.0f).Output;
                    importMcr.Bewerking[index].Par4 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[index].FPar4, "WHL", 0.0f).Output;
                    importMcr.Bewerking[index].Par5 = Convert_Input(ProfileProperties, MacroProperties.Variables, importMcr.Bewerking[index].FPar5, "WHL", 0.0f).Output;
                }
            }
            else
                Interaction.MsgBox((object)"License incorrect!", MsgBoxStyle.OkOnly, (object)null);
            // Returned on both paths. After a license mismatch the object holds only the defaults
            // it was constructed with.
            return importMcr;
        }
    }
}
