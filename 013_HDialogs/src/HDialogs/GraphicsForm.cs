/*
 * Serves as the view for a drawing-generator presenter: it hosts a graphics viewer, a strip of
 * drawing tabs with a matching page tree, a property panel and ribbon buttons whose checked states
 * double as stored settings. SetPresenter must run before anything touches _presenter; it wires
 * the drawing-type and additional-article pickers to the presenter's controllers and creates the
 * edit-object plugin. Each added scene becomes one tab tagged with the scene and one tree node
 * tagged with that tab, inserted at the same index so both lists stay aligned. Selection
 * capabilities pushed in through SelectionWasChanged are held in fields and applied only when the
 * viewer's context menu opens. Opening that menu also rebuilds the plugin-supplied entries and
 * starts a 200 ms timer, which runs until the menu closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using HN_DrawingGeneratorPresenter = HDrawingGeneratorContainer.BRANEREN_DrawingGeneratorPresenter;
using System.Drawing;
using System.Windows.Forms;
using ScenePlugins;
using HGraphicsViewer;
using CoreHComp;
using HGeometries;
using System.Threading;
using Presentation.Winforms.Translation;
using HDrawHelpers;
using HDialogs.CommonControls;
using HDialogsControllers;
using HDialogsDataModels;
using UtilsDataModels;
using HDialogs.AluminiumSheet;
using System.Linq.Expressions;
using System.Diagnostics.Eventing.Reader;
using System.Timers;
using System.Runtime.InteropServices;
using Kernel.dotnet.Scripting.Evaluator;
using Kernel.dotnet;
using DevComponents.DotNetBar.Controls;

using Timer = System.Windows.Forms.Timer;

namespace HDialogs
{
    public partial class GraphicsForm : UserControl, HDrawingGeneratorContainer.BRANEREN_DrawingGeneratorView
    {
        private Keys lastKey;
        /// <summary>
        /// Capability flags written by SelectionWasChanged; TabMenu_Opened reads the remove, rotate
        /// and mirror flags to show or hide the matching context-menu items.
        /// </summary>
        private bool _canRemove;
        private bool _canGroup;
        private bool _canDisolveGroup;
        private bool _canRotate;
        private bool _canMirrorVertically;
        private bool _canMirrorHorizontally;
        private bool _isCut;
        /// <summary>
        /// These menu items are shared by every context menu that AddDrawing and AddDrawingOnIndex
        /// build. A WinForms ToolStripItem has a single owner, so adding them to a new strip moves
        /// them out of the previous one.
        /// </summary>
        private ToolStripMenuItem mnuZoomWindow;
        private ToolStripMenuItem mnuZoomAll;
        private ToolStripMenuItem mnuCalculator;
        private ToolStripMenuItem mnuInsertCrossSection;
        private ToolStripMenuItem mnuInsertView;
        private ToolStripMenuItem mnuInsertDXF;
        private ToolStripMenuItem mnuInsertText;
        private ToolStripMenuItem mnuInsertPartsList;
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
        /// <summary>
        /// Static timer, so it is shared by all instances of the control. TabMenu_Opened creates
        /// and starts it each time the viewer menu opens, and TabMenu_Closed stops it.
        /// </summary>
        private static System.Timers.Timer _graphicsViewerTimer;
        private static System.Timers.Timer _distanceModeMenuTimer;
        private static System.Timers.Timer _layerButtonTimer;
        private static System.Timers.Timer _hatchButtonTimer;
        private static System.Timers.Timer _filletButtonTimer;
        private static System.Timers.Timer _AluSheetButtonTimer;
        private static System.Timers.Timer _PrintButtonTimer;
        private static ContextMenuTimer _buttonMenuTimer;
        /// <summary>
        /// Assigned only in SetPresenter. TabMenu_Opened and the article-edit handler dereference
        /// it, so SetPresenter has to be called first.
        /// </summary>
        private HN_DrawingGeneratorPresenter _presenter;
        private bool isAtPagesContextMenuOpened;
        private HDialogs.Utils.SpliterDistanceManager _spliterDistanceManager;
        private bool _insertInProgress;
        private ScenePlugin _pluginToDeactivate;
        private LineDistancePlugin _lineDistancePlugin;
        private HatchPluginManaged _hatchPlugin;
        private EditSketchPlugin _sketchPlugin;
        private CreateCustomSnapPointPlugin _createCustomSnapPointPlugin;
        private MoveWithSnapPointsPlugin _moveWithSnapPointsPlugin;
        private EditObjectPlugin _editObjectPlugin;
        private DrawLinePlugin _drawLinePlugin;
        private DrawRectanglePlugin _drawRectanglePlugin;
        private DrawCirclePlugin _drawCirclePlugin;
        private DrawPolylinePlugin _drawPolylinePlugin;
        private ModificatorPlugin _modificatorPlugin;
        private SelectionPlugin _selectionPlugin;
        private SnapPlugin _snapPlugin;
        private SnapLineAndPointPlugin _snapLineAndPointPlugin;
        private FilletPlugin _filletPlugin;
        private DrawAluminiumSheetPlugin _aluminiumSheetPlugin;
        private bool _pluginsDuringUpdate;
        private HDialogs.Utils.CopyPasteTask _copyPasteTask;
        private bool _taskSelectionChanged;
        /// <summary>
        /// Set to true while a new tab and tree node are inserted in AddDrawing and
        /// AddDrawingOnIndex. It is reset before the new tab is selected, so that selection change
        /// is not masked.
        /// </summary>
        private bool _blockEvents;
        private System.ComponentModel.IContainer components;
        private HGraphicsViewer.HGraphicsViewerControl hGraphicsViewerControl;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ContextMenuStrip atPagesContextMenu;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel tssXCoord;
        private System.Windows.Forms.ToolStripStatusLabel tssYCoord;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.PropertyGrid propertyGrid;
        private System.Windows.Forms.ComboBox selectedTypes;
        private System.Windows.Forms.TabControl tbLeft;
        private System.Windows.Forms.TabPage tpProperties;
        private System.Windows.Forms.TabPage tpDataTypes;
        private Dlg_WU_DrawingTypePicker DrawingTypePicker;
        private System.Windows.Forms.ToolStripStatusLabel tsslMessage;
        private System.Windows.Forms.Panel panel2;
        private DevComponents.DotNetBar.RibbonPanel topRibbon;
        private DevComponents.DotNetBar.RibbonBar rbDraw;
        private DevComponents.DotNetBar.ItemContainer itemContainer6;
        private DevComponents.DotNetBar.ButtonItem biDrawLine;
        private DevComponents.DotNetBar.ButtonItem biDrawRectangle;
        private DevComponents.DotNetBar.ButtonItem biDrawCircle;
        private DevComponents.DotNetBar.RibbonBar rbModes;
        private DevComponents.DotNetBar.ButtonItem biSnapMode;
        private DevComponents.DotNetBar.RibbonBar rbZoom;
        private DevComponents.DotNetBar.ButtonItem biZoomAll;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.ButtonItem biInsertSnapHorizontal;
        private DevComponents.DotNetBar.ButtonItem biInsertSnapVertical;
        private DevComponents.DotNetBar.ButtonItem biInsertPoint;
        private DevComponents.DotNetBar.ButtonItem biRemoveSnap;
        private DevComponents.DotNetBar.ButtonItem biContructionLines;
        private DevComponents.DotNetBar.RibbonBar rbOutput;
        private DevComponents.DotNetBar.ButtonItem biPrint;
        private DevComponents.DotNetBar.ButtonItem biPrintRG;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.ButtonItem biDwgParamters;
        private DevComponents.DotNetBar.ButtonItem biExportDwg;
        private DevComponents.DotNetBar.ButtonItem biExportDxf;
        private DevComponents.DotNetBar.RibbonBar rbInsert;
        private DevComponents.DotNetBar.ButtonItem biInsertImage;
        private DevComponents.DotNetBar.ButtonItem biInsertDxf;
        private DevComponents.DotNetBar.ButtonItem biInsertText;
        private DevComponents.DotNetBar.RibbonBar rbActions;
        private DevComponents.DotNetBar.ButtonItem biUndo;
        private DevComponents.DotNetBar.ButtonItem biRedo;
        private DevComponents.DotNetBar.ButtonItem biRemove;
        private DevComponents.DotNetBar.ItemContainer itemContainer7;
        private DevComponents.DotNetBar.ButtonItem biInsertCS;
        private DevComponents.DotNetBar.ButtonItem biInsertView;
        private DevComponents.DotNetBar.ButtonItem biInsertPL;
        private DevComponents.DotNetBar.ItemContainer itemContainer8;
        private DevComponents.DotNetBar.ButtonItem biRenderMode;
        private DevComponents.DotNetBar.ItemContainer itemContainer9;
        private DevComponents.DotNetBar.ButtonItem biCopy;
        private DevComponents.DotNetBar.ButtonItem biPaste;
        private DevComponents.DotNetBar.ButtonItem biCut;
        private DevComponents.DotNetBar.ButtonItem biSelectionMode;
        private DevComponents.DotNetBar.ItemContainer itemContainer10;
        private DevComponents.DotNetBar.ButtonItem biShowLines;
        private DevComponents.DotNetBar.ButtonItem biShowPoints;
        private DevComponents.DotNetBar.ItemContainer itemContainer5;
        private DevComponents.DotNetBar.ButtonItem biZoomIn;
        private DevComponents.DotNetBar.ButtonItem biZoomOut;
        private DevComponents.DotNetBar.ButtonItem biZoomWindow;
        private HDialogs.CommonControls.DraggableTabControl mainTabStrip;
        private DevComponents.DotNetBar.SuperTabItem superTabItem1;
        private DevComponents.DotNetBar.ItemContainer itemContainer13;
        private System.Windows.Forms.TabPage tpPages;
        private DevComponents.DotNetBar.Validator.CustomValidator customValidator1;
        private System.Windows.Forms.TableLayoutPanel tlPagesMain;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private MelneRen.VelranexButton bNewPage;
        private DevComponents.AdvTree.AdvTree atPages;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private System.Windows.Forms.Label lPages;
        private System.Windows.Forms.Timer horibleTimerByFred;
        private System.Windows.Forms.ToolStripMenuItem contextMnAtPagesCopy;
        private System.Windows.Forms.ToolStripMenuItem contextMnAtPagesPaste;
        private DevComponents.DotNetBar.ItemContainer itemContainer12;
        private DevComponents.DotNetBar.ButtonItem biCoordinateSystem;
        private DevComponents.DotNetBar.ButtonItem biSnapTools;
        private System.Windows.Forms.TabPage tpAdditional;
        private HDialogs.CommonControls.Dlg_WU_AdditionalArticlesPicker dlg_WU_AdditionalArticlesPicker1;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        private DevComponents.DotNetBar.ButtonItem biDrawPolyline;
        private HDialogs.Hatch.HatchButton biHatchMode;
        private DevComponents.DotNetBar.ItemContainer icMode2;
        private HDialogs.CommonControls.FilletButton biFillet;
        private Layer.LayerButton biLayer;
        private DevComponents.DotNetBar.ButtonItem biLinearDistance;
        private HDialogs.AluminiumSheet.AluminiumSheetButton biAluminiumSheet;
        private System.Windows.Forms.ToolStripMenuItem contextMnAtPagesDelete;
        private System.Windows.Forms.ToolStripMenuItem contextMnAtPagesCut;
        private System.Windows.Forms.ToolStripMenuItem contextMnAtPagesInsert;

        /// <summary>
        /// Only records the flags and sets _taskSelectionChanged; no menu or button is updated
        /// here. Visibility changes take effect the next time the viewer's context menu opens.
        /// </summary>
        public void SelectionWasChanged(bool canRemove, bool canGroup, bool canDisolveGroup, bool canRotate, bool canMirrorVertically, bool canMirrorHorizontally)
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
        /// Order matters here. Each picker wrapper gets its controller before being bound to that
        /// controller's model, and the presenter is told to attach the picker views only after both
        /// wrappers are set up. The edit-object plugin is created last, because its constructor
        /// takes the presenter.
        /// </summary>
        public void SetPresenter(HN_DrawingGeneratorPresenter presenter)
        {
            _presenter = presenter;

            // The wrappers wrap the two picker controls already on the form rather than creating
            // new controls.
            var drawingTypePickerImpl = new Dlg_WU_DrawingTypePicker_Impl(DrawingTypePicker);
            var additionalTypePickerImpl = new Dlg_WU_AdditionalArticlesTypePicker_Impl(dlg_WU_AdditionalArticlesPicker1);
            // An edit request from the additional-articles picker reaches the presenter through
            // Dlg_WU_AdditionalArticlesPicker1_EditItem.
            dlg_WU_AdditionalArticlesPicker1.EditItem += Dlg_WU_AdditionalArticlesPicker1_EditItem;

            drawingTypePickerImpl.SetController(_presenter.GetDrawingPickerController());
            drawingTypePickerImpl.BindToModel(_presenter.GetDrawingPickerController().GetDrawingTypesModel());

            additionalTypePickerImpl.SetController(_presenter.GetAdditionalPickerController());
            additionalTypePickerImpl.BindToModel(_presenter.GetAdditionalPickerController().GetDrawingTypesModel());

            _presenter.SetDrawingTypePickerView();
            _presenter.SetAdditionalTypePickerView();

            // Subscribes to the plugin's active-state changes so the form can react when edit mode
            // turns on or off.
            _editObjectPlugin = new EditObjectPlugin(_presenter, true);
            _editObjectPlugin.OnActiveStateChanged += _editObjectPlugin_OnActiveStateChanged;
        }

        /// <summary>
        /// Passes the picked item to the presenter unchanged.
        /// </summary>
        private void Dlg_WU_AdditionalArticlesPicker1_EditItem(HN_AdditionalPickerItem item)
        {
            _presenter.EditAdditionalArticle(item);
        }
        /// <summary>
        /// Stores the mode only in the button's checked state (true means 3D). GetRenderMode reads
        /// it back from the same place.
        /// </summary>
        public void SetRenderMode(bool mode3d)
        {
            biRenderMode.Checked = mode3d;
        }
        public bool GetRenderMode()
        {
            return biRenderMode.Checked;
        }
        /// <summary>
        /// Unlike the render-mode and snap-mode setters, this one also pushes the value straight to
        /// the viewer, so the coordinate system shows or hides right away.
        /// </summary>
        public void SetCoordSystem(bool coordSystem)
        {
            biCoordinateSystem.Checked = coordSystem;
            hGraphicsViewerControl.ShowCoordinateSystem = biCoordinateSystem.Checked;
        }
        public bool GetCoordSystem()
        {
            return biCoordinateSystem.Checked;
        }

        /// <summary>
        /// Only the button's checked state changes; GetSnapMode returns whatever was last set here
        /// or toggled by the user.
        /// </summary>
        public void SetSnapMode(bool snapMode)
        {
            biSnapMode.Checked = snapMode;
        }

        public bool GetSnapMode()
        {
            return biSnapMode.Checked;
        }

        /// <summary>
        /// Appends a page for the scene and can make it the active tab. The tab's Tag holds the
        /// scene, and the tree node's Tag holds the tab, so a tree node leads to its scene through
        /// the tab.
        /// </summary>
        public void AddDrawing(HDrawingGeneratorContainer.HN_DrawingGeneratorScene scene, bool switchToNewScene)
        {
            _blockEvents = true;
            DevComponents.DotNetBar.SuperTabItem tabItem = new DevComponents.DotNetBar.SuperTabItem();
            tabItem.Text = scene.GetDrawingName();
            tabItem.DoubleClick += new System.EventHandler(this.superTabItem1_DoubleClick);
            tabItem.Tag = scene;

            // Inserting at the current count appends the tab. For example, with 2 tabs the new one
            // lands at index 2, and Nodes.Add below also puts its node at index 2, keeping tab and
            // node indices equal.
            int position = mainTabStrip.Tabs.Count;
            mainTabStrip.Tabs.Insert(position, tabItem);

            var node = new DevComponents.AdvTree.Node(tabItem.Text);
            node.Tag = tabItem;
            atPages.Nodes.Add(node);

            _blockEvents = false;

            // When the new tab is already the selected one, UpdateTab is called directly instead
            // of assigning SelectedTab again.
            if (switchToNewScene)
            {
                if (mainTabStrip.SelectedTab == tabItem)
                {
                    this.UpdateTab();
                }
                else
                {
                    mainTabStrip.SelectedTab = tabItem;
                    // Copying the tab index into the tree selection depends on tabs and nodes
                    // sharing the same order.
                    atPages.SelectedIndex = mainTabStrip.SelectedTabIndex;
                }
            }
            // Every added scene connects its own mouse, status and plugin events to the same form
            // handlers, so those handlers receive events from all scenes.
            scene.GetManageScene().OnMouseClickAction += this.OnMouseSceneClick;
            scene.GetManageScene().OnRightClickAction += this.OnRightSceneClick;
            scene.GetManageScene().OnMouseButtonUpAction += this.OnMouseButtonUp;
            scene.GetManageScene().OnStatusMessageChange += this.OnStatusMessageChange;
            scene.GetManageScene().OnPluginStatusChange += this.OnPluginStatusChange;

            // The viewer has one ContextMenuStrip, so each call builds a new strip and replaces
            // the previous one. The shared mnu items move into the newest strip.
            ContextMenuStrip tabMenu = new ContextMenuStrip();
            tabMenu.DropShadowEnabled = false;
            tabMenu.Items.AddRange(new ToolStripItem[] {
                mnuZoomWindow,mnuZoomAll,
                mnuCalculator, mnuInsertCrossSection, mnuInsertView, mnuInsertDXF, mnuInsertText,mnuInsertPartsList,mnuInsertImage,
                mnuRotateObject,mnuMirrorVerticallyObject,mnuMirrorHorizontallyObject,
                mnuInsertSnapPnt,mnuInsertVerticalSnapLines,mnuInsertHorizontalSnapLines,
                mnuDeleteSnapObjects,
                mnuDeleteObject,
                mnuAddSnapToObject,
                mnuRemoveSnap,
            });

            // AutoClose lets the menu close on its own when the user clicks elsewhere, which
            // raises Closed and so stops the timer.
            tabMenu.AutoClose = true;
            hGraphicsViewerControl.ContextMenuStrip = tabMenu;
            // Opened rebuilds the plugin entries and visibility each time; Closed stops the timer
            // that Opened starts.
            tabMenu.Opened += new EventHandler(TabMenu_Opened);
            tabMenu.Closed += new ToolStripDropDownClosedEventHandler(this.TabMenu_Closed);
        }
        /// <summary>
        /// Same as AddDrawing, but the tab and its node are inserted at dstIndx instead of
        /// appended. The same index must be valid in both mainTabStrip.Tabs and atPages.Nodes for
        /// them to stay aligned.
        /// </summary>
        public void AddDrawingOnIndex(HDrawingGeneratorContainer.HN_DrawingGeneratorScene scene, int dstIndx, bool switchToNewScene)
        {
            _blockEvents = true;
            DevComponents.DotNetBar.SuperTabItem tabItem = new DevComponents.DotNetBar.SuperTabItem();
            tabItem.Text = scene.GetDrawingName();
            tabItem.DoubleClick += new System.EventHandler(this.superTabItem1_DoubleClick);
            tabItem.Tag = scene;

            mainTabStrip.Tabs.Insert(dstIndx, tabItem);

            var node = new DevComponents.AdvTree.Node(tabItem.Text);
            node.Tag = tabItem;
            // Uses the same dstIndx as the tab insert, so node i still corresponds to tab i.
            atPages.Nodes.Insert(dstIndx, node);

            // Events are unblocked before selection so that switching to the new tab is handled
            // normally.
            _blockEvents = false;

            if (switchToNewScene)
            {
                if (mainTabStrip.SelectedTab == tabItem)
                {
                    this.UpdateTab();
                }
                else
                {
                    mainTabStrip.SelectedTab = tabItem;
                    atPages.SelectedIndex = mainTabStrip.SelectedTabIndex;
                }
            }
            scene.GetManageScene().OnMouseClickAction += this.OnMouseSceneClick;
            scene.GetManageScene().OnRightClickAction += this.OnRightSceneClick;
            scene.GetManageScene().OnMouseButtonUpAction += this.OnMouseButtonUp;
            scene.GetManageScene().OnStatusMessageChange += this.OnStatusMessageChange;
            scene.GetManageScene().OnPluginStatusChange += this.OnPluginStatusChange;

            // As in AddDrawing, this strip replaces the viewer's current menu and takes over the
            // shared items.
            ContextMenuStrip tabMenu = new ContextMenuStrip();
            tabMenu.DropShadowEnabled = false;
            tabMenu.Items.AddRange(new ToolStripItem[] {
                mnuZoomWindow,mnuZoomAll,
                mnuCalculator, mnuInsertCrossSection, mnuInsertView, mnuInsertDXF, mnuInsertText,mnuInsertPartsList,mnuInsertImage,
                mnuRotateObject,mnuMirrorVerticallyObject,mnuMirrorHorizontallyObject,
                mnuInsertSnapPnt,mnuInsertVerticalSnapLines,mnuInsertHorizontalSnapLines,
                mnuDeleteSnapObjects,
                mnuDeleteObject,
                mnuAddSnapToObject,
                mnuRemoveSnap,
            });

            tabMenu.AutoClose = true;
            hGraphicsViewerControl.ContextMenuStrip = tabMenu;
            tabMenu.Opened += new EventHandler(TabMenu_Opened);
            tabMenu.Closed += new ToolStripDropDownClosedEventHandler(this.TabMenu_Closed);
        }

        /// <summary>
        /// Win32 call that returns the handle of the window currently in the foreground.
        /// </summary>
        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        private static extern IntPtr GetForegroundWindow();

        /// <summary>
        /// Win32 call that returns the id of the thread that created a window and writes the owning
        /// process id to processId.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int GetWindowThreadProcessId(IntPtr handle, out int processId);
        /// <summary>
        /// Runs on every opening. The presenter adjusts item visibility first, then plugin items
        /// from the previous opening are dropped and rebuilt, then this form's flags overwrite the
        /// visibility of the remove, rotate and mirror items. Because those assignments come after
        /// the presenter call, they take precedence for those four items.
        /// </summary>
        private void TabMenu_Opened(object sender, EventArgs e)
        {
            _presenter.UpdatePopupMenuItemsVisibility();

            ContextMenuStrip menu = (ContextMenuStrip)sender;
            var menuItems = hGraphicsViewerControl.PluginManager.GetMenuItems();
            // Plugin items are created with Tag "Ext", and any item with a non-null Tag is removed
            // here. The loop runs backwards so RemoveAt does not shift items not yet visited. For
            // example, with [A, X(tag), Y(tag)], i=2 removes Y, i=1 removes X, and i=0 keeps A.
            for (int i = menu.Items.Count - 1; i >= 0; i--)
            {
                if (menu.Items[i].Tag != null)
                {
                    menu.Items.RemoveAt(i);
                }
            }

            // A null list from the plugin manager just means no extra items are added.
            if (menuItems != null)
            {
                foreach (IMenuItem menuItem in menuItems)
                {
                    // The text is looked up by translation code in the item's own dictionary, with
                    // Message passed as the second argument.
                    H_Translate translate = new H_Translate(menuItem.TranslationDictionary);
                    // The "Ext" tag marks the item as temporary, so the loop above removes it on
                    // the next opening.
                    ToolStripMenuItem item = new ToolStripMenuItem() { Text = translate.Get(menuItem.TranslationCode, menuItem.Message), ImageScaling = ToolStripItemImageScaling.None, Tag = "Ext" };
                    // Only these three icon names map to images; any other value leaves the item
                    // without an image.
                    switch (menuItem.Icon)
                    {
                        case "CreateGroup":
                            item.Image = Properties.Resources.GroupObjects;
                            break;
                        case "DissolveGroup":
                            item.Image = Properties.Resources.Ungroup;
                            break;
                        case "DisconnectGroup":
                            item.Image = Properties.Resources.Disconnect;
                            break;
                    }
                    // Since C# 5 each foreach iteration has its own menuItem variable, so each
                    // lambda invokes the Action of the item it was created for.
                    item.Click += (s, ev) => menuItem.Action.Invoke();
                    menu.Items.Add(item);
                }
            }

            mnuDeleteObject.Visible = _canRemove;
            mnuRotateObject.Visible = _canRotate;
            mnuMirrorVerticallyObject.Visible = _canMirrorVertically;
            mnuMirrorHorizontallyObject.Visible = _canMirrorHorizontally;
            // With no move-with-snap-points plugin, removing a snap point is never offered;
            // otherwise the plugin decides.
            if (_moveWithSnapPointsPlugin == null)
            {
                mnuRemoveSnap.Visible = false;
            }
            else
            {
                mnuRemoveSnap.Visible = _moveWithSnapPointsPlugin.CanRemoveSnapPoint();
            }
            // The add-snap item appears only while the presenter reports snap mode as active.
            mnuAddSnapToObject.Visible = _presenter.SnapModeActive();
            // The context-menu snap tools mirror the checked state of their ribbon counterparts,
            // so both show the same active tool.
            mnuInsertSnapPnt.Checked = biInsertPoint.Checked;
            mnuInsertVerticalSnapLines.Checked = biInsertSnapVertical.Checked;
            mnuInsertHorizontalSnapLines.Checked = biInsertSnapHorizontal.Checked;
            mnuDeleteSnapObjects.Checked = biRemoveSnap.Checked;

            // A new 200 ms System.Timers.Timer is created on each opening and assigned to the
            // static field. Without a SynchronizingObject, its Elapsed handler runs on a
            // thread-pool thread, not the UI thread.
            _graphicsViewerTimer = new System.Timers.Timer(200);
            _graphicsViewerTimer.Elapsed += GraphicsViewerTimer;
            _graphicsViewerTimer.Start();
        }
        /// <summary>
        /// Stops the timer created by the last opening. This relies on Opened having run first;
        /// otherwise the static field is still null.
        /// </summary>
        private void TabMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            _graphicsViewerTimer.Stop();
        }
    }
}
