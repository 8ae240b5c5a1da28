/*
 * Builds and releases the native half of each scene tool shown here. Most tools ask
 * NativeModule.New for raw memory the size of their native struct, and their release hands the
 * same size back to delete. The draw-line, draw-circle and draw-rectangle tools instead pass a
 * native value built with a default canvas, 0 and false to NewPlugin, and free it through
 * DeletePlugin. DrawingPropertiesEditPlugin also owns a set of input fields. It places them on
 * screen so none overlaps another, follows its parent tool's active state, and turns scene points
 * into viewer pixels through the manager's camera.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ScenePlugins
{
    // The constructors and native releases of the scene tools: each tool creates its native part
    // when it is made and gives it back once, on Dispose or on finalizing.

    public partial class AngleDistancePlugin
    {
        public unsafe AngleDistancePlugin(bool active) : base(active)
        {
            // New gets only a byte count, so the sizeof here and the one passed to delete in the
            // release below must name the same native struct, or the block is freed with a wrong
            // size.
            _nativePlugin = (global::AngleDistancePluginNative*)NativeModule.New((ulong)sizeof(global::AngleDistancePluginNative));
        }

        private unsafe void DisposeNativePlugin()
        {
            // The null check, together with clearing the field after delete, makes any release
            // after the first do nothing, so the block is freed at most once.
            if (_nativePlugin != null)
            {
                NativeModule.delete(_nativePlugin, (ulong)sizeof(global::AngleDistancePluginNative));
                _nativePlugin = null;
            }
        }
    }

    public partial class CreateSnapPointsPlugin
    {
        public unsafe CreateSnapPointsPlugin(bool active) : base(active)
        {
            _nativePlugin = (global::CreateSnapPointsPluginNative*)NativeModule.New((ulong)sizeof(global::CreateSnapPointsPluginNative));
        }

        private unsafe void DisposeNativePlugin()
        {
            if (_nativePlugin != null)
            {
                NativeModule.delete(_nativePlugin, (ulong)sizeof(global::CreateSnapPointsPluginNative));
                _nativePlugin = null;
            }
        }
    }

    public partial class DiameterDistancePlugin
    {
        public unsafe DiameterDistancePlugin(bool active) : base(active)
        {
            _nativePlugin = (global::DiameterDistancePluginNative*)NativeModule.New((ulong)sizeof(global::DiameterDistancePluginNative));
        }

        private unsafe void DisposeNativePlugin()
        {
            if (_nativePlugin != null)
            {
                NativeModule.delete(_nativePlugin, (ulong)sizeof(global::DiameterDistancePluginNative));
                _nativePlugin = null;
            }
        }
    }

    public partial class DistancePlugin
    {
        public unsafe DistancePlugin(bool active) : base(active)
        {
            _nativePlugin = (global::DistancePluginNative*)NativeModule.New((ulong)sizeof(global::DistancePluginNative));
        }

        private unsafe void DisposeNativePlugin()
        {
            if (_nativePlugin != null)
            {
                NativeModule.delete(_nativePlugin, (ulong)sizeof(global::DistancePluginNative));
                _nativePlugin = null;
            }
        }
    }

    public partial class DrawAluminiumSheetPlugin
    {
        public unsafe DrawAluminiumSheetPlugin(bool active) : base(active)
        {
            _nativePlugin = (global::DrawAluminiumSheetPluginNative*)NativeModule.New((ulong)sizeof(global::DrawAluminiumSheetPluginNative));
        }

        private unsafe void DisposeNativePlugin()
        {
            if (_nativePlugin != null)
            {
                NativeModule.delete(_nativePlugin, (ulong)sizeof(global::DrawAluminiumSheetPluginNative));
                _nativePlugin = null;
            }
        }
    }

    public partial class EditObjectPlugin
    {
        public unsafe EditObjectPlugin(bool active) : base(active)
        {
            _nativePlugin = (global::EditObjectPluginNative*)NativeModule.New((ulong)sizeof(global::EditObjectPluginNative));
        }

        /// <summary>
        /// The edit tool of a drawing editor, whose controller shows the edited object's properties.
        /// </summary>
        public EditObjectPlugin(HDialogsDataModels.BRANEREN_DrawingController controller, bool active) : this(active)
        {
            // This constructor chains to the one above, so the native part already exists when the
            // controller is kept.
            _controller = controller;
        }

        private HDialogsDataModels.BRANEREN_DrawingController _controller;

        /// <summary>
        /// Same guarded release as the tools above, under the name ReleaseNativePlugin that this
        /// class and the ones after it use.
        /// </summary>
        private unsafe void ReleaseNativePlugin()
        {
            if (_nativePlugin != null)
            {
                NativeModule.delete(_nativePlugin, (ulong)sizeof(global::EditObjectPluginNative));
                _nativePlugin = null;
            }
        }
    }

    public partial class EditSketchPlugin
    {
        public unsafe EditSketchPlugin(bool active) : base(active)
        {
            _nativePlugin = (global::EditSketchPluginNative*)NativeModule.New((ulong)sizeof(global::EditSketchPluginNative));
        }

        private unsafe void ReleaseNativePlugin()
        {
            if (_nativePlugin != null)
            {
                NativeModule.delete(_nativePlugin, (ulong)sizeof(global::EditSketchPluginNative));
                _nativePlugin = null;
            }
        }
    }

    public partial class FilletPlugin
    {
        public unsafe FilletPlugin(bool active) : base(active)
        {
            _nativePlugin = (global::FilletPluginNative*)NativeModule.New((ulong)sizeof(global::FilletPluginNative));
        }

        private unsafe void ReleaseNativePlugin()
        {
            if (_nativePlugin != null)
            {
                NativeModule.delete(_nativePlugin, (ulong)sizeof(global::FilletPluginNative));
                _nativePlugin = null;
            }
        }
    }

    public partial class LineDistancePlugin
    {
        public unsafe LineDistancePlugin(bool active) : base(active)
        {
            _nativePlugin = (global::LineDistancePluginNative*)NativeModule.New((ulong)sizeof(global::LineDistancePluginNative));
        }

        private unsafe void ReleaseNativePlugin()
        {
            if (_nativePlugin != null)
            {
                NativeModule.delete(_nativePlugin, (ulong)sizeof(global::LineDistancePluginNative));
                _nativePlugin = null;
            }
        }
    }

    public partial class HatchPluginManaged
    {
        public unsafe HatchPluginManaged(bool active) : base(active)
        {
            // The native type is global::HatchPlugin, not a name derived from the managed class,
            // and delete below must be given that same size.
            _nativePlugin = (global::HatchPlugin*)NativeModule.New((ulong)sizeof(global::HatchPlugin));
        }

        private unsafe void ReleaseNativePlugin()
        {
            if (_nativePlugin != null)
            {
                NativeModule.delete(_nativePlugin, (ulong)sizeof(global::HatchPlugin));
                _nativePlugin = null;
            }
        }
    }

    public partial class DrawLinePlugin
    {
        public unsafe DrawLinePlugin(bool active) : base(active)
        {
            // NewPlugin receives a fully built native value rather than a size; the canvas starts
            // as its default value and is not given here.
            _nativePlugin = NativeModule.NewPlugin(new DrawLinePluginNative(default(IHGM_Canvas), 0, false));
        }

        private unsafe void ReleaseNativePlugin()
        {
            // Unlike the sized releases there is no null test here; the pointer is cleared after
            // DeletePlugin so the field no longer refers to the freed plugin.
            NativeModule.DeletePlugin(_nativePlugin);
            _nativePlugin = null;
        }
    }

    public partial class DrawCirclePlugin
    {
        public unsafe DrawCirclePlugin(bool active) : base(active)
        {
            _nativePlugin = NativeModule.NewPlugin(new DrawCirclePluginNative(default(IHGM_Canvas), 0, false));
        }

        private unsafe void ReleaseNativePlugin()
        {
            NativeModule.DeletePlugin(_nativePlugin);
            _nativePlugin = null;
        }
    }

    public partial class DrawRectanglePlugin
    {
        public unsafe DrawRectanglePlugin(bool active) : base(active)
        {
            _nativePlugin = NativeModule.NewPlugin(new DrawRectanglePluginNative(default(IHGM_Canvas), 0, false));
        }

        private unsafe void ReleaseNativePlugin()
        {
            NativeModule.DeletePlugin(_nativePlugin);
            _nativePlugin = null;
        }
    }

    public partial class DrawingPropertiesEditPlugin
    {
        /// <summary>
        /// The input fields of a drawing tool: shown while both the tool and this plugin are
        /// active, and switched on and off with the tool.
        /// </summary>
        public unsafe DrawingPropertiesEditPlugin(ScenePlugin parent) : base(parent.IsActive())
        {
            // The plugin starts in its parent's active state, taken from parent.IsActive() in the
            // base call above, and keeps the parent for later checks.
            _parent = parent;
            // Fields are stored under a byte key, the same width as the ID that FocusChange sends
            // to the native tool.
            _properties = new Dictionary<byte, DrawingPropertyField>();
            _nativePlugin = (DrawingPropertiesEditPluginNative*)NativeModule.New((ulong)sizeof(DrawingPropertiesEditPluginNative));
            // The class's OnActiveStateChanged method listens to the parent's event, so switching
            // the drawing tool on or off reaches these fields.
            _parent.OnActiveStateChanged += OnActiveStateChanged;
            // The plugin's own active-state event is routed to OnActiveChanged with only the new
            // state; the sender is dropped.
            base.OnActiveStateChanged += (active, sender) => OnActiveChanged(active);
        }

        private unsafe void ReleaseNativePlugin()
        {
            if (_nativePlugin != null)
            {
                NativeModule.delete(_nativePlugin, (ulong)sizeof(DrawingPropertiesEditPluginNative));
                _nativePlugin = null;
            }
            // The fields are disposed after the native part is released. Clearing the dictionary
            // then makes a repeated release dispose nothing a second time.
            foreach (var property in _properties.Values)
            {
                property.Dispose();
            }
            _properties.Clear();
        }

        /// <summary>
        /// Places the shown fields again, each clear of those placed before it; with force every
        /// field is refreshed, so fields that were hidden are hidden on screen too.
        /// </summary>
        private void UpdatePropertiesPositions(bool force)
        {
            // The flag stops a call made while the loop below is running from starting a second
            // pass over the same fields.
            if (_duringPositionsUpdate)
            {
                return;
            }
            _duringPositionsUpdate = true;
            // Each placed field adds to this list through the ref parameter, so a later field is
            // placed clear of the earlier ones. Which field yields its place therefore depends on
            // the dictionary's enumeration order.
            var screenReserved = new List<Rectangle>();
            foreach (var property in _properties.Values)
            {
                // Without force, only fields marked Show are placed, and only while _showNow is
                // set. With force every field goes through UpdateProperty, which lets hidden ones
                // be hidden on screen.
                if (force || (_showNow && property.Show))
                {
                    UpdateProperty(property, ref screenReserved);
                }
            }
            _duringPositionsUpdate = false;
        }

        /// <summary>
        /// Tells the native tool which field takes the typed value; null clears it.
        /// </summary>
        private unsafe void FocusChange(DrawingPropertyField field)
        {
            // When field is null the flag is false and the ID is sent as 0. That 0 takes part only
            // because the call needs a value in that slot; the false flag already says no field
            // has the focus.
            Module1.OnPropertyFocusChanged(_nativePlugin, field != null, field == null ? (byte)0 : field.ID);
        }

        /// <summary>
        /// The pixel on the viewer where a point of the scene is seen, through the manager's camera.
        /// </summary>
        private unsafe Point GetPositionOnControl(JALDENOR_Point3D* pointOnScene)
        {
            int x, y;
            // The manager's camera pointer is cast to the native camera type, and SceneToScreen
            // writes the pixel through the addresses of the two locals.
            NativeModule.SceneToScreen((JALDENOR_Camera*)_manager.GetPointerCamera().ToPointer(), pointOnScene, &x, &y);
            return new Point(x, y);
        }
    }
}
