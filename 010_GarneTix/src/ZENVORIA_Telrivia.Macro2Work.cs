/*
 * Builds one workgroup record from a macro, its properties and the profile properties, with one
 * work entry per macro operation. For each operation it reads the reference arrow and reference
 * plane chosen by that operation's indexes, and uses them to set the side code, the insertion
 * point, the direction vectors and a table of depth records. The operation type picks the shape
 * fields. A cylinder operation ("MC") also adds a second work, copied from the first and then
 * changed into a long hole. All numbers are written as formatted strings.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;

namespace GarneTix
{
    public partial class ZENVORIA_Telrivia
    {
        /// <summary>
        /// Converts the operation records Macro.Bewerking[1..Aantal_Bewerkingen] in order and
        /// appends each result to the workgroup's WORK array. It reads only its arguments, apart
        /// from the Convert_Input, Convert_WRef_Xref and Convert_HRef_Xref helpers. It does not
        /// check the indexes it follows. Each operation's Referentiepijl and Referentievlak index
        /// must point to an existing entry, and every arrow it uses must have DepthTable entries 1
        /// to 4, or the indexing throws.
        /// </summary>
        private static Type_Workgroup Convert_Macro2Work(Type_Makro Macro, Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, ZENVORIA_Telrivia.Type_Variables variables)
        {
            // Every field starts at its default, so the WORK array starts unset. The first
            // CopyArray call in the loop creates it.
            ZENVORIA_Telrivia.Type_Workgroup result = default(ZENVORIA_Telrivia.Type_Workgroup);
            // The name joins five values with ";": the macro's INaam, the numeric Id, Profile, Pos
            // and Face. For example, an Id of 7 puts "7" as the second part.
            result.WORKGROUP.Name = string.Concat(new string[]
            {
                Macro.Info.INaam,
                ";",
                Conversions.ToString(MacroProperties.Id),
                ";",
                MacroProperties.Profile,
                ";",
                MacroProperties.Pos,
                ";",
                MacroProperties.Face
            });
            // The action is the same Id as text, so it matches the second part of the name.
            result.WORKGROUP.Action = Conversions.ToString(MacroProperties.Id);
            // The group's own priority is fixed at "0". Each work gets its own priority from its
            // operation below.
            result.WORKGROUP.WORKS.Priority = Conversions.ToString(0);
            // Number_of_Works holds the index of the last filled work, not a count, so -1 means
            // "none yet". If Aantal_Bewerkingen is zero or negative, the loop does not run, the
            // value stays -1 and WORK stays unset.
            result.WORKGROUP.WORKS.Number_of_Works = -1;
            int workCount = Macro.Aantal_Bewerkingen;
            // Operations are numbered from 1, so any entry at index 0 of Bewerking is never read.
            for (int i = 1; i <= workCount; i++)
            {
                // Bump the index first, then grow the array to index + 1 slots. CopyArray keeps
                // the works already filled, so the new slot is the only empty one. Every later
                // line in this pass writes into that slot.
                result.WORKGROUP.WORKS.Number_of_Works++;
                result.WORKGROUP.WORKS.WORK = (ZENVORIA_Telrivia.Type_Work2[])Utils.CopyArray(result.WORKGROUP.WORKS.WORK, new ZENVORIA_Telrivia.Type_Work2[result.WORKGROUP.WORKS.Number_of_Works + 1]);
                result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].Priority = Conversions.ToString(Macro.Bewerking[i].Priority);
                //1.A bepalen van de side
                float arrowAngle = Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].Angle;
                // The checks use exact float equality on the arrow angle. Only these exact values
                // map to "3", "1", "2" or "6"; any other angle, such as 45 or 0.5, falls through
                // to "7".
                if (arrowAngle == 0f || arrowAngle == 360f)
                {
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].Side = "3";
                }
                else if (arrowAngle == 90f || arrowAngle == -270f)
                {
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].Side = "1";
                }
                else if (arrowAngle == 180f || arrowAngle == -180f)
                {
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].Side = "2";
                }
                else if (arrowAngle == 270f || arrowAngle == -90f)
                {
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].Side = "6";
                }
                else
                {
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].Side = "7";
                }
                // DimRef is written as "0" for every work.
                result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DimRef = "0";
                // X is the text form of the referenced plane's X, passed through Convert_Input
                // with "WHL" and 0, plus the operation's XCorr, then rounded to three decimals.
                // For example, an Output of 100 with an XCorr of 2.5 gives "102.500".
                result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].INSP.X = Strings.Format(Math.Round((double)(Convert_Input(ProfileProperties, variables, Conversions.ToString(Macro.Referentievlak[Macro.Bewerking[i].Referentievlak].X), "WHL", 0f).Output + Macro.Bewerking[i].XCorr), 3), "0.000");
                // Y starts from the arrow's W reference, resolved against the profile width. It
                // keeps full float precision until the final rounding, because the cylinder long
                // hole below reuses it.
                float insertY = Convert_WRef_Xref(Conversions.ToString(Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].W), ProfileProperties.Width);
                insertY += Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].WCorr;
                // The start depth of the arrow's first depth layer moves the point along the
                // arrow. The factor turns degrees into radians, so the cosine gives the Y share.
                // For example, with W resolved to 40, a WCorr of 2, a start depth of 5 and an
                // angle of 0, Y is 40 + 2 + 5 = 47.000.
                insertY = (float)((double)insertY + Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].DepthTable[1].StartDepth * Math.Cos(Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].Angle * 0.017453292519943295));
                result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].INSP.Y = Strings.Format(Math.Round((double)insertY, 3), "0.000");
                // Z is built the same way as Y, from the arrow's H reference against the profile
                // height plus HCorr. It is also kept unrounded for reuse by the cylinder long
                // hole.
                float insertZ = Convert_HRef_Xref(Conversions.ToString(Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].H), ProfileProperties.Height);
                insertZ += Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].HCorr;
                // The sine gives the Z share of the start depth. At an angle of 90, almost all of
                // the start depth goes to Z and almost none to Y.
                insertZ = (float)((double)insertZ + Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].DepthTable[1].StartDepth * Math.Sin(Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].Angle * 0.017453292519943295));
                result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].INSP.Z = Strings.Format(Math.Round((double)insertZ, 3), "0.000");
                // The end point is fixed at zero for every work type.
                result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].ENDP.X = Strings.Format(0, "0.000");
                result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].ENDP.Y = Strings.Format(0, "0.000");
                result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].ENDP.Z = Strings.Format(0, "0.000");
                // DIR1 has no X part. Its Y and Z parts point opposite the arrow, which is why 180
                // is added to the angle. These use seven decimals, not the three used for points.
                result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DIR1.X = Strings.Format(0, "0.0000000");
                // For example, an angle of 0 gives DIR1 = (0, -1, 0), and an angle of 90 gives
                // about (0, 0, -1) once rounded to seven places.
                result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DIR1.Y = Strings.Format(Math.Round(Math.Cos((Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].Angle + 180f) * 0.017453292519943295), 7), "0.0000000");
                result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DIR1.Z = Strings.Format(Math.Round(Math.Sin((Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].Angle + 180f) * 0.017453292519943295), 7), "0.0000000");
                // DIR2 is the fixed unit X vector (1, 0, 0) for every work.
                result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DIR2.X = Strings.Format(1, "0.0000000");
                result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DIR2.Y = Strings.Format(0, "0.0000000");
                result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DIR2.Z = Strings.Format(0, "0.0000000");
                string type = Macro.Bewerking[i].Type;
                // The match is exact and case-sensitive. A type not listed here leaves Name,
                // TreatType and the size fields at their defaults, but the work is still kept and
                // still gets its contour flag and depth records.
                switch (type)
                {
                    // A plain hole has no width, height or angle; its diameter comes straight from
                    // Par1.
                    case "MH":
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].Name = "HOLE";
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].TreatType = "1001";
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].WIDTH.Width = Strings.Format(0, "0.0");
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].HEIGHT.Height = Strings.Format(0, "0.0");
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].ANGLE.Angle = Strings.Format(0, "0.0");
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DIAM.Diam = Strings.Format(Macro.Bewerking[i].Par1, "0.0");
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].CORNERA.CornerA = Strings.Format(0, "0.0");
                        break;
                    // A rectangle takes width and height from Par1 and Par2 and its angle from
                    // Par4. Par3 is doubled to give the diameter, so a Par3 of 5 gives "10.0".
                    // CornerA is "90.0" only for this type.
                    case "MR":
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].Name = "RECTANGLE";
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].TreatType = "1004";
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].WIDTH.Width = Strings.Format(Macro.Bewerking[i].Par1, "0.0");
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].HEIGHT.Height = Strings.Format(Macro.Bewerking[i].Par2, "0.0");
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].ANGLE.Angle = Strings.Format(Macro.Bewerking[i].Par4, "0.0");
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DIAM.Diam = Strings.Format(Macro.Bewerking[i].Par3 * 2f, "0.0");
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].CORNERA.CornerA = Strings.Format(90, "0.0");
                        break;
                    // A long hole uses Par2 for both the height and the diameter, and takes its
                    // angle from Par3, not Par4.
                    case "MS":
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].Name = "LONGHOLE";
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].TreatType = "1002";
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].WIDTH.Width = Strings.Format(Macro.Bewerking[i].Par1, "0.0");
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].HEIGHT.Height = Strings.Format(Macro.Bewerking[i].Par2, "0.0");
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].ANGLE.Angle = Strings.Format(Macro.Bewerking[i].Par3, "0.0");
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DIAM.Diam = Strings.Format(Macro.Bewerking[i].Par2, "0.0");
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].CORNERA.CornerA = Strings.Format(0, "0.0");
                        break;
                    // A cylinder's first work is written like a plain hole with diameter Par1, and
                    // shares TreatType "1001" with it. The long-hole half is added after the depth
                    // table.
                    case "MC":
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].Name = "CYLINDER-HOLE";
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].TreatType = "1001";
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].WIDTH.Width = Strings.Format(0, "0.0");
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].HEIGHT.Height = Strings.Format(0, "0.0");
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].ANGLE.Angle = Strings.Format(0, "0.0");
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DIAM.Diam = Strings.Format(Macro.Bewerking[i].Par1, "0.0");
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].CORNERA.CornerA = Strings.Format(0, "0.0");
                        break;
                    // A blade keeps only a diameter from Par1.
                    case "MB":
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].Name = "BLADE";
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].TreatType = "1003";
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].WIDTH.Width = Strings.Format(0, "0.0");
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].HEIGHT.Height = Strings.Format(0, "0.0");
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].ANGLE.Angle = Strings.Format(0, "0.0");
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DIAM.Diam = Strings.Format(Macro.Bewerking[i].Par1, "0.0");
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].CORNERA.CornerA = Strings.Format(0, "0.0");
                        break;
                    // "MN" and "M2" produce identical notching works, with only Par1 used as the
                    // diameter.
                    case "MN":
                    case "M2":
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].Name = "NOTCHING";
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].TreatType = "1008";
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].WIDTH.Width = Strings.Format(0, "0.0");
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].HEIGHT.Height = Strings.Format(0, "0.0");
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].ANGLE.Angle = Strings.Format(0, "0.0");
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DIAM.Diam = Strings.Format(Macro.Bewerking[i].Par1, "0.0");
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].CORNERA.CornerA = Strings.Format(0, "0.0");
                        break;
                }
                // The flag is the inverse of Emptying: an emptying operation gets OnlyContour "0",
                // and any other gets "1".
                if (Macro.Bewerking[i].Emptying)
                {
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].OnlyContour = "0";
                }
                else
                {
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].OnlyContour = "1";
                }
                // Like the work index, this is the index of the last depth record, with -1 for
                // none. If all four layers have equal start and end depths, no record is added and
                // DEPTHRECORD is left as the new slot had it.
                result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords = -1;
                // Layer 1 adds one record only if it has thickness. All depths are negated and
                // measured from layer 1's start depth, so a layer from 0 to 5 gives "-5.0".
                // Material and Milling are both 1 here.
                if (Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].DepthTable[1].StartDepth != Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].DepthTable[1].EndDepth)
                {
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords++;
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD = (ZENVORIA_Telrivia.Type_DepthRecord[])Utils.CopyArray(result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD, new ZENVORIA_Telrivia.Type_DepthRecord[result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords + 1]);
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD[result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords].Depth = Strings.Format(-(Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].DepthTable[1].EndDepth - Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].DepthTable[1].StartDepth), "0.0");
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD[result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords].Material = 1;
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD[result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords].Milling = 1;
                }
                // Layers 2 to 4 follow one pattern. A layer with thickness adds a record at its
                // end depth with Material and Milling set to 1. If it does not start where the
                // previous layer ended, a gap record at its start depth, with both flags set to 0,
                // comes first.
                if (Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].DepthTable[2].StartDepth != Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].DepthTable[2].EndDepth)
                {
                    // For example, with layer 1 from 0 to 5 and layer 2 from 8 to 12, the table
                    // becomes -5.0 (1,1), then -8.0 (0,0), then -12.0 (1,1). If layer 2 started at
                    // 5, the gap record would be skipped.
                    if (Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].DepthTable[2].StartDepth != Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].DepthTable[1].EndDepth)
                    {
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords++;
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD = (ZENVORIA_Telrivia.Type_DepthRecord[])Utils.CopyArray(result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD, new ZENVORIA_Telrivia.Type_DepthRecord[result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords + 1]);
                        // The gap depth is also taken from layer 1's start depth, not from the
                        // previous layer, so all records share one zero point.
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD[result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords].Depth = Strings.Format(-(Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].DepthTable[2].StartDepth - Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].DepthTable[1].StartDepth), "0.0");
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD[result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords].Material = 0;
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD[result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords].Milling = 0;
                    }
                    // This record is added whether or not a gap record came first. That is why the
                    // count and the array are bumped again here.
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords++;
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD = (ZENVORIA_Telrivia.Type_DepthRecord[])Utils.CopyArray(result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD, new ZENVORIA_Telrivia.Type_DepthRecord[result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords + 1]);
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD[result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords].Depth = Strings.Format(-(Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].DepthTable[2].EndDepth - Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].DepthTable[1].StartDepth), "0.0");
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD[result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords].Material = 1;
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD[result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords].Milling = 1;
                }
                // Layer 3 repeats the layer 2 steps, with the gap test against layer 2's end
                // depth. It runs even if layer 2 was empty. In that case an empty layer 2 whose
                // end differs from layer 3's start still causes a gap record.
                if (Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].DepthTable[3].StartDepth != Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].DepthTable[3].EndDepth)
                {
                    if (Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].DepthTable[3].StartDepth != Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].DepthTable[2].EndDepth)
                    {
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords++;
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD = (ZENVORIA_Telrivia.Type_DepthRecord[])Utils.CopyArray(result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD, new ZENVORIA_Telrivia.Type_DepthRecord[result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords + 1]);
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD[result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords].Depth = Strings.Format(-(Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].DepthTable[3].StartDepth - Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].DepthTable[1].StartDepth), "0.0");
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD[result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords].Material = 0;
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD[result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords].Milling = 0;
                    }
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords++;
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD = (ZENVORIA_Telrivia.Type_DepthRecord[])Utils.CopyArray(result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD, new ZENVORIA_Telrivia.Type_DepthRecord[result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords + 1]);
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD[result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords].Depth = Strings.Format(-(Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].DepthTable[3].EndDepth - Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].DepthTable[1].StartDepth), "0.0");
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD[result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords].Material = 1;
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD[result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords].Milling = 1;
                }
                // Layer 4 is the last one read. Any further layers in the arrow's DepthTable are
                // ignored by this conversion.
                if (Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].DepthTable[4].StartDepth != Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].DepthTable[4].EndDepth)
                {
                    if (Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].DepthTable[4].StartDepth != Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].DepthTable[3].EndDepth)
                    {
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords++;
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD = (ZENVORIA_Telrivia.Type_DepthRecord[])Utils.CopyArray(result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD, new ZENVORIA_Telrivia.Type_DepthRecord[result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords + 1]);
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD[result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords].Depth = Strings.Format(-(Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].DepthTable[4].StartDepth - Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].DepthTable[1].StartDepth), "0.0");
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD[result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords].Material = 0;
                        result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD[result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords].Milling = 0;
                    }
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords++;
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD = (ZENVORIA_Telrivia.Type_DepthRecord[])Utils.CopyArray(result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD, new ZENVORIA_Telrivia.Type_DepthRecord[result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords + 1]);
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD[result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords].Depth = Strings.Format(-(Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].DepthTable[4].EndDepth - Macro.Referentiepijl[Macro.Bewerking[i].Referentiepijl].DepthTable[1].StartDepth), "0.0");
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD[result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords].Material = 1;
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD[result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords].Milling = 1;
                }
                // A binary compare equal to 0 picks the same "MC" operations as the switch case
                // above. These get a second work right after the hole.
                if (Operators.CompareString(Macro.Bewerking[i].Type, "MC", false) == 0)
                {
                    // For example, with Par1 = 10, Par2 = 6 and Par3 = 20, the slot width is 20 -
                    // 5 + 3 = 18.
                    float slotWidth = (float)(Macro.Bewerking[i].Par3 - Macro.Bewerking[i].Par1 / 2f + Macro.Bewerking[i].Par2 / 2f);
                    // The X shift is half of (Par3 - Par1/2 - Par2/2), scaled by the cosine of
                    // Par4 in degrees. With the numbers above and Par4 = 0, it is (20 - 5 - 3) / 2
                    // = 6. With Par4 = 90 it is about 0.
                    float xShift = (float)((Macro.Bewerking[i].Par3 - Macro.Bewerking[i].Par1 / 2f - Macro.Bewerking[i].Par2 / 2f) / 2f * Math.Cos(Macro.Bewerking[i].Par4 * 0.017453292519943295));
                    // The array grows by one more slot in the same way as at the top of the loop.
                    // The new index is one past the hole work just finished.
                    result.WORKGROUP.WORKS.Number_of_Works++;
                    result.WORKGROUP.WORKS.WORK = (ZENVORIA_Telrivia.Type_Work2[])Utils.CopyArray(result.WORKGROUP.WORKS.WORK, new ZENVORIA_Telrivia.Type_Work2[result.WORKGROUP.WORKS.Number_of_Works + 1]);
                    // The new slot starts as a copy of the hole work. Priority, Side, DimRef, the
                    // end point, the directions, OnlyContour and the depth table all carry over,
                    // and only the fields set below change.
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works] = result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works - 1];
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].Name = "CYLINDER-LONGHOLE";
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].TreatType = "1002";
                    // The width comes from the computed slot width, while both the height and the
                    // diameter use Par2. With the numbers above, this gives width "18.0", height
                    // "6.0" and diameter "6.0".
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].WIDTH.Width = Strings.Format(slotWidth, "0.0");
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].HEIGHT.Height = Strings.Format(Macro.Bewerking[i].Par2, "0.0");
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].ANGLE.Angle = Strings.Format(Macro.Bewerking[i].Par4, "0.0");
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].DIAM.Diam = Strings.Format(Macro.Bewerking[i].Par2, "0.0");
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].CORNERA.CornerA = Strings.Format(0, "0.0");
                    // This X takes the Referentievlak X through Convert_Input, like the hole work
                    // above. It also adds xShift, so the slot can sit apart from the hole.
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].INSP.X = Strings.Format(Math.Round((double)(Convert_Input(ProfileProperties, variables, Conversions.ToString(Macro.Referentievlak[Macro.Bewerking[i].Referentievlak].X), "WHL", 0f).Output + Macro.Bewerking[i].XCorr + xShift), 3), "0.000");
                    // Y and Z use the same values as the hole work, including the profile size,
                    // WCorr, HCorr and start-depth offset.
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].INSP.Y = Strings.Format(Math.Round((double)insertY, 3), "0.000");
                    result.WORKGROUP.WORKS.WORK[result.WORKGROUP.WORKS.Number_of_Works].INSP.Z = Strings.Format(Math.Round((double)insertZ, 3), "0.000");
                }
            }
            // The workgroup is returned with one work per operation, plus one extra for each "MC"
            // operation. Number_of_Works ends at the last index, so the number of works is
            // Number_of_Works + 1.
            return result;
        }
    }
}
