/*
 * Records undoable changes into a current diff, then moves whole diffs between an undo stack and a
 * redo stack. Callers record a property's old value or an inverse action as they make changes, and
 * call StackCurrentDiff to close a step. Reverting a diff replays its changes newest first.
 * Anything recorded while the revert runs lands in the new current diff, which is then pushed onto
 * the opposite stack.
 */
using System.Collections.Generic;

using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using Kernel.dotnet.Utils.Collections;

namespace Kernel.dotnet.Utils
{
    public class UndoRedo
    {

        private interface IChange
        {
            void RevertChange();
        }
        /// <summary>
        /// The undo history holds at most 30 diffs, so pushing a 31st drops the oldest.
        /// </summary>
        private static readonly int MAX_UNDO_REDO_STACK_SIZE = 30;

        private LinkedList<UndoRedoDiff> undoStack;
        private LinkedList<UndoRedoDiff> redoStack;

        [DebuggerDisplay("{target.GetType().Name,nq}.{property,nq} changed from : {value}")]
        class PropertyChanged : IChange
        {
            public object target;
            public string property;
            public object value;
            public System.Action postProcess;

            public PropertyChanged(object target, string property, object value, System.Action postProcess)
            {
                this.target = target;
                this.property = property;
                this.value = value;
                this.postProcess = postProcess;
            }

            public void RevertChange()
            {
                target.GetType().GetProperty(property).SetValue(target, value, null);
                postProcess?.Invoke();
            }

            /// <summary>
            /// Two records for the same target and property are equal, so a diff keeps only the
            /// first one recorded, which holds the oldest value. Reverting therefore restores the
            /// state from before the step.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj == null || GetType() != obj.GetType())
                {
                    return false;
                }

                PropertyChanged p = (PropertyChanged)obj;
                return (target == p.target) && (property == p.property);
            }

            public override int GetHashCode()
            {
                return target.GetHashCode() ^ property.GetHashCode();

            }
        }

        [DebuggerDisplay("{actionName,nq}")]
        class ReversibleAction : IChange
        {
            public System.Action Inverse;
            private string actionName;

            public ReversibleAction(System.Action Inverse, string ActionName = "ReversibleAction")
            {
                this.Inverse = Inverse;
                this.actionName = ActionName;
            }

            public void RevertChange()
            {
                Inverse?.Invoke();
            }
        }

        [DebuggerDisplay("{Changes.Count} changes")]
        class UndoRedoDiff
        {
            OrderedSet<IChange> Changes { get; }
            public UndoRedoDiff()
            {
                Changes = new OrderedSet<IChange>();
            }

            public void Revert()
            {
                foreach (IChange change in Changes)
                {
                    change.RevertChange();
                }
            }

            /// <summary>
            /// Adding at the front makes Revert run changes in reverse recording order.
            /// ReversibleAction has no Equals override, so each instance counts as distinct.
            /// </summary>
            public void Add(IChange change)
            {
                Changes.AddFirst(change);
            }

            public bool ContainsChanges => Changes.Count > 0;
        }

        private UndoRedoDiff CurrentDiff { set; get; } = new UndoRedoDiff();

        public UndoRedo()
        {
            undoStack = new LinkedList<UndoRedoDiff>();
            redoStack = new LinkedList<UndoRedoDiff>();
        }

        /// <summary>
        /// An empty diff is not stacked. Stacking a new step clears the redo stack, so a fresh step
        /// discards any redo history.
        /// </summary>
        public void StackCurrentDiff()
        {
            if (!CurrentDiff.ContainsChanges)
            {
                return;
            }

            undoStack.AddLast(CurrentDiff);
            if (undoStack.Count > MAX_UNDO_REDO_STACK_SIZE)
            {
                undoStack.RemoveFirst();
            }

            ClearCurrentDiff();
            redoStack.Clear();
        }

        public void ClearCurrentDiff()
        {
            CurrentDiff = new UndoRedoDiff();
        }

        public void ClearAllDiffs()
        {
            undoStack.Clear();
            redoStack.Clear();
        }

        public void AddChangedProperty(object target, [CallerMemberName] string property = null)
        {
            // Reads the property's current value through reflection, so it must run before the new
            // value is assigned. When it is called from a setter, the property name comes from
            // CallerMemberName.
            AddChangedProperty(target, property, target.GetType().GetProperty(property).GetValue(target));
        }

        public void AddChangedProperty(object target, string property, object value, System.Action postProcess = null)
        {
            CurrentDiff.Add(new PropertyChanged(target, property, value, postProcess));
        }

        public void AddInverseFunction(System.Action inverseFunction, string ActionName = "ReversibleAction")
        {
            CurrentDiff.Add(new ReversibleAction(inverseFunction, ActionName));
        }

        public void Undo()
        {
            // Pending changes first become their own step, so they are the ones undone.
            if (CurrentDiff.ContainsChanges)
            {
                StackCurrentDiff();
            }

            // Last() throws on an empty stack, so check CanUndo before calling.
            UndoRedoDiff undo = undoStack.Last();
            undoStack.RemoveLast();
            undo.Revert();

            redoStack.AddLast(CurrentDiff);
            ClearCurrentDiff();
        }

        public void ClearRedo()
        {
            redoStack.Clear();
        }

        public void Redo()
        {
            // With pending changes, Redo only stacks them, which clears the redo stack, and redoes
            // nothing.
            if (CurrentDiff.ContainsChanges)
            {
                StackCurrentDiff();
                return;
            }

            // Last() throws when the redo stack is empty, so check CanRedo first.
            UndoRedoDiff redo = redoStack.Last();
            redoStack.RemoveLast();
            redo.Revert();

            undoStack.AddLast(CurrentDiff);
            ClearCurrentDiff();
        }

        public bool CanUndo => undoStack.Count > 0 || CurrentDiff.ContainsChanges;
        public bool CanRedo => redoStack.Count > 0;
    }
}
