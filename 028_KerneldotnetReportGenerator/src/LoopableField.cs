/*
 * Base for report fields that repeat their content over a list and own the fields nested in them.
 * A loopable holds an optional list binding, the rows it repeats, and its child fields grouped by
 * kind in public lists. CanLoop checks a proposed binding against the parent's binding. Through
 * SearchForConflicts it then checks the binding against every child context field and,
 * recursively, every child loopable. CanAddContext checks one context field against the binding in
 * force, and each failed check appends a translated message to the given M_Error and returns
 * false.
 */
using Kernel.dotnet.wrapper;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using TXTextControl;

namespace Kernel.dotnet.ReportGenerator
{
    public abstract class LoopableField: ReportField
    {
        #region Variables

        #region Public

        public abstract void ApplyNewID(int id);

        #region Function names
        /// <summary>
        /// Only derived types can set these names.
        /// </summary>
        public string FunctionNameGetList { get; protected set; }
        public string FunctionNameShowLoopable { get; protected set; }
        public string FunctionNameShowItem { get; protected set; }
        #endregion

        #region BindingCode

        /// <summary>
        /// Kept empty whenever CodeListLoop is null; see UpdateRowsToLoop.
        /// </summary>
        public string RowsToLoop { get; protected set; } = string.Empty;
        public bool DeleteLineBreakBefore { get; set; } = true;
        public bool DeleteLineBreakAfter { get; set; }

        //rows
        public BindingCode? CodeListLoop { get; protected set; }

        //table
        public BindingCode? CodeShowLoopable { get; set; }

        //item
        public BindingCode? CodeShowItem { get; set; }

        #endregion

        #region Children

        /// <summary>
        /// Public lists filled through the Add and Remove methods below; SearchForConflicts reads
        /// only ChildrenContexts and ChildrenLoopables.
        /// </summary>
        public List<LoopableField> ChildrenLoopables = new List<LoopableField>();

        public List<ContextField> ChildrenContexts = new List<ContextField>();
        public List<ScriptField> ChildrenScripts = new List<ScriptField>();
        public List<ParameterField> ChildrenParameters = new List<ParameterField>();

        public List<TranslationField> ChildrenTranslations = new List<TranslationField>();
        #endregion

        #endregion

        #endregion

        #region Constructors

        public LoopableField(ReportControl textControl,IFormattedText textPart, object txField, ReportField.eFieldType type) : base(textControl,textPart,txField, type)
        {
        }

        #endregion

        #region Methods

        #region Not accessible

        /// <summary>
        /// Walks up ParentField starting at the direct parent, not this field. Returns the first
        /// ancestor binding that is set, or null once the root is passed.
        /// </summary>
        public BindingCode? GetBindingCodeFromParent()
        {
            LoopableField p = this;
            while ((p = p.ParentField) != null)
            {
                if (p.CodeListLoop != null)
                    return p.CodeListLoop;
            }

            return null;
        }

        /// <summary>
        /// Fields without a list are accepted at once. With no binding given, the nearest
        /// ancestor's binding is used and the row checks are skipped. A binding of a type other
        /// than Context accepts the field. No binding anywhere rejects it, with a message that
        /// depends on whether the field has a parent.
        /// </summary>
        public virtual bool CanAddContext(ContextField cf, int rowIndex, BindingCode? binding, string rowsToLoop,
            M_Error error)
        {
            if (!cf.Info.HasList)
                return true;

            var acceptUnlisted = false;

            if (!binding.HasValue)
            {
                binding = GetBindingCodeFromParent();
                acceptUnlisted = true;
            }

            if (binding.HasValue)
            {
                if (binding.Value.Type == eBindingType.Context)
                {
                    var context = ContextInfo.FromFullPaths(binding.Value.Value);

                    // ListPosition levels decide the case. Example: binding at level 1 and field
                    // at level 2 gives the nested-table error. Both at level 1, with row 4 and
                    // rowsToLoop "2-3", gives the outside-rows error for a direct binding.
                    if (cf.Info.ListPosition >= context.ListPosition)
                    {
                        if (!cf.Info.VariablePath.StartsWith(context.VariablePath))
                        {
                            error.AppendError(cf.ID, HN_Localization.Translate("REPORT_GEN", 584, "__Element '{0}' isn't part of the current list", cf));
                            return false;
                        }

                        if (cf.Info.ListPosition > context.ListPosition)
                        {
                            error.AppendError(cf.ID, HN_Localization.Translate("REPORT_GEN", 579, "__Element '{0}' must be inserted in a nested table", cf));
                            return false;
                        }

                        if (!acceptUnlisted && !IndexLoop.IsIndexInIndexesList(rowIndex, rowsToLoop))
                        {
                            error.AppendError(cf.ID, HN_Localization.Translate("REPORT_GEN", 580, "__Element '{0}' is inserted outside the duplicated row(s)", cf));
                            return false;
                        }
                    }
                    else
                    {
                        // A field on a lower level than the binding is accepted when the binding
                        // was inherited. With a direct binding, the field must be in a looped row.
                        // Its path must also start with the binding's list at the field's level,
                        // which VariableLists holds at ListPosition - 1.
                        if (!acceptUnlisted)
                        {
                            if (IndexLoop.IsIndexInIndexesList(rowIndex, rowsToLoop))
                            {
                                if (!cf.Info.VariablePath.StartsWith(context.VariableLists[cf.Info.ListPosition - 1]))
                                {
                                    error.AppendError(cf.ID, HN_Localization.Translate("REPORT_GEN", 584, "__Element '{0}' isn't part of the current list", cf));
                                    return false;
                                }
                            }
                            else
                            {
                                error.AppendError(cf.ID, HN_Localization.Translate("REPORT_GEN", 580, "__Element '{0}' is inserted outside the duplicated row(s)", cf));
                                return false;
                            }
                        }
                    }
                }

                return true;
            }
            else
            {
                // Neither this call nor any ancestor supplied a binding.
                if (cf.ParentField != null)
                {
                    error.AppendError(cf.ID, HN_Localization.Translate("REPORT_GEN", 578, "__Element '{0}' is inserted in a table which is not bound to context list", cf));
                    return false;
                }
                else
                {
                    error.AppendError(cf.ID, HN_Localization.Translate("REPORT_GEN", 582, "__Element '{0}' must be inserted in a table", cf));
                    return false;
                }
            }
        }

        /// <summary>
        /// No binding passes at once, without looking at children. A Context binding under a parent
        /// binding needs the parent to be Context too, and must name a deeper list under the
        /// parent's path. A script binding, or a missing parent binding, goes straight to the child
        /// checks.
        /// </summary>
        public bool CanLoop(BindingCode? binding, string rowsLoop, BindingCode? parentBinding, M_Error error)
        {
            if (!binding.HasValue)
                return true;
            if (binding.Value.Type == eBindingType.Context)
            {
                if (parentBinding.HasValue)
                {

                    if (parentBinding.Value.Type != eBindingType.Context)
                    {
                        error.AppendError(ID, HN_Localization.Translate("REPORT_GEN", 597, "__Table '{0}' cannot be bound on Context lists if parent table is bound to script",
                            this.ID));
                        return false;
                    }
                    var parentContext = ContextInfo.FromFullPaths(parentBinding.Value.Value);
                    var context = ContextInfo.FromFullPaths(binding.Value.Value);

                    // Example: with the parent at level 1, level 2 on the parent's path passes.
                    // Level 1 again fails because the parent already loops that list, and level 0
                    // fails as not part of the parent.
                    if (context.ListPosition >= parentContext.ListPosition)
                    {
                        if (!context.VariablePath.StartsWith(parentContext.VariablePath))
                        {
                            error.AppendError(ID, HN_Localization.Translate("REPORT_GEN", 598, "__Table '{0}' list must be part of the parent table", this.ID));
                            return false;
                        }
                        else if (context.ListPosition == parentContext.ListPosition)
                        {
                            error.AppendError(ID, HN_Localization.Translate("REPORT_GEN", 600, "__Table '{0}' has already its parent handling the given list", this.ID));
                            return false;
                        }
                    }
                    else
                    {
                        error.AppendError(ID, HN_Localization.Translate("REPORT_GEN", 598, "__Table '{0}' list must be part of the parent table", this.ID));
                        return false;
                    }
                }
            }

            return SearchForConflicts(binding, rowsLoop, error);
        }

        /// <summary>
        /// Re-checks each child against the proposed binding. Contexts go through CanAddContext
        /// with their own row index. Child loopables go through their own CanLoop with this binding
        /// as parent, which recurses through the whole subtree. Stops at the first failure, so only
        /// that conflict is reported.
        /// </summary>
        private bool SearchForConflicts(
            BindingCode? binding, string rowsLoop, M_Error error)
        {
            foreach (var contextField in ChildrenContexts)
            {
                if (!this.CanAddContext(contextField, contextField.RowIndex, binding, rowsLoop, error))
                {
                    return false;
                }
            }

            foreach (var loopable in ChildrenLoopables)
            {
                if (!loopable.CanLoop(loopable.CodeListLoop, loopable.RowsToLoop, binding, error))
                {
                    return false;
                }
            }

            return true;
        }
        #endregion

        #region Accessible
        /// <summary>
        /// The binding must be stored before UpdateRowsToLoop runs, because that method reads it.
        /// </summary>
        public void SetLoop(ref BindingCode? binding, string rowsToLoop)
        {
            this.CodeListLoop = binding;
            this.UpdateRowsToLoop(rowsToLoop);
        }

        public void UpdateRowsToLoop(string rowsToLoop)
        {
            // Rows are kept only while a binding exists; with none, RowsToLoop becomes empty
            // whatever is passed.
            this.RowsToLoop = CodeListLoop.HasValue ? rowsToLoop : string.Empty;
        }

        /// <summary>
        /// Add allows duplicates, and Remove drops the first match and does nothing when the item
        /// is absent; the same holds for each pair below.
        /// </summary>
        public void AddLoopable(LoopableField lf)
        {
            this.ChildrenLoopables.Add(lf);
        }
        public void RemoveLoopable(LoopableField lf)
        {
            this.ChildrenLoopables.Remove(lf);
        }

        public void AddContext(ContextField rf)
        {
            this.ChildrenContexts.Add(rf);
        }
        public void RemoveContext(ContextField rf)
        {
            this.ChildrenContexts.Remove(rf);
        }

        public void AddScript(ScriptField sf)
        {
            this.ChildrenScripts.Add(sf);
        }
        public void RemoveScript(ScriptField sf)
        {
            this.ChildrenScripts.Remove(sf);
        }

        public void AddParameter(ParameterField pf)
        {
            this.ChildrenParameters.Add(pf);
        }
        public void RemoveParameter(ParameterField pf)
        {
            this.ChildrenParameters.Remove(pf);
        }

        public void AddTranslation(TranslationField tf)
        {
            this.ChildrenTranslations.Add(tf);
        }
        public void RemoveTranslation(TranslationField tf)
        {
            this.ChildrenTranslations.Remove(tf);
        }
        #endregion
        #endregion
    }
}
