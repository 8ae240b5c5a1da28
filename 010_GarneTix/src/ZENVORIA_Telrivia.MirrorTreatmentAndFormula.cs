/*
 * Rewrites machining data when a profile is mirrored or rotated to another position:
 * reference-plane X formulas, treatment parameters and treatment-vector W/H formulas. The mirror
 * methods act only on positions -1, 1, 2, 5 and 6, while the vector rotation uses positions 0 to 7
 * with its own meanings. Mirror_Treatment hands each X correction to Mirror_FXCorr, which
 * normalizes text through Remove_Brackets and SkipSpaces before negating it and swapping
 * left/right terms. Every method works on its argument and return value only, with no shared
 * fields, and reads the system decimal symbol per call so that numbers in formula strings parse.
 * The remaining members write macros to XML with XmlSerializer and read one action blob from a
 * SQLite database.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using Microsoft.VisualBasic;
using System.Xml.Serialization;

namespace GarneTix {
    public partial class ZENVORIA_Telrivia {
        /// <summary>
        /// For positions -1, 1, 2, 5 and 6, rewrites FX so that it measures the same point from the
        /// opposite end of the length L. Any other position returns the plane unchanged. Formulas
        /// beginning with LH, RH, LW or RW are only trimmed, not mirrored.
        /// </summary>
        private static Type_ReferencePlane Mirror_ReferencePlane(Type_ReferencePlane ReferencePlane, int Profielstand) //REFERENTIEVLAK
        {
            string temp;
            float temp_double;
            // Numbers inside the formula are parsed with the system decimal symbol.
            string Dec_Sep = ZENVORIA_Functions.Get_DecimalSymbol();

            switch (Profielstand) {
                case -1: 
                case 1: 
                case 2: 
                case 5: 
                case 6:
                    temp = Strings.Trim(ReferencePlane.FX);
                    // Only the first two characters are checked, so a formula such as "100+LH"
                    // still takes the mirroring path below.
                    if ( Strings.Mid(temp, 1, 2) != "LH" &  Strings.Mid(temp, 1, 2) != "RH" & Strings.Mid(temp, 1, 2) != "LW" & Strings.Mid(temp, 1, 2) != "RW") {
                        if (Strings.Mid(temp, 1, 1) == "L") {
                            // A lone "L" marks the far end, so after mirroring it becomes 0.
                            if (Strings.Len(temp) == 1) {
                                temp = Convert.ToString(0);
                            } else if (Strings.Mid(temp, 2, 1) == "/") {
                                // For "L/x" the point lies at L/x from the start, so from the
                                // other end it lies at L - L/x, which is L divided by x/(x-1).
                                // Example: "L/4" gives 4/3, so the result is "L/1.3333334". The
                                // value is not rounded here, unlike the W/H ratios. Applying the
                                // mapping twice returns x.
                                temp_double = ZENVORIA_Functions.ChangeSeparator_Single(Strings.Mid(temp, 3, Strings.Len(temp) - 2), Dec_Sep);
                                temp_double = temp_double / (temp_double - 1);
                                temp = "L/" + Convert.ToString(temp_double);
                            } else {
                                // Drops the first two characters, so "L-300" becomes "300". The
                                // second character is not checked, so "L+5" also becomes "5".
                                temp = Strings.Mid(temp, 3, Strings.Len(temp) - 2);
                            }
                        } else {
                            // A plain distance from the start becomes a distance from the end.
                            // Example: "300" becomes "L-300", which the branch above turns back
                            // into "300".
                            temp = "L-" + temp;
                        }
                    }
                    // The trimmed text is stored even when no mirroring applied.
                    ReferencePlane.FX = temp;
                    break;
            }

            return ReferencePlane;
        }

        /// <summary>
        /// For positions -1, 1, 2, 5 and 6, mirrors one treatment according to its Type code. Angle
        /// parameters are turned by 180 degrees, and for position -1 they are also reflected. The
        /// numeric ParN and its text form FParN are kept in step. Most types also mirror FXCorr
        /// through Mirror_FXCorr. Other positions return the treatment unchanged.
        /// </summary>
        private Type_Bewerking Mirror_Treatment(Type_Bewerking Treatment, int ProfilePosition) {
            float temp;

            switch (ProfilePosition) {
                case -1: 
                case 1: 
                case 2: 
                case 5: 
                case 6:
                    //profielstand van 180 graden naar beneden kantelen
                    switch (Treatment.Type) {
                        case "MH": //Milling base string
                            // MH changes only its X correction; its parameters stay as they are.
                            Treatment.FXCorr = Mirror_FXCorr(Treatment.FXCorr, ProfilePosition);
                            break;
                        case "MC": //Mortise
                            //parameter 4 wijzigt alleen bij profielstand -1:
                            if (ProfilePosition == -1) {
                                // Reflection for -1 and plain half turn otherwise. Example with
                                // Par4 = 30: position -1 gives 150, position 1 gives 210.
                                Treatment.Par4 = -Treatment.Par4 + 180;
                            } else {
                                Treatment.Par4 = Treatment.Par4 + 180;
                            }
                            // Only one wrap is applied and only downward. Par4 = 270 at position 1
                            // gives 450 and then 90. At position -1 it gives -90, which is kept
                            // negative.
                            if (Treatment.Par4 >= 360) {
                                Treatment.Par4 = Treatment.Par4 - 360;
                            }
                            Treatment.FPar4 = Convert.ToString(Treatment.Par4);
                            Treatment.FXCorr = Mirror_FXCorr(Treatment.FXCorr, ProfilePosition);
                            break;
                        case "MR": //Hole pattern positioning
                            //parameter 4 wijzigt alleen bij profielstand -1:
                            if (ProfilePosition == -1) {
                                Treatment.Par4 = -Treatment.Par4 + 180;
                            } else {
                                Treatment.Par4 = Treatment.Par4 + 180;
                            }
                            if (Treatment.Par4 >= 360) {
                                Treatment.Par4 = Treatment.Par4 - 360;
                            }
                            // The textual values "A" and "-A" are kept as written; only a numeric
                            // FPar4 is refreshed from Par4.
                            if (Treatment.FPar4 != "A" && Treatment.FPar4 != "-A") {
                                Treatment.FPar4 = Convert.ToString(Treatment.Par4);
                            }
                            Treatment.FXCorr = Mirror_FXCorr(Treatment.FXCorr, ProfilePosition);
                            break;
                        case "MS":
                            //parameter 3 wijzigt bij ALLE profielstanden:
                            if (ProfilePosition == -1) {
                                // Both branches add 180, so for MS every listed position gives the
                                // same result. Example: Par3 = 200 gives 380, which wraps to 20.
                                Treatment.Par3 = Treatment.Par3 + 180;
                            } else {
                                Treatment.Par3 = Treatment.Par3 + 180;
                            }
                            if (Treatment.Par3 >= 360) {
                                Treatment.Par3 = Treatment.Par3 - 360;
                            }
                            if (Treatment.FPar3 != "A" && Treatment.FPar3 != "-A") {
                                Treatment.FPar3 = Convert.ToString(Treatment.Par3);
                            }
                            Treatment.FXCorr = Mirror_FXCorr(Treatment.FXCorr, ProfilePosition);
                            break;
                        case "MA": //Round holes (angular)
                            //parameter 5 = 0 bij gemiddelde bewerkingen
                            //parameter 1, 2 & 3 wijzigen bij ALLE profielstanden

                            //parameter 1 & 2 omwisselen
                            temp = Treatment.Par1;
                            // Par1 is saved in temp first because it is overwritten here and its
                            // old value is needed for the new Par2. Example with Par1 = 10 and
                            // Par2 = 40: position 1 gives Par1 = 220 and Par2 = 190, and position
                            // -1 gives Par1 = 140 and Par2 = 170.
                            if (ProfilePosition == -1) {
                                Treatment.Par1 = -Treatment.Par2 + 180;
                            } else {
                                Treatment.Par1 = Treatment.Par2 + 180;
                            }
                            if (Treatment.Par1 >= 360) {
                                Treatment.Par1 = Treatment.Par1 - 360;
                            }

                            if (ProfilePosition == -1) {
                                Treatment.Par2 = -temp + 180; //was parameter 1
                            } else {
                                Treatment.Par2 = temp + 180; //was parameter 1
                            }
                            if (Treatment.Par2 >= 360) {
                                Treatment.Par2 = Treatment.Par2 - 360;
                            }

                            Treatment.FPar1 = Convert.ToString(Treatment.Par1);
                            Treatment.FPar2 = Convert.ToString(Treatment.Par2);
                            Treatment.FXCorr = Mirror_FXCorr(Treatment.FXCorr, ProfilePosition);
                            break;
                        case "MF": //Rectangular cutting, word (straight)
                            //Parameter 2: flag recht of comp. Dus flaggen omwisselen
                            if (ProfilePosition == -1) {
                                // For position -1 the straight/compensated flag in Par2 is
                                // toggled. Any non-zero value becomes 0 and 0 becomes 1, while
                                // Par1 is left as it is.
                                if (Treatment.Par2 == 0) {
                                    Treatment.Par2 = 1;
                                } else {
                                    Treatment.Par2 = 0;
                                }
                            } else {
                                // For the other positions only the angle in Par1 turns by 180 and
                                // the Par2 flag is kept.
                                Treatment.Par1 = Treatment.Par1 + 180;
                            }
                            // The wrap runs for both branches; for position -1 it only matters if
                            // Par1 was already 360 or more.
                            if (Treatment.Par1 >= 360) {
                                Treatment.Par1 = Treatment.Par1 - 360;
                            }

                            Treatment.FXCorr = Mirror_FXCorr(Treatment.FXCorr, ProfilePosition);
                            // Both text forms are rewritten from the numbers in every case, so
                            // FPar2 reflects a toggled flag.
                            Treatment.FPar1 = Convert.ToString(Treatment.Par1);
                            Treatment.FPar2 = Convert.ToString(Treatment.Par2);
                            break;
                        case "MU": //Sawing, word (angular)
                            //parameter 5 = 0 bij gemiddelde bewerkingen
                            //parameter 3 wijzigen bij ALLE profielstanden
                            if (ProfilePosition == -1) {
                                // At position -1, vertical angles (90, -90, 270) only turn by 180,
                                // while other angles are reflected. Examples: 90 gives 270, 270
                                // gives 450 and then 90, -90 gives 90, and 30 gives 150.
                                if ( (Treatment.Par3 == 90) |  (Treatment.Par3 == -90) || (Treatment.Par3 == 270)) {
                                    Treatment.Par3 = Treatment.Par3 + 180;
                                } else {
                                    Treatment.Par3 = -Treatment.Par3 + 180;
                                }
                            } else {
                                Treatment.Par3 = Treatment.Par3 + 180;
                            }
                            if (Treatment.Par3 >= 360) {
                                Treatment.Par3 = Treatment.Par3 - 360;
                            }
                            Treatment.FPar3 = Convert.ToString(Treatment.Par3);
                            Treatment.FXCorr = Mirror_FXCorr(Treatment.FXCorr, ProfilePosition);
                            break;
                        // MB, MN and M2 are left entirely untouched, including their X correction.
                        case "MB":
                            //BuLon
                            break;
                        case "MN":
                            //Lettering (internal)
                            break;
                        case "M2":
                            break;
                        case "MP":
                            //Mounting brackets ;In CCS are stored: Par1(V1!!!); Par2(V2!!!); V2 & V1 should be V1 & V2 (probably corrected when communicating with CCS). Not mirrored hrere.
                            //Ditmaal op verzoek van cnc bedienaar: Par1=negatieve v2 en Par2=negatieve v1, alles vanuit het helios standpunt!!!!!!!!!
                            if (ProfilePosition == -1) {
                                temp = Treatment.Par1;
                                Treatment.Par1 = -Treatment.Par2;
                                Treatment.Par2 = -temp;
                            } else {
                                temp = Treatment.Par1;
                                Treatment.Par1 = -Treatment.Par2;
                                Treatment.Par2 = -temp;
                            }
                            break;
                        // Unknown type codes pass through unchanged.
                        default:
                            break;
                    }
                    break;
            }
            // For positions outside the mirrored set the treatment comes back exactly as passed
            // in.
            return Treatment;
        }

        /// <summary>
        /// Rotates a treatment vector for a profile tilt given as position 0 to 7. The angle is
        /// turned by 180, 90 or 270 degrees. The W and H formula strings (FW, FH) and their numeric
        /// corrections (WCorr, HCorr) are either sign-flipped or swapped into each other. A flipped
        /// formula is rewritten to measure from the opposite side: "W-20" and "20" map onto each
        /// other, and "W/x" becomes "W/(x/(x-1))" rounded to two decimals.
        /// </summary>
        private static Type_TreatmentVector Rotate_TreatmentVector(Type_TreatmentVector TreatmentVector, int Profielstand) {
            string temp;
            float temp_old_W;
            float temp_W;
            float temp_H;
            float temp_double;
            string Dec_Sep = ZENVORIA_Functions.Get_DecimalSymbol();

            switch (Profielstand) {

                // Positions 0 and 1 leave the vector unchanged.
                case 0: //Tilt 90 deg towards observer
                    break;
                case 1: //Tilt 90 deg towards device
                    break;
                // Both 180-degree tilts flip W and H. The angle is not wrapped here, so 270
                // becomes 450.
                case 2: //Tilt 180 deg towards top of profile
                case 3: //Tilt 180 deg towards bottom of profile

                    //B rotates 180 deg
                    TreatmentVector.Angle = TreatmentVector.Angle + 180;

                    //W changes sign

                    if (Strings.Mid(TreatmentVector.FW, 1, 1) == "W") {
                        // A ratio from the far side becomes a ratio from the near side. Example:
                        // "W/4" gives 4/3 rounded to 1.33, so "W/1.33".
                        if (Strings.Mid(TreatmentVector.FW, 2, 1) == "/") {
                            temp_W = ZENVORIA_Functions.ChangeSeparator_Single(Strings.Mid(TreatmentVector.FW, 3, Strings.Len(TreatmentVector.FW) - 2), Dec_Sep);
                            temp_double = (float)(Math.Round((double)(temp_W / (temp_W - 1)), 2));
                            TreatmentVector.FW = "W/" + Convert.ToString(temp_double);
                        } else {
                            // A far-side offset becomes a plain number. Example: "W-20" parses
                            // "-20" and negates it to give "20".
                            TreatmentVector.FW = Convert.ToString(-ZENVORIA_Functions.ChangeSeparator_Single(Strings.Mid(TreatmentVector.FW, 2, Strings.Len(TreatmentVector.FW) - 1), Dec_Sep));
                        }
                    } else {
                        // A plain positive number gets the far-side form ("20" becomes "W-20").
                        // Zero or a negative number gets an explicit plus ("-20" becomes "W+20").
                        if (ZENVORIA_Functions.ChangeSeparator_Single(TreatmentVector.FW, Dec_Sep) > 0) {
                            TreatmentVector.FW = "W" + Convert.ToString(-ZENVORIA_Functions.ChangeSeparator_Single(TreatmentVector.FW, Dec_Sep));
                        } else {
                            TreatmentVector.FW = "W+" + Convert.ToString(-ZENVORIA_Functions.ChangeSeparator_Single(TreatmentVector.FW, Dec_Sep));
                        }
                    }
                    // The numeric correction flips sign along with its formula.
                    TreatmentVector.WCorr = -TreatmentVector.WCorr;

                    //H changes sign

                    if (Strings.Mid(TreatmentVector.FH, 1, 1) == "H") {
                        // H follows the same three rules as W, using the letter H.
                        if (Strings.Mid(TreatmentVector.FH, 2, 1) == "/") {
                            temp_H = ZENVORIA_Functions.ChangeSeparator_Single(Strings.Mid(TreatmentVector.FH, 3, Strings.Len(TreatmentVector.FH) - 2), Dec_Sep);
                            temp_double = (float)(Math.Round((double)(temp_H / (temp_H - 1)), 2));
                            TreatmentVector.FH = "H/" + Convert.ToString(temp_double);
                        } else {
                            TreatmentVector.FH = Convert.ToString(-ZENVORIA_Functions.ChangeSeparator_Single(Strings.Mid(TreatmentVector.FH, 2, Strings.Len(TreatmentVector.FH) - 1), Dec_Sep));
                        }
                    } else {
                        if (ZENVORIA_Functions.ChangeSeparator_Single(TreatmentVector.FH, Dec_Sep) > 0) {
                            TreatmentVector.FH = "H" + Convert.ToString(-ZENVORIA_Functions.ChangeSeparator_Single(TreatmentVector.FH, Dec_Sep));
                        } else {
                            TreatmentVector.FH = "H+" + Convert.ToString(-ZENVORIA_Functions.ChangeSeparator_Single(TreatmentVector.FH, Dec_Sep));
                        }
                    }
                    TreatmentVector.HCorr = -TreatmentVector.HCorr;
                    break;
                // The 90-degree tilts move H into W unmirrored and move the old W into H mirrored.
                // Because FW is overwritten first, its old value is kept in temp.
                case 4: //Tilt 90 deg towards top of profile
                case 6: //Tilt 90 deg towards bottom of profile

                    //B rotates 90 deg
                    TreatmentVector.Angle = TreatmentVector.Angle + 90;

                    //W
                    temp = ZENVORIA_Functions.CheckNull(TreatmentVector.FW);
                    // The old WCorr is saved for the same reason: it becomes the negated HCorr
                    // below.
                    temp_old_W = TreatmentVector.WCorr;

                    // The new W is built from the old H. "H/x" is mirrored into "W/(x/(x-1))", and
                    // an offset such as "H-20" is relabelled as "W-20" without changing its sign.
                    if (Strings.Mid(TreatmentVector.FH, 1, 1) == "H") {
                        // These checks and the substring below use the FH formula.
                        if (Strings.Mid(TreatmentVector.FH, 2, 1) == "/") {
                            temp_W = ZENVORIA_Functions.ChangeSeparator_Single(Strings.Mid(TreatmentVector.FH, 3, Strings.Len(TreatmentVector.FH) - 2), Dec_Sep);
                            temp_double = (float)(Math.Round((double)(temp_W / (temp_W - 1)), 2));
                            TreatmentVector.FW = "W/" + Convert.ToString(temp_double);
                        } else {
                            TreatmentVector.FW = "W" + Strings.Mid(TreatmentVector.FH, 2, Strings.Len(TreatmentVector.FH) - 1);
                        }
                    } else {
                        // A plain number in FH is copied to FW as it is.
                        TreatmentVector.FW = TreatmentVector.FH;
                    }
                    TreatmentVector.WCorr = TreatmentVector.HCorr;

                    //H changes sign after Function Step 1, which is very strange because W and H are already and still rotated 90 deg to facilitate the rotation in Function Step 2!!!!!

                    if (Strings.Mid(temp, 1, 1) == "W") {
                        // The old W becomes the new H with the same sign-flip rules as the
                        // 180-degree case. Examples: "W-20" becomes "20", and "20" becomes "H-20".
                        if (Strings.Mid(temp, 2, 1) == "/") {
                            temp_W = ZENVORIA_Functions.ChangeSeparator_Single(Strings.Mid(temp, 3, Strings.Len(temp) - 2), Dec_Sep);
                            temp_double = (float)(Math.Round((double)(temp_W / (temp_W - 1)), 2));
                            TreatmentVector.FH = "H/" + Convert.ToString(temp_double);
                        } else {
                            TreatmentVector.FH = Convert.ToString(-ZENVORIA_Functions.ChangeSeparator_Single(Strings.Mid(temp, 2, Strings.Len(temp) - 1), Dec_Sep));
                        }
                    } else {
                        if (ZENVORIA_Functions.ChangeSeparator_Single(temp, Dec_Sep) > 0) {
                            TreatmentVector.FH = "H" + Convert.ToString(-ZENVORIA_Functions.ChangeSeparator_Single(temp, Dec_Sep));
                        } else {
                            TreatmentVector.FH = "H+" + Convert.ToString(-ZENVORIA_Functions.ChangeSeparator_Single(temp, Dec_Sep));
                        }
                    }
                    // The new H correction is the old W correction with its sign flipped, matching
                    // the mirrored formula.
                    TreatmentVector.HCorr = -temp_old_W;
                    break;
                // The 270-degree tilts are the reverse of the 90-degree tilts: here H is mirrored
                // into W and the old W moves into H unmirrored.
                case 5: //Tilt 270 deg towards top of profile
                case 7: //Tilt 270 deg towards bottom of profile
                    //B rotates 270 deg
                    TreatmentVector.Angle = TreatmentVector.Angle + 270;
                    // One wrap in each direction keeps the angle inside -360 to 360. Example: 180
                    // + 270 = 450 becomes 90.
                    if (TreatmentVector.Angle >= 360) {
                        TreatmentVector.Angle = TreatmentVector.Angle - 360;
                    }
                    if (TreatmentVector.Angle <= -360) {
                        TreatmentVector.Angle = TreatmentVector.Angle + 360;
                    }

                    //W & H
                    //Important!: W & H are changed in latest Function Step 1
                    //W rotates 90 deg
                    temp = TreatmentVector.FW;
                    temp_old_W = TreatmentVector.WCorr;

                    if (Strings.Mid(TreatmentVector.FH, 1, 1) == "H") {
                        // Ratios are carried over unchanged, so "H/4" becomes "W/4"; the mirroring
                        // here is only in the sign rules below.
                        if (Strings.Mid(TreatmentVector.FH, 2, 1) == "/") {
                            temp_H = ZENVORIA_Functions.ChangeSeparator_Single(Strings.Mid(TreatmentVector.FH, 3, Strings.Len(TreatmentVector.FH) - 2), Dec_Sep);
                            TreatmentVector.FW = "W/" + Convert.ToString(temp_H);
                        } else {
                            // A far-side offset becomes a plain number. Example: "H-20" gives
                            // "20".
                            TreatmentVector.FW = Convert.ToString(-ZENVORIA_Functions.ChangeSeparator_Single(Strings.Mid(TreatmentVector.FH, 2, Strings.Len(TreatmentVector.FH) - 1), Dec_Sep));
                        }
                    } else {
                        // A plain H value gets the far-side W form ("20" becomes "W-20"; "-20"
                        // becomes "W+20").
                        if (ZENVORIA_Functions.ChangeSeparator_Single(TreatmentVector.FH, Dec_Sep) > 0) {
                            TreatmentVector.FW = "W" + Convert.ToString(-ZENVORIA_Functions.ChangeSeparator_Single(TreatmentVector.FH, Dec_Sep));
                        } else {
                            TreatmentVector.FW = "W+" + Convert.ToString(-ZENVORIA_Functions.ChangeSeparator_Single(TreatmentVector.FH, Dec_Sep));
                        }
                    }
                    // The new W correction is the negated old H correction.
                    TreatmentVector.WCorr = -TreatmentVector.HCorr;

                    //H changes sign

                    if (Strings.Mid(temp, 1, 1) == "W") {
                        // The old W moves into H keeping its side, so "W/4" becomes "H/4".
                        if (Strings.Mid(temp, 2, 1) == "/") {
                            temp_W = ZENVORIA_Functions.ChangeSeparator_Single(Strings.Mid(temp, 3, Strings.Len(temp) - 2), Dec_Sep);
                            TreatmentVector.FH = "H/" + Convert.ToString(temp_W);
                        } else {
                            // The sign is kept and only the letter changes. Example: "W-20"
                            // becomes "H-20", while "W5" or "W+5" becomes "H+5".
                            if (ZENVORIA_Functions.ChangeSeparator_Single(Strings.Mid(temp, 2, Strings.Len(temp) - 1), Dec_Sep) < 0) {
                                TreatmentVector.FH = "H" + Convert.ToString(ZENVORIA_Functions.ChangeSeparator_Single(Strings.Mid(temp, 2, Strings.Len(temp) - 1), Dec_Sep));
                            } else {
                                TreatmentVector.FH = "H+" + Convert.ToString(ZENVORIA_Functions.ChangeSeparator_Single(Strings.Mid(temp, 2, Strings.Len(temp) - 1), Dec_Sep));
                            }
                        }
                    } else {
                        // A plain number in the old FW is copied to FH as it is.
                        TreatmentVector.FH = temp;
                    }
                    // The H correction takes the old W correction unchanged, matching the
                    // unmirrored formula.
                    TreatmentVector.HCorr = temp_old_W;
                    break;
            }
            return TreatmentVector;
        }

        /// <summary>
        /// Swaps every + with - and every - with + by going through "#" as a placeholder, so
        /// "W-20+5" becomes "W+20-5". Any "#" already in the text comes out as "+".
        /// </summary>
        private static string Mirror_Formula(string Formula) {
            //In a string the position of  Positive (+) and negative (-) signs are switched

            return Strings.Replace(Strings.Replace(Strings.Replace(Formula, "-", "#", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary), "+", "-", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary), "#", "+", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);

        }

        /// <summary>
        /// For positions -1, 1, 2, 5 and 6, negates an X correction and swaps its left/right terms;
        /// other positions return it unchanged. Outer brackets and spaces are removed first, so "
        /// (12) " is treated as the number 12 and becomes "-12".
        /// </summary>
        private static string Mirror_FXCorr(string FXCorr, int ProfilePosition) {
            string result;
            string Dec_Sep;

            switch (ProfilePosition) {
                case -1: 
                case 1: 
                case 2: 
                case 5: 
                case 6:
                    Dec_Sep = ZENVORIA_Functions.Get_DecimalSymbol();
                    // Stripping whole-formula brackets first lets a bracketed constant pass the
                    // numeric test.
                    FXCorr = Remove_Brackets(FXCorr);
                    if (Information.IsNumeric(FXCorr)) {
                        FXCorr = Convert.ToString(-ZENVORIA_Functions.ChangeSeparator_Single(FXCorr, Dec_Sep));
                    } else {
                        // A leading "-(" with a closing ")" is negated by dropping the minus. Any
                        // other text starting with "-" is wrapped whole, so "-5+LH" becomes
                        // "-(-5+LH)".
                        if (Strings.Mid(FXCorr, 1, 1) == "-") {
                            if (Strings.Mid(FXCorr, 2, 1) == "(" & Strings.Right(FXCorr, 1) == ")") {
                                FXCorr = Strings.Right(FXCorr, Strings.Len(FXCorr) - 1);
                            } else {
                                FXCorr = "-(" + FXCorr + ")";
                            }
                        } else if (Strings.Mid(FXCorr, 1, 1) == "(" & Strings.Right(FXCorr, 1) == ")") {
                            FXCorr = "-" + FXCorr;
                        } else {
                            // Any other formula is wrapped as "-(...)". Example: "LH+10" becomes
                            // "-(LH+10)".
                            FXCorr = "-(" + FXCorr + ")";
                        }

                        // This second pass strips brackets again where dropping the minus left a
                        // bracketed formula at the front.
                        FXCorr = Remove_Brackets(FXCorr);

                        // Only one direction is replaced per pair. If LH is present, every LH
                        // becomes RH and any RH already there stays. The text is upper-cased only
                        // when a replacement happens. Example: "-(LH+10)" becomes "-(RH+10)".
                        if (Strings.InStr(Strings.UCase(FXCorr), "LH", Microsoft.VisualBasic.CompareMethod.Binary) != 0) {
                            FXCorr = Strings.Replace(Strings.UCase(FXCorr), "LH", "RH", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                        } else if (Strings.InStr(Strings.UCase(FXCorr), "RH", Microsoft.VisualBasic.CompareMethod.Binary) != 0) {
                            FXCorr = Strings.Replace(Strings.UCase(FXCorr), "RH", "LH", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                        }

                        // Left and right W terms are swapped by the same rule as LH and RH.
                        if (Strings.InStr(Strings.UCase(FXCorr), "LW", Microsoft.VisualBasic.CompareMethod.Binary) != 0) {
                            FXCorr = Strings.Replace(Strings.UCase(FXCorr), "LW", "RW", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                        } else if (Strings.InStr(Strings.UCase(FXCorr), "RW", Microsoft.VisualBasic.CompareMethod.Binary) != 0) {
                            FXCorr = Strings.Replace(Strings.UCase(FXCorr), "RW", "LW", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                        }
                    }
                    break;
            }
            result = FXCorr;

            return result;
        }

        /// <summary>
        /// Strips parentheses that enclose the whole formula, one pair per pass. The stripped form
        /// is kept only when the inner part evaluates to a finite number, and is then tested again.
        /// If evaluating throws or gives NaN or infinity, the bracketed form is put back and the
        /// loop ends. So "(1+2)" comes back as "1+2", while an enclosed term that cannot be
        /// evaluated keeps its outer pair.
        /// </summary>
        private static string Remove_Brackets(string Formula) {
            bool Correct_Formula;
            string temp_str;
            string temp_A_Formula;
            float temp;
            string Dec_Sep = ZENVORIA_Functions.Get_DecimalSymbol();

            // All spaces are removed first so that the first and last characters tested below are
            // the real brackets.
            Formula = SkipSpaces(Formula);
            //Remove Formula that enlose the WHOLE FORMULA
            do //Until Correct_Formula=TRUE
            {
                if (Strings.Left(Formula, 1) == "(" & Strings.Right(Formula, 1) == ")") {
                    temp_A_Formula = Formula;
                    // Drops the first character and then the last one, keeping a copy so it can be
                    // restored if the inner text does not evaluate.
                    temp_str = Strings.Mid(Formula, 2, Strings.Len(Formula) - 1);
                    Formula = Strings.Mid(temp_str, 1, Strings.Len(temp_str) - 1);

                    try {
                        // The inner text is evaluated with an empty variable table after
                        // converting its decimal separators.
                        Hashtable volatileVars = new Hashtable();
                        temp = ZENVORIA_Functions.EvaluateExpression(ZENVORIA_Functions.ChangeSeparator_String(Formula, Dec_Sep), volatileVars);
                        if (Single.IsNaN(temp) | Single.IsInfinity(temp) | Single.IsNegativeInfinity(temp) | Single.IsPositiveInfinity(temp)) {
                            Formula = temp_A_Formula; //no correct formula --> reset
                            Correct_Formula = true;
                        } else {
                            // A finite result keeps the stripped text, which is tested again.
                            Correct_Formula = false;
                        }
                    } catch (Exception) {
                        Formula = temp_A_Formula; //no correct formula --> reset
                        Correct_Formula = true;
                    }
                } else {
                    Correct_Formula = true;
                }

            } while (!(Correct_Formula));

            return Formula;
        }

        /// <summary>
        /// Removes every space from the text. It copies characters until the first space, then
        /// recurses on the rest after that space and stops, so "a b c" becomes "a" + "b" + "c". The
        /// recursion depth equals the number of spaces.
        /// </summary>
        static private string SkipSpaces(string LongWord) {
            // word starts as null, so an empty or null input returns null rather than an empty
            // string.
            string word = default(string); long leng;
            string choped_letter; int counter; //omd. variabel

            leng = Strings.Len(LongWord);

            for (counter = 1; counter <= leng; counter++) {
                choped_letter = Strings.Mid(LongWord, counter, 1);
                if ((choped_letter == " ")) {
                    word = word + SkipSpaces(Strings.Mid(LongWord, counter + 1, (int)(leng - counter)));
                    break;
                } else {
                    // When en of word (space) is found this letter is ignored and the loop is terminated
                    word = word + Strings.Mid(LongWord, counter, 1);
                }
            }

            return word;
        }

        /// <summary>
        /// Converts the macro with Macro2ZeroBased and writes the result as XML to FileName,
        /// creating or overwriting the file. Nothing is written when the target directory does not
        /// exist, including a bare file name with no directory part. The return value is always
        /// null.
        /// </summary>
        static private object Export_Macro2XML(string FileName, Type_Makro Macro) {
            object result = default(object);
            Type_Makro Macro0;
            FileStream FS;
            XmlSerializer objStreamWriter; //fs

            Macro0 = Macro2ZeroBased(Macro);

            // Path.GetDirectoryName gives "" for a name with no folder, and Directory.Exists("")
            // is false, so that case writes nothing.
            if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(FileName)) == true) {
                FS = new FileStream(FileName, FileMode.Create);
                objStreamWriter = new XmlSerializer(typeof(Type_Makro));
                // Serialize it
                objStreamWriter.Serialize(FS, Macro0);

                // The stream is closed after serializing so the file is flushed and released.
                FS.Close();
                FS.Dispose();
            }
            return result;
        }
        /// <summary>
        /// Writes the simplified macro to XML as given, without any conversion, under the same
        /// directory check and overwrite behaviour as Export_Macro2XML.
        /// </summary>
        private static object Export_Macro2XMLSimplified(string FileName, Type_Makro_Simplified Macro) {
            object result = null;
            FileStream FS;
            XmlSerializer objStreamWriter; //fs

            if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(FileName)) == true) {
                FS = new FileStream(FileName, FileMode.Create);
                objStreamWriter = new XmlSerializer(typeof(Type_Makro_Simplified));
                // Serialize it
                objStreamWriter.Serialize(FS, Macro);
                FS.Close();
                FS.Dispose();
            }
            return result;
        }

        /// <summary>
        /// Opens a SQLite database at a fixed path, looks up the HP_Action row with one fixed code
        /// and reads its short-text blob. The return value is always null.
        /// </summary>
        public static object Read_Actions() {
            object c = null;
            SQLiteConnection temp_connection = default;
            string q; SQLiteDataReader dr; byte[] buffer; BitArray ByteArr = default;
            // SQLite_Connect takes a DbConnection by reference, so the SQLite connection is passed
            // as that base type and cast back afterwards.
            var _DBConnection = (DbConnection)temp_connection; bool val1 = ZENVORIA_Databases.SQLite_Connect(ref _DBConnection, "c:\\TempTELVIMEX\\ccsbase.sqlite"); temp_connection = (SQLiteConnection)_DBConnection;
            q = "SELECT * FROM HP_Action WHERE code = 'ZENVORIA 4194305'";
            dr = new SQLiteCommand(q, temp_connection).ExecuteReader();


            // Only the first matching row is read.
            if (dr.HasRows) {
                dr.Read();
                Convert.ToString(dr["id"]);

                // The blob is read only when the column is not a database null.
                if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(dr["m_shorttextblob"]))) {
                    buffer = (byte[])dr["m_shorttextblob"];
                    SQLiteBlob RawData = dr["m_shorttextblob"] as SQLiteBlob;

                    Strings.Replace(Encoding.Default.GetString(buffer), "\0", "", 1, -1);

                    ByteArr = new BitArray(buffer);
                    _ = BitArrayToString(ByteArr);

                    MemoryStream MemoryStream = new MemoryStream(buffer);
                }
            }
            // The connection is closed on the path that returns normally.
            temp_connection.Close();
            return c;
        }

        /// <summary>
        /// Reverses the order of all bits, packs them back into bytes, decodes the bytes as UTF-16
        /// little-endian and reverses the resulting characters. For whole bytes this reverses both
        /// the byte order and the bit order inside each byte. Example: bytes 41 00 become 00 82,
        /// which decodes to the single character U+8200. An empty array gives an empty string.
        /// </summary>
        static private string BitArrayToString(BitArray Bits) {
            bool[] ReversedBool = new bool[Bits.Count - 1 + 1]; BitArray ReversedBits; byte[] ByteContainer; char[] CharContainer;

            for (int i = 0; i <= Bits.Count - 1; i++) {
                // Bit i goes to position Count-1-i, so the last bit becomes the first.
                ReversedBool[ReversedBool.Length - 1 - i] = Bits[i];
            }

            ReversedBits = new BitArray(ReversedBool);

            // The size works out to ceiling(bit count / 8) bytes. CopyTo packs bit 0 into the
            // lowest bit of the first byte.
            ByteContainer = new byte[(int)Math.Round(Math.Ceiling(ReversedBits.Length / 8d) - 1d) + 1];
            ReversedBits.CopyTo(ByteContainer, 0);

            CharContainer = Encoding.Unicode.GetString(ByteContainer).ToCharArray();
            Array.Reverse(CharContainer);

            return new string(CharContainer);
        }

    }
}
