using Ccs;
namespace Velranex
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections.Generic;
    
    
    public class DLG_WU_MFCPart : System.Windows.Forms.Control
    {
        private System.Boolean ControlInitialized;
        
        private unsafe H_Construction* pConstruction;
        
        private SelectedChangeHandler OnSelectedChangedEvent;
        
        private unsafe H_SelectionPartsOfWindowView* selectionPartsOfWindowView;
        
        /// <summary>
        /// The native view of the parts of a construction, in which edges or infills are picked;
        /// it is shown on the construction once the control is created.
        /// </summary>
        public unsafe DLG_WU_MFCPart(H_Construction* construction)
        {
            this.pConstruction = construction;
            this.selectionPartsOfWindowView = H_SelectionPartsOfWindowView.Create();
            this.ControlInitialized = this.selectionPartsOfWindowView != null;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] System.Boolean disposing)
        {
            if (disposing)
            {
                try
                {
                    this.Destruct();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.DisposeFromFinalizer();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        
        // The finalizer's part holds no native release of its own: the managed dispose (Destruct,
        // the base control's handle) is Dispose()'s alone, never the finalizer thread's.
        private void DisposeFromFinalizer()
        {
        }
        
        private void Destruct()
        {
        }
        
        public unsafe void StarSelectionEdgeMode()
        {
            H_SelectionPartsOfWindowView.StarSelectionEdgeMode(this.selectionPartsOfWindowView);
            GC.KeepAlive(this);
        }
        
        public unsafe void StarSelectionInfillMode()
        {
            H_SelectionPartsOfWindowView.StarSelectionInfillMode(this.selectionPartsOfWindowView);
            GC.KeepAlive(this);
        }
        
        public unsafe void ReleaseConstruction()
        {
            H_SelectionPartsOfWindowView.ReleaseConstruction(this.selectionPartsOfWindowView);
            GC.KeepAlive(this);
        }
        
        public unsafe HG_List* GetSelectedObjects()
        {
            HG_List* VarResult = H_SelectionPartsOfWindowView.GetSelectedObjects(this.selectionPartsOfWindowView);
            GC.KeepAlive(this);
            return VarResult;
        }
        
        public unsafe void ShowInfillIds([MarshalAs(UnmanagedType.U1)] System.Boolean show)
        {
            if (this.ControlInitialized)
            {
                H_ViewWndSelection.SetInfillIdDrawing(H_ViewWnd.GetSelection(((H_ViewWnd*)(this.selectionPartsOfWindowView))), (show ? (byte)(1) : (byte)(0)));
                this.RefreshView();
            }
        }
        
        public unsafe void RefreshView()
        {
            if (this.ControlInitialized)
            {
                H_SelectionPartsOfWindowView.RefreshView(this.selectionPartsOfWindowView);
                GC.KeepAlive(this);
            }
        }
        
        public unsafe void ResetSelection()
        {
            if (this.ControlInitialized)
            {
                H_SelectionPartsOfWindowView.ResetSelection(this.selectionPartsOfWindowView);
                this.SelectedChanged();
            }
        }
        
        public event SelectedChangeHandler OnSelectedChanged
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                OnSelectedChangedEvent = ((SelectedChangeHandler)(System.Delegate.Combine(OnSelectedChangedEvent, value)));
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                OnSelectedChangedEvent = ((SelectedChangeHandler)(System.Delegate.Remove(OnSelectedChangedEvent, value)));
                GC.KeepAlive(this);
            }
        }
        
        protected void raise_OnSelectedChanged()
        {
            SelectedChangeHandler eh = OnSelectedChangedEvent;
            if ((eh != null))
            {
                eh(SelectedObjectsOfKind(0), SelectedObjectsOfKind(1), SelectedObjectsOfKind(2));
            }
        }

        // The selected objects of one kind (0 the construction's edges, 1 the edges of its
        // unloaded models, 2 its infills), as the kernel's selection lists them.
        private unsafe System.Collections.Generic.List<IntPtr> SelectedObjectsOfKind(int kind)
        {
            System.Collections.Generic.List<IntPtr> objects = new System.Collections.Generic.List<IntPtr>();
            HG_List* selected = H_SelectionPartsOfWindowView.GetSelectedObjectsOfKind(this.selectionPartsOfWindowView, kind);
            int count = Module1.HG_List_Count(selected);
            for (int i = 0; i < count; i++)
                objects.Add((IntPtr)Module1.HG_List_At(selected, i));
            GC.KeepAlive(this);
            return objects;
        }
        
        public void SelectedChanged()
        {
            this.raise_OnSelectedChanged();
        }
        
        protected override unsafe void OnCreateControl()
        {
            H_SelectionPartsOfWindowView.Set(this.selectionPartsOfWindowView, this.pConstruction);
            GC.KeepAlive(this);
        }
    }
}
