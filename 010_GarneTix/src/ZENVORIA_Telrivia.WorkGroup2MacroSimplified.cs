/*
 * Turns work records with treat type codes 1003 and 1008 into simplified operation records for a
 * profile of known length, width and height. Each conversion maps a work onto one profile face,
 * which sets A, W and H and a single-entry depth table. It then derives the angle P2 and the
 * length P1, measured from whichever profile end (X of 0 or Length) is nearer the start point.
 * Convert_Work2TreatmentSimplified handles both codes and snaps DIR1 to the nearest face. The
 * other two methods handle only 1003 and pick the face from exact DIR2 values, with
 * Convert_WorkGroup2MacroSimplified repeating that per work and growing its output array by one
 * element per blade.
 */
using System;
using System.Data.SQLite;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GarneTix
{
    public partial class ZENVORIA_Telrivia
    {
        private Type_Bewerking_Simplified Convert_Work2TreatmentSimplified( Type_Work2 Work, Type_ProfileProperties ProfileProperties )
        {
            Type_Bewerking_Simplified _Bewerking = new Type_Bewerking_Simplified();

            float Diepte = 0.0F;
            float StartDiepte = 0.0F;
            float EindDiepte = 0.0F;
            // Direction component along the axis not used to pick the face; it is the divisor for
            // the P2 angle, taken from DIR1 for blades and from DIR2 for notches.
            float Ombouw = 0;
            float _Direction2X = 0.0F;
            float _Direction2Y = 0.0F;

            // NotchZ & BladeZ
            if ( ( Convert.ToDouble( Work.TreatType ) == 1003 ) | ( Convert.ToDouble( Work.TreatType ) == 1008 ) )
            {
                // All five parameters start at zero, including P3, which the other two methods set
                // to 1; P4 is only changed for "M2" notches.
                _Bewerking.B = 0.0F;
                _Bewerking.R = 0.0F;
                _Bewerking.E = 0;
                _Bewerking.P1 = 0.0F;
                _Bewerking.P2 = 0.0F;
                _Bewerking.P3 = 0.0F;
                _Bewerking.P4 = 0.0F;
                _Bewerking.P5 = 0.0F;
                // One depth row from 0 to a negative EndDepth. EndDepth is the distance from the
                // insertion point to the chosen face, negated.
                _Bewerking.DepthTable = new Type_Macro_DepthTable_Simplified[ 1 ];
                _Bewerking.DepthTable[ 0 ].StartDepth = 0.0F;
                float Angle = 0;

                // The checks run in order: Y at one decimal first, then Z at one decimal, then an
                // arctangent. For example, Y = -0.96 rounds to -1.0 and gives 180 before Z is
                // looked at.
                if ( Math.Round( ZENVORIA_Functions.GetSingle( Work.DIR1.Y ), 1 ) == -1 )
                {
                    Angle = 180;
                }
                else if ( Math.Round( ZENVORIA_Functions.GetSingle( Work.DIR1.Y ), 1 ) == 1 )
                {
                    Angle = 0;
                }
                else if ( Math.Round( ZENVORIA_Functions.GetSingle( Work.DIR1.Z ), 1 ) == 1 )
                {
                    Angle = 90;
                }
                else if ( Math.Round( ZENVORIA_Functions.GetSingle( Work.DIR1.Z ), 1 ) == -1 )
                {
                    Angle = 270;
                }
                else if ( Math.Round( ZENVORIA_Functions.GetSingle( Work.DIR1.Z ) ) != 0 )
                {
                    // Example: DIR1 (0, 0.6, 0.8) misses the earlier checks, since 0.6 and 0.8 are
                    // not ±1, and Round(0.8) is 1. Then atan(0.75) is 36.87 degrees, plus 90 gives
                    // 126.87. A negative Z would add 180 more.
                    Angle = (float) ( ( Math.Atan( ZENVORIA_Functions.GetSingle( Work.DIR1.Y ) / ZENVORIA_Functions.GetSingle( Work.DIR1.Z ) ) / 0.017453292519943295 ) + 90 + ( ZENVORIA_Functions.GetSingle( Work.DIR1.Z ) < 0 ? 180 : 0 ) );
                }
                else
                {
                    Angle = 0;
                }

                // atan yields -90..90 and a negative Z adds 180, so Angle lies in 0..360 here and
                // these wraps only matter if the ranges above change.
                if ( Angle >= 360 )
                {
                    Angle -= 360;
                }
                if ( Angle < 0 )
                {
                    Angle += 360;
                }

                // Snaps to the nearest quarter turn: 126.87 lands in 45..135 and becomes 90, while
                // anything in 315..360 or 0..45 becomes 0. After this step only the four face
                // values below remain, so exactly one face branch runs.
                if ( ( Angle >= 45 ) & ( Angle < 135 ) )
                {
                    Angle = 90;
                }
                else if ( ( Angle >= 135 ) & ( Angle < 225 ) )
                {
                    Angle = 180;
                }
                else if ( ( Angle >= 225 ) & ( Angle < 315 ) )
                {
                    Angle = 270;
                }
                else
                {
                    Angle = 0;
                }

                // Top
                if ( Angle == 0 )
                {
                    _Bewerking.A = 90;
                    _Bewerking.W = ProfileProperties.Width / 2;
                    _Bewerking.H = ProfileProperties.Height;
                    // Example: Height 80 and INSP.Y 50 give an EndDepth of -30, the distance from
                    // the insertion point up to the top face.
                    _Bewerking.DepthTable[ 0 ].EndDepth = -( ProfileProperties.Height - ZENVORIA_Functions.GetSingle( Work.INSP.Y ) );
                    // For a blade the cross component comes from DIR1 and for a notch from DIR2;
                    // the same split repeats on every face.
                    if ( Convert.ToDouble( Work.TreatType ) == 1003 )
                    {
                        Ombouw = ZENVORIA_Functions.GetSingle( Work.DIR1.Z );
                    }
                    else
                    {
                        Ombouw = ZENVORIA_Functions.GetSingle( Work.DIR2.Z );
                    }
                    // The sign of _Direction2Y is flipped on the top and right faces and kept on
                    // the bottom and left. It feeds only the notch type choice and P4.
                    _Direction2Y = -ZENVORIA_Functions.GetSingle( Work.DIR2.Y );
                }

                // Bottom
                else if ( Angle == 180 )
                {
                    _Bewerking.A = 270;
                    _Bewerking.W = ProfileProperties.Width / 2;
                    _Bewerking.H = 0;
                    // On the bottom face (H = 0) the depth is the insertion height itself,
                    // negated.
                    _Bewerking.DepthTable[ 0 ].EndDepth = -ZENVORIA_Functions.GetSingle( Work.INSP.Y );
                    if ( Convert.ToDouble( Work.TreatType ) == 1003 )
                    {
                        Ombouw = ZENVORIA_Functions.GetSingle( Work.DIR1.Z );
                    }
                    else
                    {
                        Ombouw = ZENVORIA_Functions.GetSingle( Work.DIR2.Z );
                    }
                    _Direction2Y = ZENVORIA_Functions.GetSingle( Work.DIR2.Y );
                }

                // Right
                else if ( Angle == 90 )
                {
                    _Bewerking.A = 0;
                    _Bewerking.W = ProfileProperties.Width;
                    // Example: Width 60 and INSP.Z 45 give an EndDepth of -15. W is the full width
                    // and H is mid-height.
                    _Bewerking.DepthTable[ 0 ].EndDepth = -( ProfileProperties.Width - ZENVORIA_Functions.GetSingle( Work.INSP.Z ) );
                    _Bewerking.H = ProfileProperties.Height / 2;
                    if ( Convert.ToDouble( Work.TreatType ) == 1003 )
                    {
                        Ombouw = ZENVORIA_Functions.GetSingle( Work.DIR1.Y );
                    }
                    else
                    {
                        Ombouw = ZENVORIA_Functions.GetSingle( Work.DIR2.Y );
                    }
                    _Direction2Y = -ZENVORIA_Functions.GetSingle( Work.DIR2.Z );
                }

                // Left
                else if ( Angle == 270 )
                {
                    _Bewerking.A = 180;
                    _Bewerking.W = 0;
                    _Bewerking.DepthTable[ 0 ].EndDepth = -ZENVORIA_Functions.GetSingle( Work.INSP.Z );
                    _Bewerking.H = ProfileProperties.Height / 2;
                    if ( Convert.ToDouble( Work.TreatType ) == 1003 )
                    {
                        Ombouw = ZENVORIA_Functions.GetSingle( Work.DIR1.Y );
                    }
                    else
                    {
                        Ombouw = ZENVORIA_Functions.GetSingle( Work.DIR2.Y );
                    }
                    _Direction2Y = ZENVORIA_Functions.GetSingle( Work.DIR2.Z );
                }

                if ( Convert.ToDouble( Work.TreatType ) == 1003 )
                {
                    _Bewerking.Type = "MB";
                    _Bewerking.Description = "BLADE";
                    // A blade takes its length-axis component from DIR1; a notch takes it from
                    // DIR2 below. Either way it decides P2, P1 and the reference end X.
                    _Direction2X = Convert.ToSingle( Work.DIR1.X );
                }
                else
                {
                    // A notch runs straight along the length (|DIR2.X| = 1), or has no sideways
                    // component on its face. Either case gives "MN"; only a tilted notch becomes
                    // "M2" with a P4 angle.
                    if ( ( Math.Abs( ZENVORIA_Functions.GetSingle( Work.DIR2.X ) ) == 1 ) | ( _Direction2Y == 0 ) )
                    {
                        _Bewerking.Type = "MN";
                        _Bewerking.Description = "NOTCH1";
                    }
                    else
                    {
                        _Bewerking.Type = "M2";
                        _Bewerking.Description = "NOTCH2";
                        if ( Convert.ToDouble( Work.INSP.X ) < ( ProfileProperties.Length / 2 ) )
                        {
                            // Example: DIR2.X 0.5 with _Direction2Y 0.5 gives atan(1) = 45, so P4
                            // = 135 when INSP.X is in the first half. The else branch gives 225
                            // from the far half.
                            _Bewerking.P4 = (float) ( Math.Round( 180 - ( Math.Atan( ZENVORIA_Functions.GetSingle( Work.DIR2.X ) / _Direction2Y ) / 0.017453292519943295 ), 1 ) );
                        }
                        else
                        {
                            _Bewerking.P4 = (float) ( Math.Round( 180 + ( Math.Atan( ZENVORIA_Functions.GetSingle( Work.DIR2.X ) / _Direction2Y ) / 0.017453292519943295 ), 1 ) );
                        }
                    }
                    _Direction2X = ZENVORIA_Functions.GetSingle( Work.DIR2.X );
                }

                // These are exact float comparisons, so a value of 0.9999 takes the angled branch
                // instead.
                if ( _Direction2X == -1 )
                {
                    _Bewerking.P2 = 90;
                    _Bewerking.P1 = ZENVORIA_Functions.GetSingle( Work.INSP.X );
                    // P2 of 90 means a square cut, and P1 is the distance of INSP.X from the
                    // reference end: 0 here, Length in the next branch.
                    _Bewerking.X = 0;
                }
                else if ( _Direction2X == 1 )
                {
                    _Bewerking.P2 = 90;
                    _Bewerking.P1 = ProfileProperties.Length - ZENVORIA_Functions.GetSingle( Work.INSP.X );
                    _Bewerking.X = ProfileProperties.Length;
                }
                else
                {
                    // With no cross component, the angle is fixed at 90 instead of dividing by
                    // zero.
                    if ( Ombouw == 0 )
                    {
                        _Bewerking.P2 = 90;
                    }
                    else
                    {
                        // Example: _Direction2X 0.5 and Ombouw -0.866 give atan(0.577) = 30.00.
                        // With Ombouw +0.866 the result is -30, which the step below lifts to 150,
                        // keeping P2 within 0..180.
                        _Bewerking.P2 = (float) ( Math.Round( Math.Atan( _Direction2X / -Ombouw ) / 0.017453292519943295, 2 ) );
                    }

                    if ( _Bewerking.P2 < 0 )
                    {
                        _Bewerking.P2 += 180;
                    }
                    // The reference end follows which half INSP.X lies in. From the far end,
                    // depths are measured back from Length and P2 is mirrored, so 30 becomes 150.
                    if ( Convert.ToDouble( Work.INSP.X ) < ( ProfileProperties.Length / 2 ) )
                    {
                        _Bewerking.X = 0;
                        StartDiepte = ZENVORIA_Functions.GetSingle( Work.INSP.X );
                        EindDiepte = ZENVORIA_Functions.GetSingle( Work.ENDP.X );
                    }
                    else
                    {
                        _Bewerking.X = ProfileProperties.Length;
                        StartDiepte = ProfileProperties.Length - ZENVORIA_Functions.GetSingle( Work.INSP.X );
                        EindDiepte = ProfileProperties.Length - ZENVORIA_Functions.GetSingle( Work.ENDP.X );
                        _Bewerking.P2 = 180 - _Bewerking.P2;
                    }

                    // The smaller of the start and end distances from the reference end is the
                    // depth used for P1.
                    if ( StartDiepte < EindDiepte )
                    {
                        Diepte = StartDiepte;
                    }
                    else
                    {
                        Diepte = EindDiepte;
                    }
                    // P1 is that depth divided by sin(P2), rounded to one decimal. Example: depth
                    // 30 at P2 60 gives 30 / 0.866 = 34.64, stored as 34.6.
                    _Bewerking.P1 = (float) ( Math.Round( Diepte / Math.Sin( _Bewerking.P2 * 0.017453292519943295 ), 1 ) );
                }
            }
            return _Bewerking;
        }

        /// <summary>
        /// Blade-only conversion of a single work (type 1003). Unlike the method above, it picks
        /// the face from exact DIR2 values, keeps EndDepth positive, sets P3 to 1 and leaves P1 and
        /// P2 unrounded. Any other type returns a record with none of its fields set here.
        /// </summary>
        public static Type_Bewerking_Simplified Convert_Work2BewerkingSimplified_old( Type_Work2 Work, Type_ProfileProperties ProfileProperties )
        {
            Type_Bewerking_Simplified _Bewerking = new Type_Bewerking_Simplified();

            float Ombouw = 0;

            // Exact string match against "1003", so "1003.0" or padded text does not count as a
            // blade here.
            if ( string.Compare( Work.TreatType, Convert.ToString( 1003 ), false ) == 0 )
            {
                _Bewerking.Type = "MB";
                _Bewerking.Description = "BLADE";

                _Bewerking.B = 0.0F;
                _Bewerking.R = 0.0F;
                _Bewerking.E = 0;
                _Bewerking.P3 = 1.0F;
                _Bewerking.P4 = 0.0F;
                _Bewerking.P5 = 0.0F;
                _Bewerking.DepthTable = new Type_Macro_DepthTable_Simplified[ 1 ];
                _Bewerking.DepthTable[ 0 ].StartDepth = 0.0F;
                // Depth runs from 0 to the work's width, not to a face-relative negative value.
                _Bewerking.DepthTable[ 0 ].EndDepth = Convert.ToSingle( Work.WIDTH.Width );

                // The face comes from DIR2 being exactly ±1 on Y, then on Z. If none match, W, H
                // and A are left unset and Ombouw stays 0.
                if ( Convert.ToDouble( Work.DIR2.Y ) == 1 )
                {
                    _Bewerking.W = ProfileProperties.Width / 2;
                    // Example: INSP.Y 20 and WIDTH.Width 5 give H = 25 on the face at A 90; the
                    // DIR2.Y = -1 face below gives 15.
                    _Bewerking.H = (float) ( Convert.ToDouble( Work.INSP.Y ) + Convert.ToDouble( Work.WIDTH.Width ) );
                    _Bewerking.A = 90;
                    Ombouw = Convert.ToSingle( Work.DIR1.Z );
                }
                else if ( Convert.ToDouble( Work.DIR2.Y ) == -1 )
                {
                    _Bewerking.W = ProfileProperties.Width / 2;
                    _Bewerking.H = (float) ( Convert.ToDouble( Work.INSP.Y ) - Convert.ToDouble( Work.WIDTH.Width ) );
                    _Bewerking.A = 270;
                    Ombouw = Convert.ToSingle( Work.DIR1.Z );
                }
                else if ( Convert.ToDouble( Work.DIR2.Z ) == 1 )
                {
                    _Bewerking.W = (float) ( Convert.ToDouble( Work.INSP.Z ) + Convert.ToDouble( Work.WIDTH.Width ) );
                    _Bewerking.H = ProfileProperties.Height / 2;
                    _Bewerking.A = 0;
                    Ombouw = Convert.ToSingle( Work.DIR1.Y );
                }
                else if ( Convert.ToDouble( Work.DIR2.Z ) == -1 )
                {
                    _Bewerking.W = (float) ( Convert.ToDouble( Work.INSP.Z ) - Convert.ToDouble( Work.WIDTH.Width ) );
                    _Bewerking.H = ProfileProperties.Height / 2;
                    _Bewerking.A = 180;
                    Ombouw = Convert.ToSingle( Work.DIR1.Y );
                }

                if ( Convert.ToDouble( Work.DIR1.X ) == -1 )
                {
                    _Bewerking.P2 = 90;
                    _Bewerking.P1 = Convert.ToSingle( Work.INSP.X );
                    _Bewerking.X = 0;
                }
                else if ( Convert.ToDouble( Work.DIR1.X ) == 1 )
                {
                    _Bewerking.P2 = 90;
                    _Bewerking.P1 = (float) ( ProfileProperties.Length - Convert.ToDouble( Work.INSP.X ) );
                    _Bewerking.X = ProfileProperties.Length;
                }
                else
                {
                    // The arctangent of the length component over the negated cross component, in
                    // degrees; a negative result is shifted by 180 into 0..180.
                    _Bewerking.P2 = (float) ( Math.Atan( Convert.ToDouble( Work.DIR1.X ) / -Ombouw ) / 0.017453292519943295 );
                    if ( _Bewerking.P2 < 0 )
                    {
                        _Bewerking.P2 += 180;
                    }
                    float x;
                    // The reference end follows INSP.X, and P1 below uses the smaller of the
                    // distances of INSP.X and ENDP.X from that end; from the far end P2 is
                    // mirrored to 180 - P2.
                    if ( Convert.ToDouble( Work.INSP.X ) < ( ProfileProperties.Length / 2 ) )
                    {
                        _Bewerking.X = 0;
                    }
                    else
                    {
                        _Bewerking.X = ProfileProperties.Length;
                        _Bewerking.P2 = 180 - _Bewerking.P2;
                    }

                    // Example: Length 1000, INSP.X 900 and ENDP.X 950 give X = 1000. The distances
                    // are 100 and 50, so x = 50.
                    if ( Math.Abs( Convert.ToDouble( Work.INSP.X ) - _Bewerking.X ) < Math.Abs( Convert.ToDouble( Work.ENDP.X ) - _Bewerking.X ) )
                    {
                        x = (float) Math.Abs( Convert.ToDouble( Work.INSP.X ) - _Bewerking.X );
                    }
                    else
                    {
                        x = (float) Math.Abs( Convert.ToDouble( Work.ENDP.X ) - _Bewerking.X );
                    }

                    // Unlike the method above, P1 keeps full precision here.
                    _Bewerking.P1 = (float) ( x / Math.Sin( _Bewerking.P2 * 0.017453292519943295 ) );
                }
            }
            return _Bewerking;
        }

        /// <summary>
        /// Walks every work of the group and fills MyPart with blade operations; MyPart is
        /// returned.
        /// </summary>
        public static Type_Makro_Simplified Convert_WorkGroup2MacroSimplified( Type_Workgroup WorkGroup, Type_MacroProperties MacroProperties, Type_ProfileProperties ProfileProperties )
        {
            Type_Makro_Simplified _Macro = new Type_Makro_Simplified();
            int i;
            Type_Makro_Simplified MyPart = new Type_Makro_Simplified();
            int j = 0;
            // Starts with one slot and j at 0. Each blade grows the array by one, so it always
            // holds one slot more than the blades written.
            MyPart.Bewerkingen.Bewerking = new Type_Bewerking_Simplified[ j + 1 ];

            float x = 0;
            Type_Work1 Works = WorkGroup.WORKGROUP.WORKS;
            // Information.UBound gives the last index of WORK. An empty array gives -1, so the
            // loop never runs and the single-slot array is returned.
            int UBound = Information.UBound(Works.WORK, 1 );
            for ( i = 0; i <= UBound; i++ )
            {
                // Works that are not exactly "1003" are skipped and do not advance j.
                if ( string.Compare( Works.WORK[ i ].TreatType, Convert.ToString( 1003 ), false ) == 0 )
                {
                    j = j + 1;
                    object original = MyPart.Bewerkingen.Bewerking;
                    // The array has j + 1 slots and is written at index j - 1, the count of blades
                    // so far less one.
                    MyPart.Bewerkingen.Bewerking = (Type_Bewerking_Simplified[]) Utils.CopyArray( (Array) original, new Type_Bewerking_Simplified[ j + 1 ] );
                    MyPart.Bewerkingen.Bewerking[ j - 1 ].Type = "MB";
                    // Descriptions count the blades in order: "MB1", "MB2" and so on.
                    MyPart.Bewerkingen.Bewerking[ j - 1 ].Description = "MB" + Convert.ToString( j );

                    MyPart.Bewerkingen.Bewerking[ j - 1 ].B = 0.0F;
                    MyPart.Bewerkingen.Bewerking[ j - 1 ].R = 0.0F;
                    MyPart.Bewerkingen.Bewerking[ j - 1 ].E = 0;
                    MyPart.Bewerkingen.Bewerking[ j - 1 ].P3 = 1.0F;
                    MyPart.Bewerkingen.Bewerking[ j - 1 ].P4 = 0.0F;
                    MyPart.Bewerkingen.Bewerking[ j - 1 ].P5 = 0.0F;
                    MyPart.Bewerkingen.Bewerking[ j - 1 ].DepthTable = new Type_Macro_DepthTable_Simplified[ 1 ];
                    MyPart.Bewerkingen.Bewerking[ j - 1 ].DepthTable[ 0 ].StartDepth = 0.0F;
                    MyPart.Bewerkingen.Bewerking[ j - 1 ].DepthTable[ 0 ].EndDepth = Convert.ToSingle( Works.WORK[ i ].WIDTH.Width );

                    if ( Convert.ToDouble( Works.WORK[ i ].DIR2.Y ) == 1 )
                    {
                        MyPart.Bewerkingen.Bewerking[ j - 1 ].W = ProfileProperties.Width / 2;
                        MyPart.Bewerkingen.Bewerking[ j - 1 ].H = (float) ( Convert.ToDouble( Works.WORK[ i ].INSP.Y ) + Convert.ToDouble( Works.WORK[ i ].WIDTH.Width ) );
                        MyPart.Bewerkingen.Bewerking[ j - 1 ].A = 90;
                        // x is the cross component for the P2 arctangent. It is declared outside
                        // the loop, so when no DIR2 face matches, a blade reuses the value left by
                        // an earlier blade, or 0 for the first.
                        x = Convert.ToSingle( Works.WORK[ i ].DIR1.Z );
                    }
                    else if ( Convert.ToDouble( Works.WORK[ i ].DIR2.Y ) == -1 )
                    {
                        MyPart.Bewerkingen.Bewerking[ j - 1 ].W = ProfileProperties.Width / 2;
                        MyPart.Bewerkingen.Bewerking[ j - 1 ].H = (float) ( Convert.ToDouble( Works.WORK[ i ].INSP.Y ) - Convert.ToDouble( Works.WORK[ i ].WIDTH.Width ) );
                        MyPart.Bewerkingen.Bewerking[ j - 1 ].A = 270;
                        x = Convert.ToSingle( Works.WORK[ i ].DIR1.Z );
                    }
                    else if ( Convert.ToDouble( Works.WORK[ i ].DIR2.Z ) == 1 )
                    {
                        MyPart.Bewerkingen.Bewerking[ j - 1 ].W = (float) ( Convert.ToDouble( Works.WORK[ i ].INSP.Z ) + Convert.ToDouble( Works.WORK[ i ].WIDTH.Width ) );
                        MyPart.Bewerkingen.Bewerking[ j - 1 ].H = ProfileProperties.Height / 2;
                        MyPart.Bewerkingen.Bewerking[ j - 1 ].A = 0;
                        x = Convert.ToSingle( Works.WORK[ i ].DIR1.Y );
                    }
                    else if ( Convert.ToDouble( Works.WORK[ i ].DIR2.Z ) == -1 )
                    {
                        MyPart.Bewerkingen.Bewerking[ j - 1 ].W = (float) ( Convert.ToDouble( Works.WORK[ i ].INSP.Z ) - Convert.ToDouble( Works.WORK[ i ].WIDTH.Width ) );
                        MyPart.Bewerkingen.Bewerking[ j - 1 ].H = ProfileProperties.Height / 2;
                        MyPart.Bewerkingen.Bewerking[ j - 1 ].A = 180;
                        x = Convert.ToSingle( Works.WORK[ i ].DIR1.Y );
                    }

                    if ( Convert.ToDouble( Works.WORK[ i ].DIR1.X ) == -1 )
                    {
                        MyPart.Bewerkingen.Bewerking[ j - 1 ].P2 = 90;
                        MyPart.Bewerkingen.Bewerking[ j - 1 ].P1 = Convert.ToSingle( Works.WORK[ i ].INSP.X );
                        MyPart.Bewerkingen.Bewerking[ j - 1 ].X = 0;
                    }
                    else if ( Convert.ToDouble( Works.WORK[ i ].DIR1.X ) == 1 )
                    {
                        MyPart.Bewerkingen.Bewerking[ j - 1 ].P2 = 90;
                        MyPart.Bewerkingen.Bewerking[ j - 1 ].P1 = (float) ( ProfileProperties.Length - Convert.ToDouble( Works.WORK[ i ].INSP.X ) );
                        MyPart.Bewerkingen.Bewerking[ j - 1 ].X = ProfileProperties.Length;
                    }
                    else
                    {
                        MyPart.Bewerkingen.Bewerking[ j - 1 ].P2 = (float) ( Math.Atan( Convert.ToDouble( Works.WORK[ i ].DIR1.X ) / -x ) / 0.017453292519943295 );
                        if ( MyPart.Bewerkingen.Bewerking[ j - 1 ].P2 < 0 )
                        {
                            MyPart.Bewerkingen.Bewerking[ j - 1 ].P2 += 180;
                        }
                        float Diepte;
                        // Here the depth starts as the smaller of INSP.X and ENDP.X. The reference
                        // end is chosen from that value, not from INSP.X alone as in the
                        // single-work conversions.
                        if ( Convert.ToDouble( Works.WORK[ i ].INSP.X ) < Convert.ToDouble( Works.WORK[ i ].ENDP.X ) )
                        {
                            Diepte = Convert.ToSingle( Works.WORK[ i ].INSP.X );
                        }
                        else
                        {
                            Diepte = Convert.ToSingle( Works.WORK[ i ].ENDP.X );
                        }
                        if ( Diepte < ( ProfileProperties.Length / 2 ) )
                        {
                            MyPart.Bewerkingen.Bewerking[ j - 1 ].X = 0;
                        }
                        else
                        {
                            MyPart.Bewerkingen.Bewerking[ j - 1 ].X = ProfileProperties.Length;
                            // From the far end the depth is Length minus the larger X. Example:
                            // Length 1000 with INSP.X 900 and ENDP.X 950 gives 50, and P2 is
                            // mirrored.
                            Diepte = (float) ( ProfileProperties.Length - Math.Max( Convert.ToDouble( Works.WORK[ i ].INSP.X ), Convert.ToDouble( Works.WORK[ i ].ENDP.X ) ) );
                            MyPart.Bewerkingen.Bewerking[ j - 1 ].P2 = 180 - MyPart.Bewerkingen.Bewerking[ j - 1 ].P2;
                        }
                        MyPart.Bewerkingen.Bewerking[ j - 1 ].P1 = (float) ( Diepte / Math.Sin( MyPart.Bewerkingen.Bewerking[ j - 1 ].P2 * 0.017453292519943295 ) );
                    }
                }
            }
            // The blades occupy indices 0 to j - 1; the last slot stays as default.
            return MyPart;
        }
    }
}
