/*
 * A WinForms view, derived from HN_IView, that collects wind-load inputs: a basic wind speed, a
 * terrain category with two distances, and a building exposition with a gap. The constructor
 * builds the controls and sets default message strings. MakeTranslation replaces captions and
 * messages through a translator and keeps the translator for later dialogs. The radio-button
 * handlers and the Load handler enable only the distance boxes that belong to the chosen option,
 * and Leave handlers check each numeric box for a negative value. Dispose releases the container,
 * clears the strings, then calls the base disposal.
 */
using System;
using System.Windows.Forms;

namespace WindLoad
{
   internal class Dlg_WU_PortugalPropertiesView : HN_IView
   {
      /// <summary>
      /// ReleaseResources disposes this container only when it is non-null.
      /// </summary>
      private System.ComponentModel.Container components;

      // User Strings

      private String m_variable_error_msg;
      private String m_is_not_variable_msg;
      private String m_value_should_be_greather_than_zero_msg;
      private String m_value_should_be_less_than;

      private System.Windows.Forms.Panel ccsPanelV2Background;
      private System.Windows.Forms.GroupBox ccsGroupBoxTerrainCategories;
      private System.Windows.Forms.RadioButton ccsRadioButtonSideInSea;
      private MelneRen.CcsNumericTextBox CcsNumericTextBoxInSideDistance;
      private System.Windows.Forms.Label ccsLabelm3;
      private System.Windows.Forms.Label ccsLabelm2;
      private System.Windows.Forms.RadioButton ccsRadioButtonTown;
      private System.Windows.Forms.RadioButton ccsRadioButtonCountry;
      private MelneRen.CcsNumericTextBox CcsNumericTextBoxUpWindDistance;
      private System.Windows.Forms.Label ccsLabelDistanceTown;
      private System.Windows.Forms.Label ccsLabelUpwindShoreline;
      private System.Windows.Forms.GroupBox ccsGroupBoxV2Additional;
      private System.Windows.Forms.RadioButton ccsRadioButtonFunneling;
      private System.Windows.Forms.RadioButton ccsRadioButtonIsolated;
      private System.Windows.Forms.Label ccsLabelm1;
      private System.Windows.Forms.Label ccsLabelGap;
      private MelneRen.CcsNumericTextBox CcsNumericTextBoxGapToTheNextBuilding;
      private System.Windows.Forms.GroupBox ccsGroupBoxVWindZones;
      private MelneRen.CcsNumericTextBox CcsNumericTextBoxWindSpeed;
      private System.Windows.Forms.Label ccsLabelBasicWindSpeed;
      private System.Windows.Forms.Label ccsLabelms;

      /// <summary>
      /// If InitializeComponent or any assignment throws, inited stays false, so the finally block
      /// disposes the base and releases the controls already created; the exception still
      /// propagates to the caller.
      /// </summary>
      public Dlg_WU_PortugalPropertiesView()
      {
         bool inited = false;
         try
         {
            InitializeComponent();

            m_is_not_variable_msg = "__is not variable name";
            m_variable_error_msg = "__Variable Error";
            m_value_should_be_greather_than_zero_msg = "__Value should be greather than zero";
            m_value_should_be_less_than = "__Value should be less than ";

            inited = true;
         }
         finally
         {
            if (!inited)
               base.Dispose(true);
         }
      }

      /// <summary>
      /// Each GetTranslation call passes a key and the current text, and the result replaces that
      /// text; the unit labels and the numeric boxes are left unchanged. The translator is stored
      /// before anything else so that pictureBoxUK_Click can use it.
      /// </summary>
      public override void MakeTranslation(HN_Translator translator)
      {
         m_translator = translator;

         ccsRadioButtonTown.Text = translator.GetTranslation("ccsRadioButtonTown", ccsRadioButtonTown.Text);
         ccsRadioButtonCountry.Text = translator.GetTranslation("ccsRadioButtonCountry", ccsRadioButtonCountry.Text);
         ccsLabelDistanceTown.Text = translator.GetTranslation("ccsLabelDistanceTown", ccsLabelDistanceTown.Text);
         ccsGroupBoxV2Additional.Text = translator.GetTranslation("ccsGroupBoxV2Additional", ccsGroupBoxV2Additional.Text);
         ccsLabelGap.Text = translator.GetTranslation("ccsLabelGap", ccsLabelGap.Text);
         ccsLabelBasicWindSpeed.Text = translator.GetTranslation("ccsLabelBasicWindSpeed", ccsLabelBasicWindSpeed.Text);
         ccsGroupBoxTerrainCategories.Text = translator.GetTranslation("ccsGroupBoxTerrainCategories", ccsGroupBoxTerrainCategories.Text);
         ccsGroupBoxVWindZones.Text = translator.GetTranslation("ccsGroupBoxVWindZones", ccsGroupBoxVWindZones.Text);
         ccsLabelUpwindShoreline.Text = translator.GetTranslation("ccsLabelUpwindShoreline", ccsLabelUpwindShoreline.Text);
         ccsRadioButtonFunneling.Text = translator.GetTranslation("ccsRadioButtonFunneling", ccsRadioButtonFunneling.Text);
         ccsRadioButtonIsolated.Text = translator.GetTranslation("ccsRadioButtonIsolated", ccsRadioButtonIsolated.Text);
         ccsRadioButtonSideInSea.Text = translator.GetTranslation("ccsRadioButtonSideInSea", ccsRadioButtonSideInSea.Text);
         m_is_not_variable_msg = translator.GetTranslation("IsNotAVariableBNameMsg", m_is_not_variable_msg);
         m_variable_error_msg = translator.GetTranslation("VariableErrorMsg", m_variable_error_msg);
         m_value_should_be_greather_than_zero_msg = translator.GetTranslation("ValueShouleBeGreatherThanZeroMsg", m_value_should_be_greather_than_zero_msg);
         m_value_should_be_less_than = translator.GetTranslation("ValueShouleBeLessThanMsg", m_value_should_be_less_than);

         // Keeps this object reachable until the translations above have been applied.
         GC.KeepAlive(this);
      }

      /// <summary>
      /// Zero is accepted and only values below zero raise the error, so -5 shows the message and
      /// refocuses the box while 0 passes silently. The sender must be a CcsNumericTextBox, or the
      /// cast throws.
      /// </summary>
      public void ValidateTextBoxForNumeric(Object sender)
      {
         MelneRen.CcsNumericTextBox textBox = (MelneRen.CcsNumericTextBox)sender;

         if (textBox.GetNumericValue() < 0)
         {
            MessageBox.Show(m_value_should_be_greather_than_zero_msg, m_variable_error_msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Returning focus keeps the user on the box that holds the rejected value.
            textBox.Focus();
         }

         GC.KeepAlive(this);
      }

      /// <summary>
      /// Reached only from Dispose(true).
      /// </summary>
      void ReleaseResources()
      {
         if (components != null)
         {
            components.Dispose();
         }

         m_is_not_variable_msg = "";
         m_variable_error_msg = "";
         m_value_should_be_greather_than_zero_msg = "";
         m_value_should_be_less_than = "";
      }

      /// <summary>
      /// Reads and writes CcsNumericTextBoxWindSpeed, not a combo box.
      /// </summary>
      double GetValueFromCombo()
      {
         double val = CcsNumericTextBoxWindSpeed.GetNumericValue();

         GC.KeepAlive(this);
         return val;
      }

      void SetValueToCombo(double value)
      {
         CcsNumericTextBoxWindSpeed.SetNumericValue(value);
         GC.KeepAlive(this);
      }

      /// <summary>
      /// Recomputes the state from the current radio buttons, so the order of the two
      /// CheckedChanged events that fire when the selection moves does not matter. Country enables
      /// only the upwind distance, Town enables both distances, and Side in Sea, or no selection,
      /// disables both.
      /// </summary>
      void ToogleTextBoxes()
      {
         if (ccsRadioButtonCountry.Checked == true)
         {
            CcsNumericTextBoxInSideDistance.Enabled = false;
            ccsLabelDistanceTown.Enabled = false;
            ccsLabelm3.Enabled = false;

            ccsLabelUpwindShoreline.Enabled = true;
            CcsNumericTextBoxUpWindDistance.Enabled = true;
            ccsLabelm2.Enabled = true; 
         }
         else if (ccsRadioButtonTown.Checked == true)
         {
            CcsNumericTextBoxInSideDistance.Enabled = true;
            ccsLabelDistanceTown.Enabled = true;
            ccsLabelm3.Enabled = true;

            ccsLabelUpwindShoreline.Enabled = true;
            CcsNumericTextBoxUpWindDistance.Enabled = true;
            ccsLabelm2.Enabled = true; 
         }
         else
         {
            CcsNumericTextBoxInSideDistance.Enabled = false;
            ccsLabelDistanceTown.Enabled = false;
            ccsLabelm3.Enabled = false;
            
            ccsLabelUpwindShoreline.Enabled = false;
            CcsNumericTextBoxUpWindDistance.Enabled = false;
            ccsLabelm2.Enabled = false; 
         }

         GC.KeepAlive(this);
      }

      private void InitializeComponent()
      {
         this.ccsPanelV2Background = new System.Windows.Forms.Panel();
         this.ccsGroupBoxVWindZones = new System.Windows.Forms.GroupBox();
         this.CcsNumericTextBoxWindSpeed = new MelneRen.CcsNumericTextBox();
         this.ccsLabelBasicWindSpeed = new System.Windows.Forms.Label();
         this.ccsLabelms = new System.Windows.Forms.Label();
         this.ccsGroupBoxTerrainCategories = new System.Windows.Forms.GroupBox();
         this.ccsRadioButtonSideInSea = new System.Windows.Forms.RadioButton();
         this.CcsNumericTextBoxInSideDistance = new MelneRen.CcsNumericTextBox();
         this.ccsLabelm3 = new System.Windows.Forms.Label();
         this.ccsLabelm2 = new System.Windows.Forms.Label();
         this.ccsRadioButtonTown = new System.Windows.Forms.RadioButton();
         this.ccsRadioButtonCountry = new System.Windows.Forms.RadioButton();
         this.CcsNumericTextBoxUpWindDistance = new MelneRen.CcsNumericTextBox();
         this.ccsLabelDistanceTown = new System.Windows.Forms.Label();
         this.ccsLabelUpwindShoreline = new System.Windows.Forms.Label();
         this.ccsGroupBoxV2Additional = new System.Windows.Forms.GroupBox();
         this.ccsRadioButtonFunneling = new System.Windows.Forms.RadioButton();
         this.ccsRadioButtonIsolated = new System.Windows.Forms.RadioButton();
         this.ccsLabelm1 = new System.Windows.Forms.Label();
         this.ccsLabelGap = new System.Windows.Forms.Label();
         this.CcsNumericTextBoxGapToTheNextBuilding = new MelneRen.CcsNumericTextBox();
         this.ccsPanelV2Background.SuspendLayout();
         this.ccsGroupBoxVWindZones.SuspendLayout();
         this.ccsGroupBoxTerrainCategories.SuspendLayout();
         this.ccsGroupBoxV2Additional.SuspendLayout();
         this.SuspendLayout();
         // 
         // ccsPanelV2Background
         // 
         this.ccsPanelV2Background.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                     | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.ccsPanelV2Background.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.ccsPanelV2Background.Controls.Add(this.ccsGroupBoxVWindZones);
         this.ccsPanelV2Background.Controls.Add(this.ccsGroupBoxTerrainCategories);
         this.ccsPanelV2Background.Controls.Add(this.ccsGroupBoxV2Additional);
         this.ccsPanelV2Background.Location = new System.Drawing.Point(0, 0);
         this.ccsPanelV2Background.Name = "ccsPanelV2Background";
         this.ccsPanelV2Background.Size = new System.Drawing.Size(427, 500);
         this.ccsPanelV2Background.TabIndex = 0;
         // 
         // ccsGroupBoxVWindZones
         // 
         this.ccsGroupBoxVWindZones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.ccsGroupBoxVWindZones.Controls.Add(this.CcsNumericTextBoxWindSpeed);
         this.ccsGroupBoxVWindZones.Controls.Add(this.ccsLabelBasicWindSpeed);
         this.ccsGroupBoxVWindZones.Controls.Add(this.ccsLabelms);
         this.ccsGroupBoxVWindZones.Location = new System.Drawing.Point(5, 5);
         this.ccsGroupBoxVWindZones.Name = "ccsGroupBoxVWindZones";
         this.ccsGroupBoxVWindZones.Size = new System.Drawing.Size(419, 234);
         this.ccsGroupBoxVWindZones.TabIndex = 7;
         this.ccsGroupBoxVWindZones.TabStop = false;
         this.ccsGroupBoxVWindZones.Text = "__Wind zones";
         // 
         // CcsNumericTextBoxWindSpeed
         // 
         this.CcsNumericTextBoxWindSpeed.AlwaysPositive = false;
         this.CcsNumericTextBoxWindSpeed.BackColor = System.Drawing.SystemColors.Window;
         this.CcsNumericTextBoxWindSpeed.Border.BackColor = System.Drawing.SystemColors.Window;
         this.CcsNumericTextBoxWindSpeed.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
         this.CcsNumericTextBoxWindSpeed.Border.Class = "TextBoxBorder";
         this.CcsNumericTextBoxWindSpeed.ForeColor = System.Drawing.SystemColors.WindowText;
         this.CcsNumericTextBoxWindSpeed.Location = new System.Drawing.Point(300, 20);
         this.CcsNumericTextBoxWindSpeed.Maximum = 1000D;
         this.CcsNumericTextBoxWindSpeed.Minimum = -1000D;
         this.CcsNumericTextBoxWindSpeed.MinimumSize = new System.Drawing.Size(0, 20);
         this.CcsNumericTextBoxWindSpeed.Multiple = 0D;
         this.CcsNumericTextBoxWindSpeed.Name = "CcsNumericTextBoxWindSpeed";
         this.CcsNumericTextBoxWindSpeed.NumberDigit = 2;
         this.CcsNumericTextBoxWindSpeed.Size = new System.Drawing.Size(80, 20);
         this.CcsNumericTextBoxWindSpeed.TabIndex = 82;
         this.CcsNumericTextBoxWindSpeed.Text = "23.00";
         this.CcsNumericTextBoxWindSpeed.WordWrap = false;
         this.CcsNumericTextBoxWindSpeed.Leave += new System.EventHandler(this.CcsNumericTextBoxWindSpeed_Leave);
         // 
         // ccsLabelBasicWindSpeed
         // 
         this.ccsLabelBasicWindSpeed.BackColor = System.Drawing.Color.Transparent;
         this.ccsLabelBasicWindSpeed.ForeColor = System.Drawing.SystemColors.WindowText;
         this.ccsLabelBasicWindSpeed.Location = new System.Drawing.Point(12, 22);
         this.ccsLabelBasicWindSpeed.MinimumSize = new System.Drawing.Size(0, 15);
         this.ccsLabelBasicWindSpeed.Name = "ccsLabelBasicWindSpeed";
         this.ccsLabelBasicWindSpeed.Size = new System.Drawing.Size(280, 15);
         this.ccsLabelBasicWindSpeed.TabIndex = 55;
         this.ccsLabelBasicWindSpeed.Text = "__Fundamental basic wind velocity -  vb,map:";
         // 
         // ccsLabelms
         // 
         this.ccsLabelms.AutoSize = true;
         this.ccsLabelms.BackColor = System.Drawing.Color.Transparent;
         this.ccsLabelms.ForeColor = System.Drawing.SystemColors.WindowText;
         this.ccsLabelms.Location = new System.Drawing.Point(386, 22);
         this.ccsLabelms.MinimumSize = new System.Drawing.Size(0, 15);
         this.ccsLabelms.Name = "ccsLabelms";
         this.ccsLabelms.Size = new System.Drawing.Size(25, 15);
         this.ccsLabelms.TabIndex = 54;
         this.ccsLabelms.Text = "m/s";
         // 
         // ccsGroupBoxTerrainCategories
         // 
         this.ccsGroupBoxTerrainCategories.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonSideInSea);
         this.ccsGroupBoxTerrainCategories.Controls.Add(this.CcsNumericTextBoxInSideDistance);
         this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelm3);
         this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelm2);
         this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonTown);
         this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsRadioButtonCountry);
         this.ccsGroupBoxTerrainCategories.Controls.Add(this.CcsNumericTextBoxUpWindDistance);
         this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelDistanceTown);
         this.ccsGroupBoxTerrainCategories.Controls.Add(this.ccsLabelUpwindShoreline);
         this.ccsGroupBoxTerrainCategories.Location = new System.Drawing.Point(5, 244);
         this.ccsGroupBoxTerrainCategories.Name = "ccsGroupBoxTerrainCategories";
         this.ccsGroupBoxTerrainCategories.Size = new System.Drawing.Size(419, 147);
         this.ccsGroupBoxTerrainCategories.TabIndex = 9;
         this.ccsGroupBoxTerrainCategories.TabStop = false;
         this.ccsGroupBoxTerrainCategories.Text = "__Terrain categories";
         // 
         // ccsRadioButtonSideInSea
         // 
         this.ccsRadioButtonSideInSea.BackColor = System.Drawing.Color.Transparent;
         this.ccsRadioButtonSideInSea.Checked = true;
         this.ccsRadioButtonSideInSea.ForeColor = System.Drawing.SystemColors.WindowText;
         this.ccsRadioButtonSideInSea.Location = new System.Drawing.Point(12, 18);
         this.ccsRadioButtonSideInSea.MinimumSize = new System.Drawing.Size(0, 20);
         this.ccsRadioButtonSideInSea.Name = "ccsRadioButtonSideInSea";
         this.ccsRadioButtonSideInSea.Size = new System.Drawing.Size(280, 20);
         this.ccsRadioButtonSideInSea.TabIndex = 83;
         this.ccsRadioButtonSideInSea.TabStop = true;
         this.ccsRadioButtonSideInSea.Text = "__Side in Sea";
         this.ccsRadioButtonSideInSea.UseVisualStyleBackColor = false;
         this.ccsRadioButtonSideInSea.CheckedChanged += new System.EventHandler(this.ccsRadioButtonSideInSea_CheckedChanged);
         // 
         // CcsNumericTextBoxInSideDistance
         // 
         this.CcsNumericTextBoxInSideDistance.BackColor = System.Drawing.SystemColors.Window;
         this.CcsNumericTextBoxInSideDistance.Border.BackColor = System.Drawing.SystemColors.Window;
         this.CcsNumericTextBoxInSideDistance.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
         this.CcsNumericTextBoxInSideDistance.Border.Class = "TextBoxBorder";
         this.CcsNumericTextBoxInSideDistance.ForeColor = System.Drawing.SystemColors.WindowText;
         this.CcsNumericTextBoxInSideDistance.Location = new System.Drawing.Point(300, 113);
         this.CcsNumericTextBoxInSideDistance.Maximum = 1000D;
         this.CcsNumericTextBoxInSideDistance.Minimum = 0D;
         this.CcsNumericTextBoxInSideDistance.MinimumSize = new System.Drawing.Size(0, 20);
         this.CcsNumericTextBoxInSideDistance.Multiple = 0D;
         this.CcsNumericTextBoxInSideDistance.Name = "CcsNumericTextBoxInSideDistance";
         this.CcsNumericTextBoxInSideDistance.Size = new System.Drawing.Size(80, 20);
         this.CcsNumericTextBoxInSideDistance.TabIndex = 82;
         this.CcsNumericTextBoxInSideDistance.Text = "0";
         this.CcsNumericTextBoxInSideDistance.WordWrap = false;
         this.CcsNumericTextBoxInSideDistance.Leave += new System.EventHandler(this.CcsNumericTextBoxInSideDistance_Leave);
         // 
         // ccsLabelm3
         // 
         this.ccsLabelm3.AutoSize = true;
         this.ccsLabelm3.BackColor = System.Drawing.Color.Transparent;
         this.ccsLabelm3.ForeColor = System.Drawing.SystemColors.WindowText;
         this.ccsLabelm3.Location = new System.Drawing.Point(386, 115);
         this.ccsLabelm3.MinimumSize = new System.Drawing.Size(0, 15);
         this.ccsLabelm3.Name = "ccsLabelm3";
         this.ccsLabelm3.Size = new System.Drawing.Size(21, 15);
         this.ccsLabelm3.TabIndex = 80;
         this.ccsLabelm3.Text = "km";
         // 
         // ccsLabelm2
         // 
         this.ccsLabelm2.AutoSize = true;
         this.ccsLabelm2.BackColor = System.Drawing.Color.Transparent;
         this.ccsLabelm2.ForeColor = System.Drawing.SystemColors.WindowText;
         this.ccsLabelm2.Location = new System.Drawing.Point(386, 92);
         this.ccsLabelm2.MinimumSize = new System.Drawing.Size(0, 15);
         this.ccsLabelm2.Name = "ccsLabelm2";
         this.ccsLabelm2.Size = new System.Drawing.Size(21, 15);
         this.ccsLabelm2.TabIndex = 79;
         this.ccsLabelm2.Text = "km";
         // 
         // ccsRadioButtonTown
         // 
         this.ccsRadioButtonTown.BackColor = System.Drawing.Color.Transparent;
         this.ccsRadioButtonTown.ForeColor = System.Drawing.SystemColors.WindowText;
         this.ccsRadioButtonTown.Location = new System.Drawing.Point(12, 66);
         this.ccsRadioButtonTown.MinimumSize = new System.Drawing.Size(0, 20);
         this.ccsRadioButtonTown.Name = "ccsRadioButtonTown";
         this.ccsRadioButtonTown.Size = new System.Drawing.Size(280, 20);
         this.ccsRadioButtonTown.TabIndex = 78;
         this.ccsRadioButtonTown.Text = "__Sites in Town terrain";
         this.ccsRadioButtonTown.UseVisualStyleBackColor = false;
         this.ccsRadioButtonTown.CheckedChanged += new System.EventHandler(this.ccsRadioButtonTown_CheckedChanged);
         // 
         // ccsRadioButtonCountry
         // 
         this.ccsRadioButtonCountry.BackColor = System.Drawing.Color.Transparent;
         this.ccsRadioButtonCountry.ForeColor = System.Drawing.SystemColors.WindowText;
         this.ccsRadioButtonCountry.Location = new System.Drawing.Point(12, 42);
         this.ccsRadioButtonCountry.MinimumSize = new System.Drawing.Size(0, 20);
         this.ccsRadioButtonCountry.Name = "ccsRadioButtonCountry";
         this.ccsRadioButtonCountry.Size = new System.Drawing.Size(280, 20);
         this.ccsRadioButtonCountry.TabIndex = 77;
         this.ccsRadioButtonCountry.Text = "__Sites in Country terrain";
         this.ccsRadioButtonCountry.UseVisualStyleBackColor = false;
         this.ccsRadioButtonCountry.CheckedChanged += new System.EventHandler(this.ccsRadioButtonCountry_CheckedChanged);
         // 
         // CcsNumericTextBoxUpWindDistance
         // 
         this.CcsNumericTextBoxUpWindDistance.BackColor = System.Drawing.SystemColors.Window;
         this.CcsNumericTextBoxUpWindDistance.Border.BackColor = System.Drawing.SystemColors.Window;
         this.CcsNumericTextBoxUpWindDistance.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
         this.CcsNumericTextBoxUpWindDistance.Border.Class = "TextBoxBorder";
         this.CcsNumericTextBoxUpWindDistance.ForeColor = System.Drawing.SystemColors.WindowText;
         this.CcsNumericTextBoxUpWindDistance.Location = new System.Drawing.Point(300, 90);
         this.CcsNumericTextBoxUpWindDistance.Maximum = 1000D;
         this.CcsNumericTextBoxUpWindDistance.Minimum = 0D;
         this.CcsNumericTextBoxUpWindDistance.MinimumSize = new System.Drawing.Size(0, 20);
         this.CcsNumericTextBoxUpWindDistance.Multiple = 0D;
         this.CcsNumericTextBoxUpWindDistance.Name = "CcsNumericTextBoxUpWindDistance";
         this.CcsNumericTextBoxUpWindDistance.Size = new System.Drawing.Size(80, 20);
         this.CcsNumericTextBoxUpWindDistance.TabIndex = 81;
         this.CcsNumericTextBoxUpWindDistance.Text = "0";
         this.CcsNumericTextBoxUpWindDistance.WordWrap = false;
         this.CcsNumericTextBoxUpWindDistance.Leave += new System.EventHandler(this.CcsNumericTextBoxUpWindDistance_Leave);
         // 
         // ccsLabelDistanceTown
         // 
         this.ccsLabelDistanceTown.BackColor = System.Drawing.Color.Transparent;
         this.ccsLabelDistanceTown.ForeColor = System.Drawing.SystemColors.WindowText;
         this.ccsLabelDistanceTown.Location = new System.Drawing.Point(12, 115);
         this.ccsLabelDistanceTown.MinimumSize = new System.Drawing.Size(0, 15);
         this.ccsLabelDistanceTown.Name = "ccsLabelDistanceTown";
         this.ccsLabelDistanceTown.Size = new System.Drawing.Size(280, 15);
         this.ccsLabelDistanceTown.TabIndex = 76;
         this.ccsLabelDistanceTown.Text = "__Distance inside Town terrain:";
         // 
         // ccsLabelUpwindShoreline
         // 
         this.ccsLabelUpwindShoreline.BackColor = System.Drawing.Color.Transparent;
         this.ccsLabelUpwindShoreline.ForeColor = System.Drawing.SystemColors.WindowText;
         this.ccsLabelUpwindShoreline.Location = new System.Drawing.Point(12, 92);
         this.ccsLabelUpwindShoreline.MinimumSize = new System.Drawing.Size(0, 15);
         this.ccsLabelUpwindShoreline.Name = "ccsLabelUpwindShoreline";
         this.ccsLabelUpwindShoreline.Size = new System.Drawing.Size(280, 15);
         this.ccsLabelUpwindShoreline.TabIndex = 75;
         this.ccsLabelUpwindShoreline.Text = "__Distance upwind to shoreline:";
         // 
         // ccsGroupBoxV2Additional
         // 
         this.ccsGroupBoxV2Additional.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.ccsGroupBoxV2Additional.Controls.Add(this.ccsRadioButtonFunneling);
         this.ccsGroupBoxV2Additional.Controls.Add(this.ccsRadioButtonIsolated);
         this.ccsGroupBoxV2Additional.Controls.Add(this.ccsLabelm1);
         this.ccsGroupBoxV2Additional.Controls.Add(this.ccsLabelGap);
         this.ccsGroupBoxV2Additional.Controls.Add(this.CcsNumericTextBoxGapToTheNextBuilding);
         this.ccsGroupBoxV2Additional.Location = new System.Drawing.Point(5, 396);
         this.ccsGroupBoxV2Additional.Name = "ccsGroupBoxV2Additional";
         this.ccsGroupBoxV2Additional.Size = new System.Drawing.Size(419, 100);
         this.ccsGroupBoxV2Additional.TabIndex = 8;
         this.ccsGroupBoxV2Additional.TabStop = false;
         this.ccsGroupBoxV2Additional.Text = "__Building Exposition";
         // 
         // ccsRadioButtonFunneling
         // 
         this.ccsRadioButtonFunneling.BackColor = System.Drawing.Color.Transparent;
         this.ccsRadioButtonFunneling.ForeColor = System.Drawing.SystemColors.WindowText;
         this.ccsRadioButtonFunneling.Location = new System.Drawing.Point(12, 41);
         this.ccsRadioButtonFunneling.MinimumSize = new System.Drawing.Size(0, 20);
         this.ccsRadioButtonFunneling.Name = "ccsRadioButtonFunneling";
         this.ccsRadioButtonFunneling.Size = new System.Drawing.Size(280, 20);
         this.ccsRadioButtonFunneling.TabIndex = 80;
         this.ccsRadioButtonFunneling.Text = "__Funnelling";
         this.ccsRadioButtonFunneling.UseVisualStyleBackColor = false;
         this.ccsRadioButtonFunneling.CheckedChanged += new System.EventHandler(this.ccsRadioButtonFunneling_CheckedChanged);
         // 
         // ccsRadioButtonIsolated
         // 
         this.ccsRadioButtonIsolated.BackColor = System.Drawing.Color.Transparent;
         this.ccsRadioButtonIsolated.Checked = true;
         this.ccsRadioButtonIsolated.ForeColor = System.Drawing.SystemColors.WindowText;
         this.ccsRadioButtonIsolated.Location = new System.Drawing.Point(12, 17);
         this.ccsRadioButtonIsolated.MinimumSize = new System.Drawing.Size(0, 20);
         this.ccsRadioButtonIsolated.Name = "ccsRadioButtonIsolated";
         this.ccsRadioButtonIsolated.Size = new System.Drawing.Size(280, 20);
         this.ccsRadioButtonIsolated.TabIndex = 79;
         this.ccsRadioButtonIsolated.TabStop = true;
         this.ccsRadioButtonIsolated.Text = "__Isolated";
         this.ccsRadioButtonIsolated.UseVisualStyleBackColor = false;
         this.ccsRadioButtonIsolated.CheckedChanged += new System.EventHandler(this.ccsRadioButtonIsolated_CheckedChanged);
         // 
         // ccsLabelm1
         // 
         this.ccsLabelm1.AutoSize = true;
         this.ccsLabelm1.BackColor = System.Drawing.Color.Transparent;
         this.ccsLabelm1.ForeColor = System.Drawing.SystemColors.WindowText;
         this.ccsLabelm1.Location = new System.Drawing.Point(386, 67);
         this.ccsLabelm1.MinimumSize = new System.Drawing.Size(0, 15);
         this.ccsLabelm1.Name = "ccsLabelm1";
         this.ccsLabelm1.Size = new System.Drawing.Size(15, 15);
         this.ccsLabelm1.TabIndex = 62;
         this.ccsLabelm1.Text = "m";
         // 
         // ccsLabelGap
         // 
         this.ccsLabelGap.BackColor = System.Drawing.Color.Transparent;
         this.ccsLabelGap.ForeColor = System.Drawing.SystemColors.WindowText;
         this.ccsLabelGap.Location = new System.Drawing.Point(41, 67);
         this.ccsLabelGap.MinimumSize = new System.Drawing.Size(0, 15);
         this.ccsLabelGap.Name = "ccsLabelGap";
         this.ccsLabelGap.Size = new System.Drawing.Size(251, 15);
         this.ccsLabelGap.TabIndex = 61;
         this.ccsLabelGap.Text = "__Gap to the next building:";
         // 
         // CcsNumericTextBoxGapToTheNextBuilding
         // 
         this.CcsNumericTextBoxGapToTheNextBuilding.BackColor = System.Drawing.SystemColors.Window;
         this.CcsNumericTextBoxGapToTheNextBuilding.Border.BackColor = System.Drawing.SystemColors.Window;
         this.CcsNumericTextBoxGapToTheNextBuilding.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
         this.CcsNumericTextBoxGapToTheNextBuilding.Border.Class = "TextBoxBorder";
         this.CcsNumericTextBoxGapToTheNextBuilding.ForeColor = System.Drawing.SystemColors.WindowText;
         this.CcsNumericTextBoxGapToTheNextBuilding.Location = new System.Drawing.Point(300, 65);
         this.CcsNumericTextBoxGapToTheNextBuilding.Maximum = 1000D;
         this.CcsNumericTextBoxGapToTheNextBuilding.Minimum = 0D;
         this.CcsNumericTextBoxGapToTheNextBuilding.MinimumSize = new System.Drawing.Size(0, 20);
         this.CcsNumericTextBoxGapToTheNextBuilding.Multiple = 0D;
         this.CcsNumericTextBoxGapToTheNextBuilding.Name = "CcsNumericTextBoxGapToTheNextBuilding";
         this.CcsNumericTextBoxGapToTheNextBuilding.Size = new System.Drawing.Size(80, 20);
         this.CcsNumericTextBoxGapToTheNextBuilding.TabIndex = 59;
         this.CcsNumericTextBoxGapToTheNextBuilding.Text = "0";
         this.CcsNumericTextBoxGapToTheNextBuilding.WordWrap = false;
         this.CcsNumericTextBoxGapToTheNextBuilding.Leave += new System.EventHandler(this.CcsNumericTextBoxGapToTheNextBuilding_Leave);
         // 
         // Dlg_WU_PortugalPropertiesView
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackColor = System.Drawing.SystemColors.Window;
         this.Controls.Add(this.ccsPanelV2Background);
         this.ForeColor = System.Drawing.SystemColors.WindowText;
         this.Name = "Dlg_WU_PortugalPropertiesView";
         this.Size = new System.Drawing.Size(427, 500);
         this.Load += new System.EventHandler(this.Dlg_WU_PortugalPropertiesView_Load);
         this.ccsPanelV2Background.ResumeLayout(false);
         this.ccsGroupBoxVWindZones.ResumeLayout(false);
         this.ccsGroupBoxVWindZones.PerformLayout();
         this.ccsGroupBoxTerrainCategories.ResumeLayout(false);
         this.ccsGroupBoxTerrainCategories.PerformLayout();
         this.ccsGroupBoxV2Additional.ResumeLayout(false);
         this.ccsGroupBoxV2Additional.PerformLayout();
         this.ResumeLayout(false);
      }

      /// <summary>
      /// The three terrain radio buttons share one group box, so checking one clears the others and
      /// each change lands here.
      /// </summary>
      private void ccsRadioButtonTown_CheckedChanged(object sender, EventArgs e)
      {
         ToogleTextBoxes();
      }

      private void ccsRadioButtonCountry_CheckedChanged(object sender, EventArgs e)
      {
         ToogleTextBoxes();
      }

      /// <summary>
      /// The Leave handlers for all numeric boxes route to the same negative-value check.
      /// </summary>
      private void CcsNumericTextBoxUpWindDistance_Leave(object sender, EventArgs e)
      {
         ValidateTextBoxForNumeric(sender);
      }

      private void CcsNumericTextBoxInSideDistance_Leave(object sender, EventArgs e)
      {
         ValidateTextBoxForNumeric(sender);
      }

      private void CcsNumericTextBoxGapToTheNextBuilding_Leave(object sender, EventArgs e)
      {
         ValidateTextBoxForNumeric(sender);
      }

      /// <summary>
      /// Relies on m_translator having been set by MakeTranslation. The dialog is modal, so the
      /// call returns only after the map window closes.
      /// </summary>
      private void pictureBoxUK_Click(object sender, EventArgs e)
      {
         String title;
         String map = "_Map";

         title = "_Close";
         title = m_translator.GetTranslation("ccsButtonClose", title);
         map = m_translator.GetTranslation("map_caption", map);

         Dlg_WF_UkMap dlgMap = new Dlg_WF_UkMap(map, title);
         dlgMap.ShowDialog();

         GC.KeepAlive(this);
      }

      private void ccsRadioButtonSideInSea_CheckedChanged(object sender, EventArgs e)
      {
         ToogleTextBoxes();
      }

      /// <summary>
      /// The state of Isolated drives the result, whichever button sent the event: when Isolated is
      /// checked the gap row is disabled, and when Funnelling is checked it is enabled.
      /// </summary>
      private void ccsRadioButtonIsolated_CheckedChanged(object sender, EventArgs e)
      {
         if (ccsRadioButtonIsolated.Checked == true)
         {
            ccsLabelGap.Enabled = false;
            CcsNumericTextBoxGapToTheNextBuilding.Enabled = false;
            ccsLabelm1.Enabled = false;
         }
         else
         {
            ccsLabelGap.Enabled = true;
            CcsNumericTextBoxGapToTheNextBuilding.Enabled = true;
            ccsLabelm1.Enabled = true;
         }
         GC.KeepAlive(this);
      }

      /// <summary>
      /// Funnelling and Isolated share one group box, so this handler forwards to the Isolated
      /// handler, which reads the current state.
      /// </summary>
      private void ccsRadioButtonFunneling_CheckedChanged(object sender, EventArgs e)
      {
         ccsRadioButtonIsolated_CheckedChanged(sender, e);
      }

      /// <summary>
      /// The designer sets Checked on Side in Sea and Isolated before their handlers are attached,
      /// so no event fires for these defaults. This handler applies the starting state instead,
      /// which disables both distance boxes and the gap row.
      /// </summary>
      private void Dlg_WU_PortugalPropertiesView_Load(object sender, EventArgs e)
      {
         ccsRadioButtonIsolated_CheckedChanged(sender, e);
         ToogleTextBoxes();
      }

      private void CcsNumericTextBoxWindSpeed_Leave(object sender, EventArgs e)
      {
         ValidateTextBoxForNumeric(sender);
      }

      /// <summary>
      /// With disposing true, the finally block makes base.Dispose(true) run even if
      /// ReleaseResources throws. With disposing false, only the base is disposed and the managed
      /// members are left untouched.
      /// </summary>
      [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
      protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
      {
         if (disposing)
         {
            try
            {
               ReleaseResources();
            }
            finally
            {
               base.Dispose(true);
            }
         }
         else
            base.Dispose(false);
      }
   }
}
