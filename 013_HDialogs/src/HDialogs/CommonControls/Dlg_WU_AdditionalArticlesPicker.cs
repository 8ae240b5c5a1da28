/*
 * Hosts a scene preview above a grid of additional articles and keeps the bound model's selected
 * item in step with the grid. BindToModel must run before selection, preview or zoom calls,
 * because those read _model and its scene, and SetItemListForAdditional must run before painting
 * and formatting, because it gives the columns the names those handlers look for. A left press on
 * the grid or the preview starts a copy drag of the selected item, and a double click raises
 * EditItem. ShowChoosingMenu pops up a menu and polls the cursor every 200 ms to decide whether to
 * close it.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using System.Linq;
using System;
using System.Timers;
using System.Diagnostics;
using HDialogsDataModels;
using Presentation.Winforms.Translation;

namespace HDialogs.CommonControls {
    public partial class Dlg_WU_AdditionalArticlesPicker : UserControl {

        private HN_DrawingTypesModel _model;
        /// <summary>
        /// Menu last passed to ShowChoosingMenu; CStripMenuUpdate measures the cursor against it.
        /// </summary>
        private ContextMenuStrip _choosingMenu;
        /// <summary>
        /// Static, so one polling timer is shared by every instance of this control.
        /// </summary>
        private static System.Timers.Timer _timer;
        private List<TreeNode> _fieldsTreeCache;
        H_Translate _translate;

        public delegate void OpenAdditionalItemDialog(HN_AdditionalPickerItem item);
        /// <summary>
        /// Raised on double click with the selected row's item, before the model's selection is
        /// updated.
        /// </summary>
        public event OpenAdditionalItemDialog EditItem;

        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll", SetLastError = true)]
        private static extern Int32 GetWindowThreadProcessId(IntPtr hWnd, out Int32 lpdwProcessId);

        public Dlg_WU_AdditionalArticlesPicker() {
            _translate = new H_Translate("CADMODULE");
            InitializeComponent();
            _fieldsTreeCache = new List<TreeNode>();
            Translation(_translate);
        }

        private void Translation(H_Translate translate) {
            // Column 0 is the icon column and keeps its empty header, so only columns 1 to 5 are
            // translated; this runs after InitializeComponent because the columns exist only then.
            this.dataGridViewAddArticles.Columns[1].HeaderText = translate.Get((int)eTranslation.WUAdditionalArticlesPickerNumbIndex, "Num.");
            this.dataGridViewAddArticles.Columns[2].HeaderText = translate.Get((int)eTranslation.WUAdditionalArticlesPickerDescIndex, "Descr.");
            this.dataGridViewAddArticles.Columns[3].HeaderText = translate.Get((int)eTranslation.WUAdditionalArticlesPickerQtyIndex, "Qty");
            this.dataGridViewAddArticles.Columns[4].HeaderText = translate.Get((int)eTranslation.WUAdditionalArticlesPickerRemarkIndex, "Remark");
            this.dataGridViewAddArticles.Columns[5].HeaderText = translate.Get((int)eTranslation.WUAdditionalArticlesPickerColorIndex, "Color");
        }

        public void ShowChoosingMenu(ContextMenuStrip popupMenu) {
            _choosingMenu = popupMenu;
            // Each call adds another Closed handler to the given menu; any of them stops the
            // current timer.
            _choosingMenu.Closed += (s, e) => { _timer?.Stop(); };
            _choosingMenu.DropShadowEnabled = false;
            _choosingMenu.Show(System.Windows.Forms.Cursor.Position);
            // System.Timers.Timer raises Elapsed on a pool thread, which is why CStripMenuUpdate
            // marshals its work through Invoke.
            _timer = new System.Timers.Timer(200);
            _timer.Elapsed += CStripMenuUpdate;
            _timer.Start();
        }

        private static bool ApplicationIsActivated() {
            IntPtr activatedHandle = GetForegroundWindow();
            if (activatedHandle == IntPtr.Zero)
            {
                return false;       // No window is currently activated
            }

            int procId = Process.GetCurrentProcess().Id;
            int activeProcId;
            // Compares the process owning the foreground window with this process, so a window of
            // this process in front counts as activated.
            GetWindowThreadProcessId(activatedHandle, out activeProcId);

            return activeProcId == procId;
        }

        /// <summary>
        /// Requires BindToModel first. With MultiSelect off, selecting a row clears the others, so
        /// if several rows equal the item, the last one stays selected and is the one left in the
        /// model.
        /// </summary>
        public void SetCurrentAdditionalArticle(HN_AdditionalPickerItem item) {
            foreach (DataGridViewRow row in dataGridViewAddArticles.Rows) {
                HN_AdditionalPickerItem hnAdditionalPickerItem = (HN_AdditionalPickerItem)row.DataBoundItem;
                if (hnAdditionalPickerItem.Equals(item)) {
                    _model.SelectedAdditionalItem = hnAdditionalPickerItem;
                    row.Selected = true;
                }
            }
        }

        private void CStripMenuUpdate(object sender, ElapsedEventArgs e) {
            this.Invoke((MethodInvoker)(() => {
                //Check whether mouse has left the menu area
                var position = _choosingMenu.PointToClient(System.Windows.Forms.Cursor.Position);
                // Allows a 10-pixel margin: a cursor at X = -11 relative to the menu counts as
                // outside, X = -10 does not. The far edges are measured against this control's
                // size.
                if (position.X < -10 || position.Y < -10 || position.X + 10 > this.Width || position.Y + 10 > this.Height) {

                    // When another application is in front, the menu is hidden at once; otherwise
                    // it is hidden only when the cursor is also outside this control.
                    if (!ApplicationIsActivated())
                    {
                        HideChoosingMenu();
                    } else
                    {
                        position = PointToClient(System.Windows.Forms.Cursor.Position);
                        if (position.X < 0 || position.Y < 0 || position.X > this.Width || position.Y > this.Height)
                        {
                            HideChoosingMenu();
                        }
                    }
                }
            }));
        }

        public void HideChoosingMenu() {
        }

        public void MouseAction() {
        }

        /// <summary>
        /// Disposes the preview viewer; the control must not show or zoom a scene afterwards.
        /// </summary>
        public void ReleaseScene() {
            gvPreview.Dispose();
        }

        private void StartDrag() {
            if (dataGridViewAddArticles.SelectedRows.Count == 0) {
                return;
            }
            HN_AdditionalPickerItem item = (HN_AdditionalPickerItem)dataGridViewAddArticles.SelectedRows[0].DataBoundItem;
            // DoDragDrop returns only when the drag ends; the payload is the data item itself,
            // offered as a copy.
            DoDragDrop(item, DragDropEffects.Copy);
        }

        public void BindToModel(HN_DrawingTypesModel model) {
            _model = model;
            // Hands the model's scene to the viewer, then routes three scene mouse events to
            // MouseAction; calling this twice subscribes the handlers twice.
            gvPreview.SetScene(_model.GetScene());
            _model.GetScene().OnMouseClickAction += new Action(MouseAction);
            _model.GetScene().OnRightClickAction += new Action(MouseAction);
            _model.GetScene().OnMouseButtonUpAction += new Action(MouseAction);

            List<HN_DataType> dat = model.GetDataTypes();
            BindingSource bsource = new BindingSource();
            bsource.DataSource = dat;
        }

        public ImageList getImageList() {
            return imageList1;
        }

        private void gvPreview_MouseDown(object sender, MouseEventArgs e) {
            StartDrag();

        }

        public void ZoomAllOnScene() {
            // Textures are loaded from the scene before ZoomAll so the fitted view includes them.
            gvPreview.LoadTextures(_model.GetScene());
            gvPreview.ZoomAll();
        }

        public void SetItemListForAdditional(BindingList<HN_AdditionalPickerItem> items) {
            // AutoGenerateColumns is off, so only the designer columns show, and each gets its
            // bound property below.
            this.dataGridViewAddArticles.DataSource = items;

            this.Number.DataPropertyName = "Number";
            this.Number.Name = "Number";

            this.Description.DataPropertyName = "Description";
            this.Description.Name = "Description";

            this.Quantity.DataPropertyName = "Quantity";
            this.Quantity.Name = "Quantity";

            this.AdditionalRemark.DataPropertyName = "Information";
            this.AdditionalRemark.Name = "Info";

            // Renaming this column "T" is what lets CellPainting find it; no other column name
            // here contains a capital T.
            this.Image.DataPropertyName = "ImgNr";
            this.Image.Name = "T";

            // Bound to an object, not text; CellFormatting turns it into a display string.
            this.AdditionalColor.DataPropertyName = "SurfaceFinish";
            this.AdditionalColor.Name = "Color";
        }

        private void dataGridViewAddArticles_SelectionChanged(object sender, EventArgs e) {
            if (dataGridViewAddArticles.SelectedRows.Count != 0) {
                DataGridViewRow row = dataGridViewAddArticles.SelectedRows[0];

                HN_AdditionalPickerItem addPickerItem = (HN_AdditionalPickerItem)dataGridViewAddArticles.SelectedRows[0].DataBoundItem;
                _model.SelectedAdditionalItem = addPickerItem;
            }
            // Refreshes even when nothing is selected, so the preview redraws after the selection
            // is cleared.
            gvPreview.RefreshScene();
        }

        private void dataGridViewAddArticles_MouseDoubleClick(object sender, MouseEventArgs e) {
            if (dataGridViewAddArticles.SelectedRows.Count != 0) {
                DataGridViewRow row = dataGridViewAddArticles.SelectedRows[0];

                HN_AdditionalPickerItem addPickerItem = (HN_AdditionalPickerItem)dataGridViewAddArticles.SelectedRows[0].DataBoundItem;

                EditItem?.Invoke(addPickerItem);

                _model.SelectedAdditionalItem = addPickerItem;
            }
        }

        private void dataGridViewAddArticles_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) {
            // Clicks < 2 keeps the second press of a double click from starting a drag, so
            // MouseDoubleClick can still fire.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.Button == System.Windows.Forms.MouseButtons.Left && e.Clicks < 2) {
                // select the cell (usually done automatically, but not in this case because the cell  
                // is selected at the beginning of this event sequence).  
                if(!dataGridViewAddArticles.Rows[e.RowIndex].Selected) {
                    // Setting CurrentCell selects the whole row under FullRowSelect, so StartDrag
                    // reads the clicked row from SelectedRows.
                    dataGridViewAddArticles.CurrentCell = dataGridViewAddArticles[e.ColumnIndex, e.RowIndex];
                }
                StartDrag();
            }
        }

        private void dataGridViewAddArticles_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            if (e.RowIndex > -1 && e.ColumnIndex > -1) {
                Image img = null;
                if (dataGridViewAddArticles.Columns[e.ColumnIndex].Name.Contains("T")) {
                    // The cell value is the article type as a number; it is compared as text with
                    // the enum's integer value to pick the icon.
                    if (e.Value.ToString().Equals(((int)eE_AdditionalPickerArticleType.PIECEART).ToString())) {
                        img = imageList1.Images[(int)eE_AdditionalPickerImgIndex.PIECEARTIMG];
                    }
                    else if (e.Value.ToString().Equals(((int)eE_AdditionalPickerArticleType.LANGARTIKEL).ToString())) {
                        img = imageList1.Images[(int)eE_AdditionalPickerImgIndex.LANGARTIKELIMG];
                    }
                    // If the image is present, draw it  
                    if (img != null) {
                        System.Drawing.SolidBrush gridBrush = new System.Drawing.SolidBrush(this.dataGridViewAddArticles.GridColor);
                        System.Drawing.Pen pen = new System.Drawing.Pen(gridBrush);
                        System.Drawing.SolidBrush cellBackground = new System.Drawing.SolidBrush(e.CellStyle.BackColor);

                        // Fills the background and draws the one-pixel bottom divider by hand,
                        // then the icon at the cell's top-left corner.
                        e.Graphics.FillRectangle(cellBackground, e.CellBounds);
                        // draw the bottom border
                        e.Graphics.DrawLine(pen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                        e.Graphics.DrawImage(img, new System.Drawing.Point(e.CellBounds.Location.X, e.CellBounds.Location.Y));
                        dataGridViewAddArticles.Rows[e.RowIndex].Cells["T"].ReadOnly = true;
                    }
                    // Handled stops the grid from painting its default content, so the raw type
                    // number is never drawn as text.
                    e.Handled = true;
                }
            }
        }

        private void dataGridViewAddArticles_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            if (e.RowIndex > -1 && e.ColumnIndex > -1) {
                if (dataGridViewAddArticles.Columns[e.ColumnIndex].Name.Contains("Color")) {
                    HN_DbIdExpressionModel surfaceId = (HN_DbIdExpressionModel)e.Value;
                    // Shows the prefix name and code joined by a backslash, e.g. prefix name "A"
                    // and code "12" give "A\12".
                    e.Value = surfaceId.Prefix.Name + @"\" + surfaceId.Code;
                }
            }
        }
    }
}
