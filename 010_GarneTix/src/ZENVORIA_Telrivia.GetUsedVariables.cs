/*
 * Scans macro text lines and marks which variables their parameter text refers to, returning the
 * variables structure with the Used flags and Ids filled in. Only lines starting with X, V, C or M
 * that contain "=" and whose key is not MTOOL are examined, and only the text after the first "="
 * is searched. The fixed fields V0 to V9 and IO are matched as plain substrings. Entries of the V
 * array are matched with a rule that stops a single-digit name from matching inside a longer one.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using GarneTix;

namespace GarneTix
{
    public partial class ZENVORIA_Telrivia
    {

        /// <summary>
        /// Marks which machine variables (V0 to the last V) and IO references are used in the parameters of the macro lines.
        /// </summary>
        private static ZENVORIA_Telrivia.Type_Variables Get_UsedVariables(string[] line, ZENVORIA_Telrivia.Type_Variables Variables)
        {
            // Variable Declaration
            int i, j, N;
            string vv;
            string[] resultA;
            string myString;

            // Initialize Used

            ZENVORIA_Telrivia.Type_Variables Temp_Vars = Variables; // For these MachineSettings, I need the structure
            // The Id and Used values of V0 to V9 are reset on every call, while IO.Used is not
            // cleared here and keeps whatever value came in unless a line sets it.
            Temp_Vars.V0.Id = 0;
            Temp_Vars.V1.Id = 1;
            Temp_Vars.V2.Id = 2;
            Temp_Vars.V3.Id = 3;
            Temp_Vars.V4.Id = 4;
            Temp_Vars.V5.Id = 5;
            Temp_Vars.V6.Id = 6;
            Temp_Vars.V7.Id = 7;
            Temp_Vars.V8.Id = 8;
            Temp_Vars.V9.Id = 9;
            Temp_Vars.V0.Used = false;
            Temp_Vars.V1.Used = false;
            Temp_Vars.V2.Used = false;
            Temp_Vars.V3.Used = false;
            Temp_Vars.V4.Used = false;
            Temp_Vars.V5.Used = false;
            Temp_Vars.V6.Used = false;
            Temp_Vars.V7.Used = false;
            Temp_Vars.V8.Used = false;
            Temp_Vars.V9.Used = false;

            // Lines 1 to the last are scanned; entry 0 of the array is never checked, and an empty
            // last entry after a final line break is skipped.
            for (i = 1; i <= Information.UBound(line, 1); i++)
            {
                // Null or empty entries are passed over without being split.
                if (!string.IsNullOrEmpty(line[i]))
                {
                    // The comparison is case-sensitive, so a line starting with lowercase "x" is
                    // ignored.
                    myString = Strings.Left(line[i].ToString(), 1);
                    if (Operators.CompareString(myString, "X", false) == 0 | Operators.CompareString(myString, "V", false) == 0 | Operators.CompareString(myString, "C", false) == 0 | Operators.CompareString(myString, "M", false) == 0)
                    {
                        // Only resultA[1], the text between the first and a possible second "=",
                        // is searched below.
                        resultA = Strings.Split(line[i].ToString(), "=", -1, Microsoft.VisualBasic.CompareMethod.Binary);
                        // A line with no "=" gives UBound 0 and is skipped, as is any line whose
                        // trimmed key is exactly MTOOL.
                        if (Information.UBound(resultA, 1) > 0 & Operators.CompareString(Strings.Trim(resultA[0]), "MTOOL", false) != 0)
                        {
                            // see if V0 to V9 or IO are in the parameters of the macro
                            if (Strings.InStr(resultA[1], "IO:", CompareMethod.Binary) != 0) Temp_Vars.IO.Used = true;
                            // These are plain substring tests, so "V12" also sets V1.Used, because
                            // "V1" occurs in it.
                            if (Strings.InStr(resultA[1], "V0", CompareMethod.Binary) != 0) Temp_Vars.V0.Used = true;
                            if (Strings.InStr(resultA[1], "V1", CompareMethod.Binary) != 0) Temp_Vars.V1.Used = true;
                            if (Strings.InStr(resultA[1], "V2", CompareMethod.Binary) != 0) Temp_Vars.V2.Used = true;
                            if (Strings.InStr(resultA[1], "V3", CompareMethod.Binary) != 0) Temp_Vars.V3.Used = true;
                            if (Strings.InStr(resultA[1], "V4", CompareMethod.Binary) != 0) Temp_Vars.V4.Used = true;
                            if (Strings.InStr(resultA[1], "V5", CompareMethod.Binary) != 0) Temp_Vars.V5.Used = true;
                            if (Strings.InStr(resultA[1], "V6", CompareMethod.Binary) != 0) Temp_Vars.V6.Used = true;
                            if (Strings.InStr(resultA[1], "V7", CompareMethod.Binary) != 0) Temp_Vars.V7.Used = true;
                            if (Strings.InStr(resultA[1], "V8", CompareMethod.Binary) != 0) Temp_Vars.V8.Used = true;
                            if (Strings.InStr(resultA[1], "V9", CompareMethod.Binary) != 0) Temp_Vars.V9.Used = true;
                            // see if machine variables are used for V0 to End
                            if (Variables.V is object)
                            {
                                // The array is split into single-digit indices, checked with the
                                // trailing-digit rule, and indices 10 and up, checked by
                                // substring. With UBound 5, j runs from 0 to 5 and the second loop
                                // runs from 10 to 9, which does nothing. With UBound 15, j runs
                                // from 0 to 9, then from 10 to 15. An empty array gives start -1,
                                // so neither loop runs.
                                int UBound_V = Information.UBound(Variables.V, 1);
                                int start; int End;
                                if (UBound_V < 10)
                                {
                                    start = UBound_V;
                                    End = 9;
                                }
                                else
                                {
                                    start = 9;
                                    End = UBound_V;
                                }
                                for (j = 0; j <= start; j++)
                                {
                                    Temp_Vars.V[j].Id = j;
                                    N = Strings.InStr(resultA[1], "V" + j, CompareMethod.Binary);
                                    while (N > 0)
                                    {
                                        bool followedByDigit = false;
                                        // Mid takes the match plus the next character and returns
                                        // fewer characters at the end of the text, so "V1" at the
                                        // very end yields "V1" and counts.
                                        vv = Strings.Mid(resultA[1], N, 3);
                                        for (int NN = 0; NN <= 9; NN++)
                                        {
                                            // If the match is followed by another digit, it names
                                            // a two-digit variable and does not count. For
                                            // example, "V12" does not set V[1], because
                                            // "V1" + "2" is found.
                                            if (Strings.InStr(vv, "V" + j + NN, CompareMethod.Binary) != 0)
                                            {
                                                followedByDigit = true;
                                            }
                                        }
                                        if (!followedByDigit)
                                        {
                                            Temp_Vars.V[j].Used = true;
                                        }
                                        // The search restarts one character after the last match,
                                        // so for "V12+V1" the first hit at 1 is rejected and the
                                        // second hit at 5 marks V[1].
                                        N = Strings.InStr(N + 1, resultA[1], "V" + j, CompareMethod.Binary);
                                    }
                                }

                                for (j = 10; j <= End; j++)
                                {
                                    Temp_Vars.V[j].Id = j;
                                    // No trailing-digit check is made here, so with End at least
                                    // 10, "V105" marks V[10].
                                    N = Strings.InStr(resultA[1], "V" + j, CompareMethod.Binary);
                                    if (N > 0)
                                    {
                                        Temp_Vars.V[j].Used = true;
                                    }

                                }
                            }
                        }
                    }
                }
            }

            // Each Used flag is only ever set to true inside the loop, so a flag stays true once
            // any scanned line refers to that variable.
            return Temp_Vars;
        }
    }
}
