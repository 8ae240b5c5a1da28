/*
 * Shows the glass panel table user control in a modal dialog with OK and Cancel buttons. The
 * constructor translates the captions and, outside design mode, puts a new Dlg_WU_GlassPanelTable
 * in the top cell of tlMain. It then restores the saved size and splitter distance from the
 * current user's registry, and falls back to the minimum size when the form doesn't fit on any
 * screen. Most public methods just forward to that embedded control. OpenForm shows the dialog and
 * reports OK, and closing the dialog saves the settings before disposing the control.
 */
using Presentation.Winforms.Translation;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace HDialogs.GlassPanelTable
{
    public partial class Dlg_WF_GlassPanelTable : Form
    {
        /// <summary>
        /// Created only in the constructor, and only outside design mode; the forwarding methods,
        /// the registry save and restore, and FormClosed all use this instance.
        /// </summary>
        private Dlg_WU_GlassPanelTable _glassPanelTable;

        public Dlg_WF_GlassPanelTable()
        {
            InitializeComponent();
            Translate();
            Icon = Kernel.dotnet.HN_Utils.GetBrandIcon();
            // In the designer the method returns here, so _glassPanelTable stays null and no
            // registry settings are read.
            if (DesignMode)
                return;
            _glassPanelTable = new Dlg_WU_GlassPanelTable();
            _glassPanelTable.Padding = new Padding(0);
            _glassPanelTable.Margin = new Padding(0);
            tlMain.Controls.Add(_glassPanelTable, 0, 0);
            _glassPanelTable.Dock = DockStyle.Fill;
            _glassPanelTable.StoreWindowSettings = false;
            // Must run after the control is created, because it sets the control's splitter
            // distance.
            RestoreWindowSettings();
            // The fallback size equals MinimumSize (972x677), which is also the default width and
            // height in RestoreWindowSettings; Left and Top are not changed.
            if (!IsOnScreen(this))
            {
                this.Width = this.MinimumSize.Width;
                this.Height = this.MinimumSize.Height;
            }
        }

        private bool IsOnScreen(System.Windows.Forms.Form form)
        {
            // Example: a 1080 px tall primary screen with a 1040 px working area gives 40. The
            // form's rectangle is made 40 px taller, so the form needs that much spare height
            // inside a single working area. A form that spans two monitors is not contained by
            // either, so it returns false.
            var taskBarSize = Screen.PrimaryScreen.Bounds.Height - Screen.PrimaryScreen.WorkingArea.Height;
            Screen[] screens = Screen.AllScreens;
            foreach (Screen screen in screens)
            {
                Rectangle formRectangle = new Rectangle(form.Left, form.Top, form.Width, form.Height + taskBarSize);
                if (screen.WorkingArea.Contains(formRectangle))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Adds the given control to the form itself, not to tlMain. It does not replace
        /// _glassPanelTable, which the forwarding methods keep using.
        /// </summary>
        public void SetGlassTableControl(Dlg_WU_GlassPanelTable container)
        {
            Controls.Add(container);
            container.Dock = DockStyle.Fill;
        }

        private void Translate()
        {
            // These translated texts replace the captions that the designer file assigns.
            H_Translate translator = new H_Translate("GLASS_TAB");
            Text = translator.Get(this, 0);
            bOK.Text = translator.Get(bOK, 667);
            bCancel.Text = translator.Get(bCancel, 668);
        }

        private void Dlg_WF_GlassPanelTable_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Settings are saved before disposal because SaveWindowSettings reads the splitter
            // distance from _glassPanelTable.
            SaveWindowSettings();
            _glassPanelTable.Dispose();
        }

        public void SetTotalThicknessVisibility(bool showTotalInside, bool showTotalInsulation, bool showTotalOutside, bool totalThicknessInputEnabled)
        {
            _glassPanelTable.SetTotalThicknessVisibility(showTotalInside, showTotalInsulation, showTotalOutside, totalThicknessInputEnabled);
        }
        public UserControl GetUserControl()
        {
            return _glassPanelTable.GetUserControl();

        }

        public void SetWeightControlEnable(bool enable)
        {
            _glassPanelTable.SetWeightControlEnable(enable);
        }

        public void EnableImageModificationIcons(bool enable)
        {
            _glassPanelTable.EnableImageModificationIcons(enable);
        }

        public void OpenView()
        {

        }

        public bool OpenForm()
        {
            _glassPanelTable.OpenView();
            // Returns true only when bOK_Click set DialogResult.OK. Cancel or closing the window
            // gives false.
            return ShowDialog() == DialogResult.OK;
        }

        public void InvalidateModel()
        {
            _glassPanelTable.InvalidateModel();
        }

        public void RebindPriceTable()
        {
            _glassPanelTable.RebindPriceTable();
        }

        public bool AskAboutUpdatePriceTable()
        {
            return _glassPanelTable.AskAboutUpdatePriceTable();
        }

        public void ApplyPriceTableToModel()
        {
            _glassPanelTable.ApplyPriceTableToModel();
        }
        public void BindModel(HDialogsDataModels.BRANEREN_GlassTableModel model, HDialogsDataModels.HN_GlassTableInitialData initialData, HDialogsDataModels.BRANEREN_GlassPanelTableController presenter) => _glassPanelTable.BindModel(model, initialData, presenter);

        public bool CallCalculateThicknessExpression() => _glassPanelTable.CallCalculateThicknessExpression(false);

        public bool CallCalculateThicknessExpressionWithoutRefresh() => _glassPanelTable.CallCalculateThicknessExpressionWithoutRefresh(false);

        public void SelectComponent(HDialogsDataModels.BRANEREN_GlassTableModel_Component component) => _glassPanelTable.SelectComponent(component);

        private void bCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // If the thickness calculation fails, CanClose is never called (short-circuit). If
            // either check fails, the dialog stays open.
            if (!CallCalculateThicknessExpressionWithoutRefresh() || !CanClose()) return;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void SaveWindowSettings()
        {
            // CreateSubKey opens the key or creates it. Values are written as DWORD so that
            // RestoreWindowSettings can unbox them as int.
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\Telnetix\\Ccs\\Settings\\Dlg_WF_GlassPanelTable");
            key.SetValue("Width", Width, Microsoft.Win32.RegistryValueKind.DWord);
            key.SetValue("Height", Height, Microsoft.Win32.RegistryValueKind.DWord);
            key.SetValue("GeneralSplitterDistance", _glassPanelTable.GetMainSplitterDistance(), Microsoft.Win32.RegistryValueKind.DWord);
        }

        private void RestoreWindowSettings()
        {
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Telnetix\\Ccs\\Settings\\Dlg_WF_GlassPanelTable");
            // With no saved key, the designer size and the control's own splitter distance stay in
            // effect.
            if (key == null)
                return;
            // The defaults apply only to missing values. A value stored with a kind other than
            // DWORD would throw InvalidCastException when unboxed to int.
            int width = (int)key.GetValue("Width", 972);
            int height = (int)key.GetValue("Height", 677);
            int generalSplitterDistance = (int)key.GetValue("GeneralSplitterDistance", 290);
            Width = width;
            Height = height;
            _glassPanelTable.SetMainSplitterDistance(generalSplitterDistance);
        }

        public bool CanClose() => _glassPanelTable.CanClose();

        public void DetachData()
        {
        }

        public void SetIsDisposed(bool isDisposed)
        {
        }
    }
}
