using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GarneTix
{
    public partial class ZENVORIA_Telrivia
    {
        /// <summary>
        /// Turns a full macro, as read and imported from a macro database, into its simplified
        /// form. The full macro keeps its arrays from index 1; the simplified one starts at 0. Each
        /// reference plane becomes an XRef (Id is the plane number, X its position) and each
        /// operation a treatment that names its plane, takes W, H and the angle from its reference
        /// vector plus corrections, X from its X correction, and the parameters and depths as they
        /// are. Mirrored and IO are the caller's settings and are stored with the variables.
        /// </summary>
        private static Type_Makro_Simplified Convert_Macro2Simplified(Type_Makro Macro, Type_ProfileProperties ProfileProperties, bool Mirrored, string IO)
        {
            Type_Makro_Simplified result = new Type_Makro_Simplified();
            result.DatabaseExists = Macro.DatabaseExists;
            result.MacroExists = Macro.MacroExists;
            result.MacroLevel = Macro.MacroLevel;
            result.MacroType = Macro.MacroType;
            result.Info.IName = Macro.Info.INaam;
            result.Info.IProfile = Macro.ProfileProperties.PProfile ?? ProfileProperties.Reference;
            result.Info.IId = Macro.Info.IId;
            result.Info.IPosition = Macro.Info.IPosition;
            result.Info.IFace = Macro.Info.IFace;
            result.Variables = Macro.Variables;
            result.Variables.Mirrored = Mirrored;
            if (Information.IsNumeric(IO))
            {
                result.Variables.IO.Value = Conversions.ToByte(IO);
            }

            result.XRefs.XRef = new Type_XRef_Simplified[Math.Max(Macro.Aantal_Referentievlakken, 0)];
            for (int k = 1; k <= Macro.Aantal_Referentievlakken; k++)
            {
                result.XRefs.XRef[k - 1].Id = k;
                result.XRefs.XRef[k - 1].X = Macro.Referentievlak[k].X;
            }

            result.Bewerkingen.Bewerking = new Type_Bewerking_Simplified[Math.Max(Macro.Aantal_Bewerkingen, 0)];
            for (int i = 1; i <= Macro.Aantal_Bewerkingen; i++)
            {
                Type_Bewerking operation = Macro.Bewerking[i];
                Type_TreatmentVector vector = Macro.Referentiepijl[operation.Referentiepijl];
                ref Type_Bewerking_Simplified treatment = ref result.Bewerkingen.Bewerking[i - 1];
                treatment.Type = operation.Type;
                treatment.Description = operation.Type + Conversions.ToString(i);
                treatment.XRef = operation.Referentievlak;
                treatment.W = vector.W + vector.WCorr;
                treatment.H = vector.H + vector.HCorr;
                treatment.X = operation.XCorr;
                treatment.A = vector.Angle;
                treatment.B = operation.Broach ? 1f : 0f;
                treatment.R = operation.Sense;
                treatment.E = (byte)(operation.Emptying ? 1 : 0);
                treatment.P1 = operation.Par1;
                treatment.P2 = operation.Par2;
                treatment.P3 = operation.Par3;
                treatment.P4 = operation.Par4;
                treatment.P5 = operation.Par5;
                treatment.Actief = operation.Actief;

                // Only depth steps that go somewhere are kept, in their order.
                int depths = vector.DepthTable == null ? 0 : Math.Min(vector.Number_Of_Depths, vector.DepthTable.Length - 1);
                treatment.DepthTable = new Type_Macro_DepthTable_Simplified[0];
                for (int d = 1; d <= depths; d++)
                {
                    if (vector.DepthTable[d].StartDepth != vector.DepthTable[d].EndDepth)
                    {
                        Array.Resize(ref treatment.DepthTable, treatment.DepthTable.Length + 1);
                        treatment.DepthTable[treatment.DepthTable.Length - 1].StartDepth = vector.DepthTable[d].StartDepth;
                        treatment.DepthTable[treatment.DepthTable.Length - 1].EndDepth = vector.DepthTable[d].EndDepth;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Copies a macro with its arrays moved down one place, so index 0 holds the first plane,
        /// pattern, vector, operation and depth step, and the operations' plane, vector and pattern
        /// numbers point into the moved arrays. The counts stay as they are.
        /// </summary>
        private static Type_Makro Macro2ZeroBased(Type_Makro Macro)
        {
            Type_Makro result = Macro;
            result.Referentievlak = DropFirst(Macro.Referentievlak);
            result.Pattern = DropFirst(Macro.Pattern);
            result.Referentiepijl = DropFirst(Macro.Referentiepijl);
            if (result.Referentiepijl != null)
            {
                for (int v = 0; v < result.Referentiepijl.Length; v++)
                {
                    result.Referentiepijl[v].DepthTable = DropFirst(result.Referentiepijl[v].DepthTable);
                }
            }
            result.Bewerking = DropFirst(Macro.Bewerking);
            if (result.Bewerking != null)
            {
                for (int i = 0; i < result.Bewerking.Length; i++)
                {
                    result.Bewerking[i].Referentievlak -= 1;
                    result.Bewerking[i].Referentiepijl -= 1;
                    result.Bewerking[i].Pattern -= 1;
                }
            }
            return result;
        }

        private static T[] DropFirst<T>(T[] items)
        {
            if (items == null || items.Length == 0)
            {
                return items;
            }
            T[] result = new T[items.Length - 1];
            Array.Copy(items, 1, result, 0, result.Length);
            return result;
        }
    }
}
