/*
 * Hosts the German wind and snow property views in one panel and swaps between them. A group box
 * with two radio buttons picks the standard or simplified wind method, and the matching sub-view
 * is created on first use, kept in its field and placed in panelMain. After each swap,
 * PropertyChanged is raised with the country id and the method index. The norm combo box gets the
 * wind and snow items plus the NormChanged handler from GetNormHandle. Choosing the snow norm
 * hides the method box and shows the snow view instead.
 */
namespace WindLoad
{
    internal class DLG_GermanPropertiesView : HN_IView
    {
        /// <summary>
        /// Set to 1 in the constructor. It picks the translation key for the method text, decides
        /// on Load whether the simplified button is shown, and is sent in every PropertyChanged
        /// event.
        /// </summary>
        protected int mm_iCountryId;
        /// <summary>
        /// Each sub-view stays null until it is first needed. After that it is reused, so settings
        /// entered in it survive norm and method switches.
        /// </summary>
        protected DLG_StandardMethodView_DIN_EN_1991_1_4_NA_2010_12 m_standard_view;
        protected DLG_SimplifiedMethodView_DIN_EN_1991_1_4_NA_2010_12 m_simplified_view;
        protected DLG_GermanSnowView_DIN_EN_1991_1_3_NA_2019_04 m_snow_view;
        protected System.Windows.Forms.Panel panelTop;
        protected System.Windows.Forms.Panel panelMain;
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.GroupBox ccsGroupBoxCalcMethod;
        private System.Windows.Forms.RadioButton ccsRadioButtonStandard;
        private System.Windows.Forms.RadioButton ccsRadioButtonSimplified;
        private DevComponents.Editors.ComboItem ciNormWind;
        private DevComponents.Editors.ComboItem ciNormSnow;

        public DLG_GermanPropertiesView()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            m_simplified_view = null;
            m_standard_view = null;
            m_snow_view = null;
            mm_iCountryId = 1;
        }

        //output
        public override void MakeTranslation(HN_Translator
            translator)
        {
            // Stored before the toggle so that views the toggle creates are built with translated
            // method and close texts.
            m_translator = translator;
            ToogleCalculationMethodMethod();
            ccsGroupBoxCalcMethod.Text = translator.GetTranslation("ccsGroupBoxCalcMethod", ccsGroupBoxCalcMethod.Text);
            ccsRadioButtonStandard.Text = translator.GetTranslation("ccsRadioButtonStandard", ccsRadioButtonStandard.Text);
            ccsRadioButtonSimplified.Text = translator.GetTranslation("ccsRadioButtonSimplified", ccsRadioButtonSimplified.Text);
            if (m_standard_view != null)
                m_standard_view.MakeTranslation(m_translator);
            if (m_simplified_view != null)
                m_simplified_view.MakeTranslation(m_translator);
            // The snow view is created here if needed so that it is already translated when
            // NormChanged first shows it.
            if (m_snow_view == null)
                m_snow_view = new DLG_GermanSnowView_DIN_EN_1991_1_3_NA_2019_04();
            m_snow_view.MakeTranslation(m_translator);
        }

        //event handler
        protected override void GetNormHandle(ref object[] items, ref System.EventHandler handle)
        {
            // NormChanged tells the norms apart by comparing the selected item to ciNormSnow by
            // reference. Any other selection counts as the wind norm.
            items = new object[]
            {
                this.ciNormWind,
                this.ciNormSnow
            };
            handle = new System.EventHandler(NormChanged);
        }
        //dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }

                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }
        //code
        private void InitializeComponent()
        {
            this.panelTop = new System.Windows.Forms.Panel();
            this.ccsGroupBoxCalcMethod = new System.Windows.Forms.GroupBox();
            this.ccsRadioButtonStandard = new System.Windows.Forms.RadioButton();
            this.ccsRadioButtonSimplified = new System.Windows.Forms.RadioButton();
            this.panelMain = new System.Windows.Forms.Panel();
            this.ciNormWind = new DevComponents.Editors.ComboItem();
            this.ciNormSnow = new DevComponents.Editors.ComboItem();
            this.panelTop.SuspendLayout();
            this.ccsGroupBoxCalcMethod.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.ccsGroupBoxCalcMethod);
            this.panelTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(427, 94);
            this.panelTop.TabIndex = 0;
            // 
            // ccsGroupBoxCalcMethod
            // 
            this.ccsGroupBoxCalcMethod.Controls.Add(this.ccsRadioButtonStandard);
            this.ccsGroupBoxCalcMethod.Controls.Add(this.ccsRadioButtonSimplified);
            this.ccsGroupBoxCalcMethod.Location = new System.Drawing.Point(5, 3);
            this.ccsGroupBoxCalcMethod.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.ccsGroupBoxCalcMethod.Name = "ccsGroupBoxCalcMethod";
            this.ccsGroupBoxCalcMethod.Size = new System.Drawing.Size(414, 91);
            this.ccsGroupBoxCalcMethod.TabIndex = 1;
            this.ccsGroupBoxCalcMethod.TabStop = false;
            this.ccsGroupBoxCalcMethod.Text = "__Calculation Method";
            this.ccsGroupBoxCalcMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // ccsRadioButtonStandard
            // 
            this.ccsRadioButtonStandard.AutoSize = true;
            this.ccsRadioButtonStandard.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonStandard.Checked = true;
            this.ccsRadioButtonStandard.Location = new System.Drawing.Point(12, 19);
            this.ccsRadioButtonStandard.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonStandard.Name = "ccsRadioButtonStandard";
            this.ccsRadioButtonStandard.Size = new System.Drawing.Size(308, 20);
            this.ccsRadioButtonStandard.TabIndex = 4;
            this.ccsRadioButtonStandard.TabStop = true;
            this.ccsRadioButtonStandard.Text = "__Regelverfahren nach Abschnitt 10.3 DIN 1055-4:2005-03";
            this.ccsRadioButtonStandard.UseVisualStyleBackColor = false;
            this.ccsRadioButtonStandard.CheckedChanged += new System.EventHandler(ccsRadioButtonStandard_CheckedChanged);
            // 
            // ccsRadioButtonSimplified
            // 
            this.ccsRadioButtonSimplified.AutoSize = true;
            this.ccsRadioButtonSimplified.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonSimplified.Location = new System.Drawing.Point(12, 45);
            this.ccsRadioButtonSimplified.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonSimplified.Name = "ccsRadioButtonSimplified";
            this.ccsRadioButtonSimplified.Size = new System.Drawing.Size(275, 20);
            this.ccsRadioButtonSimplified.TabIndex = 3;
            this.ccsRadioButtonSimplified.Text = "__Tabellenverfahren nach Tab. 2 DIN 1055:2005-03";
            this.ccsRadioButtonSimplified.UseVisualStyleBackColor = false;
            this.ccsRadioButtonSimplified.CheckedChanged += new System.EventHandler(ccsRadioButtonSimplified_CheckedChanged);
            // 
            // panelMain
            // 
            this.panelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMain.Location = new System.Drawing.Point(0, 94);
            this.panelMain.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(427, 403);
            this.panelMain.TabIndex = 1;
            this.ciNormWind.Text = "DIN EN 1991-1-4/NA:2010-12";
            this.ciNormSnow.Text = "DIN EN 1991-1-3/NA:2019-04";
            //
            // DLG_GermanPropertiesView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelTop);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.Name = "DLG_GermanPropertiesView";
            this.Size = new System.Drawing.Size(427, 500);
            this.Load += new System.EventHandler(DLG_GermanPropertiesView_Load);
            this.panelTop.ResumeLayout(false);
            this.ccsGroupBoxCalcMethod.ResumeLayout(false);
            this.ccsGroupBoxCalcMethod.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Makes panelMain show the view for whichever radio button is checked, creating that view
        /// if needed, and reports the chosen method.
        /// </summary>
        private void ToogleCalculationMethodMethod()
        {
            string en_method = "_Map";
            string os_method = en_method;

            string closeText = "_Close";

            // Without a translator, the views get the untranslated "_Map" and "_Close" defaults.
            // Country ids other than 1 and 2 also keep "_Map".
            if (m_translator != null) {
                closeText = m_translator.GetTranslation("ccsButtonClose", closeText);

                if (mm_iCountryId == 1)
                {
                    en_method = m_translator.GetTranslation("comboItemGermanDin", en_method);
                    os_method = m_translator.GetTranslation("comboItemGermanDin", os_method);
                }

                if (mm_iCountryId == 2)
                {
                    en_method = m_translator.GetTranslation("comboItemGermanEn", en_method);
                    os_method = m_translator.GetTranslation("comboItemGermanEn", os_method);
                }
            }

            this.SuspendLayout();

            if (this.ccsRadioButtonStandard.Checked) {

                if (m_standard_view == null)
                {
                    // The standard view gets os_method and the simplified view gets en_method.
                    // Both come from the same key, so their texts match.
                    m_standard_view = new DLG_StandardMethodView_DIN_EN_1991_1_4_NA_2010_12(os_method, closeText);
                    m_standard_view.MakeTranslation(m_translator);
                }

                // Sizing to panelMain and anchoring on all four sides keeps the view filling the
                // panel when it is resized.
                m_standard_view.Size = this.panelMain.Size;
                m_standard_view.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right);
                this.panelMain.Controls.Add(m_standard_view);
                // The other view is detached so only one view is visible. Its instance stays in
                // its field for later reuse.
                if (m_simplified_view != null)
                    this.panelMain.Controls.Remove(m_simplified_view);

                // The second argument is the method index: 0 for standard, 1 for simplified.
                raise_PropertyChanged(this, new CountryControlEventArgs(
                    mm_iCountryId,
                    0
                ));

            }
            else if (this.ccsRadioButtonSimplified.Checked) {

                if (m_simplified_view == null) {
                    m_simplified_view = new DLG_SimplifiedMethodView_DIN_EN_1991_1_4_NA_2010_12(en_method, closeText);
                    m_simplified_view.MakeTranslation(m_translator);
                }

                m_simplified_view.Size = this.panelMain.Size;
                m_simplified_view.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right);
                this.panelMain.Controls.Add(m_simplified_view);
                if (m_standard_view != null)
                    this.panelMain.Controls.Remove(m_standard_view);

                raise_PropertyChanged(this, new CountryControlEventArgs(
                    mm_iCountryId,
                    1
                ));

            }
            else {
                // Reached only when neither radio button is checked.
                throw new System.InvalidOperationException();
            }


            this.ResumeLayout();
        }

        /// <summary>
        /// Both buttons call the toggle. Their handlers are attached after the Checked = true line
        /// in InitializeComponent, so no toggle runs during construction.
        /// </summary>
        private void ccsRadioButtonSimplified_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            ToogleCalculationMethodMethod();
        }

        private void ccsRadioButtonStandard_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            ToogleCalculationMethodMethod();
        }

        /// <summary>
        /// The wind norm shows the calculation method and its view; the snow norm shows the snow
        /// view in their place.
        /// </summary>
        private void NormChanged(object sender, System.EventArgs e)
        {
            bool snow = cbNorm.SelectedItem == ciNormSnow;
            ccsGroupBoxCalcMethod.Visible = !snow;
            // Clear detaches the wind views, but their fields still hold them, so the toggle
            // re-adds the same instances.
            this.panelMain.Controls.Clear();
            if (snow)
            {
                if (m_snow_view == null)
                    m_snow_view = new DLG_GermanSnowView_DIN_EN_1991_1_3_NA_2019_04();
                // Unlike the wind views, which are sized and anchored, the snow view fills the
                // panel by docking.
                m_snow_view.Dock = System.Windows.Forms.DockStyle.Fill;
                this.panelMain.Controls.Add(m_snow_view);
            }
            else
            {
                ToogleCalculationMethodMethod();
            }
        }

        private void DLG_GermanPropertiesView_Load(System.Object sender, System.EventArgs e)
        {
            // Hiding the simplified button does not change which button is checked.
            if (mm_iCountryId == 2)
            {
                this.ccsRadioButtonSimplified.Visible = false;
            }
            else
            {
                this.ccsRadioButtonSimplified.Visible = true;
            }

        }
    }
}
