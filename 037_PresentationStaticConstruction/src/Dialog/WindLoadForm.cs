using System;
using System.Windows.Forms;

using Presentation.Winforms.Translation;

namespace Presentation.StaticConstruction.Dialog
{


    /// <summary>
    /// Form windload
    /// </summary>
    public partial class WindLoadForm : Form
    {
        private WindLoad.DLG_WindModuleConfig _DLG_WindModuleConfig = null;
        private WindLoad.DisplayType          _displayType          = WindLoad.DisplayType.LINE;
        private bool                          _changedDisplayType;
        private Utilities.WindLoadGeometryManager _WindLoadGeometryManager;
        private string  _onLoadSettings = null;

        private const string _defaultSettings = "COUNTRY:0$MODE:AUTO$HEIGHT:20.$WIDTH:10.$DEPTH:10.$ALTITUDE:0.$TERRAINCATEGORY:0$NAMEZONE:1$CPE_TYPE:1$BUILDING_EXPOSITION:0$GAPAROUNDBUILDING:15.$GAPTHENEXTBUILDING:0.$TYPE_PERMEABILITY:PERMEABILITY_STATUS_CLOSE$LEFT_SIDE_PERCENT_PERMEABILITY:0.$RIGHT_SIDE_PERCENT_PERMEABILITY:0.$REAR_SIDE_PERCENT_PERMEABILITY:0.$FRONT_SIDE_PERCENT_PERMEABILITY:0.$POSITIVE_PRESURE:0.2$NEGATIVE_PRESURE:-0.3$TRANS_ID:114$TRANS_AREA:ST_WINDLD$TRANS_TERAIN_ID:51$TRANS_TERAIN_AREA:ST_WINDLD$TRANS_WINDZONE_ID:44$TRANS_WINDZONE_AREA:ST_WINDLD$TRANS_CANTON_ID:0$TRANS_CANTON_AREA:ST_FR_001$CANTONID:10016$DEPARTMENTID:-1$HIGHEST_POINT:0.$";

        /// <summary>
        /// Obtains the text file containing the windload results
        /// </summary>
        public string Results { get; private set; }

        /// <summary>
        /// Obtains the text file containing the windload module configuration settings
        /// </summary>
        public string Settings { get; private set; }

        /// <summary>
        /// Obtains the highest resultant wind load
        /// </summary>
        public double HighestWindLoad { get; private set; }

        /// <summary>
        /// Obtains the highest resultant snow load
        /// </summary>
        public double HighestSnowLoad { get; private set; }

        /// <summary>
        /// Obtains the wind load results, in the order expected by the framework
        /// </summary>
        public double[] WindLoads { get; private set; }

        /// <summary>
        /// Obtains the snow load results, in the order expected by the framework
        /// </summary>
        public double[] SnowLoads { get; private set; }

        /// <summary>
        /// Obtains whether new results are available
        /// </summary>
        public bool NewResults { get; private set; }

        public double SnowFactorBasedOnZone { get; private set; }
        public Kernel.StaticConstruction.FrameworkHelper.StaticWindAndSnowResults StaticWindAndSnowResults { get; private set; }

        public WindLoadForm()
        {
            InitializeComponent();

            Icon = Kernel.dotnet.HN_Utils.GetBrandIcon();

            Results                 = null;
            Settings                = null;
            // The value -1 marks that no load has been computed yet.
            HighestWindLoad         = -1;
            HighestSnowLoad         = -1;
            _displayType            = WindLoad.DisplayType.LINE;
            _onLoadSettings         = null;
            _WindLoadGeometryManager= null;
            WindLoads               = new double[0];
            NewResults              = false;
            StaticWindAndSnowResults = null;
            // The snow factor starts at 1.5 and is replaced only on Save.
            SnowFactorBasedOnZone   = 1.5;
        }

        /// <summary>
        /// WindLoadForm loading event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void WindLoadForm_Load(object sender, EventArgs e)
        {
            // The config control survives between showings of the form. It is rebuilt only after
            // SetSettings has dropped it or when it was built for another display type (ApplyDisplay
            // lays a control out once), so any user edits held in it are kept until then.
            bool isNewConfig = _DLG_WindModuleConfig == null || _DLG_WindModuleConfig.GetDisplayType() != _displayType;
            if (isNewConfig)
            {
                _DLG_WindModuleConfig  = new WindLoad.DLG_WindModuleConfig();
                _DLG_WindModuleConfig.ApplyDisplay(_displayType);
            }

            // Staged settings win over the stored Settings and are consumed once. Without clearing
            // them, every later Load would re-apply the same staged text over what the user saved.
            if (_onLoadSettings != null)
            {
                _DLG_WindModuleConfig.SetSettings(_onLoadSettings);
                _onLoadSettings = null;
            }
            else
            if (Settings != null)
            {
                _DLG_WindModuleConfig.SetSettings(Settings);
            }

            // Translation and re-hosting of the control run only when the control was rebuilt or
            // the display type changed. Re-adding it on every Load would clear the panel for
            // nothing.
            if (isNewConfig || _changedDisplayType)
            {
                TranslateForm();
                TranslateWindLoad();

                _DLG_WindModuleConfig.TranslateComboBox();
                WindLoadMain.Controls.Clear();
                WindLoadMain.Controls.Add(_DLG_WindModuleConfig);

                _changedDisplayType = false;
            }
        }

        /// <summary>
        /// SetDisplayType takes effect on the next Load. A control built for another display type
        /// is built again; the flag forces the control to be re-translated and re-hosted.
        /// </summary>
        public void SetDisplayType(Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.ShapeType shape)
        {
            _changedDisplayType = true;

            // Linear shapes map to the line display and planar shapes to the surface display.
            // Volumic shapes map to the volume display, and any other shape falls back to the
            // advanced display.
            if (shape == Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.ShapeType.LINEAR)
            {
                _displayType = WindLoad.DisplayType.LINE;
            }
            else if (shape == Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.ShapeType.PLANAR)
            {
                _displayType = WindLoad.DisplayType.SURFACE;
            }
            else if (shape == Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.ShapeType.VOLUMIC)
            {
                _displayType = WindLoad.DisplayType.VOLUME;
            }
            else
            {
                _displayType = WindLoad.DisplayType.ADVANCED;
            }
        }

        /// <summary>
        /// Sets a text file containing the windload module configuration settings
        /// </summary>
        /// <param name="settings">Text file containing the windload module configuration settings</param>
        public void SetSettings(string settings, bool setOutputSettings = true)
        {
            if (settings != null)
            {
                // Changed settings drop the existing config control, so the next Load builds a
                // fresh one and applies the current display type before loading the new settings.
                // Passing the same string as the stored Settings keeps the existing control.
                if (_DLG_WindModuleConfig != null && Settings != settings)
                {
                    _DLG_WindModuleConfig = null;
                }

                // When setOutputSettings is false the settings are only staged in _onLoadSettings
                // for the next Load. The Settings property keeps its old value until Save replaces
                // it.
                if (setOutputSettings)
                {
                    Settings = settings;
                }
                else
                {
                    _onLoadSettings = settings;
                }
            }

            // NewResults is reset even when settings is null, so a caller never sees results left
            // over from before the settings were set.
            NewResults = false;
        }


        public void SetWindLoadGeometryManager(Utilities.WindLoadGeometryManager manager)
        {
            // With no stored settings, the geometry manager adjusts the default settings string
            // before it is staged. With stored settings, they are staged again so that the next
            // Load applies them.
            if (string.IsNullOrEmpty(Settings))
            {
                SetSettings(manager.UpdateWindLoadSettings(_defaultSettings), false);
            }
            else
            {
                SetSettings(Settings, false);
            }

            // The manager is stored after the staging, so SetSettings never touches it.
            _WindLoadGeometryManager = manager;
        }
        

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Both buttons are disabled while the results are computed and re-enabled before
            // Close. If any step above throws, they stay disabled.
            btnSave.Enabled   = false;
            btnCancel.Enabled = false;

            // Results and Settings are read from the control before the geometry manager is
            // updated, because UpdateSettingsFromWindLoad consumes the freshly saved Settings.
            Results  = _DLG_WindModuleConfig.GetWindLoadResult();
            Settings = _DLG_WindModuleConfig.GetWindLoadSettings();

            int snowZone            = _DLG_WindModuleConfig.GetSnowZoneName();
            int country             = _DLG_WindModuleConfig.GetCountry();
            var windLoadDisplayType = _DLG_WindModuleConfig.GetDisplayType();
            SnowFactorBasedOnZone   = EvaluateSnowFactorBasedOnSnowZone(snowZone, country, windLoadDisplayType);

            if (_WindLoadGeometryManager != null)
            {
                _WindLoadGeometryManager.UpdateSettingsFromWindLoad(Settings);
            }


            Kernel.StaticConstruction.FrameworkHelper.HWindLoadResultManage results = null;
            // Only the path with a geometry manager feeds static wind load data into the result
            // manager and sets HighestSnowLoad. Without a manager, HighestSnowLoad keeps its
            // previous value, which is -1 from the constructor.
            if (_WindLoadGeometryManager != null)
            {
                _WindLoadGeometryManager.SetWindZone(_DLG_WindModuleConfig.GetWindZoneName());
                _WindLoadGeometryManager.SetSnowZone(_DLG_WindModuleConfig.GetSnowZoneName());

                results = new Kernel.StaticConstruction.FrameworkHelper.HWindLoadResultManage(Results, _WindLoadGeometryManager.GetStaticWindLoadData());
                HighestWindLoad = results.GetHighestWindLoad();
                HighestSnowLoad = results.GetHighestSnowLoad();
            }
            else
            {
                results = new Kernel.StaticConstruction.FrameworkHelper.HWindLoadResultManage(Results);

                HighestWindLoad = results.GetHighestWindLoad();
            }

            WindLoads = results.GetWindLoads();
            SnowLoads = results.GetSnowLoads();
            StaticWindAndSnowResults = results.GetWindAndSnowResults();

            NewResults = true;

            DialogResult = DialogResult.OK;
            btnSave.Enabled = true;
            btnCancel.Enabled = true;
            Close();
        }


        /// <summary>
        /// Cancel button click event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void TranslateForm()
        {
            H_Translate tr;

            tr              = new H_Translate("BUTT_TXT");
            btnSave.Text    = tr.Get(1, btnSave.Text);
            btnCancel.Text  = tr.Get(2, btnCancel.Text);
            tr              = new H_Translate("STT_CSR");
            Text            = tr.Get(16, Text);
        }
        

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel WindLoadMain;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lLoading;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        #endregion
    }
}
