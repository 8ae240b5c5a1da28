/*
 * Hosts one Italian wind-load norm editor, the NTC 2018 sub-view, inside a panel and forwards
 * property reads and writes and translation to it. The base is given the norm combo item and a
 * change handler, and NormChanged swaps the sub-view into the panel when that item is selected.
 */
using DevComponents.Editors;
using System.Windows.Forms;
using System.ComponentModel;

namespace WindLoad
{
    internal class Dlg_WU_ItalyPropertiesView : HN_IView
    {
        private Dlg_WU_ItalyPropertiesView_NTC_2018 m_NTC_2018;
        private ComboItem ciNorm_NTC_2018;
        private Panel panelMain;
        private IContainer components;

        public Dlg_WU_ItalyPropertiesView()
        {
            // If any construction step throws, the finally block disposes the partly built control
            // before the exception propagates.
            bool constructed = false;
            try
            {
                InitializeComponent();

                var NTC_2018 = new Dlg_WU_ItalyPropertiesView_NTC_2018();
                m_NTC_2018 = NTC_2018;
                // Passes this control to the sub-view so it knows its host.
                NTC_2018.SetView(this);
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Properties go to the NTC 2018 editor whether or not it is currently in the panel.
        /// </summary>
        public unsafe override void SetProperties(H_IProperties* properties)
        {
            m_NTC_2018.SetProperties(properties);
        }

        public unsafe override H_IProperties* GetProperties()
        {
            return m_NTC_2018.GetProperties();
        }

        public override void MakeTranslation(HN_Translator translator)
        {
            m_translator = translator;
            m_NTC_2018.MakeTranslation(translator);
        }

        protected override void GetNormHandle(ref object[] items, ref System.EventHandler handle)
        {
            // NTC 2018 is the only norm offered, and NormChanged is handed back as its change
            // handler.
            items = new object[] { ciNorm_NTC_2018 };
            handle = NormChanged;
        }

        public override double GetMaxAltitude() => 1500;

        private void InitializeComponent()
        {
            this.ciNorm_NTC_2018 = new ComboItem();
            this.panelMain = new Panel();
            this.SuspendLayout();
            // 
            // ciNorm_NTC_2018
            // 
            this.ciNorm_NTC_2018.Text = "NTC 2018";
            // 
            // panelMain
            // 
            this.panelMain.Dock = DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(304, 229);
            this.panelMain.TabIndex = 0;
            // 
            // Dlg_WU_ItalyPropertiesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panelMain);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Name = "Dlg_WU_ItalyPropertiesView";
            this.Size = new System.Drawing.Size(304, 229);
            this.ResumeLayout(false);
        }

        private void NormChanged(object sender, System.EventArgs e)
        {
            // Clearing first means no earlier editor stays, and any selection other than NTC 2018
            // leaves the panel empty.
            panelMain.Controls.Clear();
            if (cbNorm.SelectedItem.Equals(ciNorm_NTC_2018))
            {
                panelMain.Controls.Add(m_NTC_2018);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The finally block makes sure base disposal runs even if disposing the components
                // throws.
                try
                {
                    components?.Dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
