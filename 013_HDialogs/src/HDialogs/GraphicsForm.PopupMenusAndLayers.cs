/*
 * Implements the drawing canvas's right-click menu items, drag-and-drop of picker items onto the
 * scene, the property grid with its type selector, the layer list events, and a set of ribbon
 * popups that close themselves when the pointer leaves them. Menu clicks and drops are passed to
 * _presenter together with a scene position. SetProperty fills selectedTypes and _allProperties,
 * and RefreshPropertyGrid then shows the objects of the chosen type. Each popup's PopupOpen
 * creates a System.Timers.Timer that fires every 200 ms. Its handler runs on the UI thread through
 * Invoke and closes the popup when the application is inactive or the cursor is outside a computed
 * box. The matching PopupClose stops that timer, so PopupOpen has to run before PopupClose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using HClipboard;
using HControls;
using HCSGraphicsDataModel;
using HDialogs.Dialogs;
using HDialogs.Forms;
using HDialogs.Properties;
using HDialogs.Utils;
using HDialogsDataModels;
using HDrawingGeneratorContainer;
using HGraphicsViewer;
using HGraphicsViewer.ScenePlugins;
using Kernel;
using MessageDialogControl;
using QuadTree;
using Snap;
using HGraphicsViewer.Item.Snap;
using HGraphicsViewer.Presenter;
using System.Threading;
using System.Xml.Linq;

namespace HDialogs
{
    /*
         ContextMenu is settled in GraphicsForm.cs,
         you can change is InitializeContextMenu() function.
         In this function if use Image='dxs', you should import image export it to dxs file and import Image in
      project
        */
    /// <summary>
    /// Actual interface of graphicsform to use in project.
    /// Use <see cref="BRANEREN_DrawingGeneratorView" /> to make modifications
    /// </summary>
    public partial class GraphicsForm : UserControl, BRANEREN_DrawingGeneratorView
    {
        /// <summary>
        /// Creates every menu item, keeps it in a field and attaches its Click handler.
        /// ImageScaling None draws each icon at its own pixel size instead of stretching it to the
        /// menu's image size.
        /// </summary>
        private void InitializeContextMenu()
        {
            mnuZoomWindow = new ToolStripMenuItem
            {
                Text = "Zoom window", Image = Resources.Zoom, ImageScaling = ToolStripItemImageScaling.None
            };
            mnuZoomAll = new ToolStripMenuItem
            {
                Text = "Zoom all", Image = Resources.Zoom_all, ImageScaling = ToolStripItemImageScaling.None
            };
            mnuCalculator = new ToolStripMenuItem
            {
                Text = "Calculator", Image = Resources.Calculator, ImageScaling = ToolStripItemImageScaling.None
            };
            mnuInsertCrossSection = new ToolStripMenuItem
            {
                Text = "Insert cross section",
                Image = Resources.Insert_cs,
                ImageScaling = ToolStripItemImageScaling.None
            };
            mnuInsertView = new ToolStripMenuItem
            {
                Text = "Insert view", Image = Resources.Insert_view, ImageScaling = ToolStripItemImageScaling.None
            };
            mnuInsertDXF = new ToolStripMenuItem
            {
                Text = "Insert DXF", Image = Resources.Insert_DXF, ImageScaling = ToolStripItemImageScaling.None
            };
            mnuInsertText = new ToolStripMenuItem
            {
                Text = "Insert text", Image = Resources.Add_List_16, ImageScaling = ToolStripItemImageScaling.None
            };
            mnuInsertPartsList = new ToolStripMenuItem
            {
                Text = "Insert parts list", Image = Resources.Insert_pl, ImageScaling = ToolStripItemImageScaling.None
            };
            mnuInsertImage = new ToolStripMenuItem
            {
                Text = "Insert image", Image = Resources.Insert_image, ImageScaling = ToolStripItemImageScaling.None
            };
            mnuRotateObject = new ToolStripMenuItem
            {
                Text = "Rotate 90", Image = Resources.Rotate_16, ImageScaling = ToolStripItemImageScaling.None
            };
            mnuMirrorVerticallyObject = new ToolStripMenuItem
            {
                Text = "Mirror Vertically",
                Image = Resources.flip_vertical_16,
                ImageScaling = ToolStripItemImageScaling.None
            };
            mnuMirrorHorizontallyObject = new ToolStripMenuItem
            {
                Text = "Mirror Horizontally",
                Image = Resources.flip_horizontal_16,
                ImageScaling = ToolStripItemImageScaling.None
            };
            mnuInsertSnapPnt = new ToolStripMenuItem
            {
                Text = "Insert Snap Points",
                Image = Resources.AddPoints,
                ImageScaling = ToolStripItemImageScaling.None
            };
            mnuInsertVerticalSnapLines = new ToolStripMenuItem
            {
                Text = "Insert Vertical Snap Lines",
                Image = Resources.AddVLines,
                ImageScaling = ToolStripItemImageScaling.None
            };
            mnuInsertHorizontalSnapLines = new ToolStripMenuItem
            {
                Text = "Insert Horizontal Snap Lines",
                Image = Resources.AddHLines,
                ImageScaling = ToolStripItemImageScaling.None
            };
            mnuDeleteSnapObjects = new ToolStripMenuItem
            {
                Text = "Delete Snap Points and Lines",
                Image = Resources.RemoveSnap,
                ImageScaling = ToolStripItemImageScaling.None
            };
            mnuDeleteObject = new ToolStripMenuItem
            {
                Text = "Delete", Image = Resources.Delete, ImageScaling = ToolStripItemImageScaling.None
            };

            // The lambdas read _presenter and _currentMouseScenePosition when the item is clicked,
            // not when the menu is built, so a command uses whatever scene position the field
            // holds at that moment.
            mnuZoomWindow.Click += (s, e) => { _presenter.CallZoomWindow(); };
            mnuZoomAll.Click += (s, e) => { _presenter.CallZoomAll(); };
            mnuCalculator.Click += (s, e) => { _presenter.CallCalculator(); };
            mnuInsertCrossSection.Click +=
                (s, e) => { _presenter.CallInsertCrossSection(_currentMouseScenePosition); };
            mnuInsertView.Click += (s, e) => { _presenter.CallInsertView(_currentMouseScenePosition); };
            mnuInsertDXF.Click += (s, e) => { _presenter.CallInsertDxf(_currentMouseScenePosition); };
            mnuInsertText.Click += (s, e) => { _presenter.CallInsertText(_currentMouseScenePosition); };
            mnuInsertPartsList.Click +=
                (s, e) => { _presenter.CallInsertPartsList(_currentMouseScenePosition); };
            // Unlike the other insert commands, this one passes the fixed scene point (0, 0)
            // instead of the mouse position.
            mnuInsertImage.Click += (s, e) => { _presenter.CallInsertImage(new PointF(0, 0)); };
            // These items forward to the bi…_Click handlers. The menu item is passed on as the
            // sender, together with its event args.
            mnuInsertSnapPnt.Click += (s, e) => { biSnapPoints_Click(s, e); };
            mnuInsertHorizontalSnapLines.Click += (s, e) => { biSnapHLines_Click(s, e); };
            mnuInsertVerticalSnapLines.Click += (s, e) => { biSnapVLines_Click(s, e); };
            mnuDeleteSnapObjects.Click += (s, e) => { biSnapRemove_Click(s, e); };
            mnuDeleteObject.Click += (s, e) => { biRemove_Click(s, e); };

            // Rotate and mirror take no position. They act on whatever object the presenter treats
            // as current.
            mnuRotateObject.Click += (s, e) => { _presenter.RotateObject(); };
            mnuMirrorVerticallyObject.Click += (s, e) => { _presenter.MirrorVertically(); };
            mnuMirrorHorizontallyObject.Click += (s, e) => { _presenter.MirrorHorizontally(); };

            //move point items

            mnuAddSnapToObject = new ToolStripMenuItem
            {
                Text = "_Create custom snap point",
                Image = Resources.AddPoints,
                ImageScaling = ToolStripItemImageScaling.None
            };
            // Does something only while the move-with-snap-points plugin is active. It turns that
            // plugin off, turns the create-custom-snap-point plugin on, and subscribes to its
            // OnActiveStateChanged. That handler ignores the active flag, so any state change of
            // the create plugin turns the move plugin back on.
            mnuAddSnapToObject.Click += (s, e) =>
            {
                if (_moveWithSnapPointsPlugin.IsActive())
                {
                    _moveWithSnapPointsPlugin.SetActive(false);
                    _createCustomSnapPointPlugin.SetActive(true);
                    _createCustomSnapPointPlugin.OnActiveStateChanged += (active, sender) =>
                    {
                        _moveWithSnapPointsPlugin.SetActive(true);
                    };
                }
            };

            mnuRemoveSnap = new ToolStripMenuItem
            {
                Text = "_Remove custom snap point",
                Image = Resources.RemoveSnap,
                ImageScaling = ToolStripItemImageScaling.None
            };
            // Removing a snap point is delegated to the move plugin. The null check skips the call
            // when that plugin has not been created.
            mnuRemoveSnap.Click += (s, e) =>
            {
                if (_moveWithSnapPointsPlugin != null)
                {
                    _moveWithSnapPointsPlugin.RemoveSelectedSnapPoint();
                }
            };
        }

        /// <summary>
        /// the event when dragging from platform into canvas, DragDrop is followed.
        /// </summary>
        private void GraphicsViewer_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts every drag as a copy without looking at the payload. GraphicsViewer_DragDrop
            // decides what the data is.
            e.Effect = DragDropEffects.Copy;
        }

        private void GraphicsViewer_DragDrop(object sender, DragEventArgs e)
        {
            // While returning form drag and drop on scene-->it refresh the scene
            HGraphicsViewerControl g = (HGraphicsViewerControl)sender;
            // GetData by type returns null when the dragged data is not that type. A null result
            // falls through to the HN_AdditionalPickerItem check. If neither type is present,
            // nothing is inserted.
            HN_DrawingPickerItem o = (HN_DrawingPickerItem)e.Data.GetData(typeof(HN_DrawingPickerItem));

            //on picker it append data type on vertex
            if (o != null)
            {
                // DragEventArgs X and Y are screen coordinates. PointToClient turns them into
                // control coordinates, and ConvertMouseToPosOnScene turns those into scene units
                // for the presenter.
                Point p = new Point(e.X, e.Y);
                p = g.PointToClient(p);
                PointF a = hGraphicsViewerControl.ConvertMouseToPosOnScene(p);
                _presenter.InsertDataType(o, new PointF(a.X, a.Y));
            }
            else
            {
                HN_AdditionalPickerItem r = (HN_AdditionalPickerItem)e.Data.GetData(
                    typeof(HN_AdditionalPickerItem));

                //on picker it append data type on vertex
                if (r != null)
                {
                    Point p = new Point(e.X, e.Y);
                    p = g.PointToClient(p);
                    PointF a = hGraphicsViewerControl.ConvertMouseToPosOnScene(p);
                    _presenter.InsertAdditionalType(r, new PointF(a.X, a.Y));
                }
            }
            // Textures are reloaded and the scene redrawn after every drop, including drops where
            // neither picker type was found.
            LoadTextures();
            hGraphicsViewerControl.RefreshScene();
        }

        private void biShowPoints_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox state becomes the show/hide flag. The refresh is needed so the change
            // appears at once.
            _presenter.CallShowHideSnapPoints(biShowPoints.Checked);
            hGraphicsViewerControl.RefreshScene();
        }

        private void biShowLines_CheckedChanged(object sender, EventArgs e)
        {
            _presenter.CallShowHideSnapLines(biShowLines.Checked);
            hGraphicsViewerControl.RefreshScene();
        }

        private void biDistanceModeStrip_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            // A new timer is created on every open and stored in the field that
            // biDistanceModeStrip_PopupClose stops. The interval is in milliseconds.
            _distanceModeMenuTimer = new System.Timers.Timer(200f);
            _distanceModeMenuTimer.Elapsed += DimensionStripMenuUpdate;
            _distanceModeMenuTimer.Start();
        }

        private void DimensionStripMenuUpdate(object sender, System.Timers.ElapsedEventArgs e)
        {
        }

        private void buttonItem_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            // ContextMenuTimer carries the ButtonItem whose popup opened. This lets the shared
            // handler buttonPopupUpdate know which popup to watch.
            _buttonMenuTimer = new ContextMenuTimer(200f);
            _buttonMenuTimer.Button = (ButtonItem)sender;
            _buttonMenuTimer.Elapsed += buttonPopupUpdate;
            _buttonMenuTimer.Start();
        }

        /// <summary>
        /// The sketch plugin is switched off and on again, then every plugin's enabled state is
        /// restored when focus leaves the viewer.
        /// </summary>
        private void hGraphicsViewerControl_Leave(object sender, EventArgs e)
        {
            //To see the sketch on the scene
            if (_sketchPlugin != null)
            {
                _sketchPlugin.SetActive(false);
                _sketchPlugin.SetActive(true);
            }

            hGraphicsViewerControl.PluginManager.RestorePluginsEnabled();
        }

        /// <summary>
        /// The work runs inside Invoke so that the popup and cursor are read on the UI thread
        /// rather than the timer thread. Each exit path stops the timer so it stops polling.
        /// </summary>
        private void buttonPopupUpdate(object sender, System.Timers.ElapsedEventArgs e)
        {
            ButtonItem b;
            this.Invoke((MethodInvoker)delegate
            {
                if (!this.IsHandleCreated)
                {
                    _buttonMenuTimer.Stop();
                    return;
                }
                b = _buttonMenuTimer.Button;
                if (b != null)
                {
                    // When another application has focus, the popup is closed and the timer
                    // stopped. The checks below still run on this tick.
                    if (!ApplicationIsActivated())
                    {
                        b.ClosePopup();
                        _buttonMenuTimer.Stop();
                    }
                    // A null PopupControl means there is no popup to measure. In that case the
                    // snap tools popup is closed and polling ends.
                    if (b.PopupControl == null)
                    {
                        biSnapTools.ClosePopup();
                        _buttonMenuTimer.Stop();
                        return;
                    }


                    // The cursor is measured against the popup's own client area. A negative Y
                    // means the cursor is above the popup, over the button. That is allowed up to
                    // the button's height. For example, with a button height of 22, p.Y = -10
                    // keeps the popup open, while p.Y = -30 closes biSnapTools. The X position is
                    // not checked in that case.
                    Point p = b.PopupControl.PointToClient(Cursor.Position);
                    //Not on Popup
                    if (p.Y < 0)
                    {
                        if (-p.Y > b.Size.Height)
                        {
                            biSnapTools.ClosePopup();
                            _buttonMenuTimer.Stop();
                            return;
                        }
                    }
                    else if (p.X < 0 || p.X > b.PopupControl.Width || p.Y > b.PopupControl.Height)
                    {
                        // Leaving the popup to the left, right or bottom closes this button's
                        // popup. Leaving it upward past the button, above, closes biSnapTools
                        // instead.
                        b.ClosePopup();
                        _buttonMenuTimer.Stop();
                    }
                }
            });
        }

        private void biDistanceModeStrip_PopupClose(object sender, EventArgs e)
        {
            // Stops the timer created by the most recent PopupOpen. The field is replaced on each
            // open.
            _distanceModeMenuTimer.Stop();
        }

        private void biCopy_Click(object sender, EventArgs e)
        {
            // When the page tab strip has focus, whole pages are copied. Otherwise the selected
            // scene object is copied.
            if (atPages.Focused)
            {
                CopyMultiplePages();
            }
            else
            {
                CopySelectedObject();
            }
        }

        private void biPaste_Click(object sender, EventArgs e)
        {
            // The lambda given to PasteMultiplePages chooses the paste kind. If the clipboard
            // holds data under the HN_ClipboardDrawingInformation key, tabs are pasted. Otherwise
            // a scene object is pasted and the scene redrawn.
            PasteMultiplePages(() =>
            {
                if (Clipboard.ContainsData(HN_ClipboardDrawingInformation.GetKey()))
                {
                    _presenter.PasteTabsFromClipboard(
                        Clipboard.GetData(HN_ClipboardDrawingInformation.GetKey()) as
                            HN_ClipboardDrawingInformation);
                }
                else
                {
                    PasteObject();
                    hGraphicsViewerControl.RefreshScene();
                }
            });
        }

        private void biCut_Click(object sender, EventArgs e)
        {
            // Copy has to come before remove, because the selected object must still exist to be
            // copied.
            CopySelectedObject();
            RemoveSelectedObject();
            hGraphicsViewerControl.RefreshScene();
        }

        private void biSelectionMode_Click(object sender, EventArgs e)
        {
            // Selection mode is entered by restoring the plugins' enabled state, not by enabling
            // one particular plugin.
            hGraphicsViewerControl.PluginManager.RestorePluginsEnabled();
        }

        private void RefreshPropertyGrid()
        {
            // Collects every property object whose name equals the selected type name. The grid
            // receives them as one array, so a PropertyGrid shows the properties they share. If
            // nothing is selected, the array is empty and the grid is cleared.
            List<HN_Property> asd = new List<HN_Property>();
            if (selectedTypes.SelectedIndex > -1)
            {
                string item = (string)selectedTypes.Items[selectedTypes.SelectedIndex];
                foreach (HN_Property a in _allProperties)
                {
                    if (a.GetPropertyName() == item)
                    {
                        asd.Add(a);
                    }
                }
            }
            propertyGrid.SelectedObjects = asd.ToArray();
            // The splitter is resized after every new selection so the labels fit the new set of
            // properties.
            PropertyGridHelper.AutoSizeSplitter(propertyGrid);
        }

        private void selectedTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 means no type is selected, so the grid is simply cleared.
            if (selectedTypes.SelectedIndex < 0)
            {
                propertyGrid.SelectedObject = null;
            }
            else
            {
                RefreshPropertyGrid();
            }
        }

        /// <summary>
        /// Used to set the properties in the propertygrid
        /// </summary>
        /// <param name="properties">properties to set</param>
        public void SetProperty(List<HN_Property> properties)
        {
            //Remove EventHandling of old Properties
            foreach (HN_Property item in propertyGrid.SelectedObjects)
            {
                // Unsubscribes from the objects the grid currently shows, which are those of the
                // selected type. This happens before the grid is given new objects, so edits to
                // the old selection stop reaching Property_PropertyChanged.
                HN_Property prop = (HN_Property)item;
                prop.PropertyChanged -= Property_PropertyChanged;
            }

            // Wenn Update aufgrund von Undo oder Redo kommt
            if (properties == null)
            {
                // The null input clears the list, the grid and the type selector together, leaving
                // nothing selected.
                _allProperties.Clear();
                propertyGrid.SelectedObject = null;
                selectedTypes.Items.Clear();
                return;
            }

            // Keeps the caller's list itself rather than a copy. RefreshPropertyGrid later reads
            // from it.
            _allProperties = properties;

            //Add new Properties
            foreach (HN_Property p in properties)
            {
                // Each distinct property name is added once, in order of first appearance. Every
                // object is subscribed, including objects of types not shown at the moment.
                if (!selectedTypes.Items.Contains(p.GetPropertyName()))
                {
                    selectedTypes.Items.Add(p.GetPropertyName());
                }
                p.PropertyChanged += Property_PropertyChanged;
            }


            // Names with no matching object are collected first and removed afterwards. This keeps
            // selectedTypes.Items from changing while it is being enumerated.
            List<string> markForDeleting = new List<string>();
            foreach (string item in selectedTypes.Items)
            {
                if (!_allProperties.Exists(x => x.GetPropertyName() == item))
                {
                    markForDeleting.Add(item);
                }
            }
            foreach (string s in markForDeleting)
            {
                selectedTypes.Items.Remove(s);
            }

            // Always moves the selection to the last type. If it is already last, setting
            // SelectedIndex would not raise SelectedIndexChanged, so the grid is refreshed
            // directly. For example, with Items ["View","Line"]: at index 1 the grid refreshes
            // directly, and at index 0 setting the index to 1 refreshes it through the event. With
            // no items, Count - 1 is -1, which matches an unselected list and gives an empty grid.
            if (selectedTypes.SelectedIndex == selectedTypes.Items.Count - 1)
            {
                RefreshPropertyGrid();
            }
            else
            {
                selectedTypes.SelectedIndex = selectedTypes.Items.Count - 1;
            }
        }

        public void DisableScene()
        {
            // Disabling the viewer control blocks mouse and keyboard input to the scene.
            hGraphicsViewerControl.Enabled = false;
        }

        // Triggered when changing Property inside PropertyGrid.
        private void Property_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Events from senders that are not HN_Property are ignored.
            HN_Property h = sender as HN_Property;
            if (h == null)
                return;

            // Title block changes reload textures whatever kind of property object sent them.
            if (e.PropertyName == "TitleBlock" || e.PropertyName == "TitleBlockFrame")
            {
                LoadTextures();
            }

            // For View objects, only the listed names, which affect what the view draws, trigger a
            // texture reload. Other View changes do not.
            if (h.GetPropertyName() == "View")
            {
                switch (e.PropertyName)
                {
                    case "Name":
                    case "Scale":
                    case "BottomTextHeight":
                    case "TopTextHeight":
                    case "ShowElevation":
                    case "ShowHandleHeight":
                    case "ShowFloorHeight":
                    case "CutSymbolHeight":
                    case "DimensionTextHeight":
                    case "ShowOpeningHeight":
                    case "ShowOpeningWidth":
                    case "ShowTotalOpeningWidth":
                    case "WithScale":
                    case "ShowEdgeId":
                    case "ShowNodeId":
                    case "ShowInfillId":
                        LoadTextures();
                        break;
                }
            }
        }

        private void BiLayer_ChangLayerColor(Layer.HN_Layer layer)
        {
            // The layer popup is closed before the modal color dialog opens. The layer color
            // changes only when the user confirms with OK. The using block disposes the dialog.
            biLayer.ClosePopup();
            using (ColorDialog dia = new ColorDialog())
            {
                if (dia.ShowDialog() == DialogResult.OK)
                {
                    layer.Color = dia.Color;
                }
            }
        }

        private void biLayer_LayerChange(Layer.HN_Layer obj)
        {
            // Only a layer whose Selected flag is set becomes the current layer of the scene on
            // the active tab. This relies on each tab's Tag holding an HN_DrawingGeneratorScene.
            if (obj.Selected)
            {
                HN_DrawingGeneratorScene a = (HN_DrawingGeneratorScene)mainTabStrip.SelectedTab.Tag;
                a.GetManageScene().SetLayer(obj);
            }

            // While biLayer updates its whole list, per-layer refreshes are skipped so a batch
            // does not redraw once per layer.
            if (!biLayer.WholeListUpdate)
            {
                hGraphicsViewerControl.RefreshScene();
            }
        }

        private void biLayer_LayerAdded(object sender, EventArgs e)
        {
            // After the scene is redrawn, the presenter is asked to add to the native data the
            // layers of the active tab's scene that are missing there.
            hGraphicsViewerControl.RefreshScene();
            HN_DrawingGeneratorScene a = (HN_DrawingGeneratorScene)mainTabStrip.SelectedTab.Tag;
            tsslMessage.Text = "Changed by Custom Event";
            _presenter.AppendMissingLayersToNative(a);
        }

        private void biLayer_LayerRemove(object sender, EventArgs e)
        {
            // Same as adding, but layers are removed from the native data. The property grid is
            // then redrawn so it stops showing stale layer values.
            hGraphicsViewerControl.RefreshScene();
            HN_DrawingGeneratorScene a = (HN_DrawingGeneratorScene)mainTabStrip.SelectedTab.Tag;
            tsslMessage.Text = "Changed by Custom Event";
            _presenter.RemoveLayersFromNative(a);
            propertyGrid.Refresh();
        }

        private void biLayer_TextChanged(object sender, EventArgs e)
        {
        }

        private void biLayer_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            // Starts 200 ms polling that closes the layer popup once the cursor leaves its area.
            // biLayer_PopupClose stops it.
            _layerButtonTimer = new System.Timers.Timer(200f);
            _layerButtonTimer.Elapsed += LayerStripMenuUpdate;
            _layerButtonTimer.Start();
        }

        private void LayerStripMenuUpdate(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Checks separately whether the application still has focus. The cursor box check
            // below runs on every tick anyway.
            if (!ApplicationIsActivated())
            {
                biLayer.Invoke((MethodInvoker)delegate { biLayer.ClosePopup(); });
            }

            biLayer.Invoke((MethodInvoker)delegate
            {
                // The box is measured in rbModes coordinates. X runs from width1 to width2 and Y
                // from 0 to height1. Example: with snap and selection widths of 60 each, width1 is
                // 120. With a PopupWidth of 200, width2 is 120 + 200 + 30 = 350. With three
                // heights of 22, height1 is 22 + 22 + 22 + 30 = 96. A cursor at (400, 50) closes
                // the popup.
                Point p = rbModes.PointToClient(Cursor.Position);
                int ButtonHeight = 30;
                int width1 = biSnapMode.Size.Width + biSelectionMode.Size.Width;
                int height1 = biLayer.Size.Height + biLayer.SubItems[0].Size.Height +
                              biLayer.SubItems[1].Size.Height + ButtonHeight;
                int width2 = width1 + biLayer.PopupWidth + ButtonHeight;
                if (p.X < width1 || p.X > width2 ||
                    p.Y > height1 || p.Y < 0)
                {
                    biLayer.ClosePopup();
                }
            });
        }

        private void biLayer_PopupClose(object sender, EventArgs e)
        {
            _layerButtonTimer.Stop();
        }

        private void biHatchMode_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            // Same polling pattern for the hatch popup. biHatchMode_PopupClose stops this timer.
            _hatchButtonTimer = new System.Timers.Timer(200f);
            _hatchButtonTimer.Elapsed += HatchStripMenuUpdate;
            _hatchButtonTimer.Start();
        }

        private void HatchStripMenuUpdate(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (!ApplicationIsActivated())
            {
                biHatchMode.Invoke((MethodInvoker)delegate { biHatchMode.ClosePopup(); });
            }

            biHatchMode.Invoke((MethodInvoker)delegate
            {
                // Unlike the other boxes, the lower Y limit here is biDrawPolyline's height, not
                // 0. Example: with a height1 of 22, a cursor at Y = 10 closes the popup even when
                // X is inside.
                Point p = rbDraw.PointToClient(Cursor.Position);
                //the Bar with same Height as biHatchMode
                int width1 = biDrawLine.Size.Width;
                int height1 = biDrawPolyline.Size.Height;
                //70 for the "_draw" Ribbon Panel title
                int ButtonHeight = 70;
                int height2 = biHatchMode.Size.Height + biHatchMode.PopupHeight() + ButtonHeight;

                int width2 = width1 + biHatchMode.PopupWidth;
                if (p.X < width1 || p.X > width2 ||
                    p.Y > height2 || p.Y < height1)
                {
                    biHatchMode.ClosePopup();
                }
            });
        }

        private void biHatchMode_PopupClose(object sender, EventArgs e)
        {
            _hatchButtonTimer.Stop();
        }

        private void biFillet_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            // Same polling pattern for the fillet popup, measured against rbDraw.
            _filletButtonTimer = new System.Timers.Timer(200f);
            _filletButtonTimer.Elapsed += FilletStripMenuUpdate;
            _filletButtonTimer.Start();
        }

        private void FilletStripMenuUpdate(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (!ApplicationIsActivated())
            {
                biFillet.Invoke((MethodInvoker)delegate { biFillet.ClosePopup(); });
            }

            biFillet.Invoke((MethodInvoker)delegate
            {
                // The box height is the button height plus a fixed 100 plus 30. With a 22-pixel
                // button, anything below Y = 152 closes the popup.
                Point p = rbDraw.PointToClient(Cursor.Position);
                int ButtonHeight = 30;
                int width1 = biDrawCircle.Size.Width;
                int height1 = biFillet.Size.Height + 100 + ButtonHeight;
                int width2 = width1 + biFillet.PopupWidth + ButtonHeight;
                if (p.X < width1 || p.X > width2 ||
                    p.Y > height1 || p.Y < 0)
                {
                    biFillet.ClosePopup();
                }
            });
        }

        private void biFillet_PopupClose(object sender, EventArgs e)
        {
            _filletButtonTimer.Stop();
        }

        private void biAluminiumSheet_Click(object sender, EventArgs e)
        {
            // The thickness and radius currently entered in the button are copied into the plugin
            // before it is toggled, so the plugin uses those values.
            _aluminiumSheetPlugin.SetThickness(biAluminiumSheet.GetThickness());
            _aluminiumSheetPlugin.setRadius(biAluminiumSheet.GetRadius());
            ActivateOrDeactivatePlugin(_aluminiumSheetPlugin);
        }

        private void biAluminiumSheet_PopupClose(object sender, EventArgs e)
        {
            _AluSheetButtonTimer.Stop();
        }

        private void AluminiumSheetMenuUpdate(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (!ApplicationIsActivated())
            {
                biAluminiumSheet.Invoke((MethodInvoker)delegate { biAluminiumSheet.ClosePopup(); });
            }

            biAluminiumSheet.Invoke((MethodInvoker)delegate
            {
                // The right edge uses the button's own width, not a popup width. With a width1 of
                // 120 and a button width of 80, width2 is 120 + 80 + 50 = 250.
                Point p = rbModes.PointToClient(Cursor.Position);
                int width1 = biSnapMode.Size.Width + biSelectionMode.Size.Width;
                int ButtonHeight = 50;
                int height1 = biAluminiumSheet.Size.Height + biAluminiumSheet.PopupHeight() + ButtonHeight;
                int width2 = width1 + biAluminiumSheet.Size.Width + ButtonHeight;
                if (p.X < width1 || p.X > width2 ||
                    p.Y > height1 || p.Y < 0)
                {
                    biAluminiumSheet.ClosePopup();
                }
            });
        }

        private void biAluminiumSheet_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            // The aluminium sheet popup is watched with the same 200 ms timer.
            // biAluminiumSheet_PopupClose stops it.
            _AluSheetButtonTimer = new System.Timers.Timer(200f);
            _AluSheetButtonTimer.Elapsed += AluminiumSheetMenuUpdate;
            _AluSheetButtonTimer.Start();
        }

        private void biPrint_PopupClose(object sender, EventArgs e)
        {
            _PrintButtonTimer.Stop();
        }

        private void PrintMenuUpdate(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (!ApplicationIsActivated())
            {
                biPrint.Invoke((MethodInvoker)delegate { biPrint.ClosePopup(); });
            }

            biPrint.Invoke((MethodInvoker)delegate
            {
                // The print popup's box starts at rbOutput's origin. It ends 50 pixels past the
                // button's width and 50 pixels below the button plus its first sub-item.
                Point p = rbOutput.PointToClient(Cursor.Position);
                int height1 = biPrint.Size.Height + biPrint.SubItems[0].Size.Height +
                              50;
                int width2 = biPrint.Size.Width + 50;
                if (p.X < 0 || p.X > width2 ||
                    p.Y > height1 || p.Y < 0)
                {
                    biPrint.ClosePopup();
                }
            });
        }

        private void biPrint_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            // Starts polling for the print popup. biPrint_PopupClose stops this timer.
            _PrintButtonTimer = new System.Timers.Timer(200f);
            _PrintButtonTimer.Elapsed += PrintMenuUpdate;
            _PrintButtonTimer.Start();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only on an explicit Dispose, not during
            // finalization. The base class is always called so it can release the control's own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
