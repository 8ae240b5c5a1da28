/*
 * Exposes a native infill's type, U value, visible size and translated variables. Scalar getters
 * pass the pointer through Module1.vei and read from its result on every call, while
 * StandardListVariables is built once and cached. Release tears down the cached component wrappers
 * before the base release, and ReleaseComponents can also be called on its own.
 */
using System;
using System.Collections.Generic;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 164, DefaultLabel = "Infill")]
    public class Infill : NativeInfill
    {
        public unsafe Infill(H_Infill* t) : base(t) { }
        /// <summary>
        /// Each list stays null until filled; ReleaseComponents checks each one before walking it.
        /// </summary>
        private List<Construction> _constructions;

        private List<TranslatedVariable> _standardListVariables;

        private List<Variable> _commandsListVariables;

        private string _subTypeDescription;

        private List<InfillEdgeInfo> _edgeInformation;

        private List<ProfileCombination> _profileCombinations;

        [ContextProperty(TranslateID = 51, DefaultLabel = "Type")]
        public unsafe InfillType Type
        {
            get
            {
                global::E_InfillType eInfillType = Module1.vmy(Module1.vei(this.pointer));
                GC.KeepAlive(this);
                return (InfillType)eInfillType;
            }
        }

        [ContextProperty(TranslateID = 166, DefaultLabel = "SubType ID")]
        public unsafe int SubTypeID
        {
            get
            {
                // The native short is widened to int.
                short subTypeId = Module1.vmw(Module1.vei(this.pointer));
                GC.KeepAlive(this);
                return subTypeId;
            }
        }

        [ContextProperty(TranslateID = 96, DefaultLabel = "U Value (W/m²K)")]
        public unsafe double UValue
        {
            get
            {
                double uValue = Module1.vmq(Module1.vei(this.pointer));
                GC.KeepAlive(this);
                return uValue;
            }
        }

        [ContextProperty(TranslateID = 548, DefaultLabel = "Visible Surface (m²)")]
        public unsafe double VisibleSurface
        {
            get
            {
                // Scaled down by 1,000,000 to match the m² label: a native 2,500,000 gives 2.5.
                double visibleSurface = Module1.vmp(Module1.vei(this.pointer)) / 1000000;
                GC.KeepAlive(this);
                return visibleSurface;
            }
        }

        [ContextProperty(TranslateID = 549, DefaultLabel = "Visible Perimeter (m)")]
        public unsafe double VisiblePerimeter
        {
            get
            {
                // Scaled down by 1,000 to match the m label: a native 3,200 gives 3.2.
                double visiblePerimeter = Module1.vmo(Module1.vei(this.pointer)) / 1000;
                GC.KeepAlive(this);
                return visiblePerimeter;
            }
        }

        [ContextProperty(TranslateID = 170, DefaultLabel = "Standard list variables")]
        public unsafe List<TranslatedVariable> StandardListVariables
        {
            get
            {
                if (this._standardListVariables == null)
                {
                    // The default language comes from the infill's model type, reached through
                    // vei, vmc, vly and vlv.
                    global::language_type defaultLanguage = Module1.vlv(Module1.vly((global::HM_ModelType*)Module1.vmc(Module1.vei(this.pointer))));
                    global::H_VariableList* hVariableListPtr = Module1.vlz(Module1.vei(this.pointer));
                    // The user's data language is passed for both of the last two arguments.
                    global::language_type language = (global::language_type)HN_UserConfiguration.GetInstance().GetDataLanguage();
                    this._standardListVariables = TranslatedVariable.CreateFromHPVariableList(hVariableListPtr, defaultLanguage, language, language);
                }
                GC.KeepAlive(this);
                return this._standardListVariables;
            }
        }

        public override void Release()
        {
            // Components are released before base.Release runs on this wrapper.
            this.ReleaseComponents();
            base.Release();
        }

        public virtual void ReleaseComponents()
        {
            // Construction and standard-list wrappers release their components, while command-list
            // variables are released outright.
            if (this._constructions != null)
            {
                foreach (Construction _construction in this._constructions)
                {
                    _construction.ReleaseComponents();
                }
            }
            if (this._commandsListVariables != null)
            {
                foreach (Variable _commandsListVariable in this._commandsListVariables)
                {
                    _commandsListVariable.Release();
                }
                // Only the command list is set to null. The constructions and standard variables
                // stay assigned, so StandardListVariables returns the same list afterwards.
                this._commandsListVariables = null;
            }
            if (this._standardListVariables != null)
            {
                foreach (TranslatedVariable _standardListVariable in this._standardListVariables)
                {
                    _standardListVariable.ReleaseComponents();
                }
            }
            GC.KeepAlive(this);
        }
    }
}
