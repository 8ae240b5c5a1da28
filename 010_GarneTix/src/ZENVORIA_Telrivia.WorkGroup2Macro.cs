/*
 * Converts a work group's list of works into a macro record. For each work it adds a reference
 * plane, finds or adds a matching reference vector with its depth table, and appends one operation
 * that points at both by offset numbers. The result can also be written to XML. The macro R is
 * filled step by step, so each operation can point at the plane and vector prepared just before
 * it. The scratch vector v and the X correction reluitval carry over from one work to the next.
 * Two helpers turn direction vectors into angles, and a separate exporter writes the work group
 * itself to XML.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GarneTix
{
    public partial class ZENVORIA_Telrivia
    {
        /// <summary>
        /// Walks the works at indices 0 to Number_of_Works inclusive and returns the filled macro.
        /// The macro's arrays are used from index 1, with slot 0 left empty. When FileName is empty
        /// the result is only returned and not exported.
        /// </summary>
        private static Type_Makro WorkGroup2Macro(Type_Workgroup Workgroup, Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties, string FileName = "")
        {

            int Side;
            Type_Makro R = default;
            // v is the reference vector built for the current work, and v1 is the form compared
            // and stored. Both are declared outside the loop, so values not reset for a work stay
            // from the previous one.
            ZENVORIA_Telrivia.Type_TreatmentVector v = default;
            ZENVORIA_Telrivia.Type_TreatmentVector v1 = default;
            float Refer, Angpos = default, Angneg = default;
            int d = default;
            // X offset of the work from its reference plane; it goes into XCorr of the operation.
            float reluitval = default;
            Type_CutAngles WorkAngle;
            int modcnt;
            Type_Point3D Richting = default;
            // The last valid index, not a count, so the loop below runs modcnt + 1 times.
            modcnt = Workgroup.WORKGROUP.WORKS.Number_of_Works;
            for (Side = 0; Side <= modcnt; Side = checked(Side + 1))
            {
                var argRecord = Workgroup.WORKGROUP.WORKS.WORK[Side];
                // Works on sides 4 and 5 only raise a message and add nothing to the macro.
                if (Conversions.ToDouble(argRecord.Side) != 4d & Conversions.ToDouble(argRecord.Side) != 5d)
                {
                    int i;
                    int max;
                    int n;
                    int max1;
                    float T;
                    int z;
                    // Hole, slot and recess types take their vector from the work's own position
                    // and direction, and their depths from its depth table.
                    if (Conversions.ToDouble(argRecord.TreatType) == 1001d | Conversions.ToDouble(argRecord.TreatType) == 1002d | Conversions.ToDouble(argRecord.TreatType) == 1009d | Conversions.ToDouble(argRecord.TreatType) == 1004d)
                    {
                        // In REL mode every work of these types shares a single plane at
                        // MacroProperties.X, and the offset from it is kept in reluitval.
                        if (MacroProperties.Id > 0L & Operators.CompareString(MacroProperties.Pos, "REL", false) == 0)
                        {
                            {
                                var withBlock = argRecord;
                                // The shared plane is added only while the macro has no plane yet.
                                if (R.Aantal_Referentievlakken == 0)
                                {
                                    R.Aantal_Referentievlakken = checked(R.Aantal_Referentievlakken + 1);
                                    ref Type_ReferencePlane[] arrayRef = ref R.Referentievlak;
                                    // Grows the array to count + 1 while keeping the existing
                                    // entries, so the new plane lands at index count.
                                    Utils.CopyArray(arrayRef, arrayRef = new Type_ReferencePlane[checked(R.Aantal_Referentievlakken + 1)]);
                                    R.Referentievlak[R.Aantal_Referentievlakken].Active = true;
                                    R.Referentievlak[R.Aantal_Referentievlakken].X = (float)Math.Round(Conversions.ToSingle(MacroProperties.X), 3);
                                }

                                // Example: plane X 100 and INSP.X 350.25 give reluitval 250.25.
                                reluitval = (float)Math.Round(Conversions.ToSingle(withBlock.INSP.X) - R.Referentievlak[R.Aantal_Referentievlakken].X, 3);
                            }
                        }
                        else
                        {
                            // Outside REL mode each work gets its own plane at its INSP.X, so the
                            // X correction is 0.
                            R.Aantal_Referentievlakken = checked(R.Aantal_Referentievlakken + 1);
                            ref Type_ReferencePlane[] arrayRef1 = ref R.Referentievlak;
                            Utils.CopyArray(arrayRef1, arrayRef1 = new Type_ReferencePlane[checked(R.Aantal_Referentievlakken + 1)]);
                            R.Referentievlak[R.Aantal_Referentievlakken].Active = true;
                            R.Referentievlak[R.Aantal_Referentievlakken].X = (float)Math.Round(Conversions.ToSingle(argRecord.INSP.X), 3);
                            reluitval = 0f;
                        }

                        {
                            var withBlock1 = argRecord;
                            v.Active = true;
                            v.W = (float)Math.Round(Conversions.ToSingle(withBlock1.INSP.Y), 3);
                            v.H = (float)Math.Round(Conversions.ToSingle(withBlock1.INSP.Z), 3);
                            // Type_Point3D holds text, so DIR1 is converted to a number and back
                            // to text before the angle helper reads it.
                            Richting.X = Conversions.ToString(Conversions.ToSingle(withBlock1.DIR1.X));
                            Richting.Y = Conversions.ToString(Conversions.ToSingle(withBlock1.DIR1.Y));
                            Richting.Z = Conversions.ToString(Conversions.ToSingle(withBlock1.DIR1.Z));
                            // Only Angle_XY of the helper's result is used for the vector.
                            Refer = WorkVector_To_Angles(Richting).Angle_XY;
                            v.Angle = (float)Math.Round(Refer, 3);
                            // The depth count restarts at 0 for each work. Entries are then
                            // written from index 1 into a table regrown for each milled record.
                            v.Number_Of_Depths = 0;
                            max = withBlock1.DEPTHTABLE.Number_of_Depthrecords;
                            for (i = 0; i <= max; i = checked(i + 1))
                            {
                                // Records with Milling other than 1 add no entry. Their depth can
                                // still set the start of the next milled entry through index i -
                                // 1.
                                if (withBlock1.DEPTHTABLE.DEPTHRECORD[i].Milling == 1)
                                {
                                    v.Number_Of_Depths = checked(v.Number_Of_Depths + 1);
                                    ref Type_Macro_DepthTable[] arrayRef2 = ref v.DepthTable;
                                    Utils.CopyArray(arrayRef2, arrayRef2 = new Type_Macro_DepthTable[checked(v.Number_Of_Depths + 1)]);
                                    // Example with Angpos and Angneg at 0 and depths 5 and 10,
                                    // both milled: record 0 gives 0 to -5, and record 1 gives -5
                                    // to -10.
                                    if (i == 0)
                                    {
                                        v.DepthTable[v.Number_Of_Depths].StartDepth = (float)Math.Round(Angpos, 3);
                                    }
                                    else
                                    {
                                        v.DepthTable[v.Number_Of_Depths].StartDepth = (float)Math.Round(-Conversions.ToSingle(withBlock1.DEPTHTABLE.DEPTHRECORD[checked(i - 1)].Depth) + Angpos, 3);
                                    }

                                    // Only the last record's end omits Angneg.
                                    if (i == withBlock1.DEPTHTABLE.Number_of_Depthrecords)
                                    {
                                        v.DepthTable[v.Number_Of_Depths].EndDepth = (float)Math.Round(-Conversions.ToSingle(withBlock1.DEPTHTABLE.DEPTHRECORD[i].Depth), 3);
                                    }
                                    else
                                    {
                                        v.DepthTable[v.Number_Of_Depths].EndDepth = (float)Math.Round(-Conversions.ToSingle(withBlock1.DEPTHTABLE.DEPTHRECORD[i].Depth) - Angneg, 3);
                                    }

                                    v.DepthTable[v.Number_Of_Depths].Steps = 1;
                                    v.DepthTable[v.Number_Of_Depths].Factor = 1f;
                                }
                            }

                            // The copy shares one DepthTable array with v. The merge below
                            // overwrites entries in place, writing only at indices no greater than
                            // the ones it still has to read.
                            v1 = v;
                            v1.Number_Of_Depths = 1;
                            // The merge reads entry 1, so at least one milled record is expected
                            // here.
                            v1.DepthTable[v1.Number_Of_Depths].StartDepth = v.DepthTable[1].StartDepth;
                            max1 = checked(v.Number_Of_Depths - 1);
                            // Joins adjacent entries that touch or overlap into one. Example: 0 to
                            // -5 then -5 to -10 becomes 0 to -10, while 0 to -5 then -8 to -10
                            // stays as two entries.
                            for (n = 1; n <= max1; n = checked(n + 1))
                            {
                                // Depths are negative, so an end above the next start leaves a
                                // gap, and that gap closes the current merged entry.
                                if (v.DepthTable[n].EndDepth > v.DepthTable[checked(n + 1)].StartDepth)
                                {
                                    v1.DepthTable[v1.Number_Of_Depths].EndDepth = v.DepthTable[n].EndDepth;
                                    v1.DepthTable[v1.Number_Of_Depths].Steps = 1;
                                    v1.Number_Of_Depths = checked(v1.Number_Of_Depths + 1);
                                    v1.DepthTable[v1.Number_Of_Depths].StartDepth = v.DepthTable[checked(n + 1)].StartDepth;
                                }
                            }

                            // Closes the last merged entry with the last original end.
                            v1.DepthTable[v1.Number_Of_Depths].EndDepth = v.DepthTable[v.Number_Of_Depths].EndDepth;
                            v1.DepthTable[v1.Number_Of_Depths].Steps = 1;
                        }
                    }
                    else if (Conversions.ToDouble(argRecord.TreatType) == 1008d | Conversions.ToDouble(argRecord.TreatType) == 1003d)
                    {
                        {
                            var withBlock2 = argRecord;
                            // End cut types always add a new plane, placed at the nearer profile
                            // end.
                            R.Aantal_Referentievlakken = checked(R.Aantal_Referentievlakken + 1);
                            ref Type_ReferencePlane[] arrayRef3 = ref R.Referentievlak;
                            Utils.CopyArray(arrayRef3, arrayRef3 = new Type_ReferencePlane[checked(R.Aantal_Referentievlakken + 1)]);
                            R.Referentievlak[R.Aantal_Referentievlakken].Active = true;
                            reluitval = 0f;
                            // Example: Length 6000 and INSP.X 1200 put the plane at 0, while
                            // INSP.X 5900 puts it at 6000.
                            if (Conversions.ToSingle(withBlock2.INSP.X) <= ProfileProperties.Length / 2.0f)
                            {
                                R.Referentievlak[R.Aantal_Referentievlakken].X = 0f;
                            }
                            else
                            {
                                R.Referentievlak[R.Aantal_Referentievlakken].X = ProfileProperties.Length;
                            }

                            v.Active = true;
                            // Y of 0 or -1 takes the fixed angles below instead of the slope
                            // formula.
                            if (!(Conversions.ToDouble(withBlock2.DIR1.Y) == 0d) & !(Conversions.ToDouble(withBlock2.DIR1.Y) == -1d))
                            {
                                // The direction comes from the Z/Y slope of DIR1: 270 minus
                                // atan(Z/Y) in degrees, plus 180 for a negative Y, as atan alone
                                // covers only a half-turn. Example: Y 0.5, Z 0.5 gives 270-45 =
                                // 225. After the turn and wrap below, that becomes 45. Y -0.5, Z
                                // 0.5 gives 270+45+180 = 495, which becomes 315.
                                T = (float)(270d - Math.Atan(Conversions.ToSingle(withBlock2.DIR1.Z) / Conversions.ToSingle(withBlock2.DIR1.Y)) / 0.0174532925199433d + (Conversions.ToSingle(withBlock2.DIR1.Y) < 0f ? 180d : 0d));
                            }
                            else if (Conversions.ToDouble(withBlock2.DIR1.Y) == -1d)
                            {
                                // W and H set in these branches are set again by the switch
                                // further down.
                                T = 90f;
                                v.W = (float)Math.Round(ProfileProperties.Width, 3);
                                v.H = (float)Math.Round(ProfileProperties.Height / 2.0f, 3);
                            }
                            else if (Conversions.ToDouble(withBlock2.DIR1.Z) == 1d)
                            {
                                T = 180f;
                                v.W = (float)Math.Round(ProfileProperties.Width / 2.0f, 3);
                                v.H = (float)Math.Round(ProfileProperties.Height, 3);
                            }
                            else
                            {
                                T = 0f;
                                v.W = (float)Math.Round(ProfileProperties.Width / 2.0f, 3);
                                v.H = Convert.ToSingle(Math.Round(decimal.Zero, 3));
                            }

                            // Turns the angle by a half turn. Only values above 360 wrap, so 180
                            // becomes 360 and stays 360, while 90 becomes 270.
                            T = T + 180f;
                            if (T > 360f)
                            {
                                T = T - 360f;
                            }

                            v.Angle = (float)Math.Round(T, 3);
                            v.Number_Of_Depths = 1;
                            // An end cut gets its own table, which is also the first one when it
                            // is the group's first work.
                            v.DepthTable = new ZENVORIA_Telrivia.Type_Macro_DepthTable[2];
                            // A single entry from a fixed start of 2 down to the depth the switch
                            // below works out.
                            v.DepthTable[1].StartDepth = 2f;
                            v.DepthTable[1].Steps = 1;
                            v.DepthTable[1].Factor = 1f;
                            // This switch sets W, H and EndDepth for the face nearest to the
                            // angle: T is taken to the nearest quarter turn, a half way going up.
                            // Example: 36.87 takes the face of 0, 45 the face of 90.
                            switch (Math.Round(T / 90d, MidpointRounding.AwayFromZero) * 90d)
                            {
                                case 0:
                                case 360:
                                    v.W = (float)Math.Round(ProfileProperties.Width / 2.0f, 3);
                                    v.H = (float)Math.Round(ProfileProperties.Height, 3);
                                    // Example: Height 100 and INSP.Z 30 give EndDepth -70.
                                    v.DepthTable[1].EndDepth = (float)-Math.Round(ProfileProperties.Height - Conversions.ToSingle(withBlock2.INSP.Z), 3);
                                    break;
                                case 90:
                                case -270:
                                    v.W = (float)Math.Round(ProfileProperties.Width, 3);
                                    v.H = (float)Math.Round(ProfileProperties.Height / 2.0f, 3);
                                    v.DepthTable[1].EndDepth = (float)-Math.Round(ProfileProperties.Width - Conversions.ToSingle(withBlock2.INSP.Y), 3);
                                    break;
                                case 180:
                                case -180:
                                    v.W = (float)Math.Round(ProfileProperties.Width / 2.0f, 3);
                                    v.H = Convert.ToSingle(Math.Round(decimal.Zero, 3));
                                    v.H = Convert.ToSingle(Math.Round(decimal.Zero, 3));
                                    v.DepthTable[1].EndDepth = (float)-Math.Round(Conversions.ToSingle(withBlock2.INSP.Z), 3);
                                    break;
                                case 270:
                                case -90:
                                    v.W = Convert.ToSingle(Math.Round(decimal.Zero, 3));
                                    v.H = (float)Math.Round(ProfileProperties.Height / 2.0f, 3);
                                    v.DepthTable[1].EndDepth = (float)-Math.Round(Conversions.ToSingle(withBlock2.INSP.Y), 3);
                                    break;
                            }

                            // v1 shares v's new two-entry table; no merge is needed for a single
                            // entry.
                            v1 = v;
                        }
                    }
                    else
                    {
                        // Other treatment types have no operation here, so the work is skipped.
                        continue;
                    }

                    // z ends as the index of a stored vector taken as equal to v1, or 0 when a new
                    // one must be added.
                    z = 0;
                    // Here i holds the vector count and max is the index being checked.
                    for (i = R.Aantal_Referentiepijlen, max = 1; max <= i; max = checked(max + 1))
                    {
                        // Floats are compared exactly. All of them were rounded to 3 decimals, so
                        // equal inputs give equal values.
                        if (R.Referentiepijl[max].W == v1.W & R.Referentiepijl[max].H == v1.H & R.Referentiepijl[max].Angle == v1.Angle & R.Referentiepijl[max].Number_Of_Depths == v1.Number_Of_Depths)
                        {
                            z = max;
                            for (max1 = R.Referentiepijl[max].Number_Of_Depths, d = 1; d <= max1; d = checked(d + 1))
                            {
                                // Factor is not part of the comparison.
                                if (!(R.Referentiepijl[max].DepthTable[d].StartDepth == v1.DepthTable[d].StartDepth) | !(R.Referentiepijl[max].DepthTable[d].EndDepth == v1.DepthTable[d].EndDepth) | !(R.Referentiepijl[max].DepthTable[d].Steps == v1.DepthTable[d].Steps))
                                {
                                    z = 0;
                                }
                            }
                        }
                    }

                    if (z == 0)
                    {
                        // The new vector is appended at index count after growing the array to
                        // count + 1.
                        R.Aantal_Referentiepijlen = checked(R.Aantal_Referentiepijlen + 1);
                        ref Type_TreatmentVector[] arrayRef11 = ref R.Referentiepijl;
                        Utils.CopyArray(arrayRef11, arrayRef11 = new ZENVORIA_Telrivia.Type_TreatmentVector[checked(R.Aantal_Referentiepijlen + 1)]);
                        z = R.Aantal_Referentiepijlen;
                        R.Referentiepijl[R.Aantal_Referentiepijlen].Active = true;
                        R.Referentiepijl[R.Aantal_Referentiepijlen].W = v1.W;
                        R.Referentiepijl[R.Aantal_Referentiepijlen].H = v1.H;
                        R.Referentiepijl[R.Aantal_Referentiepijlen].Angle = v1.Angle;
                        R.Referentiepijl[R.Aantal_Referentiepijlen].Number_Of_Depths = v1.Number_Of_Depths;
                        // The stored vector gets its own depth array, so later changes to v's
                        // table do not alter it.
                        R.Referentiepijl[R.Aantal_Referentiepijlen].DepthTable = new ZENVORIA_Telrivia.Type_Macro_DepthTable[checked(R.Referentiepijl[R.Aantal_Referentiepijlen].Number_Of_Depths + 1)];
                        max1 = v1.Number_Of_Depths;
                        for (d = 1; d <= max1; d = checked(d + 1))
                        {
                            R.Referentiepijl[R.Aantal_Referentiepijlen].DepthTable[d].StartDepth = v1.DepthTable[d].StartDepth;
                            R.Referentiepijl[R.Aantal_Referentiepijlen].DepthTable[d].EndDepth = v1.DepthTable[d].EndDepth;
                            R.Referentiepijl[R.Aantal_Referentiepijlen].DepthTable[d].Steps = v1.DepthTable[d].Steps;
                            R.Referentiepijl[R.Aantal_Referentiepijlen].DepthTable[d].Factor = 1f;
                        }

                        z = R.Aantal_Referentiepijlen;
                    }

                    // Each usable work adds one operation, even when its vector was reused.
                    R.Aantal_Bewerkingen = checked(R.Aantal_Bewerkingen + 1);
                    ref Type_Bewerking[] arrayRef12 = ref R.Bewerking;
                    Utils.CopyArray(arrayRef12, arrayRef12 = new Type_Bewerking[checked(R.Aantal_Bewerkingen + 1)]);
                    // Example: vector 3 and two planes give Referentiepijl 1003 and Referentievlak
                    // 2002. The plane is the one most recently added, or the shared plane in REL
                    // mode.
                    R.Bewerking[R.Aantal_Bewerkingen].Referentiepijl = checked(1000 + z);
                    R.Bewerking[R.Aantal_Bewerkingen].Referentievlak = checked(2000 + R.Aantal_Referentievlakken);
                    R.Bewerking[R.Aantal_Bewerkingen].Factor = 1f;
                    R.Bewerking[R.Aantal_Bewerkingen].XCorr = reluitval;
                    {
                        var withBlock4 = argRecord;
                        // FPar fields hold the text form of a parameter and Par fields its number.
                        switch (withBlock4.TreatType)
                        {
                            case "1001":
                                R.Bewerking[R.Aantal_Bewerkingen].Type = "MH";
                                R.Bewerking[R.Aantal_Bewerkingen].Actief = true;
                                R.Bewerking[R.Aantal_Bewerkingen].FPar1 = withBlock4.DIAM.Diam;
                                R.Bewerking[R.Aantal_Bewerkingen].Par1 = Conversions.ToSingle(withBlock4.DIAM.Diam);
                                break;
                            case "1002":
                                R.Bewerking[R.Aantal_Bewerkingen].Type = "MS";
                                R.Bewerking[R.Aantal_Bewerkingen].Actief = true;
                                R.Bewerking[R.Aantal_Bewerkingen].FPar1 = withBlock4.HEIGHT.Height;
                                R.Bewerking[R.Aantal_Bewerkingen].Par1 = Conversions.ToSingle(withBlock4.HEIGHT.Height);
                                R.Bewerking[R.Aantal_Bewerkingen].FPar2 = withBlock4.WIDTH.Width;
                                R.Bewerking[R.Aantal_Bewerkingen].Par2 = Conversions.ToSingle(withBlock4.WIDTH.Width);
                                R.Bewerking[R.Aantal_Bewerkingen].FPar3 = withBlock4.ANGLE.Angle;
                                R.Bewerking[R.Aantal_Bewerkingen].Par3 = Conversions.ToSingle(withBlock4.ANGLE.Angle);
                                break;
                            case "1009":
                                R.Bewerking[R.Aantal_Bewerkingen].Type = "MS";
                                R.Bewerking[R.Aantal_Bewerkingen].Actief = true;
                                R.Bewerking[R.Aantal_Bewerkingen].FPar1 = withBlock4.HEIGHT.Height;
                                R.Bewerking[R.Aantal_Bewerkingen].Par1 = Conversions.ToSingle(withBlock4.HEIGHT.Height);
                                R.Bewerking[R.Aantal_Bewerkingen].FPar2 = withBlock4.WIDTH.Width;
                                R.Bewerking[R.Aantal_Bewerkingen].Par2 = Conversions.ToSingle(withBlock4.WIDTH.Width);
                                R.Bewerking[R.Aantal_Bewerkingen].FPar3 = withBlock4.ANGLE.Angle;
                                R.Bewerking[R.Aantal_Bewerkingen].Par3 = Conversions.ToSingle(withBlock4.ANGLE.Angle);
                                break;
                            case "1004":
                                R.Bewerking[R.Aantal_Bewerkingen].Type = "MR";
                                R.Bewerking[R.Aantal_Bewerkingen].Actief = true;
                                R.Bewerking[R.Aantal_Bewerkingen].FPar1 = withBlock4.HEIGHT.Height;
                                R.Bewerking[R.Aantal_Bewerkingen].Par1 = Conversions.ToSingle(withBlock4.HEIGHT.Height);
                                R.Bewerking[R.Aantal_Bewerkingen].FPar2 = withBlock4.WIDTH.Width;
                                R.Bewerking[R.Aantal_Bewerkingen].Par2 = Conversions.ToSingle(withBlock4.WIDTH.Width);
                                // The radius is half the diameter, for example Diam 12 gives 6.
                                R.Bewerking[R.Aantal_Bewerkingen].FPar3 = Conversions.ToString(Conversions.ToDouble(withBlock4.DIAM.Diam) / 2.0d);
                                R.Bewerking[R.Aantal_Bewerkingen].Par3 = (float)(Conversions.ToDouble(withBlock4.DIAM.Diam) / 2.0d);
                                R.Bewerking[R.Aantal_Bewerkingen].FPar4 = withBlock4.ANGLE.Angle;
                                R.Bewerking[R.Aantal_Bewerkingen].Par4 = Conversions.ToSingle(withBlock4.ANGLE.Angle);
                                break;
                            case "1003":
                                R.Bewerking[R.Aantal_Bewerkingen].Type = "MB";
                                R.Bewerking[R.Aantal_Bewerkingen].Actief = true;
                                // A plane above half the length is the one at Length, so the
                                // position is measured from that end. Example: Length 6000 and
                                // INSP.X 5950 give 50.
                                if (R.Referentievlak[R.Aantal_Referentievlakken].X > ProfileProperties.Length / 2.0f)
                                {
                                    R.Bewerking[R.Aantal_Bewerkingen].FPar1 = Conversions.ToString(Math.Round(ProfileProperties.Length - Conversions.ToSingle(withBlock4.INSP.X), 3));
                                    R.Bewerking[R.Aantal_Bewerkingen].Par1 = (float)Math.Round(ProfileProperties.Length - Conversions.ToSingle(withBlock4.INSP.X), 3);
                                    R.Bewerking[R.Aantal_Bewerkingen].FPar2 = "A";
                                    R.Bewerking[R.Aantal_Bewerkingen].Par2 = ProfileProperties.LWAngle;
                                    R.Bewerking[R.Aantal_Bewerkingen].FPar3 = "1";
                                    R.Bewerking[R.Aantal_Bewerkingen].Par3 = 1f;
                                }
                                else
                                {
                                    R.Bewerking[R.Aantal_Bewerkingen].FPar1 = Conversions.ToString(Math.Round(Conversions.ToSingle(withBlock4.INSP.X), 3));
                                    R.Bewerking[R.Aantal_Bewerkingen].Par1 = (float)Math.Round(Conversions.ToSingle(withBlock4.INSP.X), 3);
                                    R.Bewerking[R.Aantal_Bewerkingen].FPar2 = "A";
                                    R.Bewerking[R.Aantal_Bewerkingen].Par2 = ProfileProperties.RWAngle;
                                    R.Bewerking[R.Aantal_Bewerkingen].FPar3 = "1";
                                    R.Bewerking[R.Aantal_Bewerkingen].Par3 = 1f;
                                }

                                break;
                            case "1008":
                                R.Bewerking[R.Aantal_Bewerkingen].Type = "M2";
                                R.Bewerking[R.Aantal_Bewerkingen].Actief = true;
                                R.Bewerking[R.Aantal_Bewerkingen].FPar1 = withBlock4.WIDTH.Width;
                                R.Bewerking[R.Aantal_Bewerkingen].Par1 = Conversions.ToSingle(withBlock4.WIDTH.Width);
                                // Plane X above half the length selects the L end angles;
                                // otherwise the R end angles are used.
                                if (R.Referentievlak[R.Aantal_Referentievlakken].X > ProfileProperties.Length / 2.0f)
                                {
                                    R.Bewerking[R.Aantal_Bewerkingen].FPar2 = "A";
                                    R.Bewerking[R.Aantal_Bewerkingen].Par2 = ProfileProperties.LWAngle;
                                    R.Bewerking[R.Aantal_Bewerkingen].FPar3 = "A";
                                    R.Bewerking[R.Aantal_Bewerkingen].Par3 = ProfileProperties.LHAngle;
                                }
                                else
                                {
                                    R.Bewerking[R.Aantal_Bewerkingen].FPar2 = "A";
                                    R.Bewerking[R.Aantal_Bewerkingen].Par2 = ProfileProperties.RWAngle;
                                    R.Bewerking[R.Aantal_Bewerkingen].FPar3 = "A";
                                    R.Bewerking[R.Aantal_Bewerkingen].Par3 = ProfileProperties.RHAngle;
                                }

                                // Example: DIR1 (1, 0, 0) gives Angle_Z 90, so Par4 is 180.
                                WorkAngle = Vector_To_Angles(withBlock4.DIR1);
                                R.Bewerking[R.Aantal_Bewerkingen].FPar4 = Conversions.ToString(90f + WorkAngle.Angle_Z);
                                R.Bewerking[R.Aantal_Bewerkingen].Par4 = (float)Math.Round(90f + WorkAngle.Angle_Z, 2);
                                R.Bewerking[R.Aantal_Bewerkingen].FPar4 = "A";
                                break;
                        }

                        // No tool is chosen here; every operation gets the same placeholder name.
                        R.Bewerking[R.Aantal_Bewerkingen].Tool = "UNKNOWN";
                        // Broach is set only when OnlyContour is 0.
                        if (Conversions.ToDouble(withBlock4.OnlyContour) == 0d)
                        {
                            R.Bewerking[R.Aantal_Bewerkingen].Broach = true;
                        }
                        else
                        {
                            R.Bewerking[R.Aantal_Bewerkingen].Broach = false;
                        }
                    }
                }
                else
                {
                    // The message box waits for the user before the loop moves on, once for each
                    // such work.
                    Interaction.MsgBox("Geometry from Side 4 or side 5 not possible!!", MsgBoxStyle.OkOnly);
                }
            }

            // Export_Macro2XML is called with the finished macro only when a file name was given.
            if (Operators.CompareString(FileName, "", false) != 0)
            {
                Export_Macro2XML(FileName, R);
            }

            return R;
        }

        /// <summary>
        /// Turns a direction vector into a Y/Z plane angle and an angle from the X axis. Radius is
        /// the vector's length. The caller uses only Angle_XY.
        /// </summary>
        private static Type_WorkAngles WorkVector_To_Angles(Type_Point3D pnt)
        {
            Type_WorkAngles R = default;
            R.Radius = (float)Math.Sqrt(Conversions.ToDouble(pnt.X) * Conversions.ToDouble(pnt.X) + Conversions.ToDouble(pnt.Y) * Conversions.ToDouble(pnt.Y) + Conversions.ToDouble(pnt.Z) * Conversions.ToDouble(pnt.Z));
            // With Y at 0, only Z exactly 1 gives 270, and any other Z gives 450.
            if (Conversions.ToDouble(pnt.Y) == 0d)
            {
                if (Conversions.ToDouble(pnt.Z) == 1d)
                {
                    R.Angle_XY = 270f;
                }
                else
                {
                    R.Angle_XY = 450f;
                }
            }
            else if (Conversions.ToDouble(pnt.Z) == 0d)
            {
                // With Z at 0, Y of exactly 1 or -1 picks 180 or 360. Any other Y leaves the
                // default 0, which becomes 90 after the turn below.
                if (Conversions.ToDouble(pnt.Y) == 1d)
                {
                    R.Angle_XY = 180f;
                }
                else if (Conversions.ToDouble(pnt.Y) == -1d)
                {
                    R.Angle_XY = 360f;
                }
            }
            else
            {
                // Example: Y 0.5 and Z 0.5 give atan 45, plus 180 for positive Y, so 225.
                R.Angle_XY = (float)(Math.Atan(Conversions.ToDouble(pnt.Z) / Conversions.ToDouble(pnt.Y)) / 0.0174532925199433d);
                if (Conversions.ToDouble(pnt.Y) > 0d)
                {
                    ref float argref = ref R.Angle_XY;
                    argref = argref + 180f;
                }
            }

            // Example: 225 becomes 90 - 225 = -135; Z 1 with Y 0 gives 270 and ends at -180.
            R.Angle_XY = 180f - R.Angle_XY - 90f;
            // A zero-length vector gets 180 instead of dividing by zero.
            if (R.Radius == 0f)
            {
                R.Angle_Z = 180f;
            }
            else
            {
                // Example: X 0 gives acos 90, so Angle_Z is 90; X equal to the radius gives 180.
                R.Angle_Z = (float)(180d - Math.Acos(Conversions.ToDouble(pnt.X) / R.Radius) / 0.0174532925199433d);
            }

            return R;
        }

        /// <summary>
        /// Like WorkVector_To_Angles but measured in the X/Y plane, and with Angle_Z taken from Z.
        /// The caller uses only Angle_Z.
        /// </summary>
        private static Type_CutAngles Vector_To_Angles(Type_Point3D pnt)
        {
            Type_CutAngles R = default;
            R.Radius = (float)Math.Sqrt(Conversions.ToDouble(pnt.X) * Conversions.ToDouble(pnt.X) + Conversions.ToDouble(pnt.Y) * Conversions.ToDouble(pnt.Y) + Conversions.ToDouble(pnt.Z) * Conversions.ToDouble(pnt.Z));
            if (Conversions.ToDouble(pnt.X) == 0d)
            {
                R.Angle_XY = 90f;
            }
            else
            {
                // Example: X 1 and Y 1 give 90 + 45 = 135. X at 0 gives 90 instead of dividing by
                // zero.
                R.Angle_XY = (float)(90d + Math.Atan(Conversions.ToDouble(pnt.Y) / Conversions.ToDouble(pnt.X)) / 0.0174532925199433d);
            }

            if (R.Radius == 0f)
            {
                R.Angle_Z = 180f;
            }
            else
            {
                // Example: direction (0, 0, 1) gives acos 0 and Angle_Z 180; (0, 0, -1) gives 0.
                R.Angle_Z = (float)(180d - Math.Acos(Conversions.ToDouble(pnt.Z) / R.Radius) / 0.0174532925199433d);
            }

            return R;
        }

        /// <summary>
        /// Writes the work group to FileName as XML using XmlSerializer.
        /// </summary>
        private static object Export_WorkGroup2XML(string FileName, Type_Workgroup WorkGroup)
        {
            object Result = default;
            // When the directory does not exist nothing is written and no error is raised.
            if (Directory.Exists(Path.GetDirectoryName(FileName)))
            {
                // FileMode.Create replaces an existing file with the same name.
                var FileStream = new FileStream(FileName, FileMode.Create);
                var XMLFormat = new XmlSerializer(typeof(Type_Workgroup));
                XMLFormat.Serialize(FileStream, WorkGroup);
                FileStream.Close();
            }

            // Result is never assigned, so the caller gets no status back.
            return Result;
        }
    }
}
