/*
 * Lets the user choose a wind zone from 1 to 4, plus a terrain option within that zone, through
 * one group of radio buttons, and reports the choice as a zone number and a terrain code. The
 * radio buttons hold all of the selection state. GetWindZone, GetTerrainCategory and the Trans_
 * methods read whichever button is checked, while SetWindZoneTerrainCategory and region clicks in
 * the map dialog check one. MakeTranslation must receive a translator before the Trans_ methods
 * return anything but null, because it stores the translator they use as well as relabelling the
 * controls.
 */
using System;
using System.Windows.Forms;

namespace WindLoad
{
	/// <summary>
	/// GUI V2 View.
	/// </summary>
	internal class DLG_SimplifiedMethodView_DIN_EN_1991_1_4_NA_2010_12 : System.Windows.Forms.UserControl
	{


		#region	UI

		/// <summary>
		/// Carries the zoom button's hint text, which MakeTranslation sets from the translator.
		/// </summary>
		private System.Windows.Forms.ToolTip toolTip1;

		#endregion

		#region Initialisation
        /// <summary>
        /// Builds the controls first, so the zone 1 'a' option starts checked and the getters
        /// return zone 1 and terrain 3 before any user input. The caption and close_name are kept
        /// only to pass on to the map dialog.
        /// </summary>
        public DLG_SimplifiedMethodView_DIN_EN_1991_1_4_NA_2010_12(String caption, String close_name)
		{
			InitializeComponent();

            m_caption = caption;
            m_close_name = close_name;
			
			// Stays null until MakeTranslation gets a non-null translator, and until then both
			// Trans_ methods return null.
			m_translator = null;
		}
		#endregion
		#region	Data

        HN_Translator m_translator;

        string m_caption;
        string m_close_name;
		
		#endregion

		#region	Public Methods

        /// <summary>
        /// Maps the checked option to its zone group: 1a gives 1, 2a or 2b gives 2, 3a or 3b gives
        /// 3, and 4a, 4b or 4c gives 4. The result is -1 only when no option is checked.
        /// </summary>
        public int GetWindZone()
        {
            if (ccsRadioButtonWindZone1a.Checked)
                return 1;
            else if (ccsRadioButtonWindZone2a.Checked || ccsRadioButtonWindZone2b.Checked)
                return 2;
            else if (ccsRadioButtonWindZone3a.Checked || ccsRadioButtonWindZone3b.Checked)
                return 3;
            else if (ccsRadioButtonWindZone4a.Checked || ccsRadioButtonWindZone4b.Checked || ccsRadioButtonWindZone4c.Checked)
                return 4;

            return -1;
        }

        /// <summary>
        /// Returns a code that depends on the option letter, not on the zone: every 'a' option
        /// gives 3, every 'b' option gives 1, and 4c gives 0. For example, 3b returns 1. The result
        /// is -1 when nothing is checked.
        /// </summary>
        public int GetTerrainCategory()
        {
            if (ccsRadioButtonWindZone1a.Checked)
                return 3;
            else if (ccsRadioButtonWindZone2a.Checked)
                return 3;
            else if (ccsRadioButtonWindZone2b.Checked)
                return 1;
            else if (ccsRadioButtonWindZone3a.Checked)
                return 3;
            else if (ccsRadioButtonWindZone3b.Checked)
                return 1;
            else if (ccsRadioButtonWindZone4a.Checked)
                return 3;
            else if (ccsRadioButtonWindZone4b.Checked)
                return 1;
            else if (ccsRadioButtonWindZone4c.Checked)
                return 0;

            return -1;
        }

        /// <summary>
        /// Reverses the two getters. The first argument picks the zone group from 1 to 4, and the
        /// second takes the code GetTerrainCategory returns (3, 1 or 0). For example, (4, 0) checks
        /// 4c and (2, 1) checks 2b. A pair with no matching option, such as (1, 1) or (5, 3),
        /// changes nothing and leaves the previous choice checked.
        /// </summary>
        public void SetWindZoneTerrainCategory(int category, int zone)
        {
            if (category == 1)// Zone 1
            {
                if (zone == 3)// A
                    ccsRadioButtonWindZone1a.Checked = true;
            }
            else if (category == 2)// Zone 2
            {
                if (zone == 3)// A
                    ccsRadioButtonWindZone2a.Checked = true;
                else if (zone == 1)// B
                    ccsRadioButtonWindZone2b.Checked = true;
            }
            else if (category == 3)// Zone 3
            {
                if (zone == 3)// A
                    ccsRadioButtonWindZone3a.Checked = true;
                else if (zone == 1)// B
                    ccsRadioButtonWindZone3b.Checked = true;
            }
            else if (category == 4)// Zone 4
            {
                if (zone == 3)// A
                    ccsRadioButtonWindZone4a.Checked = true;
                else if (zone == 1)// B
                    ccsRadioButtonWindZone4b.Checked = true;
                else if (zone == 0)// C
                    ccsRadioButtonWindZone4c.Checked = true;
            }
        }
		#endregion

		#region Translation
		/// <summary>
		/// Relabels the group box, labels and radio buttons by looking each one up under its
		/// control name, passing its current text as the second argument. It also keeps the
		/// translator for the Trans_ methods. A null translator leaves the texts and any translator
		/// stored earlier unchanged.
		/// </summary>
		public void MakeTranslation(HN_Translator translator)
		{
			if (translator != null)
			{
				m_translator = translator;
				this.ccsGroupBoxWindZone.Text = translator.GetTranslation("ccsGroupBoxWindZone", this.ccsGroupBoxWindZone.Text);
				this.ccsRadioButtonWindZone4c.Text = translator.GetTranslation("ccsRadioButtonWindZone4c", this.ccsRadioButtonWindZone4c.Text);
				this.ccsRadioButtonWindZone4b.Text = translator.GetTranslation("ccsRadioButtonWindZone4b", this.ccsRadioButtonWindZone4b.Text);
				this.ccsRadioButtonWindZone4a.Text = translator.GetTranslation("ccsRadioButtonWindZone4a", this.ccsRadioButtonWindZone4a.Text);
				this.ccsLabelWindZone4.Text = translator.GetTranslation("ccsLabelWindZone4", this.ccsLabelWindZone4.Text);
				this.ccsRadioButtonWindZone3b.Text = translator.GetTranslation("ccsRadioButtonWindZone3b", this.ccsRadioButtonWindZone3b.Text);
				this.ccsRadioButtonWindZone3a.Text = translator.GetTranslation("ccsRadioButtonWindZone3a", this.ccsRadioButtonWindZone3a.Text);
				this.ccsLabelWindZone3.Text = translator.GetTranslation("ccsLabelWindZone3", this.ccsLabelWindZone3.Text);
				this.ccsRadioButtonWindZone2b.Text = translator.GetTranslation("ccsRadioButtonWindZone2b", this.ccsRadioButtonWindZone2b.Text);
				this.ccsRadioButtonWindZone2a.Text = translator.GetTranslation("ccsRadioButtonWindZone2a", this.ccsRadioButtonWindZone2a.Text);
				this.ccsLabelWindZone2.Text = translator.GetTranslation("ccsLabelWindZone2", this.ccsLabelWindZone2.Text);
				this.ccsRadioButtonWindZone1a.Text = translator.GetTranslation("ccsRadioButtonWindZone1a", this.ccsRadioButtonWindZone1a.Text);
				this.ccsLabelWindZone1.Text = translator.GetTranslation("ccsLabelWindZone1", this.ccsLabelWindZone1.Text);
				// The zoom button's own text is a single space, so its translated hint goes into
				// the tooltip, looked up under the key ccsLabelCnlarge.
				this.toolTip1.SetToolTip(this.ccsButtonZoom, translator.GetTranslation("ccsLabelCnlarge", " "));
			}
		}

		/// <summary>
		/// Looks up translation data under the name of the checked option itself, so the result
		/// depends on the specific option rather than only on its zone.
		/// </summary>
		public TranslationData Trans_TerrainCat()
		{
            if (m_translator == null)
                return null;

            String str = null;
            // Each if overwrites str, but all options sit in one group box, where checking one
            // radio button unchecks the others, so the order of these checks does not matter.
            if (ccsRadioButtonWindZone1a.Checked)
                str = ccsRadioButtonWindZone1a.Name;
            if (ccsRadioButtonWindZone2a.Checked)
                str = ccsRadioButtonWindZone2a.Name;
            if (ccsRadioButtonWindZone2b.Checked)
                str = ccsRadioButtonWindZone2b.Name;
            if (ccsRadioButtonWindZone3a.Checked)
                str = ccsRadioButtonWindZone3a.Name;
            if (ccsRadioButtonWindZone3b.Checked)
                str = ccsRadioButtonWindZone3b.Name;
            if (ccsRadioButtonWindZone4a.Checked)
                str = ccsRadioButtonWindZone4a.Name;
            if (ccsRadioButtonWindZone4b.Checked)
                str = ccsRadioButtonWindZone4b.Name;
            if (ccsRadioButtonWindZone4c.Checked)
                str = ccsRadioButtonWindZone4c.Name;

            return m_translator.GetTranslationData(str);
		}

        /// <summary>
        /// Does the same lookup at zone level: every option of a zone resolves to that zone's
        /// heading label, so 3a and 3b both give ccsLabelWindZone3.
        /// </summary>
        public TranslationData Trans_WindZone()
		{
            if (m_translator == null)
                return null;

            String str = null;
            if (ccsRadioButtonWindZone1a.Checked)
                str = ccsLabelWindZone1.Name;
            if (ccsRadioButtonWindZone2a.Checked || ccsRadioButtonWindZone2b.Checked)
                str = ccsLabelWindZone2.Name;
            if (ccsRadioButtonWindZone3a.Checked || ccsRadioButtonWindZone3b.Checked)
                str = ccsLabelWindZone3.Name;
            if (ccsRadioButtonWindZone4a.Checked || ccsRadioButtonWindZone4b.Checked || ccsRadioButtonWindZone4c.Checked)
                str = ccsLabelWindZone4.Name;

            return m_translator.GetTranslationData(str);
		}
		#endregion


		#region	Dispose

		/// <summary>
		/// Disposing the container also releases toolTip1, which was created with the container as
		/// its owner.
		/// </summary>
		private void DisposeComponents()
		{
			System.ComponentModel.IContainer components = this.components;
			if (components != null)
				components.Dispose();
		}


		#endregion


		#region	Event Handling

		/// <summary>
		/// Receives region clicks from the map dialog. Region ids 1 to 4 check the 'a' option of
		/// the matching zone, and any other id leaves the selection unchanged.
		/// </summary>
		private void onRegionClick(System.Object sender, MapControlEventArgs me)
		{
			UInt32 uiId = (UInt32)me.id;

			switch (uiId)
			{
                case 1: ccsRadioButtonWindZone1a.Checked = true; break;
                case 2: ccsRadioButtonWindZone2a.Checked = true; break;
                case 3: ccsRadioButtonWindZone3a.Checked = true; break;
                case 4: ccsRadioButtonWindZone4a.Checked = true; break;
			}
		}



		#endregion


        /// <summary>
        /// Also runs on the map picture's Click and DoubleClick. Opens the Germany map in wind
        /// mode, using the caption and close label from the constructor. onRegionClick is
        /// subscribed before ShowDialog, so clicks on the map update this view while the modal
        /// dialog is open.
        /// </summary>
        private void ccsButtonZoom_Click(object sender, System.EventArgs e)
        {
            DLG_GermanyMap dlgMap = new DLG_GermanyMap();

            dlgMap.Init(m_caption, m_close_name, DLG_GermanyMap.GermanyMapMode.GMM_Wind);
            dlgMap.RegionClick += new MapControlEventHandler(this.onRegionClick);
            dlgMap.ShowDialog();
        }

        #region Windows Form-Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(System.Boolean disposing)
		{
			// When disposing, the owned components are released first, and the finally block makes
			// base.Dispose run even if that step throws.
			if (disposing)
			{
				try
				{
					DisposeComponents();
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
				base.Dispose(disposing);
		}


		#region	UI

        private System.Windows.Forms.Button ccsButtonZoom;
        private System.Windows.Forms.GroupBox ccsGroupBoxWindZone;
        private System.Windows.Forms.Panel ccsPanelV2Background;
        private System.Windows.Forms.RadioButton ccsRadioButtonWindZone4c;
        private System.Windows.Forms.RadioButton ccsRadioButtonWindZone4b;
        private System.Windows.Forms.RadioButton ccsRadioButtonWindZone4a;
        private System.Windows.Forms.Label ccsLabelWindZone4;
        private System.Windows.Forms.RadioButton ccsRadioButtonWindZone3b;
        private System.Windows.Forms.RadioButton ccsRadioButtonWindZone3a;
        private System.Windows.Forms.Label ccsLabelWindZone3;
        private System.Windows.Forms.RadioButton ccsRadioButtonWindZone2b;
        private System.Windows.Forms.RadioButton ccsRadioButtonWindZone2a;
        private System.Windows.Forms.Label ccsLabelWindZone2;
        private System.Windows.Forms.RadioButton ccsRadioButtonWindZone1a;
        private System.Windows.Forms.Label ccsLabelWindZone1;
        private System.Windows.Forms.PictureBox pictureBoxGermany;
        /// <summary>
        /// Created at the start of InitializeComponent, so it exists when toolTip1 is attached to
        /// it; DisposeComponents releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

		#endregion

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WindLoad.DLG_SimplifiedMethodView_DIN_EN_1991_1_4_NA_2010_12));
            this.ccsPanelV2Background = new System.Windows.Forms.Panel();
            this.ccsGroupBoxWindZone = new System.Windows.Forms.GroupBox();
            this.ccsButtonZoom = new System.Windows.Forms.Button();
            this.ccsRadioButtonWindZone4c = new System.Windows.Forms.RadioButton();
            this.ccsRadioButtonWindZone4b = new System.Windows.Forms.RadioButton();
            this.ccsRadioButtonWindZone4a = new System.Windows.Forms.RadioButton();
            this.ccsLabelWindZone4 = new System.Windows.Forms.Label();
            this.ccsRadioButtonWindZone3b = new System.Windows.Forms.RadioButton();
            this.ccsRadioButtonWindZone3a = new System.Windows.Forms.RadioButton();
            this.ccsLabelWindZone3 = new System.Windows.Forms.Label();
            this.ccsRadioButtonWindZone2b = new System.Windows.Forms.RadioButton();
            this.ccsRadioButtonWindZone2a = new System.Windows.Forms.RadioButton();
            this.ccsLabelWindZone2 = new System.Windows.Forms.Label();
            this.ccsRadioButtonWindZone1a = new System.Windows.Forms.RadioButton();
            this.ccsLabelWindZone1 = new System.Windows.Forms.Label();
            this.pictureBoxGermany = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ccsPanelV2Background.SuspendLayout();
            this.ccsGroupBoxWindZone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGermany)).BeginInit();
            this.SuspendLayout();
            // 
            // ccsPanelV2Background
            // 
            this.ccsPanelV2Background.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ccsPanelV2Background.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ccsPanelV2Background.Controls.Add(this.ccsGroupBoxWindZone);
            this.ccsPanelV2Background.Location = new System.Drawing.Point(0, 1);
            this.ccsPanelV2Background.Name = "ccsPanelV2Background";
            this.ccsPanelV2Background.Size = new System.Drawing.Size(427, 500);
            this.ccsPanelV2Background.TabIndex = 0;
            // 
            // ccsGroupBoxWindZone
            // 
            this.ccsGroupBoxWindZone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ccsGroupBoxWindZone.Controls.Add(this.ccsButtonZoom);
            this.ccsGroupBoxWindZone.Controls.Add(this.ccsRadioButtonWindZone4c);
            this.ccsGroupBoxWindZone.Controls.Add(this.ccsRadioButtonWindZone4b);
            this.ccsGroupBoxWindZone.Controls.Add(this.ccsRadioButtonWindZone4a);
            this.ccsGroupBoxWindZone.Controls.Add(this.ccsLabelWindZone4);
            this.ccsGroupBoxWindZone.Controls.Add(this.ccsRadioButtonWindZone3b);
            this.ccsGroupBoxWindZone.Controls.Add(this.ccsRadioButtonWindZone3a);
            this.ccsGroupBoxWindZone.Controls.Add(this.ccsLabelWindZone3);
            this.ccsGroupBoxWindZone.Controls.Add(this.ccsRadioButtonWindZone2b);
            this.ccsGroupBoxWindZone.Controls.Add(this.ccsRadioButtonWindZone2a);
            this.ccsGroupBoxWindZone.Controls.Add(this.ccsLabelWindZone2);
            this.ccsGroupBoxWindZone.Controls.Add(this.ccsRadioButtonWindZone1a);
            this.ccsGroupBoxWindZone.Controls.Add(this.ccsLabelWindZone1);
            this.ccsGroupBoxWindZone.Controls.Add(this.pictureBoxGermany);
            this.ccsGroupBoxWindZone.Location = new System.Drawing.Point(8, 5);
            this.ccsGroupBoxWindZone.Margin = new System.Windows.Forms.Padding(6);
            this.ccsGroupBoxWindZone.Name = "ccsGroupBoxWindZone";
            this.ccsGroupBoxWindZone.Size = new System.Drawing.Size(415, 391);
            this.ccsGroupBoxWindZone.TabIndex = 3;
            this.ccsGroupBoxWindZone.TabStop = false;
            this.ccsGroupBoxWindZone.Text = "__Wind Zone";
            // 
            // ccsButtonZoom
            // 
            this.ccsButtonZoom.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ccsButtonZoom.BackColor = System.Drawing.Color.Transparent;
            this.ccsButtonZoom.Image = ((System.Drawing.Image)(resources.GetObject("ccsButtonZoom.Image")));
            this.ccsButtonZoom.Location = new System.Drawing.Point(366, 159);
            this.ccsButtonZoom.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsButtonZoom.Name = "ccsButtonZoom";
            this.ccsButtonZoom.Size = new System.Drawing.Size(25, 20);
            this.ccsButtonZoom.TabIndex = 49;
            this.ccsButtonZoom.Text = " ";
            this.ccsButtonZoom.UseVisualStyleBackColor = false;
            this.ccsButtonZoom.Click += new System.EventHandler(this.ccsButtonZoom_Click);
            // 
            // ccsRadioButtonWindZone4c
            // 
            this.ccsRadioButtonWindZone4c.AutoSize = true;
            this.ccsRadioButtonWindZone4c.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonWindZone4c.Location = new System.Drawing.Point(35, 272);
            this.ccsRadioButtonWindZone4c.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonWindZone4c.Name = "ccsRadioButtonWindZone4c";
            this.ccsRadioButtonWindZone4c.Size = new System.Drawing.Size(159, 20);
            this.ccsRadioButtonWindZone4c.TabIndex = 62;
            this.ccsRadioButtonWindZone4c.Text = "__Inseln der Nordsee  (GK I)";
            this.ccsRadioButtonWindZone4c.UseVisualStyleBackColor = false;
            // 
            // ccsRadioButtonWindZone4b
            // 
            this.ccsRadioButtonWindZone4b.AutoSize = true;
            this.ccsRadioButtonWindZone4b.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonWindZone4b.Location = new System.Drawing.Point(35, 252);
            this.ccsRadioButtonWindZone4b.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonWindZone4b.Name = "ccsRadioButtonWindZone4b";
            this.ccsRadioButtonWindZone4b.Size = new System.Drawing.Size(308, 20);
            this.ccsRadioButtonWindZone4b.TabIndex = 61;
            this.ccsRadioButtonWindZone4b.Text = "__Kuste der Nord-und Ostee und Inseln der Ostee   (GK I/II)";
            this.ccsRadioButtonWindZone4b.UseVisualStyleBackColor = false;
            // 
            // ccsRadioButtonWindZone4a
            // 
            this.ccsRadioButtonWindZone4a.AutoSize = true;
            this.ccsRadioButtonWindZone4a.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonWindZone4a.Location = new System.Drawing.Point(35, 232);
            this.ccsRadioButtonWindZone4a.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonWindZone4a.Name = "ccsRadioButtonWindZone4a";
            this.ccsRadioButtonWindZone4a.Size = new System.Drawing.Size(137, 20);
            this.ccsRadioButtonWindZone4a.TabIndex = 60;
            this.ccsRadioButtonWindZone4a.Text = "__Binnenland (GK II/III)";
            this.ccsRadioButtonWindZone4a.UseVisualStyleBackColor = false;
            // 
            // ccsLabelWindZone4
            // 
            this.ccsLabelWindZone4.AutoSize = true;
            this.ccsLabelWindZone4.BackColor = System.Drawing.Color.Transparent;
            this.ccsLabelWindZone4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ccsLabelWindZone4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelWindZone4.Location = new System.Drawing.Point(20, 214);
            this.ccsLabelWindZone4.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelWindZone4.Name = "ccsLabelWindZone4";
            this.ccsLabelWindZone4.Size = new System.Drawing.Size(79, 15);
            this.ccsLabelWindZone4.TabIndex = 59;
            this.ccsLabelWindZone4.Text = "__Wind zone 4";
            // 
            // ccsRadioButtonWindZone3b
            // 
            this.ccsRadioButtonWindZone3b.AutoSize = true;
            this.ccsRadioButtonWindZone3b.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonWindZone3b.Location = new System.Drawing.Point(35, 182);
            this.ccsRadioButtonWindZone3b.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonWindZone3b.Name = "ccsRadioButtonWindZone3b";
            this.ccsRadioButtonWindZone3b.Size = new System.Drawing.Size(225, 20);
            this.ccsRadioButtonWindZone3b.TabIndex = 58;
            this.ccsRadioButtonWindZone3b.Text = "__Kuste and Kustennahe Ostsee  (GK I/II)";
            this.ccsRadioButtonWindZone3b.UseVisualStyleBackColor = false;
            // 
            // ccsRadioButtonWindZone3a
            // 
            this.ccsRadioButtonWindZone3a.AutoSize = true;
            this.ccsRadioButtonWindZone3a.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonWindZone3a.Location = new System.Drawing.Point(35, 162);
            this.ccsRadioButtonWindZone3a.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonWindZone3a.Name = "ccsRadioButtonWindZone3a";
            this.ccsRadioButtonWindZone3a.Size = new System.Drawing.Size(137, 20);
            this.ccsRadioButtonWindZone3a.TabIndex = 57;
            this.ccsRadioButtonWindZone3a.Text = "__Binnenland (GK II/III)";
            this.ccsRadioButtonWindZone3a.UseVisualStyleBackColor = false;
            // 
            // ccsLabelWindZone3
            // 
            this.ccsLabelWindZone3.AutoSize = true;
            this.ccsLabelWindZone3.BackColor = System.Drawing.Color.Transparent;
            this.ccsLabelWindZone3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ccsLabelWindZone3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelWindZone3.Location = new System.Drawing.Point(20, 144);
            this.ccsLabelWindZone3.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelWindZone3.Name = "ccsLabelWindZone3";
            this.ccsLabelWindZone3.Size = new System.Drawing.Size(79, 15);
            this.ccsLabelWindZone3.TabIndex = 56;
            this.ccsLabelWindZone3.Text = "__Wind zone 3";
            // 
            // ccsRadioButtonWindZone2b
            // 
            this.ccsRadioButtonWindZone2b.AutoSize = true;
            this.ccsRadioButtonWindZone2b.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonWindZone2b.Location = new System.Drawing.Point(35, 112);
            this.ccsRadioButtonWindZone2b.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonWindZone2b.Name = "ccsRadioButtonWindZone2b";
            this.ccsRadioButtonWindZone2b.Size = new System.Drawing.Size(229, 20);
            this.ccsRadioButtonWindZone2b.TabIndex = 55;
            this.ccsRadioButtonWindZone2b.Text = "__Kuste and Kustennahe Gebiete  (GK I/II)";
            this.ccsRadioButtonWindZone2b.UseVisualStyleBackColor = false;
            // 
            // ccsRadioButtonWindZone2a
            // 
            this.ccsRadioButtonWindZone2a.AutoSize = true;
            this.ccsRadioButtonWindZone2a.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonWindZone2a.Location = new System.Drawing.Point(35, 92);
            this.ccsRadioButtonWindZone2a.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonWindZone2a.Name = "ccsRadioButtonWindZone2a";
            this.ccsRadioButtonWindZone2a.Size = new System.Drawing.Size(137, 20);
            this.ccsRadioButtonWindZone2a.TabIndex = 54;
            this.ccsRadioButtonWindZone2a.Text = "__Binnenland (GK II/III)";
            this.ccsRadioButtonWindZone2a.UseVisualStyleBackColor = false;
            // 
            // ccsLabelWindZone2
            // 
            this.ccsLabelWindZone2.AutoSize = true;
            this.ccsLabelWindZone2.BackColor = System.Drawing.Color.Transparent;
            this.ccsLabelWindZone2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ccsLabelWindZone2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelWindZone2.Location = new System.Drawing.Point(20, 74);
            this.ccsLabelWindZone2.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelWindZone2.Name = "ccsLabelWindZone2";
            this.ccsLabelWindZone2.Size = new System.Drawing.Size(79, 15);
            this.ccsLabelWindZone2.TabIndex = 53;
            this.ccsLabelWindZone2.Text = "__Wind zone 2";
            // 
            // ccsRadioButtonWindZone1a
            // 
            this.ccsRadioButtonWindZone1a.AutoSize = true;
            this.ccsRadioButtonWindZone1a.BackColor = System.Drawing.Color.Transparent;
            this.ccsRadioButtonWindZone1a.Checked = true;
            this.ccsRadioButtonWindZone1a.Location = new System.Drawing.Point(35, 42);
            this.ccsRadioButtonWindZone1a.MinimumSize = new System.Drawing.Size(0, 20);
            this.ccsRadioButtonWindZone1a.Name = "ccsRadioButtonWindZone1a";
            this.ccsRadioButtonWindZone1a.Size = new System.Drawing.Size(137, 20);
            this.ccsRadioButtonWindZone1a.TabIndex = 52;
            this.ccsRadioButtonWindZone1a.TabStop = true;
            this.ccsRadioButtonWindZone1a.Text = "__Binnenland (GK II/III)";
            this.ccsRadioButtonWindZone1a.UseVisualStyleBackColor = false;
            // 
            // ccsLabelWindZone1
            // 
            this.ccsLabelWindZone1.AutoSize = true;
            this.ccsLabelWindZone1.BackColor = System.Drawing.Color.Transparent;
            this.ccsLabelWindZone1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ccsLabelWindZone1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ccsLabelWindZone1.Location = new System.Drawing.Point(20, 24);
            this.ccsLabelWindZone1.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabelWindZone1.Name = "ccsLabelWindZone1";
            this.ccsLabelWindZone1.Size = new System.Drawing.Size(79, 15);
            this.ccsLabelWindZone1.TabIndex = 51;
            this.ccsLabelWindZone1.Text = "__Wind zone 1";
            // 
            // pictureBoxGermany
            // 
            this.pictureBoxGermany.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxGermany.BackgroundImage")));
            this.pictureBoxGermany.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxGermany.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxGermany.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxGermany.Location = new System.Drawing.Point(279, 22);
            this.pictureBoxGermany.Name = "pictureBoxGermany";
            this.pictureBoxGermany.Size = new System.Drawing.Size(112, 133);
            this.pictureBoxGermany.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxGermany.TabIndex = 49;
            this.pictureBoxGermany.TabStop = false;
            this.pictureBoxGermany.Click += new System.EventHandler(this.ccsButtonZoom_Click);
            this.pictureBoxGermany.DoubleClick += new System.EventHandler(this.ccsButtonZoom_Click);
            // 
            // DLG_SimplifiedMethodView_DIN_EN_1991_1_4_NA_2010_12
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.ccsPanelV2Background);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Name = "DLG_SimplifiedMethodView_DIN_EN_1991_1_4_NA_2010_12";
            this.Size = new System.Drawing.Size(427, 403);
            this.ccsPanelV2Background.ResumeLayout(false);
            this.ccsGroupBoxWindZone.ResumeLayout(false);
            this.ccsGroupBoxWindZone.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGermany)).EndInit();
            this.ResumeLayout(false);

		}


		#endregion

	}
}
