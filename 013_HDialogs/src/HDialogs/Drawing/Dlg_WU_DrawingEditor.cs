/*
 * Edits one drawing inside a WinForms user control that combines a ribbon tab of commands, a side
 * panel for properties and data types, and a graphics viewer whose behaviour comes from scene
 * plugins. SetPresenter must run before BindToModel, because binding registers the edit-object
 * plugin created there and reads snap display settings from the controller. Ribbon clicks,
 * context-menu items and shortcut keys in ProcessCmdKey either call the controller or switch a
 * plugin on. Plugin state callbacks then make that plugin exclusive and mirror its state on a
 * ribbon button. Popups and the context menu are closed by 200 ms timers that poll the cursor
 * position.
 */
using DevComponents.DotNetBar;
using HDialogs.Utils;
using HDrawingGeneratorContainer;
using Kernel.dotnet;
using Presentation.Winforms.Translation;
using Presentation.Winforms.CadModule;
using ScenePlugins;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using HDialogs.CommonControls;
using HGraphicsViewer;
using Kernel.dotnet.Translation;
using HDialogsDataModels;
using TaskStatus = System.Threading.Tasks.TaskStatus;
using HDialogs.Hatch;
using HClipboard;
using DrariDor.Hatch;
using DevComponents.DotNetBar.Rendering;
using Application = System.Windows.Forms.Application;

namespace HDialogs.Drawing
{

    /// <summary>
    /// The constructor registers this control with Application.AddMessageFilter, so
    /// PreFilterMessage sees the messages pumped by the application's loop. As the IRibbonTab, the
    /// control hands out its rtiDrawing tab through GetRibbonTabItem.
    /// </summary>
    public class Dlg_WU_DrawingEditor : UserControl, IRibbonTab, IMessageFilter
    {



        #region SCENE_PLUGINS
        /// <summary>
        /// Capabilities of the current selection, pushed in by SelectionWasChanged and read each
        /// time the context menu opens to show or hide the delete, rotate and mirror items. The
        /// constructor sets them all to false, so those items stay hidden until the controller
        /// first reports a selection.
        /// </summary>
        private bool _canRemove;
        private bool _canGroup;
        private bool _canDisolveGroup;
        private bool _canRotate;
        private bool _canMirrorVertically;
        private bool _canMirrorHorizontally;

        /// <summary>
        /// Context-menu items are built once in InitializeContextMenu and translated in Translate.
        /// They are then placed into the fresh ContextMenuStrip that each BindToModel call creates.
        /// </summary>
        private ToolStripMenuItem mnuZoomWindow;
        private ToolStripMenuItem mnuZoomAll;
        private ToolStripMenuItem mnuInsertDXF;
        private ToolStripMenuItem mnuInsertText;
        private ToolStripMenuItem mnuInsertImage;
        private ToolStripMenuItem mnuRotateObject;
        private ToolStripMenuItem mnuMirrorVerticallyObject;
        private ToolStripMenuItem mnuMirrorHorizontallyObject;
        private ToolStripMenuItem mnuInsertSnapPnt;
        private ToolStripMenuItem mnuInsertVerticalSnapLines;
        private ToolStripMenuItem mnuInsertHorizontalSnapLines;
        private ToolStripMenuItem mnuDeleteSnapObjects;
        private ToolStripMenuItem mnuDeleteObject;
        private ToolStripMenuItem mnuAddSnapToObject;
        private ToolStripMenuItem mnuRemoveSnap;
        private ToolStripMenuItem mnuCreateSnapPointsFromGroup;
        private ToolStripMenuItem mnuCreateDrawingFromGroup;
        /// <summary>
        /// The context-menu and shortcut insert paths set this to true just before calling the
        /// ribbon insert handler. The handler reads it to decide whether to keep the mouse
        /// position, then resets it to false.
        /// </summary>
        private bool _mnuInsertItem;

        /// <summary>
        /// Static, so one reference is shared by every editor instance and by the context menu, the
        /// distance popup and the snap-tools popup. Each opening replaces it with a new 200 ms
        /// timer, and each Stop acts on whichever instance is stored at that moment.
        /// </summary>
        private static System.Timers.Timer _timer;
        #endregion


        #region FIELDS

        /// <summary>
        /// Assigned by SetPresenter. Nearly every handler dereferences it, so it must be set before
        /// a model is bound or any button is used.
        /// </summary>
        private BRANEREN_DrawingController _controller;
        /// <summary>
        /// Set through SetModel from BindToModel. LoadTextures and the layer handlers read the
        /// scene from it, so they need a bound model.
        /// </summary>
        private HN_DrawingModel _model;

        /// <summary>
        /// Last cursor position in scene units, updated on every viewer mouse move. Ctrl+V pastes
        /// at this point and GetCurrentMouseOnScene returns it. The ribbon insert handlers reset it
        /// to the origin.
        /// </summary>
        private System.Drawing.PointF _currentMouseScenePosition = new System.Drawing.PointF(0, 0);
        /// <summary>
        /// Full property list from the controller. The combo box lists its distinct names, and
        /// RefreshPropertyGrid shows the subset carrying the selected name.
        /// </summary>
        private List<HN_Property> _allProperties = new List<HN_Property>();
        /// <summary>
        /// Restores the splitter position under the key given in the constructor. The settings are
        /// saved when BindToModel is called with null.
        /// </summary>
        private SpliterDistanceManager _spliterDistanceManager;
        #endregion


        #region CONCRETE SCENE PLUGINS

        /// <summary>
        /// Plugin last switched on through the toggle-style handlers: fillet, aluminium sheet, snap
        /// lines and points, and distance. Holding it lets the next such click switch the previous
        /// tool off first, and lets a second click on the same tool switch it off.
        /// </summary>
        private ScenePlugin _pluginToDeactivate;

        private HatchPluginManaged _hatchPlugin;
        private EditSketchPlugin _sketchPlugin;
        private DistancePlugin _distancePlugin;
        private CreateCustomSnapPointPlugin _createCustomSnapPointPlugin;
        private MoveWithSnapPointsPlugin _moveWithSnapPointsPlugin;
        private EditObjectPlugin _editObjectPlugin;
        private DrawLinePlugin _drawLinePlugin;
        private DrawRectanglePlugin _drawRectanglePlugin;
        private DrawCirclePlugin _drawCirclePlugin;
        private DrawPolylinePlugin _drawPolylinePlugin;
        private CreateSnapPointsPlugin _createSnapPointsPlugin;
        private ModificatorPlugin _modificatorPlugin;
        private SelectionPlugin _selectionPlugin;
        private SnapPlugin _snapPlugin;
        private SnapLineAndPointPlugin _snapLineAndPointPlugin;
        private FilletPlugin _filletPlugin;
        private DrawAluminiumSheetPlugin _aluminiumSheetPlugin;
        #endregion



        #region Interface IDlg_WU_DrawingEditor



        /// <summary>
        /// Called through the controller's SelectionWasChanged event, which SetPresenter
        /// subscribes. Besides caching the flags for the context menu, it arms
        /// _taskSelectionChanged, which CopySelectedObject requires. As a result, a second copy
        /// with no selection change since the first does nothing.
        /// </summary>
        public void SelectionWasChanged(bool canRemove, bool canGroup, bool canDisolveGroup,
            bool canRotate, bool canMirrorVertically, bool canMirrorHorizontally)
        {
                _canRemove = canRemove;
                _canGroup = canGroup;
                _canDisolveGroup = canDisolveGroup;
                _canRotate = canRotate;
                _canMirrorVertically = canMirrorVertically;
                _canMirrorHorizontally = canMirrorHorizontally;
                _taskSelectionChanged = true;

        }

        /// <summary>
        /// PointF is a struct, so the caller receives a copy and cannot change the editor's stored
        /// position through it.
        /// </summary>
        public PointF GetCurrentMouseOnScene()
        {
            return _currentMouseScenePosition;
        }

        /// <summary>
        /// Needs a bound model. Reloads the viewer's textures from the current scene after anything
        /// that can bring in images or title blocks: paste, insert, undo, redo and drop.
        /// </summary>
        public void LoadTextures()
        {
            gvGraphics.LoadTextures(_model.GetScene());
        }


        /// <summary>
        /// Rebinds the view to a controller. Handlers on a previous controller are removed first,
        /// so that controller no longer updates this view. A new picker wrapper is bound to the
        /// controller's drawing-types model, and a new EditObjectPlugin is created for this
        /// controller. BindToModel adds that plugin to the viewer, so this method must run first.
        /// </summary>
        public void SetPresenter(BRANEREN_DrawingController controller)
        {
            if(_controller != null)
            {
                _controller.SetPropertyView -= SetProperty;
                _controller.SelectionWasChanged -= SelectionWasChanged;
            }
            _controller = controller;
            _controller.SetPropertyView += SetProperty;
            _controller.SelectionWasChanged += SelectionWasChanged;

            var picker = new Dlg_WU_DrawingTypePicker_Impl(drawingTypePicker);
            picker.SetController(_controller.GetDrawingPickerController());
            picker.BindToModel((HN_DrawingTypesModel)_controller.GetDrawingPickerController().GetDrawingTypesModel());
            _controller.SetDrawingTypePickerView();
            _editObjectPlugin = new EditObjectPlugin(_controller, true);
            _editObjectPlugin.OnActiveStateChanged += _editObjectPlugin_OnActiveStateChanged;

        }

        /// <summary>
        /// Only stores the model. BindToModel calls it after the scene has already been given to
        /// the viewer and the plugins.
        /// </summary>
        public void SetModel(HN_DrawingModel model)
        {
            _model = model;
        }
        #endregion



        /// <summary>
        /// InitializeComponent comes first because every later step touches controls it creates.
        /// The menu items are built before Translate, which rewrites their texts. The plugins are
        /// created here so that BindToModel can register them. ZoomAll is handed to the splitter
        /// manager as its callback.
        /// </summary>
        public Dlg_WU_DrawingEditor()
        {
            InitializeComponent();

            gvGraphics.onMouseMoveChanged += hGraphicsViewerControl_onMouseMoveChanged;
            // From here on PreFilterMessage is consulted for the application's messages. It
            // returns false every time, so no message is swallowed.
            Application.AddMessageFilter(this);
            InitializeContextMenu();
            this._canRemove = false;
            this._canGroup = false;
            this._canDisolveGroup = false;
            this._canRotate = false;
            this._canMirrorHorizontally = false;
            this._canMirrorVertically = false;

            _spliterDistanceManager = new SpliterDistanceManager(splitContainer1, "Dlg_WU_DrawingEditor", ZoomAll);
            _spliterDistanceManager.RestoreSettingsOnLayoutShow = true;
            // Starts the handler chain in Dlg_WU_DrawingEditor_ParentChanged that zooms to fit
            // once the control is placed in its final container.
            this.ParentChanged += Dlg_WU_DrawingEditor_ParentChanged;

            InitializePlugins();
            Translate();
        }


        #region LAYOUT_AND_PARENT_SIZE_BUG_FIX
        /// <summary>
        /// The first call comes from this control when it gets a parent, and the handler moves
        /// itself onto that parent. Later calls come from the parent. If the parent has lost its
        /// own parent, the handler detaches; otherwise it sets _parentDocked so the next layout
        /// pass zooms to fit. Example: the editor is added to a panel, then the panel is added to a
        /// form; the second event sets the flag.
        /// </summary>
        private void Dlg_WU_DrawingEditor_ParentChanged(object sender, EventArgs e)
        {
            if(sender == this && this.Parent != null)
            {
                this.ParentChanged -= Dlg_WU_DrawingEditor_ParentChanged;
                this.Parent.ParentChanged += Dlg_WU_DrawingEditor_ParentChanged;
                return; // First call after GUI setup
            }

            Control td = sender as Control;
            if(td.Parent == null)
            {
                td.ParentChanged -= Dlg_WU_DrawingEditor_ParentChanged;
                return; // Form closed
            }
            _parentDocked = true;
        }
        private bool _parentDocked = false;
        /// <summary>
        /// Runs the one-time ZoomAll after the base layout, so the viewer already has its docked
        /// size. The flag is cleared before zooming, so later layout passes do not zoom again.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if(_parentDocked)
            {
                _parentDocked = false;
                ZoomAll();
            }
        }
        #endregion


        #region PLUGINS

        /// <summary>
        /// Creates each plugin once for the control's lifetime; BindToModel re-adds these same
        /// instances for every model. Each lambda passes the ribbon button that should mirror that
        /// plugin's state. The snap line and point plugin passes null, so it only gets the
        /// exclusive activation and no button sync.
        /// </summary>
        private void InitializePlugins()
        {
            _modificatorPlugin = new ModificatorPlugin(false);
            _selectionPlugin = new SelectionPlugin(true);
            _snapPlugin = new SnapPlugin(true);
            _hatchPlugin = new HatchPluginManaged(false);
            _sketchPlugin = new EditSketchPlugin(true);
            _distancePlugin = new DistancePlugin(false);
            _createCustomSnapPointPlugin = new CreateCustomSnapPointPlugin(false);
            _drawLinePlugin = new DrawLinePlugin(false);
            _drawRectanglePlugin = new DrawRectanglePlugin(false);
            _drawCirclePlugin = new DrawCirclePlugin(false);
            _drawPolylinePlugin = new DrawPolylinePlugin(false);
            _createSnapPointsPlugin = new CreateSnapPointsPlugin(false);
            _moveWithSnapPointsPlugin = new MoveWithSnapPointsPlugin(false);
            _snapLineAndPointPlugin = new SnapLineAndPointPlugin(false);
            _filletPlugin = new FilletPlugin(false);
            _aluminiumSheetPlugin = new DrawAluminiumSheetPlugin(false);

            _drawCirclePlugin.OnActiveStateChanged += (bool state, ScenePlugin sender) => OnPluginActiveStateChanged(state, sender, biDrawCircle);
            _drawRectanglePlugin.OnActiveStateChanged += (bool state, ScenePlugin sender) => OnPluginActiveStateChanged(state, sender, biDrawRectangle);
            _drawLinePlugin.OnActiveStateChanged += (bool state, ScenePlugin sender) => OnPluginActiveStateChanged(state, sender, biDrawLine);
            _distancePlugin.OnActiveStateChanged += (bool state, ScenePlugin sender) => OnPluginActiveStateChanged(state, sender, normalToolStripMenuItem);
            _snapLineAndPointPlugin.OnActiveStateChanged += (bool state, ScenePlugin sender) => OnPluginActiveStateChanged(state, sender, null);
            _drawPolylinePlugin.OnActiveStateChanged += (bool state, ScenePlugin sender) => OnPluginActiveStateChanged(state, sender, biDrawPolyline);
            _hatchPlugin.OnActiveStateChanged += (bool state, ScenePlugin sender) => OnPluginActiveStateChanged(state, sender, biHatchMode);
            _filletPlugin.OnActiveStateChanged += (bool state, ScenePlugin sender) => OnPluginActiveStateChanged(state, sender, biFillet);
            _aluminiumSheetPlugin.OnActiveStateChanged += (bool state, ScenePlugin sender) => OnPluginActiveStateChanged(state, sender, biAluminiumSheet);
            _moveWithSnapPointsPlugin.OnActiveStateChanged += (bool state, ScenePlugin sender) => OnPluginActiveStateChanged(state, sender, biSnapMode);

            _selectionPlugin.OnActiveStateChanged += _selectionPlugin_OnActiveStateChanged;
            _selectionPlugin.OnSelected += _selectionPlugin_OnSelected;

            // Fills the hatch gallery from the global hatch list at construction. Hatches added
            // later arrive through InsertHatchToGallery or the load-hatch dialog.
            AddHatchesToGallery(HN_GlobalTool.GetInstance().CreateListOfHatches());
        }

        /// <summary>
        /// Shared state callback for most plugins. On activation, every other plugin is disabled
        /// and the sender is set active again; on deactivation, nothing is re-enabled here. The
        /// button's check then follows the state. The write is marshalled when the callback arrives
        /// on another thread and is skipped when the value already matches.
        /// </summary>
        private void OnPluginActiveStateChanged(bool active, ScenePlugin sender, ButtonItem button)
        {
            if(active)
            {
                gvGraphics.PluginManager.DisableAllPluginsExcept(sender);
                sender.SetActive(true);
            }

            if(button == null)
            {
                return;
            }

            if(button.InvokeRequired)
            {
                button.Invoke(new MethodInvoker(() =>
                {
                    if(button.Checked != active)
                    {
                        button.Checked = active;
                    }

                }));
            }
            else
            {
                if(button.Checked != active)
                {
                    button.Checked = active;
                }
            }
        }

        /// <summary>
        /// Public entry for adding a single hatch to the ribbon gallery from outside the editor.
        /// </summary>
        public void InsertHatchToGallery(HN_HatchItem hatchItem)
        {
            biHatchMode.AddHatchToGallery(hatchItem);
        }

        #region HATCH 

        private void AddHatchesToGallery(List<HN_HatchItem> hatches)
        {
            biHatchMode.AddHatchesToGallery(hatches);
        }

        /// <summary>
        /// Shows the description of the HN_HatchItem stored in the clicked button's Tag. The double
        /// cast throws InvalidCastException for any other sender or tag type.
        /// </summary>
        private void ButtonItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(((HN_HatchItem)((ButtonItem)sender).Tag).GetDescription().ToString());
        }


        #endregion






        #region DRAWING EVENT

        #region ON_VIEWPORT_EVENTS

        private void OnStatusMessageChange(string message)
        {
            this.tsslMessage.Text = message;
        }

        /// <summary>
        /// Any plugin status change makes the controller deactivate its tools. The message text is
        /// not used.
        /// </summary>
        private void OnPluginStatusChange(string message)
        {
            _controller.DeactivateTools();
        }

        #endregion


        #endregion

        #region EDITOR_EVENT
        /// <summary>
        /// A null model unbinds: the property panel and the viewer's scene are cleared and the
        /// splitter settings are saved. Otherwise the viewer gets the scene, and the plugin manager
        /// is cleared and refilled. SavePluginsEnabled then records the enabled states.
        /// RestorePluginsEnabled returns to that snapshot when selection mode is chosen, after a
        /// drop, and when a tool ends through the default-state path.
        /// </summary>
        public void BindToModel(HN_DrawingModel model)
        {
            if(model == null)
            {
                SetProperty(null);
                gvGraphics.SetScene(null);
                _spliterDistanceManager.SaveWindowSettings();
                return;
            }

            gvGraphics.SetScene(model.GetScene());
            gvGraphics.PluginManager.Clear();
            gvGraphics.PluginManager.Add(_sketchPlugin);
            gvGraphics.PluginManager.Add(_selectionPlugin);
            gvGraphics.PluginManager.Add(_hatchPlugin);
            gvGraphics.PluginManager.Add(_distancePlugin);
            gvGraphics.PluginManager.Add(_createCustomSnapPointPlugin);
            gvGraphics.PluginManager.Add(_moveWithSnapPointsPlugin);
            gvGraphics.PluginManager.Add(_editObjectPlugin);
            gvGraphics.PluginManager.Add(_drawLinePlugin);
            gvGraphics.PluginManager.Add(_drawRectanglePlugin);
            gvGraphics.PluginManager.Add(_drawCirclePlugin);
            gvGraphics.PluginManager.Add(_drawPolylinePlugin);
            gvGraphics.PluginManager.Add(_modificatorPlugin);
            gvGraphics.PluginManager.Add(_createSnapPointsPlugin);
            gvGraphics.PluginManager.Add(_snapPlugin);
            gvGraphics.PluginManager.Add(_snapLineAndPointPlugin);
            gvGraphics.PluginManager.Add(_hatchPlugin);
            gvGraphics.PluginManager.Add(_filletPlugin);
            gvGraphics.PluginManager.Add(_aluminiumSheetPlugin);
            // The snapshot is taken after every plugin has been added, so it covers all of them.
            gvGraphics.PluginManager.SavePluginsEnabled();

            // The layer button works on the same scene object that the viewer draws.
            biLayer.BindData(model.GetScene());

            #region Model_EVENT
            SetModel(model);

            // Scene callbacks drive the editor. Clicks reset the key chord and focus the viewer,
            // right clicks open the context menu, button releases update menu visibility, and
            // status messages reach the status strip.
            model.GetScene().OnMouseClickAction += OnMouseSceneClick;
            model.GetScene().OnMouseButtonUpAction += OnMouseButtonUp;
            model.GetScene().OnRightClickAction += OnRightSceneClick;
            model.GetScene().OnStatusMessageChange += OnStatusMessageChange;
            model.GetScene().OnPluginStatusChange += OnPluginStatusChange;



            #endregion


            // A new menu is built on every bind and reuses the same item objects. A ToolStripItem
            // belongs to one strip at a time, so adding the items here takes them off any earlier
            // menu.
            ContextMenuStrip TabMenu = new ContextMenuStrip();
            TabMenu.DropShadowEnabled = false;
            TabMenu.Items.AddRange(new ToolStripItem[]
                {
                    mnuZoomWindow, mnuZoomAll, mnuInsertDXF, mnuInsertText, mnuInsertImage, mnuRotateObject,
                    mnuMirrorVerticallyObject, mnuMirrorHorizontallyObject, mnuInsertSnapPnt, mnuInsertVerticalSnapLines,
                    mnuInsertHorizontalSnapLines, mnuDeleteSnapObjects, mnuDeleteObject, mnuAddSnapToObject, mnuRemoveSnap,
                    mnuCreateSnapPointsFromGroup, mnuCreateDrawingFromGroup
                });


            // The ribbon toggles start from the controller's current snap-line and snap-point
            // display settings.
            biShowLines.Checked = _controller.GetSnappingObjectShowLine();
            biShowPoints.Checked = _controller.GetSnappingObjectShowPoints();

            TabMenu.AutoClose = true;
            gvGraphics.ContextMenuStrip = TabMenu;
            TabMenu.Opened += TabMenu_Opened;
            TabMenu.Closed += TabMenu_Closed;
        }

        /// <summary>
        /// Rebuilds part of the menu on every opening. Plugin entries added last time are
        /// recognised by their non-null Tag ("Ext"); the fixed items have none. Those entries are
        /// removed, and the plugin manager's current items are appended. The fixed items'
        /// visibility is then set from the selection flags, and a timer starts that closes the menu
        /// when the cursor leaves.
        /// </summary>
        private void TabMenu_Opened(object sender, EventArgs e)
        {
            _controller.UpdatePopupMenuItemsVisibility();
            ContextMenuStrip TabMenu = (ContextMenuStrip)sender;

            List<IMenuItem> items = gvGraphics.PluginManager.GetMenuItems();
            // RemoveAt shifts later items down, so walking from the end never skips an item.
            for(int i = TabMenu.Items.Count - 1; i >= 0; i--)
            {
                if(TabMenu.Items[i].Tag != null)
                {
                    TabMenu.Items.RemoveAt(i);
                }
            }

            if(items != null)
            {
                foreach(IMenuItem menuItem in items)
                {
                    // Each plugin item brings its own translation dictionary. Its Message is
                    // passed as the second argument, next to the translation code.
                    var t = new H_Translate(menuItem.TranslationDictionary);
                    var item = new ToolStripMenuItem
                    {
                        Text = t.Get(menuItem.TranslationCode, menuItem.Message),
                        ImageScaling = ToolStripItemImageScaling.None,
                        Tag = "Ext"
                    };
                    // Only the two listed icon names get an image; any other name leaves the item
                    // without one.
                    switch(menuItem.Icon)
                    {
                        case "CreateGroup":
                            item.Image = HDialogs.Properties.Resources.GroupObjects;
                            break;
                        case "DissolveGroup":
                            item.Image = HDialogs.Properties.Resources.Ungroup;
                            break;

                    }

                    // The lambda captures this iteration's menuItem, so each entry invokes its own
                    // action.
                    item.Click += (s, ev) =>
                    {
                        menuItem.Action.Invoke();
                    };
                    TabMenu.Items.Add(item);
                }
            }

            // Visibility uses the flags last pushed by SelectionWasChanged, read after the
            // controller's UpdatePopupMenuItemsVisibility has run.
            mnuDeleteObject.Visible = _canRemove;
            mnuRotateObject.Visible = _canRotate;
            mnuMirrorVerticallyObject.Visible = _canMirrorVertically;
            mnuMirrorHorizontallyObject.Visible = _canMirrorHorizontally;

            // Remove-snap appears only when the move-with-snap-points plugin reports a snap point
            // it can remove.
            if(_moveWithSnapPointsPlugin == null)
            {
                mnuRemoveSnap.Visible = false;
            }
            else
            {
                mnuRemoveSnap.Visible = _moveWithSnapPointsPlugin.CanRemoveSnapPoint();
            }
            mnuAddSnapToObject.Visible = _controller.SnapModeActive();

            // The snap insert items copy the check state of their ribbon counterparts, which the
            // plugin callbacks keep current.
            mnuInsertSnapPnt.Checked = biInsertPoint.Checked;
            mnuInsertVerticalSnapLines.Checked = biInsertSnapVertical.Checked;
            mnuInsertHorizontalSnapLines.Checked = biInsertSnapHorizontal.Checked;
            mnuDeleteSnapObjects.Checked = biRemoveSnap.Checked;

            // System.Timers.Timer raises Elapsed on a thread-pool thread, so CStripMenuUpdate
            // marshals its work to the viewer's thread. TabMenu_Closed stops the timer.
            _timer = new System.Timers.Timer(200);
            _timer.Elapsed += CStripMenuUpdate;
            _timer.Start();
        }

        private void TabMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            _timer.Stop();
        }


        #region PLUGIN_EVENTS

        /// <summary>
        /// Assigned as rtiDrawing's Name in InitializeComponent.
        /// </summary>
        public static string RIBBON_TAB_NAME_DRAWING = "rtiDrawing";
        /// <summary>
        /// When the selection plugin becomes active, the enabled states saved at bind time come
        /// back. The ribbon button follows the plugin in both directions.
        /// </summary>
        private void _selectionPlugin_OnActiveStateChanged(bool active, ScenePlugin sender)
        {
            if(active)
            {
                gvGraphics.PluginManager.RestorePluginsEnabled();
            }
            biSelectionMode.Checked = active;

        }

        /// <summary>
        /// After each selection, the controller refreshes context-menu visibility and the property
        /// panel is reloaded with the controller's current properties.
        /// </summary>
        private void _selectionPlugin_OnSelected(object sender, EventArgs e)
        {
            _controller.UpdatePopupMenuItemsVisibility();
            SetProperty(_controller.GetProperty());
        }
        #endregion

        #endregion

        #region TRANSLATE

        /// <summary>
        /// Texts come from the CADMODULE dictionary. Each call passes a numeric code and the
        /// control's current designer text. Controls that share a code, such as zoom window on the
        /// menu and on the ribbon, get the same label. The create-snap-points and
        /// save-as-new-drawing menu items are not listed, so they keep the texts set in
        /// InitializeContextMenu.
        /// </summary>
        private void Translate()
        {


            H_Translate translate = new H_Translate("CADMODULE");

            this.mnuZoomWindow.Text = translate.Get(25, this.mnuZoomWindow.Text);
            this.mnuZoomAll.Text = translate.Get(23, this.mnuZoomAll.Text);
            this.mnuInsertDXF.Text = translate.Get(10, this.mnuInsertDXF.Text);
            this.mnuInsertText.Text = translate.Get(11, this.mnuInsertText.Text);
            this.mnuInsertImage.Text = translate.Get(9, this.mnuInsertImage.Text);
            this.mnuRotateObject.Text = translate.Get(45, this.mnuRotateObject.Text);
            this.mnuMirrorVerticallyObject.Text = translate.Get(117, this.mnuMirrorVerticallyObject.Text);
            this.mnuMirrorHorizontallyObject.Text = translate.Get(118, this.mnuMirrorHorizontallyObject.Text);
            this.mnuInsertSnapPnt.Text = translate.Get(18, this.mnuInsertSnapPnt.Text);
            this.mnuInsertVerticalSnapLines.Text = translate.Get(17, this.mnuInsertVerticalSnapLines.Text);
            this.mnuInsertHorizontalSnapLines.Text = translate.Get(16, this.mnuInsertHorizontalSnapLines.Text);
            this.mnuDeleteSnapObjects.Text = translate.Get(19, this.mnuDeleteSnapObjects.Text);
            this.mnuDeleteObject.Text = translate.Get(2, this.mnuDeleteObject.Text);

            this.biUndo.Text = translate.Get(0, this.biUndo.Text);
            this.biRedo.Text = translate.Get(1, this.biRedo.Text);
            this.biCopy.Text = translate.Get(3, this.biCopy.Text);
            this.biCut.Text = translate.Get(5, this.biCut.Text);
            this.biPaste.Text = translate.Get(4, this.biPaste.Text);
            this.biInsertImage.Text = translate.Get(9, this.biInsertImage.Text);
            this.biInsertDxf.Text = translate.Get(10, this.biInsertDxf.Text);
            this.biInsertText.Text = translate.Get(11, this.biInsertText.Text);
            this.biRemove.Text = translate.Get(2, this.biRemove.Text);
            this.biInsertPoint.Text = translate.Get(18, this.biInsertPoint.Text);
            this.biExportDxf.Text = translate.Get(15, this.biExportDxf.Text);
            this.biInsertSnapVertical.Text = translate.Get(17, this.biInsertSnapVertical.Text);
            this.biInsertSnapHorizontal.Text = translate.Get(16, this.biInsertSnapHorizontal.Text);
            this.biContructionLines.Text = translate.Get(20, this.biContructionLines.Text);
            this.biZoomAll.Text = translate.Get(23, this.biZoomAll.Text);
            this.biZoomIn.Text = translate.Get(47, this.biZoomIn.Text);
            this.biZoomOut.Text = translate.Get(48, this.biZoomOut.Text);
            this.rbActions.Text = translate.Get(36, this.rbActions.Text);
            this.rbInsert.Text = translate.Get(37, this.rbInsert.Text);
            this.rbOutput.Text = translate.Get(38, this.rbOutput.Text);
            this.rbZoom.Text = translate.Get(40, this.rbZoom.Text);
            this.rbModes.Text = translate.Get(41, this.rbModes.Text);
            this.rbDraw.Text = translate.Get(42, this.rbDraw.Text);
            this.biPrint.Text = translate.Get(12, this.biPrint.Text);
            this.biDwgParamters.Text = translate.Get(13, this.biDwgParamters.Text);
            this.biExportDwg.Text = translate.Get(14, this.biExportDwg.Text);
            this.biRemoveSnap.Text = translate.Get(19, this.biRemoveSnap.Text);
            this.biSnapMode.Text = translate.Get(26, this.biSnapMode.Text);
            this.normalToolStripMenuItem.Text = translate.Get(28, this.normalToolStripMenuItem.Text);
            this.biDrawLine.Text = translate.Get(33, this.biDrawLine.Text);
            this.biDrawRectangle.Text = translate.Get(34, this.biDrawRectangle.Text);
            this.biDrawCircle.Text = translate.Get(35, this.biDrawCircle.Text);
            this.biDrawPolyline.Text = translate.Get(128, this.biDrawPolyline.Text);
            this.biSelectionMode.Text = translate.Get(32, this.biSelectionMode.Text);
            this.biZoomWindow.Text = translate.Get(25, this.biZoomWindow.Text);
            this.biShowLines.Text = translate.Get(21, this.biShowLines.Text);
            this.biShowPoints.Text = translate.Get(22, this.biShowPoints.Text);
            this.biLayer.Text = translate.Get(129, this.biLayer.Text);
            this.biHatchMode.Text = translate.Get(130, this.biHatchMode.Text);
            this.biFillet.Text = translate.Get(131, this.biFillet.Text);
            this.tpDataTypes.Text = translate.Get(79, this.tpDataTypes.Text);
            this.tpProperties.Text = translate.Get(80, this.tpProperties.Text);

            this.mnuAddSnapToObject.Text = translate.Get(114, this.mnuAddSnapToObject.Text);
            this.mnuRemoveSnap.Text = translate.Get(115, this.mnuRemoveSnap.Text);
            this.biCoordinateSystem.Text = translate.Get(116, this.biCoordinateSystem.Text);
            this.rtiDrawing.Text = translate.Get(119, this.rtiDrawing.Text);
            this.biSnapTools.Text = translate.Get(122, this.biSnapTools.Text);
            this.biAluminiumSheet.Text = translate.Get(135, this.biAluminiumSheet.Text);
        }

        #endregion

        #region CONTEXT_MENU
        private void GraphicsForm_MouseWheel(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// Runs on the timer's pool thread and acts only once the viewer has a window handle. The
        /// cursor is taken relative to the menu strip and tested against the viewer's size with a
        /// 10-pixel margin. With a 400x300 viewer, loc (395, 50) gives 405 &gt; 400 and enters the
        /// check. Inside, the menu closes if another application is in front. Otherwise the cursor
        /// is measured again against the viewer itself, and the menu closes only if it lies outside
        /// the viewer.
        /// </summary>
        private void CStripMenuUpdate(object sender, ElapsedEventArgs e)
        {
            if(gvGraphics.IsHandleCreated)
            {
                gvGraphics.Invoke(new MethodInvoker(() =>
                {
                    Point loc = gvGraphics.ContextMenuStrip.PointToClient(Cursor.Position);
                    if(loc.X < -10 || loc.Y < -10 || loc.X + 10 > gvGraphics.Width || loc.Y + 10 > gvGraphics.Height)
                    {
                        // Hide context menu when window deactivate.
                        if(!ApplicationIsActivated())
                        {
                            gvGraphics.ContextMenuStrip.Hide();
                            return;
                        }
                        // Hide context menu when mouse out visible part of window.
                        loc = gvGraphics.PointToClient(Cursor.Position);
                        if(loc.X < 0 || loc.Y < 0 || loc.X > gvGraphics.Width || loc.Y > gvGraphics.Height)
                        {
                            gvGraphics.ContextMenuStrip.Hide();
                        }
                    }
                }));
            }
        }
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern int GetWindowThreadProcessId(IntPtr handle, out int processId);
        /// <summary>
        /// True when the foreground window belongs to this process. The window's owning process id
        /// from GetWindowThreadProcessId is compared with the current process id. A zero handle,
        /// meaning no foreground window, counts as not activated.
        /// </summary>
        public static bool ApplicationIsActivated()
        {
            var activatedHandle = GetForegroundWindow();
            if(activatedHandle == IntPtr.Zero)
            {
                return false;       // No window is currently activated
            }

            var procId = Process.GetCurrentProcess().Id;
            int activeProcId;
            GetWindowThreadProcessId(activatedHandle, out activeProcId);

            return activeProcId == procId;
        }

        #endregion


        #region SCENE_ACTIONS
        /// <summary>
        /// Background clipboard work. While it runs, new copy, cut or paste requests are queued
        /// with SetActionOnFinish instead of starting alongside it.
        /// </summary>
        private CopyPasteTask _copyPasteTask;
        /// <summary>
        /// Set by SelectionWasChanged and cleared by each copy, so a copy runs at most once per
        /// selection change.
        /// </summary>
        private bool _taskSelectionChanged = false;
        /// <summary>
        /// Does nothing when the selection has not changed since the last copy. If a copy/paste
        /// task is still running, the copy is deferred to its end, with this control passed
        /// alongside the action. Otherwise it runs at once.
        /// </summary>
        private void CopySelectedObject()
        {
            if(!_taskSelectionChanged)
            {
                return;
            }
            if(_copyPasteTask != null && _copyPasteTask.Status == TaskStatus.Running)
            {
                _copyPasteTask.SetActionOnFinish(() => CopySelectedObjectAction(), this);
                return;
            }
            CopySelectedObjectAction();
        }
        /// <summary>
        /// Clears the system clipboard and the selection-changed flag before copying. The
        /// controller copy then runs inside a modal progress dialog, with the clipboard insert
        /// action from CopyPasteTask. The dialog is disposed as soon as it closes.
        /// </summary>
        private void CopySelectedObjectAction()
        {
            Clipboard.Clear();
            _taskSelectionChanged = false;


            Dlg_WF_CopyingProgress dialog = new Dlg_WF_CopyingProgress(() => _controller.CopySelectedObjects(this, CopyPasteTask.GetClipboardInsertAction()));
            dialog.ShowDialog();
            dialog.Dispose();

        }
        /// <summary>
        /// The order of removal matters. Distance dimensions are deleted first, then the selection
        /// plugin deletes the selection against the drawing-picker controller, then the controller
        /// removes its item. Only after all three is the property panel reloaded from the
        /// controller.
        /// </summary>
        private void RemoveSelectedObject()
        {
            _distancePlugin.DeleteDimensions();
            _selectionPlugin?.DeleteSelected(_controller.GetDrawingPickerController());
            _controller.CallRemoveItem();
            SetProperty(_controller.GetProperty());
        }
        /// <summary>
        /// Tries three clipboard sources in order: the application's drawing-items format, then a
        /// DWG file name, then a bitmap. Textures are reloaded after drawing items and images, but
        /// not after a file paste. The ribbon Paste passes a null position straight to the
        /// controller, while Ctrl+V passes the mouse scene position. If a task is running, the same
        /// steps are queued for its end; otherwise they run in a new task.
        /// </summary>
        private void PasteObjects(PointF? position)
        {
            if(_copyPasteTask != null && _copyPasteTask.Status == TaskStatus.Running)
            {
                _copyPasteTask.SetActionOnFinish(() =>
                {
                    if(Clipboard.ContainsData(HClipboard.HN_ClipboardDrawingItems.GetKey()))
                    {
                        _controller.PasteObjects(Clipboard.GetData(HClipboard.HN_ClipboardDrawingItems.GetKey()) as HN_ClipboardDrawingItems, position);
                        LoadTextures();
                    }
                    else
                    {
                        string dwgFile = Utils.CadClipboardUtils.GetDwgFileNameFromCLipboard();
                        if(!string.IsNullOrEmpty(dwgFile))
                        {
                            _controller.PasteFromFile(dwgFile, position);
                        }
                        else
                        {
                            if(Clipboard.ContainsImage())
                            {
                                _controller.PasteImage(System.Windows.Forms.Clipboard.GetImage(), position);
                                LoadTextures();
                            }
                        }
                    }
                    gvGraphics.RefreshScene();
                }, this);
                return;
            }

            // The new task is stored before it starts, so a copy or paste issued meanwhile finds
            // it Running and queues behind it.
            _copyPasteTask = new CopyPasteTask(() =>
            {
                if(Clipboard.ContainsData(HClipboard.HN_ClipboardDrawingItems.GetKey()))
                {
                    _controller.PasteObjects(Clipboard.GetData(HClipboard.HN_ClipboardDrawingItems.GetKey()) as HN_ClipboardDrawingItems, position);
                    LoadTextures();
                }
                else
                {
                    string dwgFile = Utils.CadClipboardUtils.GetDwgFileNameFromCLipboard();
                    if(!string.IsNullOrEmpty(dwgFile))
                    {
                        _controller.PasteFromFile(dwgFile, position);
                    }
                    else
                    {
                        if(Clipboard.ContainsImage())
                        {
                            _controller.PasteImage(System.Windows.Forms.Clipboard.GetImage(), position);
                            LoadTextures();
                        }
                    }
                }
                gvGraphics.RefreshScene();
            }, this);
            _copyPasteTask.Start();
        }


        #endregion
        /// <summary>
        /// Shortcuts apply only while the viewer has focus and no active plugin takes text input,
        /// so typing into a plugin's text entry triggers no command. Handled keys skip the base
        /// call and return false; unhandled keys go to the default branch. lastKey always records
        /// the key just pressed, which enables the two-key chords M,V and M,H.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if(gvGraphics.Focused)
            {
                if(gvGraphics.PluginManager == null || !gvGraphics.PluginManager.ActivePluginsUseTextInput)
                {
                    switch(keyData)
                    {
                        // These keys are caught without any action. They never reach base
                        // processing and only update lastKey.
                        case System.Windows.Forms.Keys.A: { break; }
                        case System.Windows.Forms.Keys.C: { break; }
                        case System.Windows.Forms.Keys.N: { break; }
                        case System.Windows.Forms.Keys.O: { break; }
                        case System.Windows.Forms.Keys.P: { break; }
                        case System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.K: { break; }
                        case System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X: { break; }
                        case Keys.Delete:
                            {
                                biRemove_Click(null, null);
                                break;
                            }
                        case Keys.Control | System.Windows.Forms.Keys.C:
                            {
                                CopySelectedObject();
                                break;
                            }
                        case Keys.Control | System.Windows.Forms.Keys.V:
                            {
                                this.PasteObjects(_currentMouseScenePosition);
                                break;
                            }
                        // Chord rule: press M, which does nothing alone, then V to mirror
                        // vertically. V after any other key does nothing. A click on the scene
                        // resets lastKey and breaks the chord.
                        case Keys.V:
                            {
                                if(lastKey == Keys.M)
                                {
                                    _controller.MirrorVertically();
                                }
                                break;
                            }
                        // M followed by H mirrors horizontally, under the same chord rule as V.
                        case Keys.H:
                            {
                                if(lastKey == Keys.M)
                                {
                                    _controller.MirrorHorizontally();
                                }
                                break;
                            }
                        // D, B and T use the context-menu insert paths, so the inserted item keeps
                        // the current mouse position instead of the origin.
                        case Keys.D:
                            {
                                mnuInsertDxF_Click(null, null);
                                break;
                            }
                        case Keys.B:
                            {
                                mnuInsertBmp_Click(null, null);
                                break;
                            }
                        case Keys.T:
                            {
                                mnuInsertText_Click(null, null);
                                break;
                            }
                        // Plain X exports DWG; Ctrl+X is caught earlier without any action.
                        case Keys.X:
                            {
                                _controller.ExportDWG();
                                break;
                            }
                        // Ctrl+P prints; plain P is caught earlier without any action.
                        case Keys.P | Keys.Control:
                            {
                                _controller.Print();
                                break;
                            }
                        case Keys.R:
                            {
                                _controller.RotateObject();
                                break;
                            }
                        case System.Windows.Forms.Keys.M:
                            {
                                break;
                            }
                        //Zoom options
                        case Keys.Prior:
                        case Keys.F5:
                        case Keys.Control | Keys.I:
                            {
                                gvGraphics.ZoomIn();
                                break;
                            }
                        case Keys.Next:
                        case Keys.F6:
                        case Keys.Control | Keys.O:
                            {
                                gvGraphics.ZoomOut();
                                break;
                            }
                        // Home and Alt+F6 fit the whole scene, while plain F6 zooms out.
                        case Keys.Home:
                        case Keys.Alt | Keys.F6:
                            {
                                gvGraphics.ZoomAll();
                                break;
                            }
                        // Ctrl+Z and Ctrl+Y follow the same sequence as the ribbon undo and redo:
                        // viewer undo or redo, texture reload, repaint.
                        case Keys.Z | Keys.Control:
                            {
                                gvGraphics.Undo();
                                LoadTextures();
                                gvGraphics.RefreshScene();
                                break;
                            }
                        case Keys.Y | Keys.Control:
                            {
                                gvGraphics.Redo();
                                LoadTextures();
                                gvGraphics.RefreshScene();
                                break;
                            }
                        // These flag sums equal the arrow-key codes. LButton|MButton|Space is
                        // Keys.Left, so this case is Ctrl+Left and moves the scene by (10, 0). The
                        // next three are Ctrl+Right (-10, 0), Ctrl+Up (0, 10) and Ctrl+Down (0,
                        // -10); Back|Space equals Keys.Down.
                        case Keys.LButton | Keys.MButton | Keys.Space | Keys.Control:
                            {
                                gvGraphics.MoveScene(10, 0);
                                gvGraphics.RefreshScene();
                                break;
                            }
                        case Keys.LButton | Keys.RButton | Keys.MButton | Keys.Space | Keys.Control:
                            {
                                gvGraphics.MoveScene(-10, 0);
                                gvGraphics.RefreshScene();
                                break;
                            }
                        case Keys.RButton | Keys.MButton | Keys.Space | Keys.Control:
                            {
                                gvGraphics.MoveScene(0, 10);
                                gvGraphics.RefreshScene();
                                break;
                            }
                        case Keys.Back | Keys.Space | Keys.Control:
                            {
                                gvGraphics.MoveScene(0, -10);
                                gvGraphics.RefreshScene();
                                break;
                            }
                        // Unhandled keys still record lastKey and then get the normal command-key
                        // processing.
                        default:
                            {

                                lastKey = keyData;
                                return base.ProcessCmdKey(ref msg, keyData);

                            }
                    }
                    // Reached only by handled keys, which return false here instead of calling the
                    // base method.
                    lastKey = keyData;
                    return false;
                }
            }
            lastKey = keyData;
            return base.ProcessCmdKey(ref msg, keyData);

        }

        /// <summary>
        /// The previous key seen by ProcessCmdKey, which the M-chord cases compare against.
        /// OnMouseSceneClick resets it to None.
        /// </summary>
        Keys lastKey = Keys.None;

        private bool ctrlDown = false;

        /// <summary>
        /// Watches WM_KEYDOWN and WM_KEYUP for the Control virtual key to keep ctrlDown current. It
        /// returns false for every message, so all messages still reach their targets.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if(m.Msg == 0x100)// WM_KEYDOWN
            {
                if(!ctrlDown)
                {
                    if(m.WParam.ToInt32() == (int)Keys.ControlKey)// VK_CONTROL
                        ctrlDown = true;
                }
            }

            if(m.Msg == 0x101)// WM_KEYUP
            {
                if(m.WParam.ToInt32() == (int)Keys.ControlKey)// VK_CONTROL
                    ctrlDown = false;
            }

            return false;
        }
        /// <summary>
        /// Stores the scene position and shows it with the custom format "#.00". That format rounds
        /// to two decimals and drops a zero integer part: 3.456 shows as "x=3.46", 0.5 as "x=.50"
        /// and 0 as "x=.00".
        /// </summary>
        private void hGraphicsViewerControl_onMouseMoveChanged(int x, int y, double xscene, double yscene)
        {
            _currentMouseScenePosition.X = (float)xscene;
            _currentMouseScenePosition.Y = (float)yscene;

            this.tssXCoord.Text = "x=" + xscene.ToString("#.00");
            this.tssYCoord.Text = "y=" + yscene.ToString("#.00");
        }

        /// <summary>
        /// Clears lastKey so an M pressed before the click cannot complete a chord, and forwards
        /// the click to the controller. It then focuses the viewer, which ProcessCmdKey needs for
        /// shortcuts, and closes the context menu.
        /// </summary>
        private void OnMouseSceneClick()
        {

            lastKey = Keys.None;
            _controller.MouseSceneClicked();
            gvGraphics.Focus();
            gvGraphics.ContextMenuStrip.Hide();

        }

        /// <summary>
        /// This handler is subscribed only in BindToModel, after the menu has been assigned to the
        /// viewer.
        /// </summary>
        private void OnRightSceneClick()
        {

            gvGraphics.ContextMenuStrip.Show();
        }

        /// <summary>
        /// The controller refreshes context-menu visibility before the button release is passed on.
        /// </summary>
        private void OnMouseButtonUp()
        {
            _controller.UpdatePopupMenuItemsVisibility();
            _controller.MouseButtonUp();
        }

        /// <summary>
        /// Returns true after every call.
        /// </summary>
        public bool OpenForm()
        {
            Show();
            return true;
        }


        /// <summary>
        /// Raised whenever any child control is removed from this control, and disposes the viewer
        /// each time.
        /// </summary>
        private void Dlg_WU_DrawingEditor_ControlRemoved(object sender, ControlEventArgs e)
        {
            gvGraphics.Dispose();
        }

        private void Dlg_WU_DrawingEditor_ClickedObject()
        {
        }

        public void ZoomWindow()
        {
            gvGraphics.ZoomWindowMode();
        }

        /// <summary>
        /// Also used as the splitter manager's callback and for the one-time zoom after docking.
        /// </summary>
        public void ZoomAll()
        {
            gvGraphics.ZoomAll();
        }

        #region UNDO_REDO



        /// <summary>
        /// Reloads textures from the scene after the viewer's undo, then repaints.
        /// </summary>
        private void btnUndo_Click(object sender, EventArgs e)
        {
            gvGraphics.Undo();
            LoadTextures();
            gvGraphics.RefreshScene();

        }
        #endregion
        #endregion

        /// <summary>
        /// Marks the insert as coming from the menu or a shortcut, so the mouse position is kept,
        /// then runs the ribbon handler.
        /// </summary>
        private void mnuInsertDxF_Click(object sender, EventArgs e)
        {
            _mnuInsertItem = true;
            biInsertDxf_Click(sender, e);
        }
        private void mnuInsertText_Click(object sender, EventArgs e)
        {
            _mnuInsertItem = true;
            biInsertText_Click(sender, e);
        }

        /// <summary>
        /// Puts in the grid every property whose name equals the combo's selected entry, several at
        /// once if needed. With properties named Line, Line and Text and "Line" selected, both Line
        /// objects are edited together. With no selection, the grid is cleared.
        /// </summary>
        private void RefreshPropertyGrid()
        {
            if(selectedTypes.SelectedIndex < 0)
            {
                propertyGrid.SelectedObject = null;
                return;
            }
            string actiontype = (string)selectedTypes.Items[selectedTypes.SelectedIndex];
            List<HN_Property> selectedProperties = new List<HN_Property>();
            foreach(HN_Property property in _allProperties)
            {
                if(property.GetPropertyName() == actiontype)
                {
                    selectedProperties.Add(property);
                }
            }

            propertyGrid.SelectedObjects = selectedProperties.ToArray();
            propertyGrid.AutoSizeSplitter();
        }

        private void selectedTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(selectedTypes.SelectedIndex < 0)
            {
                propertyGrid.SelectedObject = null;
                return;
            }

            RefreshPropertyGrid();

        }

        /// <summary>
        /// Detaches the change handler from the objects currently shown. For null, everything is
        /// cleared. Otherwise new names are appended to the combo, each property is subscribed, and
        /// names no property carries any more are removed. Example: entries A, B with new
        /// properties named B, C give B, C. The last entry is then selected; if it already is, no
        /// SelectedIndexChanged follows, so the grid is refreshed directly. An empty list makes
        /// Count-1 equal -1, which matches SelectedIndex, and the refresh clears the grid.
        /// </summary>
        public void SetProperty(List<HN_Property> properties)
        {
            foreach(var subj in propertyGrid.SelectedObjects)
            {
                HN_Property p = (HN_Property)subj;
                p.PropertyChanged -= Property_PropertyChanged;
            }

            if(properties == null)
            {
                _allProperties.Clear();
                propertyGrid.SelectedObject = null;
                selectedTypes.Items.Clear();
                return;
            }


            _allProperties = properties;
            foreach(var property in properties)
            {
                if(!selectedTypes.Items.Contains(property.GetPropertyName()))
                {
                    selectedTypes.Items.Add(property.GetPropertyName());
                }
                property.PropertyChanged += Property_PropertyChanged;
            }


            // Names are collected first and removed afterwards, because removing items while
            // foreach walks the combo's items would break the enumeration.
            List<string> toRemove = new List<string>();
            foreach(string sel in selectedTypes.Items)
            {
                if(!_allProperties.Exists(x => x.GetPropertyName() == sel))
                {
                    toRemove.Add(sel);
                }
            }

            foreach(string st in toRemove)
            {
                selectedTypes.Items.Remove(st);
            }

            if(selectedTypes.SelectedIndex == selectedTypes.Items.Count - 1)
            {
                RefreshPropertyGrid();
            }
            else
            {
                selectedTypes.SelectedIndex = selectedTypes.Items.Count - 1;
            }



        }

        /// <summary>
        /// A change to TitleBlock or TitleBlockFrame reloads textures before the grid refresh; any
        /// other property only refreshes the grid.
        /// </summary>
        private void Property_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(e.PropertyName == "TitleBlock" || e.PropertyName == "TitleBlockFrame")
            {
                LoadTextures();
            }
            propertyGrid.Refresh();
        }

        private void mnuInsertBmp_Click(object sender, EventArgs e)
        {
            _mnuInsertItem = true;
            biInsertImage_Click(sender, e);
        }


        private void DisableUndoRedo()
        {
            biUndo.Enabled = false;
            biRedo.Enabled = false;
        }

        private void EnableUndoRedo()
        {
            biUndo.Enabled = true;
            biRedo.Enabled = true;
        }

        /// <summary>
        /// Each edit in the grid repaints the scene at once.
        /// </summary>
        private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            gvGraphics.RefreshScene();
        }

        #region CONTEXT_MENU

        /// <summary>
        /// Builds the fixed menu items with English texts and unscaled images; Translate later
        /// replaces most of the texts. The handlers forward to the ribbon handlers or the
        /// controller, so the menu and the ribbon share one code path.
        /// </summary>
        private void InitializeContextMenu()
        {
            #region INITIALIZE

            mnuZoomWindow = new ToolStripMenuItem
            {
                Text = "Zoom window",
                Image = HDialogs.Properties.Resources.Zoom,
                ImageScaling = ToolStripItemImageScaling.None
            };
            mnuZoomAll = new ToolStripMenuItem
            {
                Text = "Zoom all",
                Image = HDialogs.Properties.Resources.Zoom_all,
                ImageScaling = ToolStripItemImageScaling.None
            };
            mnuInsertDXF = new ToolStripMenuItem
            {
                Text = "Insert DXF",
                Image = HDialogs.Properties.Resources.Insert_DXF,
                ImageScaling = ToolStripItemImageScaling.None
            };
            mnuInsertText = new ToolStripMenuItem
            {
                Text = "Insert text",
                Image = HDialogs.Properties.Resources.Insert_text,
                ImageScaling = ToolStripItemImageScaling.None
            };
            mnuInsertImage = new ToolStripMenuItem
            {
                Text = "Insert image",
                Image = HDialogs.Properties.Resources.Insert_image,
                ImageScaling = ToolStripItemImageScaling.None
            };
            mnuRotateObject = new ToolStripMenuItem
            {
                Text = "Rotate 90",
                Image = HDialogs.Properties.Resources.Rotate_16,
                ImageScaling = ToolStripItemImageScaling.None
            };
            mnuMirrorVerticallyObject = new ToolStripMenuItem
            {
                Text = "Mirror Vertically",
                Image = HDialogs.Properties.Resources.flip_vertical_16,
                ImageScaling = ToolStripItemImageScaling.None
            };
            mnuMirrorHorizontallyObject = new ToolStripMenuItem
            {
                Text = "Mirror Horizontally",
                Image = HDialogs.Properties.Resources.flip_horizontal_16,
                ImageScaling = ToolStripItemImageScaling.None
            };
            mnuInsertSnapPnt = new ToolStripMenuItem
            {
                Text = "Insert Snap Points",
                Image = HDialogs.Properties.Resources.AddPoints,
                ImageScaling = ToolStripItemImageScaling.None
            };
            mnuInsertVerticalSnapLines = new ToolStripMenuItem
            {
                Text = "Insert Vertical Snap Lines",
                Image = HDialogs.Properties.Resources.AddVLines,
                ImageScaling = ToolStripItemImageScaling.None
            };
            mnuInsertHorizontalSnapLines = new ToolStripMenuItem
            {
                Text = "Insert Horizontal Snap Lines",
                Image = HDialogs.Properties.Resources.AddHLines,
                ImageScaling = ToolStripItemImageScaling.None
            };
            mnuAddSnapToObject = new ToolStripMenuItem
            {
                Text = "_Create custom snap point",
                Image = HDialogs.Properties.Resources.AddPoints,
                ImageScaling = ToolStripItemImageScaling.None
            };
            // Adds a custom snap point through the custom-snap plugin, which receives the
            // move-with-snap-points plugin.
            mnuAddSnapToObject.Click += (s, e) =>
            {
                _createCustomSnapPointPlugin.InsertCustomSnapPoint(_moveWithSnapPointsPlugin);
            };
            mnuCreateSnapPointsFromGroup = new ToolStripMenuItem
            {
                Text = "_Create snap points",
            };
            // Activates snap-point creation exclusively. It then subscribes a handler that
            // restores the bind-time enabled states on the plugin's next state change. Each click
            // adds one more such subscription.
            mnuCreateSnapPointsFromGroup.Click += (s, e) =>
            {
                _createSnapPointsPlugin.SetActive(true);
                _createSnapPointsPlugin.GetScenePluginManager().DisableAllPluginsExcept(_createSnapPointsPlugin);

                _createSnapPointsPlugin.OnActiveStateChanged += (bool active, ScenePlugin sender) =>
                {
                    sender.GetScenePluginManager().RestorePluginsEnabled();
                };
            };
            mnuCreateSnapPointsFromGroup.Visible = false;
            mnuCreateDrawingFromGroup = new ToolStripMenuItem
            {
                Text = "_Save as a new drawing",
            };
            // Asks for a drawing name and creates a drawing from the selected group. Empty or
            // whitespace-only input creates nothing.
            mnuCreateDrawingFromGroup.Click += (s, e) =>
            {
                string output = InputDialog.OpenInputDialog("New drawing", "Type drawing name", "", null);
                if(!string.IsNullOrWhiteSpace(output))
                {
                    _controller.CreateDrawingFromSelectedGroup(output);
                }
            };
            mnuCreateDrawingFromGroup.Visible = false;
            mnuRemoveSnap = new ToolStripMenuItem
            {
                Text = "_Remove custom snap point",
                Image = HDialogs.Properties.Resources.RemoveSnap,
                ImageScaling = ToolStripItemImageScaling.None
            };
            mnuRemoveSnap.Click += (s, e) =>
            {
                _moveWithSnapPointsPlugin.RemoveSelectedSnapPoint();
            };
            mnuDeleteSnapObjects = new ToolStripMenuItem
            {
                Text = "Delete Snap Points and Lines",
                Image = HDialogs.Properties.Resources.RemoveSnap,
                ImageScaling = ToolStripItemImageScaling.None
            };
            mnuDeleteObject = new ToolStripMenuItem
            {
                Text = "Delete",
                Image = HDialogs.Properties.Resources.Delete,
                ImageScaling = ToolStripItemImageScaling.None
            };
            #endregion

            #region EVENTS

            mnuZoomWindow.Click += (s, e) => ZoomWindow();
            mnuZoomAll.Click += (s, e) => ZoomAll();
            mnuInsertDXF.Click += (s, e) => mnuInsertDxF_Click(s, e);
            mnuInsertText.Click += (s, e) => mnuInsertText_Click(s, e);
            mnuInsertImage.Click += (s, e) => mnuInsertBmp_Click(s, e);
            mnuRotateObject.Click += (s, e) => _controller.RotateObject();
            mnuMirrorVerticallyObject.Click += (s, e) => _controller.MirrorVertically();
            mnuMirrorHorizontallyObject.Click += (s, e) => _controller.MirrorHorizontally();
            mnuInsertSnapPnt.Click += (s, e) => biInsertPoint_Click(s, e);
            mnuInsertHorizontalSnapLines.Click += (s, e) => biInsertSnapHorizontal_Click(s, e);
            mnuInsertVerticalSnapLines.Click += (s, e) => biInsertSnapVertical_Click(s, e);
            mnuDeleteSnapObjects.Click += (s, e) => biRemoveSnap_Click(s, e);
            mnuDeleteObject.Click += (s, e) => biRemove_Click(s, e);
            #endregion
        }
        #endregion

        #region DRAW



        #region DISTANCE

        /// <summary>
        /// Replaces the shared _timer with a new 200 ms timer whose tick is
        /// DimensionStripMenuUpdate. biDistanceModeStrip_PopupClose stops whichever timer is
        /// stored.
        /// </summary>
        private void biDistanceModeStrip_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            _timer = new System.Timers.Timer(200);
            _timer.Elapsed += DimensionStripMenuUpdate;
            _timer.Start();
        }

        private void DimensionStripMenuUpdate(object sender, ElapsedEventArgs e)
        {

        }

        #endregion

        #region SNAP_TOOLS

        /// <summary>
        /// Polls the snap-tools popup every 200 ms through the shared _timer field.
        /// SnapToolsPopupUpdate stops the timer itself when it closes the popup.
        /// </summary>
        private void biSnapTools_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            _timer = new System.Timers.Timer(200);
            _timer.Elapsed += SnapToolsPopupUpdate;
            _timer.Start();
        }

        /// <summary>
        /// Marshalled to the UI thread. If the application is deactivated, the popup closes and the
        /// timer stops, but the position checks still run. Above the popup, the cursor may rise as
        /// far as the button's height, so it can travel back over the button. With a 22-pixel
        /// button, loc.Y = -15 keeps the popup open and -30 closes it. Below the top edge, the
        /// popup closes when the cursor leaves it to the left, right or bottom.
        /// </summary>
        private void SnapToolsPopupUpdate(object sender, ElapsedEventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                if(!this.IsHandleCreated)
                {
                    _timer.Stop();
                    return;
                }
                if(!ApplicationIsActivated())
                {
                    biSnapTools.ClosePopup();
                    _timer.Stop();
                }

                if(biSnapTools.PopupControl == null)
                {
                    biSnapTools.ClosePopup();
                    _timer.Stop();
                    return;
                }

                Point loc = biSnapTools.PopupControl.PointToClient(Cursor.Position);
                if(loc.Y < 0)
                {
                    if(-loc.Y > biSnapTools.Size.Height)
                    {
                        biSnapTools.ClosePopup();
                        _timer.Stop();
                    }
                }
                else
                {
                    if(loc.X < 0 ||
                        loc.X > biSnapTools.PopupControl.Width ||
                        loc.Y > biSnapTools.PopupControl.Height)
                    {
                        biSnapTools.ClosePopup();
                        _timer.Stop();
                    }
                }
            }));
        }

        private void biDistanceModeStrip_PopupClose(object sender, EventArgs e)
        {
            _timer.Stop();
        }
        #endregion
        #endregion

        #region MENU_OPEN

        private void Menu_Opening(object sender, CancelEventArgs e)
        {
        }
        #endregion

        #region DRAG_DROP_EVENTS
        /// <summary>
        /// Only HN_DrawingPickerItem payloads are inserted. The drop point arrives in screen
        /// coordinates, becomes viewer client coordinates, then scene coordinates. The texture
        /// reload, repaint and return to the bind-time plugin states happen for every drop.
        /// </summary>
        private void gvGraphics_DragDrop(object sender, DragEventArgs e)
        {
            HGraphicsViewerControl graphicsControl = (HGraphicsViewerControl)sender;

            var data = e.Data.GetData(typeof(HN_DrawingPickerItem)) as HN_DrawingPickerItem;
            if(data != null)
            {
                Point pos = new Point(e.X, e.Y);
                pos = graphicsControl.PointToClient(pos);
                var viewPos = gvGraphics.ConvertMouseToPosOnScene(pos);
                _controller.InsertDataType(data, new PointF((float)viewPos.X, (float)viewPos.Y));
            }

            LoadTextures();
            graphicsControl.RefreshScene();
            graphicsControl.PluginManager.RestorePluginsEnabled();
        }

        /// <summary>
        /// Every drag entering the viewer is offered as a copy, whatever it carries; the drop
        /// handler does the filtering.
        /// </summary>
        private void gvGraphics_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }
        #endregion


        #region FUNCTIONS
        /// <summary>
        /// The control itself serves as the ribbon tab. GetRibbonTabItem hands out rtiDrawing,
        /// whose own ribbon control is hidden in InitializeComponent.
        /// </summary>
        public IRibbonTab GetRibbonTab()
        {
            return this;
        }

        public RibbonTabItem GetRibbonTabItem()
        {
            return this.rtiDrawing;
        }
        #endregion


        private void biRedo_Click(object sender, EventArgs e)
        {
            gvGraphics.Redo();
            LoadTextures();
            gvGraphics.RefreshScene();
        }

        private void biUndo_Click(object sender, EventArgs e)
        {
            gvGraphics.Undo();
            LoadTextures();
            gvGraphics.RefreshScene();
        }

        private void biRemove_Click(object sender, EventArgs e)
        {
            RemoveSelectedObject();
            gvGraphics.RefreshScene();
        }

        /// <summary>
        /// From the ribbon, _mnuInsertItem is false, so the mouse position is reset and
        /// GetCurrentMouseOnScene returns (0, 0) during the insert. From the context menu or the B
        /// key, the flag is true and the last mouse position is kept. The flag is cleared
        /// afterwards, and the view zooms to fit after the texture reload.
        /// </summary>
        private void biInsertImage_Click(object sender, EventArgs e)
        {
            if(!_mnuInsertItem)
            {
                _currentMouseScenePosition = new PointF(0f, 0f);
            }
            _controller.InsertBitmap();
            LoadTextures();
            gvGraphics.ZoomAll();
            _mnuInsertItem = false;
        }

        /// <summary>
        /// Same origin rule as the image insert.
        /// </summary>
        private void biInsertDxf_Click(object sender, EventArgs e)
        {
            if(!_mnuInsertItem)
            {
                _currentMouseScenePosition = new PointF(0f, 0f);
            }
            _controller.InsertDxf();
            LoadTextures();
            gvGraphics.ZoomAll();
            _mnuInsertItem = false;
        }

        /// <summary>
        /// Same origin rule as the image insert, but without a texture reload.
        /// </summary>
        private void biInsertText_Click(object sender, EventArgs e)
        {
            if(!_mnuInsertItem)
            {
                _currentMouseScenePosition = new PointF(0f, 0f);
            }
            _controller.InsertText();
            gvGraphics.ZoomAll();
            _mnuInsertItem = false;
        }

        private void biPrint_Click(object sender, EventArgs e)
        {
            _controller.Print();
        }

        private void biExportDwg_Click(object sender, EventArgs e)
        {
            _controller.ExportDWG();
        }

        private void biDwgParamters_Click(object sender, EventArgs e)
        {
            _controller.DWGparameters();
        }

        private void biExportDxf_Click(object sender, EventArgs e)
        {
            _controller.ExportDXF();
        }

        private void biZoomAll_Click(object sender, EventArgs e)
        {
            gvGraphics.ZoomAll();
        }

        private void biZoomIn_Click(object sender, EventArgs e)
        {
            gvGraphics.ZoomIn();
        }

        /// <summary>
        /// The button has no auto-check, so its state is flipped here before being handed to the
        /// viewer.
        /// </summary>
        private void biCoordinateSystem_Click(object sender, EventArgs e)
        {
            biCoordinateSystem.Checked = !biCoordinateSystem.Checked;
            gvGraphics.ShowCoordinateSystem = biCoordinateSystem.Checked;
            gvGraphics.RefreshScene();
        }

        private void biZoomWindow_Click(object sender, EventArgs e)
        {
            gvGraphics.ZoomWindowMode();
        }

        private void biZoomOut_Click(object sender, EventArgs e)
        {
            gvGraphics.ZoomOut();
        }


        #region POPUP_MENU_DATA_TYPES
        private void propertyGrid_Resize(object sender, EventArgs e)
        {
            propertyGrid.AutoSizeSplitter();
        }

        #endregion

        /// <summary>
        /// Returns to the bind-time enabled states, then repaints.
        /// </summary>
        private void SetDefaultPluginStates()
        {
            gvGraphics.PluginManager.RestorePluginsEnabled();
            gvGraphics.RefreshScene();
        }


        /// <summary>
        /// True while PluginActiveChange and some state handlers are switching plugins. State
        /// callbacks raised during that time get false from ButtonCheckChange and switch nothing
        /// themselves.
        /// </summary>
        private bool _pluginsDuringUpdate = false;
        /// <summary>
        /// Returns false when the button already shows the state, so a callback that echoes the
        /// current state stops there. Otherwise the check is written, on the UI thread if needed,
        /// and the result says whether the caller may go on switching plugins; during an update the
        /// result is false. Example: PluginActiveChange disables the others, one of them reports
        /// inactive, and its handler gets false and stops.
        /// </summary>
        private bool ButtonCheckChange(ButtonItem button, bool isChecked)
        {
            if(button.Checked == isChecked)
            {
                return false;
            }

            if(button.InvokeRequired)
            {
                button.Invoke(new MethodInvoker(() =>
                {
                    button.Checked = isChecked;
                }));
            }
            else
            {
                button.Checked = isChecked;
            }

            return !_pluginsDuringUpdate;
        }
        /// <summary>
        /// Only normal distance mode is tied to a button. In angle, radius or diameter mode the
        /// result stays false and the handler returns without switching plugins. On deactivation,
        /// snap mode is turned off and the default states return.
        /// </summary>
        private void _distancePlugin_OnActiveStateChanged(bool active, ScenePlugin sender)
        {
            DISTANCE_MODE mode = (DISTANCE_MODE)_distancePlugin.GetDistanceMode();
            bool result = false;
            if(mode == DISTANCE_MODE.DM_NORMAL)
            {
                result = ButtonCheckChange(normalToolStripMenuItem, active);
            }

            if(!result)
                return;

            _pluginsDuringUpdate = true;
            if(active)
            {
                gvGraphics.PluginManager.DisableAllPluginsExcept(_distancePlugin);
            }
            else
            {
                _controller.SetSnapMode(false);
                SetDefaultPluginStates();
            }
            _pluginsDuringUpdate = false;
        }
        /// <summary>
        /// The edit-object plugin serves both snap mode and selection mode. The controller's snap
        /// flag decides which ribbon button mirrors it.
        /// </summary>
        private void _editObjectPlugin_OnActiveStateChanged(bool active, ScenePlugin sender)
        {
            if(_controller.SnapModeActive())
            {
                _editObjectPluginSnapMode(active);
            }
            else
            {
                _editObjectPluginSelectionMode(active);
            }
        }
        /// <summary>
        /// Snap mode: the selection button is cleared and the snap button follows the plugin. When
        /// the plugin turns off, the controller leaves snap mode.
        /// </summary>
        private void _editObjectPluginSnapMode(bool active)
        {
            ButtonCheckChange(biSelectionMode, false);
            if(!ButtonCheckChange(biSnapMode, active))
                return;

            if(!active)
            {
                _controller.SetSnapMode(false );
            }
        }
        /// <summary>
        /// Selection mode: the snap button is cleared. When the plugin turns on, the default plugin
        /// states return under the update guard.
        /// </summary>
        private void _editObjectPluginSelectionMode(bool active)
        {
            ButtonCheckChange(biSnapMode, false);
            if(!ButtonCheckChange(biSelectionMode, active))
                return;

            if(active)
            {
                _pluginsDuringUpdate = true;
                SetDefaultPluginStates();
                _pluginsDuringUpdate = false;
            }
        }

        /// <summary>
        /// When active, the plugin becomes exclusive; when inactive, the bind-time states return.
        /// The guard makes nested callbacks raised by these calls stop early.
        /// </summary>
        private void PluginActiveChange(ScenePlugin plugin, bool active)
        {
            _pluginsDuringUpdate = true;
            if(active)
            {
                gvGraphics.PluginManager.DisableAllPluginsExcept(plugin);
            }
            else
            {
                SetDefaultPluginStates();
            }
            _pluginsDuringUpdate = false;
        }
        private void _filletPlugin_OnActiveStateChanged(bool active, ScenePlugin sender)
        {

            if(!ButtonCheckChange(biFillet, active))
                return;

            PluginActiveChange(_filletPlugin, active);

        }

        /// <summary>
        /// Picks the ribbon button from the plugin's mode, checking delete first and then vertical.
        /// Every other mode is handled as horizontal.
        /// </summary>
        private void _snapLineAndPointPlugin_OnActiveStateChanged(bool active, ScenePlugin sender)
        {
            if(_snapLineAndPointPlugin.IsInDeleteMode())
            {
                _snapLineAndPointPluginDeleteMode(active);
            }
            else if(_snapLineAndPointPlugin.IsInVerticalMode())
            {
                _snapLineAndPointPluginVertical(active);
            }
            else
            {
                _snapLineAndPointPluginHorizontal(active);
            }
        }
        private void _snapLineAndPointPluginVertical(bool active)
        {
            if(!ButtonCheckChange(biInsertSnapVertical, active))
                return;

            PluginActiveChange(_snapLineAndPointPlugin, active);
        }
        private void _snapLineAndPointPluginHorizontal(bool active)
        {
            if(!ButtonCheckChange(biInsertSnapHorizontal, active))
                return;

            PluginActiveChange(_snapLineAndPointPlugin, active);
        }
        private void _snapLineAndPointPluginDeleteMode(bool active)
        {
            if(!ButtonCheckChange(biRemoveSnap, active))
                return;

            PluginActiveChange(_snapLineAndPointPlugin, active);
        }

        private void _snapPointPlugin_OnActiveStateChanged(bool active, ScenePlugin sender)
        {

        }

        #region Drawing Tools

        private void biDrawPolyline_Click(object sender, EventArgs e)
        {
            _drawPolylinePlugin.SetActive(true);
        }
        #region HATCHES
        /// <summary>
        /// The clicked gallery button carries its HN_HatchItem in Tag. The hatch plugin receives
        /// the pattern before it is activated.
        /// </summary>
        private void biHatchMode_OnPatternButtonClick(object sender, EventArgs e)
        {
            ButtonItem it = (ButtonItem)sender;
            var hatch = (HN_HatchItem)it.Tag;
            _hatchPlugin.Activate(hatch);
            _hatchPlugin.SetActive(true);
        }

        /// <summary>
        /// Stops running tools, then edits a new hatch in a modal dialog. The hatch controller
        /// lives only while the dialog is open and is disposed by the using block. On OK, the model
        /// is written to the database through the controller; a null result adds nothing to the
        /// gallery.
        /// </summary>
        private void biHatchMode_OnLoadHatchButtonClick(object sender, EventArgs e)
        {
            _controller.DeactivateTools();
            Dlg_WU_HatchEditor dialog = new Dlg_WU_HatchEditor();
            dialog.SetEditableDbId(true);
            var dlg = new Dlg_WF_EmptyForm(dialog, "Hatch editor");

            var model = new HN_HatchModel();

            using(new HDialogsControllers.HN_HatchController(model, dialog))
            {
                DialogResult result = dlg.ShowDialog();
                if(result == DialogResult.OK)
                {
                    var ns = _controller.AppendHatchToDatabase(model);
                    if(ns != null)
                        biHatchMode.AddHatchToGallery(ns);

                }
            }

            dlg.Dispose();

        }
        #endregion
        #region INSERT_SNAPS
        /// <summary>
        /// Toggle for the tracked plugin. Passing the same plugin again switches it off and clears
        /// the tracking; a different plugin switches the previous one off first. Example: fillet
        /// then aluminium sheet leaves only the sheet active, while fillet twice leaves nothing
        /// active.
        /// </summary>
        private void ActivateOrDeactivatePlugin(ScenePlugin plugin)
        {
            if(_pluginToDeactivate == plugin)
            {
                _pluginToDeactivate = null;
                plugin.SetActive(false);
                return;
            }
            _pluginToDeactivate?.SetActive(false);
            _pluginToDeactivate = plugin;
            plugin.SetActive(true);

        }

        /// <summary>
        /// A checked button means the vertical tool is on, so the click switches the plugin off.
        /// Otherwise the previously tracked plugin is switched off, and this plugin is set to
        /// vertical lines outside delete mode before activation. Its state callback then checks the
        /// button.
        /// </summary>
        private void biInsertSnapVertical_Click(object sender, EventArgs e)
        {
            if(biInsertSnapVertical.Checked)
            {
                _snapLineAndPointPlugin.SetActive(false);
            }
            else
            {
                _pluginToDeactivate?.SetActive(false);
                _pluginToDeactivate = _snapLineAndPointPlugin;
                _snapLineAndPointPlugin.SetIsLine(true);
                _snapLineAndPointPlugin.SetVertical(true);
                _snapLineAndPointPlugin.SetDeleteMode(false);
                _snapLineAndPointPlugin.SetActive(true);
            }
        }

        /// <summary>
        /// Same steps as the vertical handler, with SetVertical(false).
        /// </summary>
        private void biInsertSnapHorizontal_Click(object sender, EventArgs e)
        {
            if(biInsertSnapHorizontal.Checked)
            {
                _snapLineAndPointPlugin.SetActive(false);
            }
            else
            {
                _pluginToDeactivate?.SetActive(false);
                _pluginToDeactivate = _snapLineAndPointPlugin;
                _snapLineAndPointPlugin.SetIsLine(true);
                _snapLineAndPointPlugin.SetVertical(false);
                _snapLineAndPointPlugin.SetDeleteMode(false);
                _snapLineAndPointPlugin.SetActive(true);
            }
        }

        /// <summary>
        /// Point mode sets SetIsLine(false) and leaves the vertical setting as it was.
        /// </summary>
        private void biInsertPoint_Click(object sender, EventArgs e)
        {
            if(biInsertPoint.Checked)
            {
                _snapLineAndPointPlugin.SetActive(false);
            }
            else
            {
                _pluginToDeactivate?.SetActive(false);
                _pluginToDeactivate = _snapLineAndPointPlugin;
                _snapLineAndPointPlugin.SetIsLine(false);
                _snapLineAndPointPlugin.SetDeleteMode(false);
                _snapLineAndPointPlugin.SetActive(true);
            }
        }
        #endregion

        /// <summary>
        /// Closes the layer popup, then asks for a colour. Cancelling leaves the layer unchanged.
        /// </summary>
        private void BiLayer_ChangLayerColor(Layer.HN_Layer layer)
        {
            biLayer.ClosePopup();
            using(ColorDialog dialog = new ColorDialog())
            {
                DialogResult dialogResult = dialog.ShowDialog();
                if(dialogResult == DialogResult.OK)
                {
                    layer.Color = dialog.Color;
                }
            }

        }

        /// <summary>
        /// Only a layer marked Selected becomes the scene's layer; every change repaints.
        /// </summary>
        private void biLayer_LayerChange(Layer.HN_Layer obj)
        {
            if(obj.Selected)
            {
                _model.GetScene().SetLayer(obj);
            }
            gvGraphics.RefreshScene();
        }

        private void biLayer_LayerRemove(object sender, EventArgs e)
        {
            HN_Scene scene = _model.GetScene();
            _controller.RemoveLayerFromNative(scene);
            propertyGrid.Refresh();
        }

        /// <summary>
        /// Delete mode of the snap line and point plugin. The mode dispatcher mirrors it on
        /// biRemoveSnap.
        /// </summary>
        private void biRemoveSnap_Click(object sender, EventArgs e)
        {
            if(biRemoveSnap.Checked)
            {
                _snapLineAndPointPlugin.SetActive(false);
            }
            else
            {
                _pluginToDeactivate?.SetActive(false);
                _pluginToDeactivate = _snapLineAndPointPlugin;
                _snapLineAndPointPlugin.SetDeleteMode(true);
                _snapLineAndPointPlugin.SetActive(true);
            }
        }

        private void biContructionLines_Click(object sender, EventArgs e)
        {
            _controller.CallInsertSnappingGrid();
        }

        /// <summary>
        /// Thickness and radius are copied from the button on every click, before toggling, so even
        /// a click that switches the tool off updates them.
        /// </summary>
        private void biAluminiumSheet_Click(object sender, EventArgs e)
        {
            _aluminiumSheetPlugin.SetThickness(biAluminiumSheet.GetThickness());
            _aluminiumSheetPlugin.setRadius(biAluminiumSheet.GetRadius());
            ActivateOrDeactivatePlugin(_aluminiumSheetPlugin);
        }

        private void biFillet_Click(object sender, EventArgs e)
        {
            ActivateOrDeactivatePlugin(_filletPlugin);
        }

        /// <summary>
        /// The radius reaches the plugin whether or not fillet is active.
        /// </summary>
        private void BiFillet_OnRadiusChanged(double radius)
        {
            _filletPlugin.SetRadius(radius);
        }

        #region PAINTERS


        /// <summary>
        /// The draw tools only call SetActive(true). The shared callback from InitializePlugins
        /// makes them exclusive and checks their button.
        /// </summary>
        private void biDrawLine_Click(object sender, EventArgs e)
        {
            _drawLinePlugin.SetActive(true);

        }

        private void biDrawRectangle_Click(object sender, EventArgs e)
        {
            _drawRectanglePlugin.SetActive(true);
        }

        private void biDrawCircle_Click(object sender, EventArgs e)
        {
            _drawCirclePlugin.SetActive(true);
        }
        #endregion
        /// <summary>
        /// Only ButtonItem senders act. Clicking a checked button switches the tracked plugin off.
        /// Otherwise the distance plugin becomes the tracked one, switching off any other tracked
        /// tool. In snap mode the bind-time states are restored first. The requested mode is set,
        /// as its int value, before activation.
        /// </summary>
        private void DistancePluginClick(object sender, DISTANCE_MODE mode)
        {
            ButtonItem mnu = sender as ButtonItem;
            if(mnu == null)
                return;

            if(mnu.Checked)
            {
                _pluginToDeactivate.SetActive(false);
                _pluginToDeactivate = null;
                return;
            }

            if(_pluginToDeactivate != _distancePlugin)
            {
                _pluginToDeactivate?.SetActive(false);
                _pluginToDeactivate = _distancePlugin;
            }
            if(CurrentlyInSnapMode())
            {
                gvGraphics.PluginManager.RestorePluginsEnabled();
            }
            _distancePlugin.SetDistanceMode((int)mode);
            _distancePlugin.SetActive(true);
        }

        private void normalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DistancePluginClick(sender, DISTANCE_MODE.DM_NORMAL);
        }

        private void angleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DistancePluginClick(sender, DISTANCE_MODE.DM_ANGLE);
        }

        private void radiusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DistancePluginClick(sender, DISTANCE_MODE.DM_RADIUS);
        }

        private void diameterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DistancePluginClick(sender, DISTANCE_MODE.DM_DIAMETER);
        }


        /// <summary>
        /// Any tracked tool is switched off before snap lines are shown or hidden.
        /// </summary>
        private void biShowLines_CheckedChanged(object sender, EventArgs e)
        {
            if(_pluginToDeactivate != null)
            {
                _pluginToDeactivate.SetActive(false);
                _pluginToDeactivate = null;
            }

            _controller.CallShowHideSnapLines(biShowLines.Checked);
            gvGraphics.RefreshScene();
        }



        /// <summary>
        /// Reads the tab control's SelectedTab when a tab change starts. For the properties tab,
        /// title-block properties are disabled when the drawing is a title block or frame and
        /// nothing is selected. For any other tab they are enabled again.
        /// </summary>
        private void tabControl2_Selecting(object sender, TabControlCancelEventArgs e)
        {

            TabPage tabPage = (sender as System.Windows.Forms.TabControl).SelectedTab;
            if(tabPage == tpProperties)
            {
                if(_controller.GetIsTitleBlockOrFrame() && !_controller.CheckIfSomethingSelected())
                {
                    _controller.DisableTitleBlocksProperties(true);
                }
            }
            else
            {
                _controller.DisableTitleBlocksProperties(false);
            }

        }

        /// <summary>
        /// Any tracked tool is switched off before snap points are shown or hidden.
        /// </summary>
        private void biShowPoints_CheckedChanged(object sender, EventArgs e)
        {
            if(_pluginToDeactivate != null)
            {
                _pluginToDeactivate.SetActive(false);
                _pluginToDeactivate = null;
            }
            _controller.CallShowHideSnapPoints(biShowPoints.Checked);
            gvGraphics.RefreshScene();
        }

        #endregion

        private void biCopy_Click(object sender, EventArgs e)
        {
            CopySelectedObject();
        }

        /// <summary>
        /// The ribbon paste passes a null position to the controller.
        /// </summary>
        private void biPaste_Click(object sender, EventArgs e)
        {
            PasteObjects(null);
            gvGraphics.RefreshScene();
        }

        /// <summary>
        /// If a task is running and the selection has changed, both the copy and the removal wait
        /// for the task to end, in that order. Otherwise CopySelectedObject runs, which may queue
        /// or skip itself, and the removal and repaint follow at once.
        /// </summary>
        private void biCut_Click(object sender, EventArgs e)
        {
            if(_taskSelectionChanged && _copyPasteTask != null && _copyPasteTask.Status == TaskStatus.Running)
            {
                _copyPasteTask.SetActionOnFinish(() =>
                {
                    CopySelectedObjectAction();
                    RemoveSelectedObject();
                    gvGraphics.RefreshScene();
                }, this);
                return;
            }
            CopySelectedObject();
            RemoveSelectedObject();
            gvGraphics.RefreshScene();
        }

        /// <summary>
        /// Snap mode means the edit-object plugin is active and the controller's snap flag is set.
        /// Selection mode is the same plugin with the flag clear.
        /// </summary>
        private bool CurrentlyInSnapMode()
        {
            return _editObjectPlugin.IsActive() && _controller.SnapModeActive();
        }

        private bool CurrentlyInSelectionMode()
        {
            return _editObjectPlugin.IsActive() && !_controller.SnapModeActive();
        }

        /// <summary>
        /// Only activates the plugin; its state callback makes it exclusive and checks the button.
        /// </summary>
        private void biSnapMode_Click(object sender, EventArgs e)
        {
            _moveWithSnapPointsPlugin.SetActive(true);
            gvGraphics.RefreshScene();
        }

        /// <summary>
        /// Returns to the enabled states saved at bind time.
        /// </summary>
        private void biSelectionMode_Click(object sender, EventArgs e)
        {
            gvGraphics.PluginManager.RestorePluginsEnabled();
        }

        private void biLayer_TextChanged(object sender, EventArgs e)
        {

        }


        #region CONTEXT_MENU
        /// <summary>
        /// Closes the layer popup when the cursor leaves a box in rbModes client coordinates. The
        /// box runs in x from the combined widths of the snap and selection buttons to that sum
        /// plus the popup width plus 30. It runs in y from 0 to the layer button height plus its
        /// first two subitem heights plus 30. With 80 and 60 pixel buttons and a 150 pixel popup, x
        /// must lie between 140 and 320. The layer button needs at least two subitems. The popup
        /// also closes when the application is inactive.
        /// </summary>
        private void LayerStripMenuUpdate(object sender, ElapsedEventArgs e)
        {
            biLayer.Invoke(new MethodInvoker(() =>
                {
                    if(!ApplicationIsActivated())
                    {
                        biLayer.ClosePopup();
                    }
                    Point loc = rbModes.PointToClient(Cursor.Position);

                    int yOffset = 30;

                    int begWidth = biSnapMode.Size.Width + biSelectionMode.Size.Width;

                    int sizeY = biLayer.Size.Height + biLayer.SubItems[0].Size.Height + biLayer.SubItems[1].Size.Height + yOffset;
                    int fullSizeWidth = begWidth + biLayer.PopupWidth + yOffset;


                    if(loc.X < begWidth ||
                        loc.X > fullSizeWidth ||
                        loc.Y > sizeY ||
                        loc.Y < 0)
                    {
                        biLayer.ClosePopup();
                    }
                }));
        }
        #endregion

        /// <summary>
        /// The layer popup has its own static timer, stopped in biLayer_PopupClose.
        /// </summary>
        private void biLayer_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            _layerButtonTimer = new System.Timers.Timer(200);
            _layerButtonTimer.Elapsed += LayerStripMenuUpdate;
            _layerButtonTimer.Start();
        }

        private void biLayer_PopupClose(object sender, EventArgs e)
        {
            _layerButtonTimer.Stop();
        }

        private static System.Timers.Timer _layerButtonTimer;
        private void biHatchMode_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            _hatchButtonTimer = new System.Timers.Timer(200);
            _hatchButtonTimer.Elapsed += HatchStripMenuUpdate;
            _hatchButtonTimer.Start();
        }

        #region CONTEXT_MENU
        /// <summary>
        /// The box is in rbDraw client coordinates. It runs in x from the draw-line button width to
        /// that width plus the popup width. It runs in y from the polyline button height to the
        /// hatch button height plus the popup height plus 70. Example: a 100-pixel line button and
        /// a 200-pixel popup give x between 100 and 300.
        /// </summary>
        private void HatchStripMenuUpdate(object sender, ElapsedEventArgs e)
        {
            biHatchMode.Invoke(new MethodInvoker(() =>
                {
                    if(!ApplicationIsActivated())
                    {
                        biHatchMode.ClosePopup();
                    }
                    Point loc = rbDraw.PointToClient(Cursor.Position);

                    int xOffset = biDrawLine.Size.Width;
                    int yOffset = biDrawPolyline.Size.Height;

                    int otherOffset = 70;

                    int sizeY = biHatchMode.Size.Height + biHatchMode.PopupHeight() + otherOffset;
                    int fullSizeWidth = xOffset + biHatchMode.PopupWidth;

                    if(loc.X < xOffset ||
                        loc.X > fullSizeWidth ||
                        loc.Y > sizeY ||
                        loc.Y < yOffset)
                    {
                        biHatchMode.ClosePopup();
                    }
                }));
        }
        #endregion

        private void biHatchMode_PopupClose(object sender, EventArgs e)
        {
            _hatchButtonTimer.Stop();
        }
        private static System.Timers.Timer _hatchButtonTimer;

        /// <summary>
        /// Single-shot timer configured in biFillet_PopupOpen.
        /// </summary>
        private static System.Timers.Timer _filletButtonTimer;
        private bool IsMouseOverFillet()
        {
            return biFillet.IsMouseOverFull;
        }

        /// <summary>
        /// Closes the fillet popup only if, when checked on the UI thread, the pointer is off both
        /// the button and its popup.
        /// </summary>
        private void CloseFilletPopupIfMouseLeft()
        {
            if(!biFillet.IsMouseOverFull)
                biFillet.ClosePopup();
        }

        /// <summary>
        /// The single tick 200 ms after opening waits on a pool thread, checking every 100 ms while the pointer is over
        /// the fillet button or its popup. It then closes the popup if the pointer has left.
        /// </summary>
        private async void FilletStripMenuUpdate(object sender, ElapsedEventArgs e)
        {
            // Elapsed runs on a pool thread, which has no synchronization context, so code after
            // the await also runs off the UI thread. The close is therefore marshalled through
            // Invoke.
            Task task = Task.Run(() =>
            {
                do
                {

                    Thread.Sleep(100);
                } while(IsMouseOverFillet());

            });
            await task;
            biFillet.Invoke(new MethodInvoker(CloseFilletPopupIfMouseLeft));
        }

        private void biFillet_PopupOpen(object sender, PopupOpenEventArgs e)
        {

            // With AutoReset false, only one Elapsed event fires; the repeated checking happens in
            // FilletStripMenuUpdate's loop.
            _filletButtonTimer = new System.Timers.Timer(200);
            _filletButtonTimer.AutoReset = false;
            _filletButtonTimer.Elapsed += FilletStripMenuUpdate;
            _filletButtonTimer.Start();
        }

        private void biFillet_PopupClose(object sender, EventArgs e)
        {
            _filletButtonTimer.Stop();
        }


        private void biAluminiumSheet_PopupClose(object sender, EventArgs e)
        {

        }

        private void biAluminiumSheet_PopupOpen(object sender, PopupOpenEventArgs e)
        {

        }

        #region Auto_Generated

        #region Generated Fields
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The viewer in the right splitter panel. Its context menu is replaced on each
        /// BindToModel.
        /// </summary>
        private HGraphicsViewerControl gvGraphics;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tssXCoord;
        private System.Windows.Forms.ToolStripStatusLabel tssYCoord;
        private System.Windows.Forms.ContextMenuStrip Menu;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tpProperties;
        private System.Windows.Forms.PropertyGrid propertyGrid;
        private System.Windows.Forms.TabPage tpDataTypes;
        private DrariDor.Dlg_WU_DrawingTypePicker drawingTypePicker;
        private DevComponents.DotNetBar.RibbonControl drawingRibbonControl;
        private RibbonPanel ribbonPanel2;
        private RibbonTabItem rtiDrawing;
        private ButtonItem buttonItem1;
        private QatCustomizeItem qatCustomizeItem1;
        private DevComponents.DotNetBar.RibbonBar rbActions;
        private DevComponents.DotNetBar.RibbonBar rbInsert;
        private DevComponents.DotNetBar.RibbonBar rbOutput;
        private ButtonItem biPrint;
        private ItemContainer itemContainer1;
        private ButtonItem biDwgParamters;
        private ButtonItem biExportDwg;
        private ButtonItem biExportDxf;
        private DevComponents.DotNetBar.RibbonBar rbZoom;
        private ButtonItem biZoomAll;
        private ItemContainer itemContainer2;
        private ButtonItem biZoomIn;
        private ButtonItem biZoomOut;
        private ButtonItem biInsertSnapHorizontal;
        private ButtonItem biInsertSnapVertical;
        private ButtonItem biInsertPoint;
        private ButtonItem biRemoveSnap;
        private ButtonItem biContructionLines;
        private DevComponents.DotNetBar.RibbonBar rbModes;
        private ItemContainer itemContainer5;
        private DevComponents.DotNetBar.RibbonBar rbDraw;
        private ItemContainer itemContainer6;
        private ButtonItem biDrawLine;
        private ButtonItem biDrawRectangle;
        private ButtonItem biDrawCircle;
        private ToolStripStatusLabel tsslMessage;
        private ItemContainer itemContainer7;
        private ButtonItem biSelectionMode;
        private ButtonItem biCopy;
        private ButtonItem biPaste;
        private ButtonItem biCut;
        private ButtonItem biUndo;
        private ButtonItem biRedo;
        private ButtonItem biRemove;
        private ItemContainer itemContainer8;
        private ButtonItem biShowLines;
        private ButtonItem biShowPoints;
        private ButtonItem biZoomWindow;
        private ErrorProvider errorProvider1;
        private ItemContainer itemContainer10;
        private ButtonItem biInsertImage;
        private ButtonItem biInsertDxf;
        private ButtonItem biInsertText;
        private ButtonItem biSnapMode;
        private ItemContainer itemContainer12;
        private ButtonItem biCoordinateSystem;
        private ButtonItem biSnapTools;
        private ItemContainer itemContainer3;
        private ButtonItem biDrawPolyline;
        private HatchButton biHatchMode;
        private ComboBox selectedTypes;
        private FilletButton biFillet;
        private ItemContainer itemContainer4;
        private Layer.LayerButton biLayer;
        private ItemContainer itemContainer9;
        private ButtonItem normalToolStripMenuItem;
        private AluminiumSheet.AluminiumSheetButton biAluminiumSheet;
        #endregion

        #region GenerateFunctions
        /// <summary>
        /// Disposing components also disposes the Menu context strip and the error provider, both
        /// created with this container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region InitializeComponents
        /// <summary>
        /// The layout is a hidden ribbon control holding the rtiDrawing tab, with actions, insert,
        /// output, modes, draw and zoom bars. Below it, a split container holds the properties and
        /// data-type tabs on the left and the viewer on the right. A status strip with coordinates
        /// and a message sits at the bottom. The texts set here are defaults that Translate
        /// replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WU_DrawingEditor));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tpProperties = new System.Windows.Forms.TabPage();
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.selectedTypes = new System.Windows.Forms.ComboBox();
            this.tpDataTypes = new System.Windows.Forms.TabPage();
            this.drawingTypePicker = new DrariDor.Dlg_WU_DrawingTypePicker();
            this.gvGraphics = new HGraphicsViewer.HGraphicsViewerControl();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tssXCoord = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssYCoord = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.Menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.drawingRibbonControl = new DevComponents.DotNetBar.RibbonControl();
            this.ribbonPanel2 = new DevComponents.DotNetBar.RibbonPanel();
            this.rbZoom = new DevComponents.DotNetBar.RibbonBar();
            this.biZoomAll = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this.biZoomIn = new DevComponents.DotNetBar.ButtonItem();
            this.biZoomOut = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer12 = new DevComponents.DotNetBar.ItemContainer();
            this.biZoomWindow = new DevComponents.DotNetBar.ButtonItem();
            this.biCoordinateSystem = new DevComponents.DotNetBar.ButtonItem();
            this.rbDraw = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer6 = new DevComponents.DotNetBar.ItemContainer();
            this.biDrawLine = new DevComponents.DotNetBar.ButtonItem();
            this.biDrawRectangle = new DevComponents.DotNetBar.ButtonItem();
            this.biDrawCircle = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
            this.biDrawPolyline = new DevComponents.DotNetBar.ButtonItem();
            this.biHatchMode = new HDialogs.Hatch.HatchButton();
            this.biFillet = new HDialogs.CommonControls.FilletButton();
            this.rbModes = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer5 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer7 = new DevComponents.DotNetBar.ItemContainer();
            this.biSnapMode = new DevComponents.DotNetBar.ButtonItem();
            this.normalToolStripMenuItem = new DevComponents.DotNetBar.ButtonItem();
            this.biSnapTools = new DevComponents.DotNetBar.ButtonItem();
            this.biInsertSnapHorizontal = new DevComponents.DotNetBar.ButtonItem();
            this.biInsertSnapVertical = new DevComponents.DotNetBar.ButtonItem();
            this.biInsertPoint = new DevComponents.DotNetBar.ButtonItem();
            this.biRemoveSnap = new DevComponents.DotNetBar.ButtonItem();
            this.biContructionLines = new DevComponents.DotNetBar.ButtonItem();
            this.biShowLines = new DevComponents.DotNetBar.ButtonItem();
            this.biShowPoints = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer9 = new DevComponents.DotNetBar.ItemContainer();
            this.biSelectionMode = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer4 = new DevComponents.DotNetBar.ItemContainer();
            this.biLayer = new Layer.LayerButton();
            this.biAluminiumSheet = new HDialogs.AluminiumSheet.AluminiumSheetButton();
            this.rbOutput = new DevComponents.DotNetBar.RibbonBar();
            this.biPrint = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.biDwgParamters = new DevComponents.DotNetBar.ButtonItem();
            this.biExportDwg = new DevComponents.DotNetBar.ButtonItem();
            this.biExportDxf = new DevComponents.DotNetBar.ButtonItem();
            this.rbInsert = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer10 = new DevComponents.DotNetBar.ItemContainer();
            this.biInsertImage = new DevComponents.DotNetBar.ButtonItem();
            this.biInsertDxf = new DevComponents.DotNetBar.ButtonItem();
            this.biInsertText = new DevComponents.DotNetBar.ButtonItem();
            this.rbActions = new DevComponents.DotNetBar.RibbonBar();
            this.biUndo = new DevComponents.DotNetBar.ButtonItem();
            this.biRedo = new DevComponents.DotNetBar.ButtonItem();
            this.biRemove = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer8 = new DevComponents.DotNetBar.ItemContainer();
            this.biCopy = new DevComponents.DotNetBar.ButtonItem();
            this.biPaste = new DevComponents.DotNetBar.ButtonItem();
            this.biCut = new DevComponents.DotNetBar.ButtonItem();
            this.rtiDrawing = new DevComponents.DotNetBar.RibbonTabItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.qatCustomizeItem1 = new DevComponents.DotNetBar.QatCustomizeItem();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tpProperties.SuspendLayout();
            this.tpDataTypes.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.drawingRibbonControl.SuspendLayout();
            this.ribbonPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 118);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabControl2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gvGraphics);
            this.splitContainer1.Size = new System.Drawing.Size(1350, 475);
            this.splitContainer1.SplitterDistance = 210;
            this.splitContainer1.TabIndex = 2;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tpProperties);
            this.tabControl2.Controls.Add(this.tpDataTypes);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Multiline = true;
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(210, 475);
            this.tabControl2.TabIndex = 5;
            this.tabControl2.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl2_Selecting);
            // 
            // tpProperties
            // 
            this.tpProperties.Controls.Add(this.propertyGrid);
            this.tpProperties.Controls.Add(this.selectedTypes);
            this.tpProperties.Location = new System.Drawing.Point(4, 22);
            this.tpProperties.Name = "tpProperties";
            this.tpProperties.Padding = new System.Windows.Forms.Padding(3);
            this.tpProperties.Size = new System.Drawing.Size(202, 449);
            this.tpProperties.TabIndex = 0;
            this.tpProperties.Text = "Properties";
            this.tpProperties.UseVisualStyleBackColor = true;
            // 
            // propertyGrid
            // 
            this.propertyGrid.CanShowVisualStyleGlyphs = false;
            this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid.HelpVisible = false;
            this.propertyGrid.Location = new System.Drawing.Point(3, 24);
            this.propertyGrid.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.Size = new System.Drawing.Size(196, 422);
            this.propertyGrid.TabIndex = 3;
            this.propertyGrid.ToolbarVisible = false;
            this.propertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid1_PropertyValueChanged);
            this.propertyGrid.Resize += new System.EventHandler(this.propertyGrid_Resize);
            // 
            // selectedTypes
            // 
            this.selectedTypes.Dock = System.Windows.Forms.DockStyle.Top;
            this.selectedTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selectedTypes.FormattingEnabled = true;
            this.selectedTypes.Location = new System.Drawing.Point(3, 3);
            this.selectedTypes.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.selectedTypes.Name = "selectedTypes";
            this.selectedTypes.Size = new System.Drawing.Size(196, 21);
            this.selectedTypes.TabIndex = 4;
            this.selectedTypes.SelectedIndexChanged += new System.EventHandler(this.selectedTypes_SelectedIndexChanged);
            // 
            // tpDataTypes
            // 
            this.tpDataTypes.Controls.Add(this.drawingTypePicker);
            this.tpDataTypes.Location = new System.Drawing.Point(4, 22);
            this.tpDataTypes.Name = "tpDataTypes";
            this.tpDataTypes.Padding = new System.Windows.Forms.Padding(3);
            this.tpDataTypes.Size = new System.Drawing.Size(202, 449);
            this.tpDataTypes.TabIndex = 1;
            this.tpDataTypes.Text = "Data types";
            this.tpDataTypes.UseVisualStyleBackColor = true;
            // 
            // drawingTypePicker
            // 
            this.drawingTypePicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drawingTypePicker.Location = new System.Drawing.Point(3, 3);
            this.drawingTypePicker.Margin = new System.Windows.Forms.Padding(4);
            this.drawingTypePicker.Name = "drawingTypePicker";
            this.drawingTypePicker.Size = new System.Drawing.Size(196, 443);
            this.drawingTypePicker.TabIndex = 0;
            // 
            // gvGraphics
            // 
            this.gvGraphics.AllowDrop = true;
            this.gvGraphics.BackColor = System.Drawing.Color.Gray;
            this.gvGraphics.Cursor = System.Windows.Forms.Cursors.Default;
            this.gvGraphics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvGraphics.FocusOnMouseMove = true;
            this.gvGraphics.Location = new System.Drawing.Point(0, 0);
            this.gvGraphics.Margin = new System.Windows.Forms.Padding(4);
            this.gvGraphics.Name = "gvGraphics";
            this.gvGraphics.Size = new System.Drawing.Size(1136, 475);
            this.gvGraphics.TabIndex = 0;
            this.gvGraphics.DragDrop += new System.Windows.Forms.DragEventHandler(this.gvGraphics_DragDrop);
            this.gvGraphics.DragEnter += new System.Windows.Forms.DragEventHandler(this.gvGraphics_DragEnter);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssXCoord,
            this.tssYCoord,
            this.tsslMessage});
            this.statusStrip1.Location = new System.Drawing.Point(0, 593);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1350, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tssXCoord
            // 
            this.tssXCoord.Name = "tssXCoord";
            this.tssXCoord.Size = new System.Drawing.Size(26, 17);
            this.tssXCoord.Text = "x=0";
            // 
            // tssYCoord
            // 
            this.tssYCoord.Name = "tssYCoord";
            this.tssYCoord.Size = new System.Drawing.Size(27, 17);
            this.tssYCoord.Text = "y=0";
            // 
            // tsslMessage
            // 
            this.tsslMessage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tsslMessage.Name = "tsslMessage";
            this.tsslMessage.Size = new System.Drawing.Size(0, 17);
            // 
            // Menu
            // 
            this.Menu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.Menu.Name = "Menu";
            this.Menu.Size = new System.Drawing.Size(61, 4);
            this.Menu.Opening += new System.ComponentModel.CancelEventHandler(this.Menu_Opening);
            // 
            // drawingRibbonControl
            // 
            this.drawingRibbonControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            // 
            // 
            // 
            this.drawingRibbonControl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.drawingRibbonControl.Controls.Add(this.ribbonPanel2);
            this.drawingRibbonControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.drawingRibbonControl.ForeColor = System.Drawing.Color.Black;
            this.drawingRibbonControl.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.rtiDrawing});
            this.drawingRibbonControl.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
            this.drawingRibbonControl.Location = new System.Drawing.Point(0, 0);
            this.drawingRibbonControl.Name = "drawingRibbonControl";
            this.drawingRibbonControl.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.drawingRibbonControl.Size = new System.Drawing.Size(1350, 118);
            this.drawingRibbonControl.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.drawingRibbonControl.SystemText.MaximizeRibbonText = "&Maximize the Ribbon";
            this.drawingRibbonControl.SystemText.MinimizeRibbonText = "Mi&nimize the Ribbon";
            this.drawingRibbonControl.SystemText.QatAddItemText = "&Add to Quick Access Toolbar";
            this.drawingRibbonControl.SystemText.QatCustomizeMenuLabel = "<b>Customize Quick Access Toolbar</b>";
            this.drawingRibbonControl.SystemText.QatCustomizeText = "&Customize Quick Access Toolbar...";
            this.drawingRibbonControl.SystemText.QatDialogAddButton = "&Add >>";
            this.drawingRibbonControl.SystemText.QatDialogCancelButton = "Cancel";
            this.drawingRibbonControl.SystemText.QatDialogCaption = "Customize Quick Access Toolbar";
            this.drawingRibbonControl.SystemText.QatDialogCategoriesLabel = "&Choose commands from:";
            this.drawingRibbonControl.SystemText.QatDialogOkButton = "OK";
            this.drawingRibbonControl.SystemText.QatDialogPlacementCheckbox = "&Place Quick Access Toolbar below the Ribbon";
            this.drawingRibbonControl.SystemText.QatDialogRemoveButton = "&Remove";
            this.drawingRibbonControl.SystemText.QatPlaceAboveRibbonText = "&Place Quick Access Toolbar above the Ribbon";
            this.drawingRibbonControl.SystemText.QatPlaceBelowRibbonText = "&Place Quick Access Toolbar below the Ribbon";
            this.drawingRibbonControl.SystemText.QatRemoveItemText = "&Remove from Quick Access Toolbar";
            this.drawingRibbonControl.TabGroupHeight = 14;
            this.drawingRibbonControl.TabIndex = 6;
            this.drawingRibbonControl.Visible = false;
            // 
            // ribbonPanel2
            // 
            this.ribbonPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonPanel2.Controls.Add(this.rbZoom);
            this.ribbonPanel2.Controls.Add(this.rbDraw);
            this.ribbonPanel2.Controls.Add(this.rbModes);
            this.ribbonPanel2.Controls.Add(this.rbOutput);
            this.ribbonPanel2.Controls.Add(this.rbInsert);
            this.ribbonPanel2.Controls.Add(this.rbActions);
            this.ribbonPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel2.Location = new System.Drawing.Point(0, 26);
            this.ribbonPanel2.Name = "ribbonPanel2";
            this.ribbonPanel2.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel2.Size = new System.Drawing.Size(1350, 89);
            // 
            // 
            // 
            this.ribbonPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel2.TabIndex = 2;
            // 
            // rbZoom
            // 
            this.rbZoom.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.rbZoom.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.rbZoom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbZoom.ContainerControlProcessDialogKey = true;
            this.rbZoom.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbZoom.DragDropSupport = true;
            this.rbZoom.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.biZoomAll,
            this.itemContainer2,
            this.itemContainer12});
            this.rbZoom.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.rbZoom.Location = new System.Drawing.Point(945, 0);
            this.rbZoom.Name = "rbZoom";
            this.rbZoom.Size = new System.Drawing.Size(260, 86);
            this.rbZoom.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbZoom.TabIndex = 5;
            this.rbZoom.Text = "__Zoom";
            // 
            // 
            // 
            this.rbZoom.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.rbZoom.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // biZoomAll
            // 
            this.biZoomAll.Image = ((System.Drawing.Image)(resources.GetObject("biZoomAll.Image")));
            this.biZoomAll.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.biZoomAll.Name = "biZoomAll";
            this.biZoomAll.SubItemsExpandWidth = 14;
            this.biZoomAll.Text = "_Zoom all";
            this.biZoomAll.Click += new System.EventHandler(this.biZoomAll_Click);
            // 
            // itemContainer2
            // 
            // 
            // 
            // 
            this.itemContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer2.Name = "itemContainer2";
            this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.biZoomIn,
            this.biZoomOut});
            // 
            // 
            // 
            this.itemContainer2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // biZoomIn
            // 
            this.biZoomIn.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("biZoomIn.Image")));
            this.biZoomIn.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.biZoomIn.Name = "biZoomIn";
            this.biZoomIn.Text = "__ZoomIn";
            this.biZoomIn.Click += new System.EventHandler(this.biZoomIn_Click);
            // 
            // biZoomOut
            // 
            this.biZoomOut.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("biZoomOut.Image")));
            this.biZoomOut.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.biZoomOut.Name = "biZoomOut";
            this.biZoomOut.Text = "__Zoom out";
            this.biZoomOut.Click += new System.EventHandler(this.biZoomOut_Click);
            // 
            // itemContainer12
            // 
            // 
            // 
            // 
            this.itemContainer12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer12.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer12.Name = "itemContainer12";
            this.itemContainer12.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.biZoomWindow,
            this.biCoordinateSystem});
            // 
            // 
            // 
            this.itemContainer12.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // biZoomWindow
            // 
            this.biZoomWindow.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biZoomWindow.Image = ((System.Drawing.Image)(resources.GetObject("biZoomWindow.Image")));
            this.biZoomWindow.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.biZoomWindow.Name = "biZoomWindow";
            this.biZoomWindow.Text = "Zoom window";
            this.biZoomWindow.Click += new System.EventHandler(this.biZoomWindow_Click);
            // 
            // biCoordinateSystem
            // 
            this.biCoordinateSystem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biCoordinateSystem.Image = global::HDialogs.Properties.Resources.Coordinate_system_16;
            this.biCoordinateSystem.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.biCoordinateSystem.Name = "biCoordinateSystem";
            this.biCoordinateSystem.Text = "__Show Coord System";
            this.biCoordinateSystem.Click += new System.EventHandler(this.biCoordinateSystem_Click);
            // 
            // rbDraw
            // 
            this.rbDraw.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.rbDraw.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.rbDraw.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbDraw.ContainerControlProcessDialogKey = true;
            this.rbDraw.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbDraw.DragDropSupport = true;
            this.rbDraw.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer6,
            this.itemContainer3});
            this.rbDraw.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.rbDraw.Location = new System.Drawing.Point(740, 0);
            this.rbDraw.Name = "rbDraw";
            this.rbDraw.Size = new System.Drawing.Size(205, 86);
            this.rbDraw.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbDraw.TabIndex = 7;
            this.rbDraw.Text = "__Drawing";
            // 
            // 
            // 
            this.rbDraw.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.rbDraw.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer6
            // 
            // 
            // 
            // 
            this.itemContainer6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer6.ItemSpacing = 0;
            this.itemContainer6.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer6.Name = "itemContainer6";
            this.itemContainer6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.biDrawLine,
            this.biDrawRectangle,
            this.biDrawCircle});
            // 
            // 
            // 
            this.itemContainer6.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // biDrawLine
            // 
            this.biDrawLine.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biDrawLine.Image = global::HDialogs.Properties.Resources.Line_16;
            this.biDrawLine.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.biDrawLine.Name = "biDrawLine";
            this.biDrawLine.SubItemsExpandWidth = 14;
            this.biDrawLine.Text = "__Draw line";
            this.biDrawLine.Click += new System.EventHandler(this.biDrawLine_Click);
            // 
            // biDrawRectangle
            // 
            this.biDrawRectangle.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biDrawRectangle.Image = global::HDialogs.Properties.Resources.Rectangle_16;
            this.biDrawRectangle.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.biDrawRectangle.Name = "biDrawRectangle";
            this.biDrawRectangle.SubItemsExpandWidth = 14;
            this.biDrawRectangle.Text = "__Draw rectangle";
            this.biDrawRectangle.Click += new System.EventHandler(this.biDrawRectangle_Click);
            // 
            // biDrawCircle
            // 
            this.biDrawCircle.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biDrawCircle.Image = global::HDialogs.Properties.Resources.Circle;
            this.biDrawCircle.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.biDrawCircle.Name = "biDrawCircle";
            this.biDrawCircle.Text = "__Draw circle";
            this.biDrawCircle.Click += new System.EventHandler(this.biDrawCircle_Click);
            // 
            // itemContainer3
            // 
            // 
            // 
            // 
            this.itemContainer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer3.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer3.Name = "itemContainer3";
            this.itemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.biDrawPolyline,
            this.biHatchMode,
            this.biFillet});
            // 
            // 
            // 
            this.itemContainer3.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // biDrawPolyline
            // 
            this.biDrawPolyline.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biDrawPolyline.Image = global::HDialogs.Properties.Resources.Polyline_16;
            this.biDrawPolyline.Name = "biDrawPolyline";
            this.biDrawPolyline.Text = "__Draw Polyline";
            this.biDrawPolyline.Click += new System.EventHandler(this.biDrawPolyline_Click);
            // 
            // biHatchMode
            // 
            this.biHatchMode.AutoExpandOnClick = true;
            this.biHatchMode.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biHatchMode.Image = global::HDialogs.Properties.Resources.icons8_wood_16_2_;
            this.biHatchMode.Name = "biHatchMode";
            this.biHatchMode.Text = "_Hatching";
            this.biHatchMode.OnPatternButtonClick += new System.EventHandler(this.biHatchMode_OnPatternButtonClick);
            this.biHatchMode.OnLoadHatchButtonClick += new System.EventHandler(this.biHatchMode_OnLoadHatchButtonClick);
            this.biHatchMode.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.biHatchMode_PopupOpen);
            this.biHatchMode.PopupClose += new System.EventHandler(this.biHatchMode_PopupClose);
            // 
            // biFillet
            // 
            this.biFillet.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biFillet.Image = global::HDialogs.Properties.Resources.icons8_quickdraw_16;
            this.biFillet.Name = "biFillet";
            this.biFillet.Text = "_Fillet";
            this.biFillet.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.biFillet_PopupOpen);
            this.biFillet.PopupClose += new System.EventHandler(this.biFillet_PopupClose);
            this.biFillet.Click += new System.EventHandler(this.biFillet_Click);
            this.biFillet.OnRadiusChanged += new HDialogs.CommonControls.FilletButton.RadiusChangedArgs(this.BiFillet_OnRadiusChanged);
            // 
            // rbModes
            // 
            this.rbModes.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.rbModes.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.rbModes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbModes.ContainerControlProcessDialogKey = true;
            this.rbModes.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbModes.DragDropSupport = true;
            this.rbModes.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer5,
            this.itemContainer9,
            this.itemContainer4});
            this.rbModes.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.rbModes.Location = new System.Drawing.Point(477, 0);
            this.rbModes.Name = "rbModes";
            this.rbModes.Size = new System.Drawing.Size(263, 86);
            this.rbModes.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbModes.TabIndex = 6;
            this.rbModes.Text = "__Modes";
            // 
            // 
            // 
            this.rbModes.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.rbModes.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer5
            // 
            // 
            // 
            // 
            this.itemContainer5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer5.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer5.Name = "itemContainer5";
            this.itemContainer5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer7,
            this.normalToolStripMenuItem,
            this.biSnapTools});
            // 
            // 
            // 
            this.itemContainer5.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer7
            // 
            // 
            // 
            // 
            this.itemContainer7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer7.Name = "itemContainer7";
            this.itemContainer7.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.biSnapMode});
            // 
            // 
            // 
            this.itemContainer7.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // biSnapMode
            // 
            this.biSnapMode.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biSnapMode.Image = global::HDialogs.Properties.Resources.SnapMode;
            this.biSnapMode.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.biSnapMode.Name = "biSnapMode";
            this.biSnapMode.SubItemsExpandWidth = 14;
            this.biSnapMode.Text = "__Snap mode";
            this.biSnapMode.Click += new System.EventHandler(this.biSnapMode_Click);
            // 
            // normalToolStripMenuItem
            // 
            this.normalToolStripMenuItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.normalToolStripMenuItem.Image = global::HDialogs.Properties.Resources.Length_16;
            this.normalToolStripMenuItem.Name = "normalToolStripMenuItem";
            this.normalToolStripMenuItem.Text = "__Normal";
            this.normalToolStripMenuItem.Click += new System.EventHandler(this.normalToolStripMenuItem_Click);
            // 
            // biSnapTools
            // 
            this.biSnapTools.AutoExpandOnClick = true;
            this.biSnapTools.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biSnapTools.Image = global::HDialogs.Properties.Resources.SnapTools_16;
            this.biSnapTools.Name = "biSnapTools";
            this.biSnapTools.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.biInsertSnapHorizontal,
            this.biInsertSnapVertical,
            this.biInsertPoint,
            this.biRemoveSnap,
            this.biContructionLines,
            this.biShowLines,
            this.biShowPoints});
            this.biSnapTools.Text = "__Snap Tools";
            this.biSnapTools.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.biSnapTools_PopupOpen);
            // 
            // biInsertSnapHorizontal
            // 
            this.biInsertSnapHorizontal.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biInsertSnapHorizontal.Image = global::HDialogs.Properties.Resources.AddHLines;
            this.biInsertSnapHorizontal.Name = "biInsertSnapHorizontal";
            this.biInsertSnapHorizontal.Text = "__Insert horizontal";
            this.biInsertSnapHorizontal.Click += new System.EventHandler(this.biInsertSnapHorizontal_Click);
            // 
            // biInsertSnapVertical
            // 
            this.biInsertSnapVertical.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biInsertSnapVertical.Image = global::HDialogs.Properties.Resources.AddVLines;
            this.biInsertSnapVertical.Name = "biInsertSnapVertical";
            this.biInsertSnapVertical.Text = "__Insert vertical";
            this.biInsertSnapVertical.Click += new System.EventHandler(this.biInsertSnapVertical_Click);
            // 
            // biInsertPoint
            // 
            this.biInsertPoint.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biInsertPoint.Image = global::HDialogs.Properties.Resources.AddPoints;
            this.biInsertPoint.Name = "biInsertPoint";
            this.biInsertPoint.Text = "__Insert point";
            this.biInsertPoint.Click += new System.EventHandler(this.biInsertPoint_Click);
            // 
            // biRemoveSnap
            // 
            this.biRemoveSnap.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biRemoveSnap.Image = global::HDialogs.Properties.Resources.RemoveSnap;
            this.biRemoveSnap.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.biRemoveSnap.Name = "biRemoveSnap";
            this.biRemoveSnap.Text = "__Remove";
            this.biRemoveSnap.Click += new System.EventHandler(this.biRemoveSnap_Click);
            // 
            // biContructionLines
            // 
            this.biContructionLines.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biContructionLines.Image = global::HDialogs.Properties.Resources.AddConstructionLines;
            this.biContructionLines.Name = "biContructionLines";
            this.biContructionLines.Text = "__Construction lines";
            this.biContructionLines.Click += new System.EventHandler(this.biContructionLines_Click);
            // 
            // biShowLines
            // 
            this.biShowLines.AutoCheckOnClick = true;
            this.biShowLines.Name = "biShowLines";
            this.biShowLines.Text = "Lines";
            this.biShowLines.Tooltip = "Show lines";
            this.biShowLines.CheckedChanged += new System.EventHandler(this.biShowLines_CheckedChanged);
            // 
            // biShowPoints
            // 
            this.biShowPoints.AutoCheckOnClick = true;
            this.biShowPoints.Name = "biShowPoints";
            this.biShowPoints.Text = "Points";
            this.biShowPoints.Tooltip = "Show points";
            this.biShowPoints.CheckedChanged += new System.EventHandler(this.biShowPoints_CheckedChanged);
            // 
            // itemContainer9
            // 
            // 
            // 
            // 
            this.itemContainer9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer9.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer9.Name = "itemContainer9";
            this.itemContainer9.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.biSelectionMode});
            // 
            // 
            // 
            this.itemContainer9.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // biSelectionMode
            // 
            this.biSelectionMode.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biSelectionMode.Checked = true;
            this.biSelectionMode.Image = ((System.Drawing.Image)(resources.GetObject("biSelectionMode.Image")));
            this.biSelectionMode.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.biSelectionMode.Name = "biSelectionMode";
            this.biSelectionMode.SubItemsExpandWidth = 14;
            this.biSelectionMode.Text = "Selection Mode";
            this.biSelectionMode.Click += new System.EventHandler(this.biSelectionMode_Click);
            // 
            // itemContainer4
            // 
            // 
            // 
            // 
            this.itemContainer4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer4.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer4.MinimumSize = new System.Drawing.Size(120, 0);
            this.itemContainer4.Name = "itemContainer4";
            this.itemContainer4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.biLayer,
            this.biAluminiumSheet});
            // 
            // 
            // 
            this.itemContainer4.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // biLayer
            // 
            this.biLayer.AutoCollapseOnClick = false;
            this.biLayer.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biLayer.Image = global::HDialogs.Properties.Resources.Layers;
            this.biLayer.Name = "biLayer";
            this.biLayer.Text = "Layers";
            this.biLayer.ChangLayerColor += new System.Action<Layer.HN_Layer>(this.BiLayer_ChangLayerColor);
            this.biLayer.LayerChange += new System.Action<Layer.HN_Layer>(this.biLayer_LayerChange);
            this.biLayer.LayerRemove += new System.EventHandler(this.biLayer_LayerRemove);
            this.biLayer.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.biLayer_PopupOpen);
            this.biLayer.PopupClose += new System.EventHandler(this.biLayer_PopupClose);
            this.biLayer.TextChanged += new System.EventHandler(this.biLayer_TextChanged);
            // 
            // biAluminiumSheet
            // 
            this.biAluminiumSheet.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biAluminiumSheet.Image = global::HDialogs.Properties.Resources.icons8_sheets_16;
            this.biAluminiumSheet.Name = "biAluminiumSheet";
            this.biAluminiumSheet.Text = "_Aluminium Sheet";
            this.biAluminiumSheet.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.biAluminiumSheet_PopupOpen);
            this.biAluminiumSheet.PopupClose += new System.EventHandler(this.biAluminiumSheet_PopupClose);
            this.biAluminiumSheet.Click += new System.EventHandler(this.biAluminiumSheet_Click);
            // 
            // rbOutput
            // 
            this.rbOutput.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.rbOutput.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.rbOutput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbOutput.ContainerControlProcessDialogKey = true;
            this.rbOutput.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbOutput.DragDropSupport = true;
            this.rbOutput.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.biPrint,
            this.itemContainer1});
            this.rbOutput.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.rbOutput.Location = new System.Drawing.Point(314, 0);
            this.rbOutput.Name = "rbOutput";
            this.rbOutput.Size = new System.Drawing.Size(163, 86);
            this.rbOutput.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbOutput.TabIndex = 3;
            this.rbOutput.Text = "__Output";
            // 
            // 
            // 
            this.rbOutput.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.rbOutput.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // biPrint
            // 
            this.biPrint.Image = ((System.Drawing.Image)(resources.GetObject("biPrint.Image")));
            this.biPrint.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.biPrint.Name = "biPrint";
            this.biPrint.SubItemsExpandWidth = 14;
            this.biPrint.Text = "__Print";
            this.biPrint.Tooltip = "Print";
            this.biPrint.Click += new System.EventHandler(this.biPrint_Click);
            // 
            // itemContainer1
            // 
            // 
            // 
            // 
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.biDwgParamters,
            this.biExportDwg,
            this.biExportDxf});
            // 
            // 
            // 
            this.itemContainer1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // biDwgParamters
            // 
            this.biDwgParamters.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biDwgParamters.Image = ((System.Drawing.Image)(resources.GetObject("biDwgParamters.Image")));
            this.biDwgParamters.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.biDwgParamters.Name = "biDwgParamters";
            this.biDwgParamters.Text = "__Dwg parameters";
            this.biDwgParamters.Tooltip = "DWG parameters";
            this.biDwgParamters.Click += new System.EventHandler(this.biDwgParamters_Click);
            // 
            // biExportDwg
            // 
            this.biExportDwg.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biExportDwg.Image = global::HDialogs.Properties.Resources.ExportDwg;
            this.biExportDwg.Name = "biExportDwg";
            this.biExportDwg.Text = "__Export Dwg";
            this.biExportDwg.Tooltip = "Export DWG";
            this.biExportDwg.Click += new System.EventHandler(this.biExportDwg_Click);
            // 
            // biExportDxf
            // 
            this.biExportDxf.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biExportDxf.Image = global::HDialogs.Properties.Resources.ExportDxf;
            this.biExportDxf.Name = "biExportDxf";
            this.biExportDxf.Text = "__Export Dxf";
            this.biExportDxf.Tooltip = "Export DXF";
            this.biExportDxf.Click += new System.EventHandler(this.biExportDxf_Click);
            // 
            // rbInsert
            // 
            this.rbInsert.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.rbInsert.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.rbInsert.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbInsert.ContainerControlProcessDialogKey = true;
            this.rbInsert.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbInsert.DragDropSupport = true;
            this.rbInsert.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer10});
            this.rbInsert.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.rbInsert.Location = new System.Drawing.Point(196, 0);
            this.rbInsert.Name = "rbInsert";
            this.rbInsert.Size = new System.Drawing.Size(118, 86);
            this.rbInsert.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbInsert.TabIndex = 2;
            this.rbInsert.Text = "__Insert";
            // 
            // 
            // 
            this.rbInsert.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.rbInsert.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer10
            // 
            // 
            // 
            // 
            this.itemContainer10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer10.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer10.Name = "itemContainer10";
            this.itemContainer10.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.biInsertImage,
            this.biInsertDxf,
            this.biInsertText});
            // 
            // 
            // 
            this.itemContainer10.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // biInsertImage
            // 
            this.biInsertImage.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biInsertImage.Image = global::HDialogs.Properties.Resources.Insert_image;
            this.biInsertImage.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.biInsertImage.Name = "biInsertImage";
            this.biInsertImage.SubItemsExpandWidth = 14;
            this.biInsertImage.Text = "__Insert image";
            this.biInsertImage.Tooltip = "Insert image";
            this.biInsertImage.Click += new System.EventHandler(this.biInsertImage_Click);
            // 
            // biInsertDxf
            // 
            this.biInsertDxf.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biInsertDxf.Image = global::HDialogs.Properties.Resources.Insert_DXF;
            this.biInsertDxf.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.biInsertDxf.Name = "biInsertDxf";
            this.biInsertDxf.SubItemsExpandWidth = 14;
            this.biInsertDxf.Text = "__Insert dxf";
            this.biInsertDxf.Tooltip = "Insert DxF";
            this.biInsertDxf.Click += new System.EventHandler(this.biInsertDxf_Click);
            // 
            // biInsertText
            // 
            this.biInsertText.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biInsertText.Image = global::HDialogs.Properties.Resources.Insert_text;
            this.biInsertText.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.biInsertText.Name = "biInsertText";
            this.biInsertText.Text = "__Insert text";
            this.biInsertText.Tooltip = "Insert text";
            this.biInsertText.Click += new System.EventHandler(this.biInsertText_Click);
            // 
            // rbActions
            // 
            this.rbActions.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.rbActions.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.rbActions.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbActions.ContainerControlProcessDialogKey = true;
            this.rbActions.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbActions.DragDropSupport = true;
            this.rbActions.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.biUndo,
            this.biRedo,
            this.biRemove,
            this.itemContainer8});
            this.rbActions.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.rbActions.Location = new System.Drawing.Point(3, 0);
            this.rbActions.Name = "rbActions";
            this.rbActions.Size = new System.Drawing.Size(193, 86);
            this.rbActions.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbActions.TabIndex = 0;
            this.rbActions.Text = "__Actions";
            // 
            // 
            // 
            this.rbActions.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.rbActions.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // biUndo
            // 
            this.biUndo.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biUndo.Image = ((System.Drawing.Image)(resources.GetObject("biUndo.Image")));
            this.biUndo.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.biUndo.Name = "biUndo";
            this.biUndo.SubItemsExpandWidth = 14;
            this.biUndo.Text = "__Undo";
            this.biUndo.Click += new System.EventHandler(this.biUndo_Click);
            // 
            // biRedo
            // 
            this.biRedo.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biRedo.Image = ((System.Drawing.Image)(resources.GetObject("biRedo.Image")));
            this.biRedo.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.biRedo.Name = "biRedo";
            this.biRedo.SubItemsExpandWidth = 14;
            this.biRedo.Text = "__Redo";
            this.biRedo.Click += new System.EventHandler(this.biRedo_Click);
            // 
            // biRemove
            // 
            this.biRemove.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biRemove.Image = ((System.Drawing.Image)(resources.GetObject("biRemove.Image")));
            this.biRemove.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.biRemove.Name = "biRemove";
            this.biRemove.SubItemsExpandWidth = 14;
            this.biRemove.Text = "__Remove";
            this.biRemove.Click += new System.EventHandler(this.biRemove_Click);
            // 
            // itemContainer8
            // 
            // 
            // 
            // 
            this.itemContainer8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer8.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer8.Name = "itemContainer8";
            this.itemContainer8.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.biCopy,
            this.biPaste,
            this.biCut});
            // 
            // 
            // 
            this.itemContainer8.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // biCopy
            // 
            this.biCopy.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biCopy.Image = ((System.Drawing.Image)(resources.GetObject("biCopy.Image")));
            this.biCopy.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.biCopy.Name = "biCopy";
            this.biCopy.SubItemsExpandWidth = 14;
            this.biCopy.Text = "Copy";
            this.biCopy.Click += new System.EventHandler(this.biCopy_Click);
            // 
            // biPaste
            // 
            this.biPaste.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biPaste.Image = ((System.Drawing.Image)(resources.GetObject("biPaste.Image")));
            this.biPaste.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.biPaste.Name = "biPaste";
            this.biPaste.SubItemsExpandWidth = 14;
            this.biPaste.Text = "Paste";
            this.biPaste.Click += new System.EventHandler(this.biPaste_Click);
            // 
            // biCut
            // 
            this.biCut.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biCut.Image = ((System.Drawing.Image)(resources.GetObject("biCut.Image")));
            this.biCut.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.biCut.Name = "biCut";
            this.biCut.SubItemsExpandWidth = 14;
            this.biCut.Text = "Cut";
            this.biCut.Click += new System.EventHandler(this.biCut_Click);
            // 
            // rtiDrawing
            // 
            this.rtiDrawing.Checked = true;
            this.rtiDrawing.Name = RIBBON_TAB_NAME_DRAWING;
            this.rtiDrawing.Panel = this.ribbonPanel2;
            this.rtiDrawing.Text = "__Drawing";
            // 
            // buttonItem1
            // 
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "buttonItem1";
            // 
            // qatCustomizeItem1
            // 
            this.qatCustomizeItem1.Name = "qatCustomizeItem1";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // Dlg_WU_DrawingEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.drawingRibbonControl);
            this.Controls.Add(this.statusStrip1);
            this.Name = "Dlg_WU_DrawingEditor";
            this.Size = new System.Drawing.Size(1350, 615);
            this.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.Dlg_WU_DrawingEditor_ControlRemoved);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tpProperties.ResumeLayout(false);
            this.tpDataTypes.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.drawingRibbonControl.ResumeLayout(false);
            this.drawingRibbonControl.PerformLayout();
            this.ribbonPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
        #endregion
    }
}
