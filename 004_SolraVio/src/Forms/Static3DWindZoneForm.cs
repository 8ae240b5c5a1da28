/*
 * A side-panel control that hosts two alternative zone panels, a manual list and a building
 * visualization, in its middle area, with a zone preview drawing below them. Init must run before
 * SetMode or any selection event, because it stores the model, tool and serializer those use, and
 * it ends by switching to manual mode. A selection change in either panel redraws the preview. A
 * click on a zone in the preview selects the matching generated zone in whichever panel is
 * visible, with _selectionUpdate muting the echo. Double-clicking the preview moves it into a
 * floating window, and closing that window docks it back.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Framework3D.Static3D;
using SolraVio.Tools;
using Kernel.dotnet.Wireframe;
using Presentation.Winforms.Translation;

namespace SolraVio.Forms {
    public class Static3DWindZoneForm : UserControl {
        private Static3DModel _model;
        private WireframeModel _wireframe;
        private Kernel.dotnet.Wireframe.WireframeCoveringFace _coveringFace;
        private WindZoneTool _tool;
        private WindLoad.H_WindLoadResultSerializerWrapper _serializer;
        /// <summary>
        /// True only while Preview_ZoneClick pushes a zone into a panel, so any SelectedItemChanged
        /// raised meanwhile does not redraw the preview.
        /// </summary>
        private bool _selectionUpdate;
        /// <summary>
        /// Read from the serializer in Init; while true, the preview is never initialized or
        /// redrawn.
        /// </summary>
        private bool _manualSettings;

        private System.ComponentModel.IContainer components = null;
        private Panel pTop;
        private Panel pBottom;
        private Panel pMiddle;
        private CheckBox cbMode;
        private TableLayoutPanel tlpPreview;
        private RadioButton rbZoomIn;

        public Static3DWindZoneManualForm Manual { get; private set; }
        public Static3DWindZoneVizualizationForm Visualization { get; private set; }
        public StaticWindZonesVisualization Preview { get; private set; }

        public Static3DWindZoneForm() {
            InitializeComponent();
            Translate();

            // Both panels start hidden and share pMiddle; SetMode decides which one shows.
            Manual = new Static3DWindZoneManualForm();
            this.pMiddle.Controls.Add(Manual);
            Manual.Dock = DockStyle.Fill;
            Manual.Visible = false;
            Manual.SelectedItemChanged += UpdateSelection;

            Visualization = new Static3DWindZoneVizualizationForm();
            this.pMiddle.Controls.Add(Visualization);
            Visualization.Dock = DockStyle.Fill;
            Visualization.Visible = false;
            Visualization.SelectedItemChanged += UpdateSelection;

            // The preview goes in cell (0,0) of tlpPreview, beside the zoom button in column 1;
            // the float and return handlers rely on that cell.
            Preview = Framework3D.SyrotecInterface.InterfClass.syrotecInterface.CreateStaticWindZonesVisualization();
            Preview.Dock = DockStyle.Fill;
            Preview.DoubleClick += Preview_DoubleClick;
            Preview.ZoneClick += Preview_ZoneClick;
            this.tlpPreview.Controls.Add(Preview, 0, 0);
        }

        public void Init(Static3DModel model, WireframeModel wireframe, WindZoneTool tool, Kernel.dotnet.Wireframe.WireframeCoveringFace face) {
            _model = model;
            _wireframe = wireframe;
            _tool = tool;
            _coveringFace = face;
            _serializer = new WindLoad.H_WindLoadResultSerializerWrapper(_model.WindSnowResults);
            _manualSettings = _serializer.IsManualEntry();
            // Visualization mode can be chosen only without manual entry and with an initialized
            // serializer, and then only if France is not selected or the norm is Custom; for
            // example, France with a non-Custom norm disables the toggle.
            this.cbMode.Enabled = !_manualSettings && _serializer.IsInitialized() && (!_serializer.IsFranceSelected() || _model.WindLoadNorm == Static3DWindLoadNorm.Custom);

            if (!_manualSettings) {
                this.Visualization.UpdateBuildingSize(_serializer);
                this.Preview.Init(_serializer);
                this.Preview.UpdateDrawing(null);
            }

            // The preview and its zoom button show only when the mode toggle is usable.
            this.Preview.Visible = this.cbMode.Enabled;
            this.rbZoomIn.Visible = this.cbMode.Enabled;
            this.pTop.Visible = _model.PropertiesFromJob.IsWindZoneVisualizationEnabled;

            this.SetMode(true);
        }

        public void SetMode(bool asManual) {
            this.SuspendLayout();
            if (asManual) {
                Visualization.Visible = false;
                Manual.Visible = true;

                // Changing Checked raises cbMode_CheckedChanged, which calls SetMode again with
                // the same argument; the nested call finds Checked already set, so it stops there,
                // but the panel's Init then runs twice.
                cbMode.Checked = false;

                Manual.Init(_model, _wireframe, _coveringFace);
                _tool.SelectedMode = WindZoneTool.Mode.Manual;
            } else {
                Manual.Visible = false;
                Visualization.Visible = true;

                cbMode.Checked = true;

                Visualization.Init(_model, _coveringFace);
                _tool.SelectedMode = WindZoneTool.Mode.Visualized;
            }
            this.ResumeLayout(true);
        }

        private void Translate() {
            H_Translate hTranslate = new H_Translate("FRMW3D");
            hTranslate.Translate(cbMode, 614, cbMode.Text);
        }

        /// <summary>
        /// A null zone clears the highlight; otherwise the preview is drawn for the zone's
        /// FullName.
        /// </summary>
        private void UpdateSelection(Static3DWindZoneResult obj) {
            if (_selectionUpdate || _manualSettings) {
                return;
            }
            if (obj == null) {
                Preview.UpdateDrawing(null);
                return;
            }
            Preview.UpdateDrawing(obj.FullName);
        }

        /// <summary>
        /// Rebuilds the preview for the new face, then re-runs SetMode in the current mode so the
        /// visible panel reloads its zones.
        /// </summary>
        public void UpdateCoveringFace(WireframeCoveringFace face) {
            _coveringFace = face;
            if (!_manualSettings) {
                this.Visualization.UpdateBuildingSize(_serializer);
                this.Preview.Init(_serializer);
                this.Preview.UpdateDrawing(null);
            }
            this.SetMode(this.Manual.Visible);
        }

        private void Preview_ZoneClick(int elevation, string zoneName) {
            // For example, elevation 2 and zone "A" give "2-A"; if no generated zone matches, null
            // is passed on to the panel.
            string namePattern = elevation.ToString() + "-" + zoneName;
            var zone = _model.WindLoadZonesGenerated.FirstOrDefault(x => x.FullName.Equals(namePattern));
            _selectionUpdate = true;
            if (Manual.Visible) {
                Manual.SelectedZone = zone;
            } else {
                Visualization.SelectedZone = zone;
            }
            _selectionUpdate = false;
        }

        private void cbMode_CheckedChanged(object sender, EventArgs e) {
            SetMode(!cbMode.Checked);
        }

        /// <summary>
        /// Serves both a double-click on the table and a click on the zoom button; the guard makes
        /// a second trigger do nothing while the preview is already floating.
        /// </summary>
        private void Preview_DoubleClick(object sender, EventArgs e) {
            if (!this.tlpPreview.Controls.Contains(Preview)) return;
            this.tlpPreview.Controls.Remove(Preview);
            var wnd = new Form();
            wnd.ShowIcon = false;
            wnd.BackColor = System.Drawing.Color.White;
            wnd.TopMost = true;
            wnd.Size = new System.Drawing.Size(720, 480);
            wnd.Controls.Add(Preview);
            wnd.FormClosing += Wnd_FormClosing; ;
            wnd.Show();
        }

        private void Wnd_FormClosing(object sender, FormClosingEventArgs e) {
            var wnd = sender as Form;
            // Taking the preview out before the window finishes closing keeps it from being
            // disposed along with the window.
            wnd.Controls.Remove(Preview);
            this.tlpPreview.Controls.Add(Preview, 0, 0);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pMiddle is added first so it fills whatever space remains after pTop and pBottom dock;
        /// the preview table's second column is 38 pixels wide, for the zoom button.
        /// </summary>
        private void InitializeComponent() {
            this.pTop = new Panel();
            this.cbMode = new CheckBox();
            this.pBottom = new Panel();
            this.tlpPreview = new TableLayoutPanel();
            this.rbZoomIn = new RadioButton();
            this.pMiddle = new Panel();
            this.pTop.SuspendLayout();
            this.pBottom.SuspendLayout();
            this.tlpPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // pTop
            // 
            this.pTop.BackColor = System.Drawing.SystemColors.Control;
            this.pTop.Controls.Add(this.cbMode);
            this.pTop.Dock = DockStyle.Top;
            this.pTop.Location = new System.Drawing.Point(0, 0);
            this.pTop.Name = "pTop";
            this.pTop.Size = new System.Drawing.Size(288, 32);
            this.pTop.TabIndex = 1;
            // 
            // cbMode
            // 
            this.cbMode.Appearance = Appearance.Button;
            this.cbMode.AutoSize = true;
            this.cbMode.Location = new System.Drawing.Point(3, 3);
            this.cbMode.Name = "cbMode";
            this.cbMode.Size = new System.Drawing.Size(120, 23);
            this.cbMode.TabIndex = 38;
            this.cbMode.Text = "_Building visualization";
            this.cbMode.UseVisualStyleBackColor = true;
            this.cbMode.CheckedChanged += new EventHandler(this.cbMode_CheckedChanged);
            // 
            // pBottom
            // 
            this.pBottom.Controls.Add(this.tlpPreview);
            this.pBottom.Dock = DockStyle.Bottom;
            this.pBottom.Location = new System.Drawing.Point(0, 316);
            this.pBottom.Name = "pBottom";
            this.pBottom.Size = new System.Drawing.Size(288, 182);
            this.pBottom.TabIndex = 3;
            // 
            // tlpPreview
            // 
            this.tlpPreview.BackColor = System.Drawing.Color.White;
            this.tlpPreview.ColumnCount = 2;
            this.tlpPreview.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpPreview.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 38F));
            this.tlpPreview.Controls.Add(this.rbZoomIn, 1, 0);
            this.tlpPreview.Dock = DockStyle.Fill;
            this.tlpPreview.Location = new System.Drawing.Point(0, 0);
            this.tlpPreview.Name = "tlpPreview";
            this.tlpPreview.RowCount = 1;
            this.tlpPreview.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpPreview.RowStyles.Add(new RowStyle(SizeType.Absolute, 182F));
            this.tlpPreview.Size = new System.Drawing.Size(288, 182);
            this.tlpPreview.TabIndex = 39;
            this.tlpPreview.DoubleClick += new EventHandler(this.Preview_DoubleClick);
            // 
            // rbZoomIn
            // 
            this.rbZoomIn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.rbZoomIn.Appearance = Appearance.Button;
            this.rbZoomIn.FlatAppearance.BorderSize = 0;
            this.rbZoomIn.FlatStyle = FlatStyle.Flat;
            this.rbZoomIn.Image = global::SolraVio.Properties.Resources.icons8_zoom_in_30;
            this.rbZoomIn.Location = new System.Drawing.Point(253, 3);
            this.rbZoomIn.Name = "rbZoomIn";
            this.rbZoomIn.Size = new System.Drawing.Size(32, 32);
            this.rbZoomIn.TabIndex = 36;
            this.rbZoomIn.TabStop = true;
            this.rbZoomIn.UseVisualStyleBackColor = true;
            this.rbZoomIn.Click += new EventHandler(this.Preview_DoubleClick);
            // 
            // pMiddle
            // 
            this.pMiddle.Dock = DockStyle.Fill;
            this.pMiddle.Location = new System.Drawing.Point(0, 32);
            this.pMiddle.Name = "pMiddle";
            this.pMiddle.Size = new System.Drawing.Size(288, 284);
            this.pMiddle.TabIndex = 4;
            // 
            // Static3DWindZoneForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Controls.Add(this.pMiddle);
            this.Controls.Add(this.pBottom);
            this.Controls.Add(this.pTop);
            this.Name = "Static3DWindZoneForm";
            this.Size = new System.Drawing.Size(288, 498);
            this.pTop.ResumeLayout(false);
            this.pTop.PerformLayout();
            this.pBottom.ResumeLayout(false);
            this.tlpPreview.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    } 
} 
