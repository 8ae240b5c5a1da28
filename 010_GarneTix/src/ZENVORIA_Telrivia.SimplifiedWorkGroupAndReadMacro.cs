/*
 * Turns macro data into machining records and loads full macros from a database. The conversion
 * routine walks the operations of a simplified macro and builds one work-group record. Each
 * operation becomes one work entry whose numbers are stored as formatted strings, plus a depth
 * table copied from the operation. The Read_Macro_* overloads get a connection in one of three
 * ways: an open connection passed in, a shared connection held on ZENVORIA_Databases, or one they
 * open themselves. They call the matching Get_Macro_* reader, set DatabaseExists, and close only a
 * connection they opened.
 */
using System;
using System.Data;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MySqlConnector;
using System.Data.SQLite;
using static Microsoft.VisualBasic.Strings;
using System.Data.Common;

namespace GarneTix
{
    public partial class ZENVORIA_Telrivia
    {
        //=====================================================================
        private static Type_Workgroup Convert_MacroSimplified2WorkGroup(Type_Makro_Simplified Macro_Simplified, Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties)
        {
            // Builds the record on a local that starts at its default value and is returned at the
            // end. Point_INSP, Point_END, Dir1 and Dir2 are used only by the "MB" branch, which
            // sets every component before using them, so nothing carries over from one blade
            // operation to the next. The three profile properties matter only for "MB" (Length,
            // Width) and for "MN"/"M2" (Width).
            Type_Workgroup Workgroup = default;
            Type_Point3D_Single Point_INSP = default, Point_END = default, Dir1 = default, Dir2 = default;
            //
            Workgroup.WORKGROUP.Name = Macro_Simplified.Info.IName + ";" + Conversions.ToString(MacroProperties.Id) + ";" + MacroProperties.Profile + ";" + MacroProperties.Pos + ";" + MacroProperties.Face;
            Workgroup.WORKGROUP.Action = Conversions.ToString(MacroProperties.Id);
            Workgroup.WORKGROUP.WORKS.Priority = Conversions.ToString(0);
            // Starts at -1 so that the first increment makes it 0. From then on it is the last
            // valid WORK index, which is one less than the count. With an empty operation array,
            // UBound returns -1, the loop never runs, and WORK is never allocated.
            Workgroup.WORKGROUP.WORKS.Number_of_Works = -1;
            int i;
            // UBound gives the last index, so the loop below includes it.
            var loopTo = Information.UBound(Macro_Simplified.Bewerkingen.Bewerking, 1);
            for (i = 0; i <= loopTo; i++)
            {
                Workgroup.WORKGROUP.WORKS.Number_of_Works += 1;
                // Grows the array by one slot each pass and keeps the earlier entries. On the
                // first pass a null array is simply allocated by Array.Resize. The new slot's
                // index equals Number_of_Works.
                Array.Resize(ref Workgroup.WORKGROUP.WORKS.WORK, Workgroup.WORKGROUP.WORKS.Number_of_Works + 1);
                {
                    // A ref alias to Workgroup, so every write through withBlock lands in the
                    // value that is returned.
                    ref var withBlock = ref Workgroup;
                    float A = Macro_Simplified.Bewerkingen.Bewerking[i].A;
                    // Maps the angle to a Side code by exact float equality. Only 0, 360, 90,
                    // -270, 180, -180, 270 and -90 match. Any other value, such as 45 or 89.9,
                    // falls through to "7". For example, A = -90 gives "6".
                    if (A == 0f || A == 360f)
                    {
                        withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].Side = "3";
                    }
                    else if (A == 90f || (A == (float)-270d))
                    {
                        withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].Side = "1";
                    }
                    else if (A == 180f || (A == (float)-180d))
                    {
                        withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].Side = "2";
                    }
                    else if (A == 270f || (A == (float)-90d))
                    {
                        withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].Side = "6";
                    }
                    else
                    {
                        withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].Side = "7";
                    }
                    // Defaults applied to every operation before the type switch. INSP takes X,
                    // then W as Y and H as Z, without a fixed number of decimals. ENDP is zero
                    // with three decimals, DIR1 is zero, and DIR2 is the unit X vector. The "MB"
                    // and "MN"/"M2" branches overwrite these.
                    withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].DimRef = "0";
                    withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].INSP.X = Conversions.ToString(Macro_Simplified.Bewerkingen.Bewerking[i].X);
                    withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].INSP.Y = Conversions.ToString(Macro_Simplified.Bewerkingen.Bewerking[i].W);
                    withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].INSP.Z = Conversions.ToString(Macro_Simplified.Bewerkingen.Bewerking[i].H);
                    withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].ENDP.X = Format(0, "0.000");
                    withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].ENDP.Y = Format(0, "0.000");
                    withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].ENDP.Z = Format(0, "0.000");
                    withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].DIR1.X = Format(0, "0.0000000");
                    withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].DIR1.Y = Format(0, "0.0000000");
                    withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].DIR1.Z = Format(0, "0.0000000");
                    withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].DIR2.X = Format(1, "0.0000000");
                    withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].DIR2.Y = Format(0, "0.0000000");
                    withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].DIR2.Z = Format(0, "0.0000000");
                    // A null Type becomes "" and matches no case. Such an operation keeps only the
                    // defaults above, while still getting OnlyContour and its depth table below.
                    switch (Macro_Simplified.Bewerkingen.Bewerking[i].Type ?? "")
                    {
                        case "MH":
                            {
                                // Vertical Hole
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].Name = "HOLE";
                                // MH and MC write the same TreatType and the same field layout.
                                // Only Name differs.
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].TreatType = "1001";
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].WIDTH.Width = Format(0, "0.0");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].HEIGHT.Height = Format(0, "0.0");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].ANGLE.Angle = Format(0, "0.0");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].DIAM.Diam = Format(Macro_Simplified.Bewerkingen.Bewerking[i].P1, "0.0");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].CORNERA.CornerA = Format(0, "0.0");
                                break;
                            }
                        case "MR":
                            {
                                // Vertical Rectangle
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].Name = "RECTANGLE";
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].TreatType = "1004";
                                // Rectangle parameters: P1 goes to Width, P2 to Height and P4 to
                                // Angle. P3 is doubled into Diam, so P3 = 5 gives "10.0". CornerA
                                // is fixed at 90.
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].WIDTH.Width = Format(Macro_Simplified.Bewerkingen.Bewerking[i].P1, "0.0");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].HEIGHT.Height = Format(Macro_Simplified.Bewerkingen.Bewerking[i].P2, "0.0");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].ANGLE.Angle = Format(Macro_Simplified.Bewerkingen.Bewerking[i].P4, "0.0");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].DIAM.Diam = Format(Macro_Simplified.Bewerkingen.Bewerking[i].P3 * 2, "0.0");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].CORNERA.CornerA = Format(90, "0.0");
                                break;
                            }
                        case "MS":
                            {
                                // Vertical Longhole
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].Name = "LONGHOLE";
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].TreatType = "1002";
                                // Longhole parameters: P1 goes to Width, P2 to both Height and
                                // Diam, and P3 to Angle.
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].WIDTH.Width = Format(Macro_Simplified.Bewerkingen.Bewerking[i].P1, "0.0");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].HEIGHT.Height = Format(Macro_Simplified.Bewerkingen.Bewerking[i].P2, "0.0");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].ANGLE.Angle = Format(Macro_Simplified.Bewerkingen.Bewerking[i].P3, "0.0");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].DIAM.Diam = Format(Macro_Simplified.Bewerkingen.Bewerking[i].P2, "0.0");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].CORNERA.CornerA = Format(0, "0.0");
                                break;
                            }
                        case "MC":
                            {
                                // vertical Cylinder
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].Name = "CYLINDER-HOLE";
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].TreatType = "1001";
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].WIDTH.Width = Format(0, "0.0");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].HEIGHT.Height = Format(0, "0.0");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].ANGLE.Angle = Format(0, "0.0");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].DIAM.Diam = Format(Macro_Simplified.Bewerkingen.Bewerking[i].P1, "0.0");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].CORNERA.CornerA = Format(0, "0.0");
                                break;
                            }
                        case "MB":
                            {
                                // vertical Blade

                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].Name = "BLADE";
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].TreatType = "1003";
                                // Replaces the Side chosen from A above, so every blade gets "7".
                                // A is still read below to offset Y.
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].Side = "7";
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].ANGLE.Angle = Format(0, "0.0");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].DIAM.Diam = Format(0, "0.0");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].CORNERA.CornerA = Format(0, "0.0");
                                float XPos = Macro_Simplified.Bewerkingen.Bewerking[i].X;
                                float Length = ProfileProperties.Length;
                                float Width = ProfileProperties.Width;
                                float BladeDiameter = Macro_Simplified.Bewerkingen.Bewerking[i].P1;
                                float BladeRotation = Macro_Simplified.Bewerkingen.Bewerking[i].P2;
                                float VertPos = Macro_Simplified.Bewerkingen.Bewerking[i].H;
                                // Reads the first depth record, so a blade operation needs at
                                // least one entry in its DepthTable. EndDepth offsets Y below, and
                                // StartDepth − EndDepth becomes the Width field.
                                float StartDepth = Macro_Simplified.Bewerkingen.Bewerking[i].DepthTable[0].StartDepth;
                                float EndDepth = Macro_Simplified.Bewerkingen.Bewerking[i].DepthTable[0].EndDepth;
                                // X = |Width·tan(|90−rot|°) + D/cos((90−rot)°)|. At rot = 90 the
                                // tangent is 0 and the cosine is 1, so X = D. With D = 100, Width
                                // = 50 and rot = 45: 50·1 + 100/0.7071 = 50 + 141.42 = 191.42. As
                                // rot approaches 0 or 180 the cosine approaches zero and X grows
                                // without bound.
                                Point_INSP.X = (float)Math.Abs(Width * Math.Tan(Math.Abs(90f - BladeRotation) * (Math.PI / 180d)) + (BladeDiameter / Math.Cos((90f - BladeRotation) * (Math.PI / 180d))));
                                float Angle = Macro_Simplified.Bewerkingen.Bewerking[i].A;

                                // A values of 90/-270 and 270/-90 offset Y by the end depth. Any
                                // other angle sets Y to the vertical position.
                                if (Angle == 90f || Angle == -270f)
                                {
                                    Point_INSP.Y = VertPos + EndDepth;
                                    Point_END.Y = VertPos + EndDepth;
                                }

                                else if (Angle == 270f || Angle == -90f)
                                {
                                    Point_INSP.Y = VertPos - EndDepth;
                                    Point_END.Y = VertPos - EndDepth;
                                }
                                else
                                {
                                    Point_INSP.Y = VertPos;
                                    Point_END.Y = VertPos;
                                }

                                // The insertion point sits at Z = profile width. The end point's Z
                                // comes from the blade geometry on the next lines.
                                Point_INSP.Z = Width;
                                // With D = 100: rot = 90 gives END.X = 100 and END.Z = 0; rot = 45
                                // gives END.X = 70.71 and END.Z = -70.71. With rot = 90 the two
                                // points share X = D and run from Z = Width down to Z = 0.
                                Point_END.X = (float)Math.Abs(BladeDiameter * Math.Cos((90f - BladeRotation) * (Math.PI / 180d)));
                                Point_END.Z = (float)(-BladeDiameter * Math.Sin(Math.Abs(90f - BladeRotation) * (Math.PI / 180d)));
                                // DIR1 is (−sin rot, 0, cos rot). Rot = 45 gives (−0.7071, 0,
                                // 0.7071). Rot = 90 gives (−1, 0, ~6e-17), and the seven-decimal
                                // format writes the last part as zero. DIR2 is always the unit Y
                                // vector.
                                Dir1.X = (float)-Math.Sin(BladeRotation * (Math.PI / 180d));
                                Dir1.Y = 0.0f;
                                Dir1.Z = (float)Math.Cos(BladeRotation * (Math.PI / 180d));
                                Dir2.X = 0.0f;
                                Dir2.Y = 1.0f;
                                Dir2.Z = 0.0f;

                                // Past half the profile length, X values are measured from the far
                                // end and DIR1.X is negated. For example, Length 1000 and INSP.X
                                // 191.42 give 808.58. Rotations over 90 then mirror both Z values
                                // about the width. Otherwise the insertion and end points are
                                // swapped.
                                if (XPos > Length / 2f)
                                {
                                    Point_INSP.X = Length - Point_INSP.X;
                                    Point_END.X = Length - Point_END.X;
                                    Dir1.X = -Dir1.X;
                                    if (BladeRotation > 90f)
                                    {
                                        // INSP.Z still equals Width here, so it becomes 0. END.Z
                                        // becomes Width minus its original value.
                                        Point_INSP.Z = Width - Point_INSP.Z;
                                        Point_END.Z = Width - Point_END.Z;
                                    }
                                    else
                                    {
                                        // Swaps the two points as whole values. X, Y and Z move
                                        // together, and only the roles of start and end change.
                                        Type_Point3D_Single Temp_Point = Point_INSP;
                                        Point_INSP = Point_END;
                                        Point_END = Temp_Point;
                                    }
                                }
                                else if (BladeRotation > 90f)
                                {
                                    // On the near half the swap happens before the Z mirror. The
                                    // mirrored values therefore come from the swapped points, and
                                    // the new END.Z is Width − Width = 0.
                                    Type_Point3D_Single Temp_Point = Point_INSP;
                                    Point_INSP = Point_END;
                                    Point_END = Temp_Point;
                                    Point_INSP.Z = Width - Point_INSP.Z;
                                    Point_END.Z = Width - Point_END.Z;
                                }

                                // The cut depth from the first depth record. StartDepth 10 and
                                // EndDepth 2 give "8.0". The points and directions computed above
                                // replace the defaults, with three and seven decimals.
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].WIDTH.Width = Format(StartDepth - EndDepth, "0.0");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].HEIGHT.Height = Format(0, "0.0");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].INSP.X = Format(Point_INSP.X, "0.000");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].INSP.Y = Format(Point_INSP.Y, "0.000");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].INSP.Z = Format(Point_INSP.Z, "0.000");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].ENDP.X = Format(Point_END.X, "0.000");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].ENDP.Y = Format(Point_END.Y, "0.000");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].ENDP.Z = Format(Point_END.Z, "0.000");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].DIR1.X = Format(Dir1.X, "0.0000000");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].DIR1.Y = Format(Dir1.Y, "0.0000000");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].DIR1.Z = Format(Dir1.Z, "0.0000000");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].DIR2.X = Format(Dir2.X, "0.0000000");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].DIR2.Y = Format(Dir2.Y, "0.0000000");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].DIR2.Z = Format(Dir2.Z, "0.0000000");
                                break;
                            }
                        case "MN": case "M2":
                            {
                                // vertical Notching blade
                                float XNotchingBlade, XProfileWidth;
                                // XNotchingBlade = P1 / cos((90−P2)°), and XProfileWidth adds
                                // Width·tan((90−P2)°). With P1 = 100, P2 = 60 and Width = 50:
                                // 100/0.8660 = 115.47 and 50·0.5774 = 28.87, so 144.34. When P2 =
                                // 90 both equal P1.
                                XNotchingBlade = (float)(Macro_Simplified.Bewerkingen.Bewerking[i].P1 / Math.Cos((90f - Macro_Simplified.Bewerkingen.Bewerking[i].P2) * (Math.PI / 180d)));
                                XProfileWidth = (float)(XNotchingBlade + (ProfileProperties.Width * Math.Tan((90f - Macro_Simplified.Bewerkingen.Bewerking[i].P2) * (Math.PI / 180d))));
                                float ZInsp = 0, ZEnd = ProfileProperties.Width;

                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].Name = "NOTCHING";
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].TreatType = "1008";
                                // Unlike the other branches, these fields use Conversions.ToString
                                // with no fixed number of decimals, so full float digits are
                                // written. DIR2 becomes all zero here, replacing the unit X
                                // default.
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].INSP.X = Conversions.ToString(XNotchingBlade);
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].INSP.Z = Conversions.ToString(ZInsp);
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].INSP.Y = Conversions.ToString(0);
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].ENDP.X = Conversions.ToString(XProfileWidth);
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].ENDP.Z = Conversions.ToString(ZEnd);
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].ENDP.Y = Conversions.ToString(0);
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].DIR1.X = Conversions.ToString(0);
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].DIR1.Y = Conversions.ToString(0);
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].DIR1.Z = Conversions.ToString(0);
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].DIR2.X = Conversions.ToString(0);
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].DIR2.Y = Conversions.ToString(0);
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].DIR2.Z = Conversions.ToString(0);
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].WIDTH.Width = Format(0, "0.0");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].HEIGHT.Height = Format(0, "0.0");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].ANGLE.Angle = Format(0, "0.0");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].DIAM.Diam = Format(Macro_Simplified.Bewerkingen.Bewerking[i].P1, "0.0");
                                withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].CORNERA.CornerA = Format(0, "0.0");
                                break;
                            }
                    }

                    // E nonzero writes OnlyContour "0"; E = 0 writes "1".
                    if (Macro_Simplified.Bewerkingen.Bewerking[i].E != 0)
                    {
                        withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].OnlyContour = "0";
                    }
                    else
                    {
                        withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].OnlyContour = "1";
                    }
                    //Number of Depthrecods                     
                    withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords = Information.UBound(Macro_Simplified.Bewerkingen.Bewerking[i].DepthTable, 1);
                    // Number_of_Depthrecords holds UBound, which is the last index and not the
                    // count, so the array gets one more slot. A single depth record stores 0, the
                    // same convention as Number_of_Works.
                    Array.Resize(ref withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD, withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.Number_of_Depthrecords + 1);

                    int k;
                    var loopTo1 = Information.UBound(Macro_Simplified.Bewerkingen.Bewerking[i].DepthTable, 1);
                    for (k = 0; k <= loopTo1; k++)
                    {
                        {
                            // A ref alias to the array element, so the three writes below change
                            // the stored record and not a copy.
                            ref var withBlock1 = ref withBlock.WORKGROUP.WORKS.WORK[withBlock.WORKGROUP.WORKS.Number_of_Works].DEPTHTABLE.DEPTHRECORD[k];
                            // Depth = −(End − Start) = Start − End, with one decimal. Start 10 and
                            // End 2 give "8.0". Material and Milling are always 1.
                            withBlock1.Depth = Format(-(Macro_Simplified.Bewerkingen.Bewerking[i].DepthTable[k].EndDepth - Macro_Simplified.Bewerkingen.Bewerking[i].DepthTable[k].StartDepth), "0.0");
                            withBlock1.Material = 1;
                            withBlock1.Milling = 1;
                        }
                    }
                }
            }

            return Workgroup;
        }

        //Works with every DataBase Provider
        public static Type_Makro Read_Macro_OleDB(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Variables Variables, bool XRefFromMacro, DbConnection OledbCN_Macros, bool ConvertCylinder)
        {
            // The constant is false, so this message box never appears. Setting it to true shows
            // the method name whenever Ctrl is held during the call.
            const bool SHOWDEBUGINFO = false;
            if (SHOWDEBUGINFO && My.MyProject.Computer.Keyboard.CtrlKeyDown)
            {
                Interaction.MsgBox("Read_Macro_OleDB", MsgBoxStyle.OkOnly);
            }
            // Stays at its default unless the license check passes.
            Type_Makro Macro = default;
            DbConnection OledbCN = default;
            Type_Makro temp_Macro = default;
            // A binary, case-sensitive comparison that yields 0 only when the two strings match
            // exactly. On a mismatch a message box appears and the default Macro is returned.
            if (Operators.CompareString(ZENVORIA_License.License, Licentiecode, false) == 0)
            {
                bool Succes;
                byte connType;
                // connType 1 means the caller's connection is already open and is used as is.
                // connType 2 means a connection of this method's own is opened from the
                // DatabaseMacros path.
                if (!Information.IsNothing(OledbCN_Macros) && OledbCN_Macros.State == ConnectionState.Open)
                {
                    Succes = true;
                    connType = 1;
                }
                else
                {
                    Succes = ZENVORIA_Databases.Oledb_Connect(ref OledbCN, MacroProperties.DatabaseMacros);
                    connType = 2;
                }

                if (Succes)
                {
                    string Extension, Provider;

                    if (connType == 1)
                    {
                        Extension = Path.GetExtension(MacroProperties.DatabaseMacros);

                        string Config_File_Path;
                        // The file is resolved against the process's current directory, so the
                        // engine chosen depends on where the program was started.
                        Config_File_Path = Path.Combine(Environment.CurrentDirectory, "Machine.cfg");

                        Provider = ZENVORIA_Functions.ReadValue(Config_File_Path, "TELRIVIA_CONFIG", "ENGINE");

                        // ENGINE "ACCESS" routes to the OleDB reader and "SQLITE" to the SQLite
                        // reader. Any other value, including a null result turned into "", uses
                        // the MariaDB reader.
                        switch (Provider ?? "")
                        {
                            case "ACCESS":
                                {
                                    temp_Macro = Get_Macro_OleDB(MacroProperties, ProfileProperties, Variables, XRefFromMacro, ConvertCylinder, OledbCN_Macros);
                                    break;
                                }

                            case "SQLITE":
                                {
                                    temp_Macro = Get_Macro_SQLite(MacroProperties, ProfileProperties, Variables, XRefFromMacro, ConvertCylinder, OledbCN_Macros);
                                    break;
                                }

                            default:
                                {
                                    temp_Macro = Get_Macro_MariaDB(MacroProperties, ProfileProperties, Variables, XRefFromMacro, ConvertCylinder, OledbCN_Macros);
                                    break;
                                }
                        }
                    }
                    else
                    {
                        // A connection this method opened itself always goes through the OleDB
                        // reader, whatever the configured engine.
                        temp_Macro = Get_Macro_OleDB(MacroProperties, ProfileProperties, Variables, XRefFromMacro, ConvertCylinder, OledbCN);
                    }

                    // Set only when a connection was obtained. If connecting fails, temp_Macro
                    // keeps its default value and the flag is not set.
                    temp_Macro.DatabaseExists = true;
                }

                // OledbCN stays unset when the caller's connection was used, so only a connection
                // opened here is closed. The caller's connection stays open.
                if (!Information.IsNothing(OledbCN) && OledbCN.State == ConnectionState.Open)
                {
                    ZENVORIA_Databases.Oledb_DisConnect(ref OledbCN);
                }
                Macro = temp_Macro;
            }
            else
            {
                Interaction.MsgBox("License incorrect!", MsgBoxStyle.OkOnly);
            }
            return Macro;
        }

        /// <summary>
        /// Uses the shared ZENVORIA_OleDbConnection whenever it is non-null, without checking its
        /// state. Otherwise it opens and later closes its own. It runs the same license check as
        /// the overload above.
        /// </summary>
        public static Type_Makro Read_Macro_OleDB(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Variables Variables, bool XRefFromMacro, bool ConvertCylinder)
        {
            const bool SHOWDEBUGINFO = false;
            if (SHOWDEBUGINFO && My.MyProject.Computer.Keyboard.CtrlKeyDown)
            {
                Interaction.MsgBox("Read_Macro_OleDB", MsgBoxStyle.OkOnly);
            }
            var Macro = default(Type_Makro);
            DbConnection OledbCN = default;
            bool CloseOledbWhenRead;
            if (Operators.CompareString(ZENVORIA_License.License, Licentiecode, false) == 0)
            {
                bool Succes;
                // With a valid license but a failed connect, this fresh value is returned with
                // DatabaseExists unset.
                var temp_Macro = new Type_Makro();
                if (Information.IsNothing(ZENVORIA_Databases.ZENVORIA_OleDbConnection))
                {
                    Succes = ZENVORIA_Databases.Oledb_Connect(ref OledbCN, MacroProperties.DatabaseMacros);
                    CloseOledbWhenRead = true;
                }
                else
                {
                    OledbCN = ZENVORIA_Databases.ZENVORIA_OleDbConnection;
                    Succes = true;
                    CloseOledbWhenRead = false;
                }
                if (Succes)
                {
                    temp_Macro = Get_Macro_OleDB(MacroProperties, ProfileProperties, Variables, XRefFromMacro, ConvertCylinder, OledbCN);

                    temp_Macro.DatabaseExists = true;
                }
                // CloseOledbWhenRead is true only when this method opened the connection, so the
                // shared connection is never closed here.
                if (CloseOledbWhenRead && !Information.IsNothing(OledbCN) && OledbCN.State == ConnectionState.Open)
                {
                    ZENVORIA_Databases.Oledb_DisConnect(ref OledbCN);
                }
                Macro = temp_Macro;
            }
            else
            {
                Interaction.MsgBox("License incorrect!", MsgBoxStyle.OkOnly);
            }
            return Macro;
        }

        /// <summary>
        /// Performs no license comparison. It prefers the shared ZENVORIA_SQLiteConnection when it
        /// is non-null; otherwise it opens, reads and closes its own.
        /// </summary>
        public static Type_Makro Read_Macro_SQLite(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Variables Variables, bool XRefFromMacro, bool ConvertCylinder)
        {
            const bool SHOWDEBUGINFO = false;
            if (SHOWDEBUGINFO && My.MyProject.Computer.Keyboard.CtrlKeyDown)
            {
                Interaction.MsgBox("Read_Macro_SQLite", MsgBoxStyle.OkOnly);
            }
            SQLiteConnection SQLiteConn = default;
            bool Succes, CloseOledbWhenRead;
            if (Information.IsNothing(ZENVORIA_Databases.ZENVORIA_SQLiteConnection))
            {
                // SQLite_Connect takes a DbConnection by ref, so the typed connection is passed
                // through a DbConnection local and cast back afterwards.
                DbConnection temp_Conn = SQLiteConn;
                Succes = ZENVORIA_Databases.SQLite_Connect(ref temp_Conn, MacroProperties.DatabaseMacros);
                SQLiteConn = (SQLiteConnection)temp_Conn;
                CloseOledbWhenRead = true;
            }
            else
            {
                SQLiteConn = (SQLiteConnection)ZENVORIA_Databases.ZENVORIA_SQLiteConnection;
                Succes = true;
                CloseOledbWhenRead = false;
            }
            var temp_Macro = new Type_Makro();
            if (Succes)
            {
                temp_Macro = Get_Macro_SQLite(MacroProperties, ProfileProperties, Variables, XRefFromMacro, ConvertCylinder, SQLiteConn);

                temp_Macro.DatabaseExists = true;
            }
            // Closes only a connection opened in this call.
            if (CloseOledbWhenRead)
            {
                SQLiteConn.Close();
            }
            return temp_Macro;
        }

        /// <summary>
        /// Uses the caller's connection only when it is non-null and open. Otherwise it opens
        /// SQLiteConn_2 from DatabaseMacros, reads from it and closes it afterwards.
        /// </summary>
        public static Type_Makro Read_Macro_SQLite(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Variables Variables, bool XRefFromMacro, SQLiteConnection SQLiteConn, bool ConvertCylinder)
        {

            const bool SHOWDEBUGINFO = false;
            if (SHOWDEBUGINFO && My.MyProject.Computer.Keyboard.CtrlKeyDown)
            {
                Interaction.MsgBox("Read_Macro_OleDB", MsgBoxStyle.OkOnly);
            }
            var SQLiteConn_2 = new SQLiteConnection();
            bool CloseOledbWhenRead;
            Type_Makro temp_Macro = new Type_Makro();
            bool Succes;

            if (!Information.IsNothing(SQLiteConn) && SQLiteConn.State == ConnectionState.Open)
            {
                Succes = true;
                CloseOledbWhenRead = false;
            }
            else
            {
                // A local helper that routes the typed connection through a DbConnection local for
                // the by-ref call and casts the result back.
                bool InlineAssignHelper(ref SQLiteConnection Connection)
                {
                    DbConnection temp_Conn = Connection;
                    bool ReturnValue = ZENVORIA_Databases.SQLite_Connect(ref temp_Conn, MacroProperties.DatabaseMacros);
                    Connection = (SQLiteConnection)temp_Conn;
                    return ReturnValue;
                }

                Succes = InlineAssignHelper(ref SQLiteConn_2);
                CloseOledbWhenRead = true;
            }

            if (Succes)
            {
                // CloseOledbWhenRead also picks the connection: true means the one opened here,
                // false means the caller's.
                if (CloseOledbWhenRead)
                {
                    temp_Macro = Get_Macro_SQLite(MacroProperties, ProfileProperties, Variables, XRefFromMacro, ConvertCylinder, SQLiteConn_2);
                }
                else
                {
                    temp_Macro = Get_Macro_SQLite(MacroProperties, ProfileProperties, Variables, XRefFromMacro, ConvertCylinder, SQLiteConn);
                }

                temp_Macro.DatabaseExists = true;
            }

            // Only SQLiteConn_2 is closed. The caller's connection is left as it was.
            if (CloseOledbWhenRead)
            {
                SQLiteConn_2.Close();
            }

            return temp_Macro;
        }

        /// <summary>
        /// Prefers the shared ZENVORIA_MariaDBConnection when it is non-null. Otherwise it connects
        /// with the user, address, port and password from Parameters_Mariadb, passes DatabaseMacros
        /// as the database argument, and closes that connection after reading.
        /// </summary>
        public static Type_Makro Read_Macro_MariaDB(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Variables Variables, bool XRefFromMacro, bool ConvertCylinder, Type_Parameters_MariaDB Parameters_Mariadb)
        {
            const bool SHOWDEBUGINFO = false;
            if (SHOWDEBUGINFO && My.MyProject.Computer.Keyboard.CtrlKeyDown)
            {
                Interaction.MsgBox("Read_Macro_MariaDB", MsgBoxStyle.OkOnly);
            }

            MySqlConnection MariaDBConn = default;
            bool Succes, CloseOledbWhenRead;

            if (Information.IsNothing(ZENVORIA_Databases.ZENVORIA_MariaDBConnection))
            {
                DbConnection temp_Conn = MariaDBConn;
                // MariaDB_Connect takes a DbConnection by ref, so the typed connection goes
                // through temp_Conn and is cast back.
                Succes = ZENVORIA_Databases.MariaDB_Connect(ref temp_Conn, MacroProperties.DatabaseMacros, Parameters_Mariadb.UserID, Parameters_Mariadb.Address, Parameters_Mariadb.Port, Parameters_Mariadb.Password);
                MariaDBConn = (MySqlConnection)temp_Conn;
                CloseOledbWhenRead = true;
            }
            else
            {
                MariaDBConn = (MySqlConnection)ZENVORIA_Databases.ZENVORIA_MariaDBConnection;
                Succes = true;
                CloseOledbWhenRead = false;
            }
            Type_Makro temp_Macro = new Type_Makro();
            if (Succes)
            {
                temp_Macro = Get_Macro_MariaDB(MacroProperties, ProfileProperties, Variables, XRefFromMacro, ConvertCylinder, MariaDBConn);

                temp_Macro.DatabaseExists = true;
            }
            if (CloseOledbWhenRead)
            {
                MariaDBConn.Close();
            }
            return temp_Macro;
        }

        /// <summary>
        /// Uses the caller's MariadbConn only when it is non-null and open. Otherwise it opens
        /// MariaDBConn with the credentials in Parameters_Mariadb and closes it after reading.
        /// </summary>
        public static Type_Makro Read_Macro_MariaDB(Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, Type_Variables Variables, bool XRefFromMacro, MySqlConnection MariadbConn, bool ConvertCylinder, Type_Parameters_MariaDB Parameters_Mariadb)
        {
            const bool SHOWDEBUGINFO = false;
            if (SHOWDEBUGINFO && My.MyProject.Computer.Keyboard.CtrlKeyDown)
            {
                Interaction.MsgBox("Read_Macro_OleDB", MsgBoxStyle.OkOnly);
            }

            var MariaDBConn = new MySqlConnection();
            bool Succes, CloseOledbWhenRead;
            Type_Makro temp_Macro = new Type_Makro();

            if (!Information.IsNothing(MariadbConn) && MariadbConn.State == ConnectionState.Open)
            {
                Succes = true;
                CloseOledbWhenRead = false;
            }
            else
            {
                // Routes the typed connection through a DbConnection local for the by-ref call, as
                // the SQLite overload does.
                bool InlineAssignHelper(ref MySqlConnection Connection)
                {
                    DbConnection temp_Conn = Connection;
                    bool ReturnValue = ZENVORIA_Databases.MariaDB_Connect(ref temp_Conn, MacroProperties.DatabaseMacros, Parameters_Mariadb.UserID, Parameters_Mariadb.Address, Parameters_Mariadb.Port, Parameters_Mariadb.Password);
                    Connection = (MySqlConnection)temp_Conn;
                    return ReturnValue;
                }

                Succes = InlineAssignHelper(ref MariaDBConn);
                CloseOledbWhenRead = true;
            }

            if (Succes)
            {
                // The close flag doubles as the choice of connection: true reads from the
                // connection opened here, false from the caller's.
                if (CloseOledbWhenRead)
                {
                    temp_Macro = Get_Macro_MariaDB(MacroProperties, ProfileProperties, Variables, XRefFromMacro, ConvertCylinder, MariaDBConn);

                }
                else
                {
                    temp_Macro = Get_Macro_MariaDB(MacroProperties, ProfileProperties, Variables, XRefFromMacro, ConvertCylinder, MariadbConn);

                }

                temp_Macro.DatabaseExists = true;
            }
            // Closes only the connection opened in this call. The caller's MariadbConn stays open.
            if (CloseOledbWhenRead)
            {
                MariaDBConn.Close();
            }
            return temp_Macro;
        }
    }
}
