/*
 * Holds the managed side of a scene: a selection manager, the current layer, a bindable list of
 * layers, and public delegate fields for mouse, key, cursor and status events that callers assign.
 * The constructor starts with null native pointers, a fresh selection manager and an empty layer
 * list, and leaves the current layer unset. Dispose and the finalizer both go through
 * InternalDispose, and Dispose suppresses finalization after running it, so the finalizer does not
 * run it again.
 */
using System;
using GlmSharp;
using Kernel.dotnet.Trims;
using Layer;
using static global::Module1;
using System.ComponentModel;
using Kernel.dotnet.Error;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Kernel.dotnet
{
    public partial class HN_Scene : IDisposable
    {
        private unsafe H_SceneCallback* _sceneCallback;

        private unsafe JALDENOR_SceneWeakPtr* _scene;

        private HN_SelectionManager _selectionManager;

        // Layer actuelle (et unique) de la scene
        private HN_Layer _currentLayer;

        public Action<double, double> OnMouseLeftButtonDown;

        public Action<double, double> OnMouseLeftButtonUp;

        public Action<double, double> OnMouseLeftButtonDblClick;

        public Action<int, bool, bool, bool> OnKeyUp;

        public Action<int, bool, bool, bool> OnKeyDown;

        public Action OnMouseClickAction;

        public Action OnMouseButtonUpAction;

        public Action OnRightClickAction;

        public Action<string> OnCursorChange;

        public Action<string> OnStatusMessageChange;

        public Action<string> OnPluginStatusChange;

        // liste des layers avec les données de chaque layers
        public BindingList<HN_Layer> _layerList;

        // Construction method
        public unsafe HN_Scene()
        {
            _sceneCallback = null;
            _selectionManager = new HN_SelectionManager();
            _scene = null;
            _layerList = new BindingList<HN_Layer>();
        }

        // Destruction method
        ~HN_Scene()
        {
            InternalDispose();
        }

        public HN_SelectionManager SelectionManager()
        {
            return _selectionManager;
        }

        public HN_Layer GetLayer()
        {
            // Returns null until something assigns _currentLayer, since the constructor leaves it
            // unset.
            return _currentLayer;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches end in InternalDispose, as the destructor does;
            // disposing and finalizing release the same resources.
            if (disposing)
                InternalDispose();
            else
                InternalDispose();
        }

        public void Dispose()
        {
            Dispose(true);
            // Without this, the finalizer would call InternalDispose a second time after an
            // explicit Dispose.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
