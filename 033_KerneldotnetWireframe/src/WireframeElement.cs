/*
 * Base for wireframe elements that belong to a model and may belong to a group, each with an id
 * and a selectable flag. Changing Group first records the old value in the model's undo/redo log.
 * It then lets the model perform the move and notes moved edges as new in the current operation.
 */
using System;
using System.Runtime.CompilerServices;
using JetBrains.Annotations;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.Wireframe.Exceptions;

namespace Kernel.dotnet.Wireframe
{
    public abstract class WireframeElement : WireframeComponent
    {
        public WireframeElementId CustomId { get; set; }

        public bool IsSelectable { get; set; }

        protected WireframeGroup mGroup;

        public WireframeModel Model { get; protected set; }

        /// <summary>
        /// Reads the named property's current value by reflection, so it must run before the
        /// property changes, and name must match a public property on the runtime type.
        /// </summary>
        protected void NotifyUndoRedo(Action postProcess = null, [CallerMemberName] string name = null)
        {
            this.Model.UndoRedo.AddChangedProperty(this,name, GetType().GetProperty(name).GetValue(this),postProcess);

        }
        
        public virtual WireframeGroup Group
        {
            get => mGroup;
            set
            {
                if (mGroup != value)
                {
                    NotifyUndoRedo(null,nameof(Group));
                    
                    Model.SetGroupImpl(this, value);

                    if (this is WireframeEdge)
                    {
                        Model.NewEdgesInCurrentOperation.Add(this as WireframeEdge);
                    }
                }
            }
        }

        /// <summary>
        /// Non-null only when the group is a sash whose parent group is an infill group; any other
        /// chain gives null.
        /// </summary>
        public WireframeFace ParentFace => ((Group as WireframeSash)?.ParentGroup as WireframeInfillGroup)?.ParentFace;

        protected internal void SetGroupImpl(WireframeGroup pGroup)
        {
            mGroup = pGroup;
        }

        public bool IsAttached
        {
            get { return Group != null; }
        }

        public bool IsMergeableWith([NotNull] WireframeElement pOther)
        {
            // Also true when both elements are detached, since both groups are then null.
            return Group == pOther.Group;
        }

        protected WireframeElement()
        { }
        
        internal WireframeElement(WireframeModel pModel, string pCustomId = null)
        {
            Model = pModel;
            if (!string.IsNullOrEmpty(pCustomId) && Model.ElementLookup.ContainsKey(pCustomId))
                throw new WireframeArgumentException("pCustomId already exists.");
            // The id combines the custom id with the operation group's IntID and a fresh number
            // from that group's IdProvider.
            CustomId = new WireframeElementId(pCustomId,Model.OperationGroup.IntID, Model.OperationGroup.IdProvider.NewId());
            IsSelectable = true;
        }

        

        public abstract AABB3 BoundingBox { get; }
    }
}
