namespace Kernel.dotnet.PartList
{
    using Kernel.dotnet.Framework;
    using Kernel.dotnet.MacroTreatment;
    using Kernel.dotnet.TelriviaTreatment;
    using GlmSharp;
    using System;
    using System.Collections.Generic;

    // What the framework editor's parts list and LORRETOR treatment list read from a part: its
    // line text, the ids of its drawn edges, its number, its section contour, and the manual
    // treatments that the user adds, edits, removes, disables and enables on it.
    public partial class PartPtr
    {
        /// <summary>The part's line in the parts list, its columns separated by tabs.</summary>
        public unsafe string Text
        {
            get
            {
                string text = new string(Module1.H_Part_getText(this.pointer));
                GC.KeepAlive(this);
                return text;
            }
        }
    }

    public partial class LengthPartPtr
    {
        /// <summary>The selection ids of the framework edges that this bar is cut for.</summary>
        public unsafe List<uint> IDs
        {
            get
            {
                List<uint> ids = new List<uint>();
                int count = Module1.H_LengthPart_getIDCount(this.GetHLengthPartPtr());
                for (int i = 0; i < count; i++)
                    ids.Add(Module1.H_LengthPart_getID(this.GetHLengthPartPtr(), i));
                GC.KeepAlive(this);
                return ids;
            }
        }

        /// <summary>The bar's rotation about its axis in the standard system, in radians.</summary>
        public unsafe float StandardSystemRotation
        {
            get
            {
                float angle = Module1.H_LengthPart_getStandardSystemRotation(this.GetHLengthPartPtr());
                GC.KeepAlive(this);
                return angle;
            }
        }

        /// <summary>The bar's position number, as the profile of its manual actions.</summary>
        public unsafe string NumberText
        {
            get
            {
                string text = new string(Module1.H_LengthPart_getNumberText(this.GetHLengthPartPtr()));
                GC.KeepAlive(this);
                return text;
            }
        }

        /// <summary>The outline of the bar's section drawing: its points, each with its visibility flag.</summary>
        public unsafe List<Tuple<vec2, bool>> ContourFromDrawing
        {
            get
            {
                List<Tuple<vec2, bool>> contour = new List<Tuple<vec2, bool>>();
                int count = Module1.H_LengthPart_getContourPointCount(this.GetHLengthPartPtr());
                for (int i = 0; i < count; i++)
                {
                    float x, y;
                    bool visible;
                    Module1.H_LengthPart_getContourPoint(this.GetHLengthPartPtr(), i, &x, &y, &visible);
                    contour.Add(new Tuple<vec2, bool>(new vec2(x, y), visible));
                }
                GC.KeepAlive(this);
                return contour;
            }
        }

        public void RefreshAutomaticTreatmentList()
        {
            this.UpdateAutomaticTreatmentListSimplified();
        }

        public void RefreshManualTreatmentList()
        {
            this.UpdateManualTreatmentListSimplified();
        }

        public unsafe void AddManualTreatmentSimplified(HN_Type_Makro_Simplified macro, FrameworkPtr framework)
        {
            Module1.H_LengthPart_AddManualTreatment(this.GetHLengthPartPtr(), macro.NativeRecord, framework == null ? null : framework.ToPointer());
            GC.KeepAlive(this);
        }

        public unsafe void RemoveManualTreatmentSimplified(HN_Type_Makro_Simplified macro)
        {
            Module1.H_LengthPart_RemoveManualTreatment(this.GetHLengthPartPtr(), macro.NativeRecord);
            this.UpdateManualTreatmentListSimplified();
        }

        /// <summary>
        /// Puts the edited macro in place of the bar's macro that matches the old one (the same
        /// record, or the same face, profile, id, position and state).
        /// </summary>
        public unsafe void EditManualTreatmentSimplified(HN_Type_Makro_Simplified oldMacro, HN_Type_Makro_Simplified newMacro)
        {
            this.UpdateManualTreatmentListSimplified();
            for (int i = 0; i < this._manualTreatmentListSimplified.Count; i++)
            {
                HN_Type_Makro_Simplified macro = this._manualTreatmentListSimplified[i];
                if (macro.NativeRecord == newMacro.NativeRecord ||
                    (macro.Enabled == oldMacro.Enabled && macro.Info.IFace == oldMacro.Info.IFace && macro.Info.IProfile == oldMacro.Info.IProfile &&
                     macro.Info.IId == oldMacro.Info.IId && macro.Variables.X == oldMacro.Variables.X))
                {
                    Module1.H_LengthPart_ReplaceManualTreatment(this.GetHLengthPartPtr(), i, newMacro.NativeRecord);
                    break;
                }
            }
            this.UpdateManualTreatmentListSimplified();
        }

        /// <summary>Switches the treatment off on this bar; false when the kernel refuses.</summary>
        public unsafe bool DisableTreatmentSimplified(HN_Telrivia_Simplified treatment, FrameworkPtr framework)
        {
            bool done = Module1.H_LengthPart_SetTreatmentEnabled(this.GetHLengthPartPtr(), treatment.NativeRecord, false, framework == null ? null : framework.ToPointer());
            GC.KeepAlive(this);
            return done;
        }

        public unsafe void EnableTreatmentSimplified(HN_Telrivia_Simplified treatment)
        {
            Module1.H_LengthPart_SetTreatmentEnabled(this.GetHLengthPartPtr(), treatment.NativeRecord, true, null);
            GC.KeepAlive(this);
        }
    }

    public partial class PiecePartPtr
    {
        public unsafe string OrderNumber
        {
            get
            {
                string text = new string(Module1.H_PiecePart_getArticleData(this.GetHPiecePartPtr())->orderNumber);
                GC.KeepAlive(this);
                return text;
            }
        }

        public unsafe string Description
        {
            get
            {
                string text = new string(Module1.H_PiecePart_getArticleData(this.GetHPiecePartPtr())->description);
                GC.KeepAlive(this);
                return text;
            }
        }

        /// <summary>The surface finish as the parts list prints it.</summary>
        public unsafe string SurfaceFinishOutputText
        {
            get
            {
                string text = new string(Module1.H_PiecePart_getSurfaceFinishOutputText(this.GetHPiecePartPtr()));
                GC.KeepAlive(this);
                return text;
            }
        }
    }
}

namespace Kernel.dotnet
{
    using System;

    public partial class CurrencyPtr
    {
        /// <summary>The currency that the program's settings name as current; null when the database has none.</summary>
        public static unsafe CurrencyPtr CreateCurrentCurrency()
        {
            H_Currency* currency = NativeMethods.HR_Currency_getCurrent();
            return currency == null ? null : new CurrencyPtr(currency);
        }

        public unsafe string Symbol
        {
            get
            {
                string symbol = new string(NativeMethods.HR_Currency_getSymbol(this.pointer));
                GC.KeepAlive(this);
                return symbol;
            }
        }
    }
}
