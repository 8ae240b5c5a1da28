/*
 * A user control for choosing one of five zones (1, 1a, 2, 2a, 3) with radio buttons. The choice
 * is set either from a native properties structure or by clicking a region on a Germany map
 * dialog. Clicking the map thumbnail or the zoom button opens DLG_GermanyMap modally, and its
 * RegionClick event selects the matching button. MakeTranslation supplies the caption and
 * close-button text passed to that dialog, so it should run before the map is opened.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace WindLoad
{
    public class DLG_GermanSnowView_DIN_EN_1991_1_3_NA_2019_04 : UserControl
    {
        /// <summary>
        /// Dialog title for the map window; stays null until MakeTranslation sets it.
        /// </summary>
        string m_caption;
        /// <summary>
        /// Close-button text for the map window; stays null until MakeTranslation sets it.
        /// </summary>
        string m_close_name;

        System.Windows.Forms.GroupBox gbMain;
        System.Windows.Forms.RadioButton rb1;
        System.Windows.Forms.RadioButton rb3;
        System.Windows.Forms.RadioButton rb2a;
        System.Windows.Forms.RadioButton rb2;
        System.Windows.Forms.RadioButton rb1a;
        System.Windows.Forms.Button btnZoom;
        System.Windows.Forms.PictureBox pbMap;
        System.ComponentModel.Container components;

        public DLG_GermanSnowView_DIN_EN_1991_1_3_NA_2019_04()
        {
            InitializeComponent();
        }

        public void MakeTranslation(HN_Translator translator)
        {
            // The current field value is passed as the second argument alongside the key.
            m_close_name = translator.GetTranslation("ccsButtonClose", m_close_name);

            m_caption = translator.GetTranslation("comboItemGermanDin", m_caption);
            gbMain.Text = translator.GetTranslation("gbSnowZones", gbMain.Text);
        }

        public unsafe void SetProperties(H_GermanProperties* properties)
        {
            // Codes 1 to 5 follow the on-screen order 1, 1a, 2, 2a, 3; any other code falls back
            // to rb1, the button checked by default.
            switch (Module1.acp((H_Properties*)properties))
            {
                case 1:
                    rb1.Checked = true;
                    break;
                case 2:
                    rb1a.Checked = true;
                    break;
                case 3:
                    rb2.Checked = true;
                    break;
                case 4:
                    rb2a.Checked = true;
                    break;
                case 5:
                    rb3.Checked = true;
                    break;
                default:
                    rb1.Checked = true;
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DLG_GermanSnowView_DIN_EN_1991_1_3_NA_2019_04));
            this.gbMain = new System.Windows.Forms.GroupBox();
            this.btnZoom = new System.Windows.Forms.Button();
            this.pbMap = new System.Windows.Forms.PictureBox();
            this.rb3 = new System.Windows.Forms.RadioButton();
            this.rb2a = new System.Windows.Forms.RadioButton();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.rb1a = new System.Windows.Forms.RadioButton();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.gbMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMap)).BeginInit();
            this.SuspendLayout();
            // 
            // gbMain
            // 
            this.gbMain.Controls.Add(this.btnZoom);
            this.gbMain.Controls.Add(this.pbMap);
            this.gbMain.Controls.Add(this.rb3);
            this.gbMain.Controls.Add(this.rb2a);
            this.gbMain.Controls.Add(this.rb2);
            this.gbMain.Controls.Add(this.rb1a);
            this.gbMain.Controls.Add(this.rb1);
            this.gbMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbMain.Location = new System.Drawing.Point(5, 0);
            this.gbMain.Name = "gbMain";
            this.gbMain.Size = new System.Drawing.Size(335, 185);
            this.gbMain.TabIndex = 0;
            this.gbMain.TabStop = false;
            this.gbMain.Text = "__Snow zones";
            // 
            // btnZoom
            // 
            this.btnZoom.AccessibleRole = AccessibleRole.PushButton;
            this.btnZoom.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnZoom.BackColor = System.Drawing.Color.Transparent;
            this.btnZoom.Image = ((System.Drawing.Image)(resources.GetObject("btnZoom.Image")));
            this.btnZoom.Location = new System.Drawing.Point(299, 158);
            this.btnZoom.Name = "btnZoom";
            this.btnZoom.Size = new System.Drawing.Size(25, 20);
            this.btnZoom.TabIndex = 7;
            this.btnZoom.UseVisualStyleBackColor = false;
            this.btnZoom.Click += new System.EventHandler(this.pbMap_Click);
            // 
            // pbMap
            // 
            this.pbMap.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pbMap.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbMap.Image = ((System.Drawing.Image)(resources.GetObject("pbMap.Image")));
            this.pbMap.Location = new System.Drawing.Point(220, 19);
            this.pbMap.Name = "pbMap";
            this.pbMap.Size = new System.Drawing.Size(104, 133);
            this.pbMap.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbMap.TabIndex = 6;
            this.pbMap.TabStop = false;
            this.pbMap.Tag = "";
            this.pbMap.Click += new System.EventHandler(this.pbMap_Click);
            // 
            // rb3
            // 
            this.rb3.AutoSize = true;
            this.rb3.Location = new System.Drawing.Point(6, 120);
            this.rb3.Name = "rb3";
            this.rb3.Size = new System.Drawing.Size(31, 17);
            this.rb3.TabIndex = 5;
            this.rb3.Text = "3";
            this.rb3.UseVisualStyleBackColor = true;
            // 
            // rb2a
            // 
            this.rb2a.AutoSize = true;
            this.rb2a.Location = new System.Drawing.Point(6, 97);
            this.rb2a.Name = "rb2a";
            this.rb2a.Size = new System.Drawing.Size(37, 17);
            this.rb2a.TabIndex = 4;
            this.rb2a.Text = "2a";
            this.rb2a.UseVisualStyleBackColor = true;
            // 
            // rb2
            // 
            this.rb2.AutoSize = true;
            this.rb2.Location = new System.Drawing.Point(6, 74);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(31, 17);
            this.rb2.TabIndex = 3;
            this.rb2.Text = "2";
            this.rb2.UseVisualStyleBackColor = true;
            // 
            // rb1a
            // 
            this.rb1a.AutoSize = true;
            this.rb1a.Location = new System.Drawing.Point(6, 51);
            this.rb1a.Name = "rb1a";
            this.rb1a.Size = new System.Drawing.Size(37, 17);
            this.rb1a.TabIndex = 2;
            this.rb1a.Text = "1a";
            this.rb1a.UseVisualStyleBackColor = true;
            // 
            // rb1
            // 
            this.rb1.AutoSize = true;
            this.rb1.Checked = true;
            this.rb1.Location = new System.Drawing.Point(6, 28);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(31, 17);
            this.rb1.TabIndex = 1;
            this.rb1.TabStop = true;
            this.rb1.Text = "1";
            this.rb1.UseVisualStyleBackColor = true;
            // 
            // DLG_GermanSnowView_DIN_EN_1991_1_3_NA_2019_04
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbMain);
            this.Name = "DLG_GermanSnowView_DIN_EN_1991_1_3_NA_2019_04";
            this.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.Size = new System.Drawing.Size(340, 186);
            this.gbMain.ResumeLayout(false);
            this.gbMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMap)).EndInit();
            this.ResumeLayout(false);

        }

        // Events
        private void pbMap_Click(object sender, EventArgs e)
        {
            // Shared by pbMap and btnZoom, so either control opens the same modal map.
            DLG_GermanyMap map = new DLG_GermanyMap();
            map.Init(m_caption, m_close_name, DLG_GermanyMap.GermanyMapMode.GMM_Snow);
            map.RegionClick += new MapControlEventHandler(onRegionClick);
            map.ShowDialog();
        }

        private void onRegionClick(object sender, MapControlEventArgs me)
        {
            #region Set snow zone

            // Region ids use a different order from SetProperties codes: id 1 selects rb3, 2
            // selects rb2, 3 selects rb2a, 4 selects rb1, 5 selects rb1a. For example, id 4
            // selects rb1, while code 4 selects rb2a. Any other id leaves the selection unchanged.
            uint id = (uint)me.id;
            if (id != 1)
            {
                if (id == 2)
                {
                    rb2.Checked = true;
                }
                else if (id == 3)
                {
                    rb2a.Checked = true;
                }
                else if (id == 4)
                {
                    rb1.Checked = true;
                }
                else if (id == 5)
                {
                    rb1a.Checked = true;
                }
            }
            else
            {
                rb3.Checked = true;
            }

            #endregion
        }
    }
}
