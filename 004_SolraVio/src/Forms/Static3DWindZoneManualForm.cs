/*
 * Lists the wind zones that touch one covering face in a custom list box, and raises
 * SelectedItemChanged when the first selected zone changes. Each row's apply and show-linked
 * actions are forwarded through this control's own events. Init must run before adding zones,
 * setting SelectedZone or refreshing links, since those use the list, model and wireframe it
 * stores.
 */
using Framework3D.Static3D;
using Kernel.dotnet;
using Kernel.dotnet.Wireframe;
using Presentation.Winforms;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SolraVio.Forms {
    public class Static3DWindZoneManualForm : UserControl {
        private Static3DWindZoneBindableList _items;
        private Presentation.Winforms.ListBox lbZones;
        private Static3DModel _model;
        private WireframeModel _wireframe;
        private WireframeCoveringFace _coveringFace;
        private Static3DWindZoneResult _selectedZone;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The setter never writes _selectedZone itself; the field changes only when the list's
        /// selection event reaches LbZones_SelectedItemsChanged. Zones not in the current list are
        /// ignored.
        /// </summary>
        public Static3DWindZoneResult SelectedZone {
            get => _selectedZone;
            set {
                if (_items.Contains(value)) {
                    lbZones.SelectObjectItem(value, true);
                }
            }
        }

        public event Action<Static3DWindZoneResult> SelectedItemChanged;
        public event Action<Static3DWindZoneResult> SelectedItemApply;
        public event Action<Static3DWindZoneResult> OnShowLinked;

        public Static3DWindZoneManualForm() {
            InitializeComponent();
            // The factory produces WindZoneItem rows, which every cast in this class relies on.
            lbZones = new Presentation.Winforms.ListBox {
                AddButtonVisible = false,
                AutoSize = true,
                BackColor = SystemColors.Window,
                BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle,
                CheckBoxVisible = false,
                Dock = DockStyle.Fill,
                Factory = new ListBoxItemFactory<WindZoneItem>(),
                Location = new Point(0, 0),
                Margin = new Padding(4),
                MousedItem = null,
                MultiSelection = true,
                Name = "lbZones",
                Objects = null,
                Size = new Size(196, 329),
                TabIndex = 1
            };

            this.lbZones.AddItemClick += new EventHandler(this.LbZones_AddItemClick);
            this.lbZones.SelectedItemsChanged += this.LbZones_SelectedItemsChanged;
            this.Controls.Add(this.lbZones);
        }

        private void LbZones_AddItemClick(object sender, EventArgs e) {
            // The new zone covers every covering face of the wireframe, and it is stored in both
            // the model and the bound list.
            var windZoneResult = new Static3DWindZoneResult("TEST", 500, 21, 1, _wireframe.CoveringFaces.ToList());
            _model.AddManualZone(windZoneResult);
            _items.Add(windZoneResult);

            // The row for the zone just added is taken to be the last one in the list.
            var item = lbZones.ListBoxItems[lbZones.ListBoxItems.Count - 1] as WindZoneItem;
            item.BtApplyEnabled = true;
            item.IconVisible = true;
            item.OnApply += (z) => { SelectedItemApply?.Invoke(z); };
            item.OnShowLinked += (z) => { OnShowLinked?.Invoke(z); };
            this.Invalidate();
        }

        public void Init(Static3DModel model, WireframeModel wireframe, WireframeCoveringFace face) {
            _model = model;
            _wireframe = wireframe;
            _coveringFace = face;
            // Only zones whose Faces include the current face are listed; assigning Objects gives
            // new rows, so handlers are attached again on each Init.
            _items = new Static3DWindZoneBindableList(model.WindLoadZones.Where(x => x.Faces.Contains(_coveringFace)));
            lbZones.Objects = _items;
            foreach (var li in this.lbZones.ListBoxItems) {
                var item = li as WindZoneItem;
                item.BtApplyEnabled = true;
                item.IconVisible = true;
                item.OnApply += (z) => { SelectedItemApply?.Invoke(z); };
                item.OnShowLinked += (z) => { OnShowLinked?.Invoke(z); };
            }
        }

        public void UpdateZoneItemsLinks() {
            foreach (var li in this.lbZones.ListBoxItems) {
                var item = li as WindZoneItem;
                // A zone counts as linked when any wireframe face names it through a WindZone
                // value equal to its FullName.
                item.IsLinked = _wireframe.Faces.Any(x => x.WindZone == item.WindZone.FullName);
            }
        }

        private void LbZones_SelectedItemsChanged() {
            // Although several rows may be selected, only the first one is reported.
            var item = lbZones.SelectedItem.FirstOrDefault() as WindZoneItem;
            var newSelection = item != null ? item.WindZone : null;
            // The event fires only when the selection changes to a different object, so selecting
            // the same zone again raises nothing.
            if (!ReferenceEquals(_selectedZone, newSelection)) {
                _selectedZone = newSelection;
                SelectedItemChanged?.Invoke(_selectedZone);
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // Static3DWindZoneManualForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "Static3DWindZoneManualForm";
            this.Size = new Size(253, 550);
            this.ResumeLayout(false);
        }
    } 
} 
