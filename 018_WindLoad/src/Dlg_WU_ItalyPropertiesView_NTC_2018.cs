/*
 * The zone list holds items for zones 1 to 9, each tagged with its number. That tag links the list
 * to the translation keys and to the map dialog's region ids. MakeTranslation must run before the
 * map button is used if the map dialog is to show translated texts. Until then the untranslated
 * defaults are used. The native properties pointer and the parent view are only stored; this
 * control neither reads nor writes through them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.Editors;
using MelneRen;

namespace WindLoad
{
    /// <summary>
    /// Italian settings of the NTC 2018 norm, shown inside Dlg_WU_ItalyPropertiesView: the wind
    /// zone (1 to 9), chosen from the list or by a click on the map of Italy, and the barrier line
    /// load Hk, typed or picked from the use categories. The native properties handed in by
    /// SetProperties are kept and handed back by GetProperties.
    /// </summary>
    internal class Dlg_WU_ItalyPropertiesView_NTC_2018 : UserControl
    {
        private const int ZoneCount = 9;
        private unsafe H_IProperties* m_properties;
        private Dlg_WU_ItalyPropertiesView m_view;
        /// <summary>
        /// Null until MakeTranslation has run; bMap_Click falls back to its "__" defaults in that
        /// case.
        /// </summary>
        private HN_Translator m_translator;
        private GroupBox gbWindZone;
        private CcsComboBox cbZone;
        private Button bMap;
        private Label lHk;
        private CcsNumericTextBox tbHk;
        private Button bHk;

        public Dlg_WU_ItalyPropertiesView_NTC_2018()
        {
            InitializeComponent();
            // Zone numbers start at 1 and list indexes at 0, so zone n sits at index n - 1; with
            // ZoneCount 9 the indexes run 0 to 8.
            for (int zone = 1; zone <= ZoneCount; zone++)
            {
                ComboItem item = new ComboItem("__Zone " + zone);
                item.Tag = zone;
                cbZone.Items.Add(item);
            }
            // Zone 1 is selected until a map click or the user chooses another.
            cbZone.SelectedIndex = 0;
        }

        public void SetView(Dlg_WU_ItalyPropertiesView view)
        {
            m_view = view;
        }

        public unsafe void SetProperties(H_IProperties* properties)
        {
            m_properties = properties;
        }

        public unsafe H_IProperties* GetProperties()
        {
            return m_properties;
        }

        public void MakeTranslation(HN_Translator translator)
        {
            m_translator = translator;
            // The control's current text is passed as the default, so a missing key keeps the text
            // it already has.
            gbWindZone.Text = translator.GetTranslation("ccsGroupBoxVWindZones", gbWindZone.Text);
            bMap.Text = translator.GetTranslation("ccsButtonZoom", bMap.Text);
            lHk.Text = translator.GetTranslation("lHk", lHk.Text);
            foreach (ComboItem item in cbZone.Items)
                item.Text = translator.GetTranslation("comboItemRegion" + item.Tag, item.Text);
        }

        private void bMap_Click(object sender, EventArgs e)
        {
            string caption = "__Italy";
            string close = "__Close";
            if (m_translator != null)
            {
                caption = m_translator.GetTranslation("comboItemItaly", caption);
                close = m_translator.GetTranslation("ccsButtonClose", close);
            }
            // The handler is attached before ShowDialog, because the click arrives while the
            // dialog is open; the using block disposes the dialog once it returns.
            using (Dlg_WF_ItalyMap map = new Dlg_WF_ItalyMap(caption, close))
            {
                map.RegionClick += onRegionClick;
                map.ShowDialog();
            }
        }

        /// <summary>
        /// Map ids are the zone numbers, so zone 3 selects list index 2; other ids leave the
        /// selection unchanged.
        /// </summary>
        private void onRegionClick(object sender, MapControlEventArgs me)
        {
            // An id of 2.5 passes the range test and is truncated to zone 2, index 1.
            if (me.id >= 1.0 && me.id <= cbZone.Items.Count)
                cbZone.SelectedIndex = (int)me.id - 1;
        }

        /// <summary>
        /// Hk stays as it is when the category dialog is left without a choice (HkValue -1).
        /// </summary>
        private void bHk_Click(object sender, EventArgs e)
        {
            using (Dlg_WF_ItalyHk hk = new Dlg_WF_ItalyHk())
            {
                hk.ShowDialog();
                // Zero is ignored as well, since only positive values are written to the box.
                if (hk.HkValue > 0)
                    tbHk.SetNumericValue(hk.HkValue);
            }
        }

        /// <summary>
        /// All controls sit in gbWindZone, which is docked to the top with a height of 90; tbHk
        /// starts at "0".
        /// </summary>
        private void InitializeComponent()
        {
            this.gbWindZone = new GroupBox();
            this.cbZone = new CcsComboBox();
            this.bMap = new Button();
            this.lHk = new Label();
            this.tbHk = new CcsNumericTextBox();
            this.bHk = new Button();
            this.gbWindZone.SuspendLayout();
            this.SuspendLayout();
            this.gbWindZone.Controls.Add(this.cbZone);
            this.gbWindZone.Controls.Add(this.bMap);
            this.gbWindZone.Controls.Add(this.lHk);
            this.gbWindZone.Controls.Add(this.tbHk);
            this.gbWindZone.Controls.Add(this.bHk);
            this.gbWindZone.Dock = DockStyle.Top;
            this.gbWindZone.Name = "gbWindZone";
            this.gbWindZone.Size = new Size(304, 90);
            this.gbWindZone.Text = "__Wind zones";
            this.cbZone.DisplayMember = "Text";
            this.cbZone.Location = new Point(10, 22);
            this.cbZone.Name = "cbZone";
            this.cbZone.Size = new Size(180, 21);
            this.cbZone.TabIndex = 0;
            this.bMap.Location = new Point(200, 21);
            this.bMap.Name = "bMap";
            this.bMap.Size = new Size(90, 23);
            this.bMap.TabIndex = 1;
            this.bMap.Text = "__Map";
            this.bMap.Click += new EventHandler(this.bMap_Click);
            this.lHk.AutoSize = true;
            this.lHk.Location = new Point(10, 58);
            this.lHk.Name = "lHk";
            this.lHk.Text = "__Hk [N/m]";
            this.tbHk.Location = new Point(120, 55);
            this.tbHk.Name = "tbHk";
            this.tbHk.Size = new Size(70, 20);
            this.tbHk.TabIndex = 2;
            this.tbHk.Text = "0";
            this.bHk.Location = new Point(200, 54);
            this.bHk.Name = "bHk";
            this.bHk.Size = new Size(30, 23);
            this.bHk.TabIndex = 3;
            this.bHk.Text = "...";
            this.bHk.Click += new EventHandler(this.bHk_Click);
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.gbWindZone);
            this.Dock = DockStyle.Fill;
            this.Name = "Dlg_WU_ItalyPropertiesView_NTC_2018";
            this.Size = new Size(304, 229);
            this.gbWindZone.ResumeLayout(false);
            this.gbWindZone.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
