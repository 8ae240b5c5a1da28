/*
 * The dialog's visible texts are filled from translation tables by numeric key, and the load-case
 * type list shown in the grid's type column is built here. Translate reads button captions from
 * "BUTT_TXT", control texts from "WU_STATICS" and tooltips from "TOOLTIP". GetWindLoadTypes
 * appends five typed rows to the "TableLoadCaseTypes" table of dataSetLC, naming each from a row
 * label's current text. InitLoadCaseTypes binds that table to the type column, and
 * GetLoadCaseTypeName looks names up in it. The names are translated only when InitLabels runs
 * first, Translate second and InitLoadCaseTypes last.
 */
#region Using directives

using System.Windows.Forms;
using System.Data;
using System;

#endregion

namespace Ccs
{
    /// <summary>
    /// Statics Global Config Dialog.
    /// </summary>
	public partial class Dlg_WF_StaticsGlobalConfig:System.Windows.Forms.Form
	{
        #region Translate and initialize form
        /// <summary>
        /// Translates the components on the dialog.
        /// </summary>
		protected void Translate()
		{
			// Unlike the other two tables, this one is not in a using block, because it is needed
			// by both blocks below and after them; it is disposed explicitly at the end of the
			// method.
			HN_Translation textsWU = new HN_Translation("WU_STATICS");

			using (HN_Translation texts = new HN_Translation("BUTT_TXT"))
			{
				// The control's current caption is passed with the key, in the same way that the
				// tooltip calls below pass a default text with theirs.
				this.BT_Ok.Text = texts.Get(1, BT_Ok.Text);
				this.BT_Cancel.Text = texts.Get(2, BT_Cancel.Text);

				// Setting scaling to follow screen DPI has nothing to do with the translation
				// table, even though it sits inside this block.
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			}

			this.Text = textsWU.Get(1, this.Text);

            // Direct controls
			textsWU.Translate(lblBeamInvalid, 2);
			textsWU.Translate(lblBeamNearlyValid, 3);
			textsWU.Translate(lblBeamValid, 4);
			textsWU.Translate(lblBeamNeutral, 5);
			textsWU.Translate(lblSupportFixedMiddle, 6);
			textsWU.Translate(lblSupportFixedTop, 7);
			textsWU.Translate(lblFixedSupportBottom, 8);
			// The movable-support labels reuse the keys of the fixed-support labels (8, 6, 7), so
			// editing one table entry changes both groups' texts.
			textsWU.Translate(lblSupportMovableBottom, 8);
			textsWU.Translate(lblSupportMovableCircles, 9);
			textsWU.Translate(lblSupportMovableMiddle, 6);
			textsWU.Translate(lblSupportMovableTop, 7);
			textsWU.Translate(lblFixedJointOut, 10);
			textsWU.Translate(lblFixedJointIn, 11);
			// Both joint groups share keys 10 and 11 for their inner and outer labels, so the two
			// groups always show the same pair of words.
			textsWU.Translate(lblMovJointIn, 11);
			textsWU.Translate(lblMovJointOut, 10);
			textsWU.Translate(lblPanelSelected, 12);
			textsWU.Translate(lblPanelUnselected, 13);
			textsWU.Translate(gpBeams, 14);
			textsWU.Translate(gpNodes, 15);
			textsWU.Translate(gpLineLoad, 16);
			textsWU.Translate(gpPointLoad, 17);
			textsWU.Translate(gpPanels, 18);
			textsWU.Translate(gpFixedJoint, 19);
			textsWU.Translate(gpMovableJoint, 20);
			textsWU.Translate(gpSupportFixed, 21);
			textsWU.Translate(gpSupportMovable, 22);
			textsWU.Translate(cbStaticsEnabled, 23);
			textsWU.Translate(cbStaticsUseLength, 24);
			textsWU.Translate(ccsLabel3, 25);
			textsWU.Translate(gpGeneral, 27);
			textsWU.Translate(tbColorSettings, 29);
			textsWU.Translate(tbCountrySettings, 30);
			textsWU.Translate(tbLoadCaseConfig, 31);
			textsWU.Translate(rbStaticConfGlazingPosAbsolute, 32);
			textsWU.Translate(lblMullionAbsolute, 32);
			textsWU.Translate(lblTransomAbsolute, 32);
			textsWU.Translate(lblStaticGlassAbsolute, 32);
			textsWU.Translate(lblTransomRelative, 33);
			textsWU.Translate(lblGlassRelative, 33);
			textsWU.Translate(rbStaticConfGlazingPosRelative, 33);
			textsWU.Translate(lblMullionRelative, 33);
			textsWU.Translate(gbStaticConfMullion, 34);
			textsWU.Translate(gbStaticConfGlass, 35);
			textsWU.Translate(lblStaticConfWindLoad, 36);
			textsWU.Translate(lblStaticConfSnowLoad, 37);
			textsWU.Translate(lblStaticConfBarrierLoad, 38);
			textsWU.Translate(gbStaticConfLoad, 39);
			textsWU.Translate(gbStaticConfCalculation, 40);
			textsWU.Translate(rbStaticConfigVertical, 41);
			textsWU.Translate(rbStaticConfigNonVertical, 42);
			textsWU.Translate(gbStaticConfGlazing, 43);
			textsWU.Translate(gbStaticConfLimitDeflect, 44);
			// All four length boxes share key 45, and the next four labels share key 91, so each
			// set shows one common text.
			textsWU.Translate(txtStaticLength1, 45);
			textsWU.Translate(txtStaticLength2, 45);
			textsWU.Translate(txtStaticLength3, 45);
			textsWU.Translate(txtStaticLength4, 45);
			textsWU.Translate(ccsLabel4, 91);
			textsWU.Translate(ccsLabel5, 91);
			textsWU.Translate(ccsLabel6, 91);
			textsWU.Translate(ccsLabel8, 91);
			textsWU.Translate(lblDefaultValues, 46);
			textsWU.Translate(lblStaticUnit1, 47);
			textsWU.Translate(lblStaticUnit2, 47);
			textsWU.Translate(lblStaticUnit3, 47);
			textsWU.Translate(lblStaticGlassAbsoluteUnit, 47);
			textsWU.Translate(rbisRigid, 48);
			textsWU.Translate(rbisPin, 49);
			textsWU.Translate(gbMullionJoint, 50);
			textsWU.Translate(lblNode, 51);
			textsWU.Translate(lblPointLoadPeak, 52);
			textsWU.Translate(lblPointLoadBack, 53);
			textsWU.Translate(lblLineLoadPeak, 54);
			textsWU.Translate(lblLineLoadArrowBack, 55);
			textsWU.Translate(lblLineLoadBack, 56);
			// The colour-reset label reuses key 46 of lblDefaultValues, so both show the same
			// wording.
			textsWU.Translate(lblResetColor, 46);
			textsWU.Translate(ccsLabelUltimateLimitState, 58);
			textsWU.Translate(gbStaticConfTransom, 63);
			textsWU.Translate(gpCountry, 64);
			textsWU.Translate(gpResetVal, 65);
			textsWU.Translate(gpMaterial4, 66);
			// Each of the four material groups gets its title from its own key (66, 76, 77, 78),
			// while its field labels reuse the shared keys 67 to 75.
			textsWU.Translate(cssLabelMpa4_1, 67);
			textsWU.Translate(cssLabelMPs4_2, 67);
			textsWU.Translate(cssLabelTemperature5, 68);
			textsWU.Translate(cssLabelLoad5, 69);
			textsWU.Translate(cssLabelPoisson3, 70);
			textsWU.Translate(cssLabelName4, 71);
			textsWU.Translate(cssLabelEModule3, 72);
			textsWU.Translate(cssLabelThermExpansion3, 73);
			textsWU.Translate(cssLabelResistance3, 74);
			textsWU.Translate(cssLabelDensity3, 75);
			textsWU.Translate(gpMaterial3, 76);
			textsWU.Translate(cssLabelMPa3_1, 67);
			textsWU.Translate(cssLabelTemperature3, 68);
			textsWU.Translate(cssLabelMPa3_2, 67);
			textsWU.Translate(cssLabelLoad1, 69);
			textsWU.Translate(cssLabelMPa3, 67);
			textsWU.Translate(cssLabelLoad2, 69);
			textsWU.Translate(cssLabelPoisson, 70);
			textsWU.Translate(cssLabelName, 71);
			textsWU.Translate(cssLabelEModule, 72);
			textsWU.Translate(cssLabelThermExpansion, 73);
			textsWU.Translate(cssLabelResistance, 74);
			textsWU.Translate(cssLabelDensity, 75);
			textsWU.Translate(cssGroupPanelMaterial2, 77);
			textsWU.Translate(cssLabelMPs2_1, 67);
			textsWU.Translate(cssLabelTemperature2, 68);
			textsWU.Translate(cssLabelMPs2_2, 67);
			textsWU.Translate(cssLabelLoad3, 69);
			textsWU.Translate(cssLabelPoisson2, 70);
			textsWU.Translate(cssLabelName2, 71);
			textsWU.Translate(cssLabelEModule5, 72);
			textsWU.Translate(cssLabelThermExpansion5, 73);
			textsWU.Translate(cssLabelResistance5, 74);
			textsWU.Translate(cssLabelDensity5, 75);
			textsWU.Translate(gpMaterial1, 78);
			textsWU.Translate(cssLabelMPs1_1, 67);
			textsWU.Translate(cssLabelTemperature4, 68);
			textsWU.Translate(cssLabelMPs1_2, 67);
			textsWU.Translate(cssLabelLoad4, 69);
			textsWU.Translate(cssLabelPoisson4, 70);
			textsWU.Translate(cssLabelName3, 71);
			textsWU.Translate(cssLabelEModule4, 72);
			textsWU.Translate(cssLabelThermExpansion4, 73);
			textsWU.Translate(cssLabelResistance4, 74);
			textsWU.Translate(cssLabelDensity4, 75);
			textsWU.Translate(tbMaterial, 79);
			textsWU.Translate(groupPanelGlassConfig, 80);
			textsWU.Translate(labelXmm, 81);
			textsWU.Translate(ccsRadioButtonMeshElementSize, 82);
			textsWU.Translate(labelXMeshDefinition, 83);
			textsWU.Translate(labelXLoadIncrementNumber, 85);
			textsWU.Translate(labelXToleranceDisplacements, 86);
			textsWU.Translate(labelXToleranceResidual, 87);
			textsWU.Translate(tabItemGlassStaticConf, 88);
			textsWU.Translate(cssLabelPressure1, 89);
			textsWU.Translate(ccsLabel7, 93);
			textsWU.Translate(ccsLabel2, 94);
			textsWU.Translate(ccsLabel1, 95);
			// These row labels hold the names that GetWindLoadTypes copies into the load-case type
			// rows. They must therefore be translated before InitLoadCaseTypes runs, or the grid
			// shows their untranslated text.
			textsWU.Translate(ccsRowLabelDead, 99);
			textsWU.Translate(ccsRowLabelWind, 100);
			textsWU.Translate(ccsRowLabelSnow, 101);
			textsWU.Translate(ccsRowLabelClimatic, 102);
			textsWU.Translate(ccsRowLabelSelfWeight1, 103);
			textsWU.Translate(ccsRowLabelWindLoadDefault, 104);
			textsWU.Translate(ccsRowLabelClimaticLoad, 105);
			textsWU.Translate(ccsRadioButtonMeshElementsNo, 106);
            // Colums header texts
			Label hngLabel = new Label();
			textsWU.Translate(hngLabel, 109);
			uLSPERMDataGridViewTextBoxColumn.HeaderText = hngLabel.Text;
			textsWU.Translate(hngLabel, 110);
			uLSVARDataGridViewTextBoxColumn.HeaderText = hngLabel.Text;
			textsWU.Translate(hngLabel, 111);
			sLSPERMDataGridViewTextBoxColumn.HeaderText = hngLabel.Text;
			textsWU.Translate(hngLabel, 112);
			sLSVARDataGridViewTextBoxColumn.HeaderText = hngLabel.Text;
			textsWU.Translate(hngLabel, 113);
			uLSDataGridViewTextBoxColumn.HeaderText = hngLabel.Text;
			textsWU.Translate(hngLabel, 114);
			sLSDataGridViewTextBoxColumn.HeaderText = hngLabel.Text;
			textsWU.Translate(hngLabel, 115);
			lCTYPEDataGridViewTextBoxColumn.HeaderText = hngLabel.Text;
			textsWU.Translate(hngLabel, 116);
			lCNAMEDataGridViewTextBoxColumn.HeaderText = hngLabel.Text;
			textsWU.Translate(lblMinMaxRatio, 117);
			textsWU.Translate(cbStaticsUseThermalVerification, 118);

			// All three reset buttons get the same tooltip, key 1179, with "__Load default values"
			// passed as its default.
			using (HN_Translation hnTooltipText = new HN_Translation("TOOLTIP"))
			{
				if (hnTooltipText != null)
				{
					this.toolTip1.SetToolTip(this.buttonLoadDefaults, hnTooltipText.Get(1179, "__Load default values"));
					this.toolTip1.SetToolTip(this.btnStaticConfReset, hnTooltipText.Get(1179, "__Load default values"));
					this.toolTip1.SetToolTip(this.btbResetColor, hnTooltipText.Get(1179, "__Load default values"));
				}
			}

			// Disposing here, after the last Translate call, keeps the table open for every lookup
			// above it.
			textsWU.Dispose();
		}
		#endregion

		#region Database Access
        /// <summary>
        /// Initializes the types of the load cases.
        /// </summary>
		protected void InitLoadCaseTypes()
		{
			// The table holds ids, not names. With LCT_ID as the value member, cells store an id
			// such as 3, while LCT_NAME supplies the text shown. Each call appends five more rows,
			// because GetWindLoadTypes adds rows without clearing the table.
			lCTYPEDataGridViewTextBoxColumn.DataSource = this.GetWindLoadTypes();
			lCTYPEDataGridViewTextBoxColumn.ValueMember = "LCT_ID";
			lCTYPEDataGridViewTextBoxColumn.DisplayMember = "LCT_NAME";
		}


        /// <summary>
        /// Gets the name of the load case type.
        /// </summary>
        /// <param name="Id">The id.</param>
        /// <returns>Type of the load case (dead, snow, wind, climatic load).</returns>
		protected string GetLoadCaseTypeName(string Id)
		{
			// The search is a linear scan that compares each row's id as a string. For example, Id
			// "3" matches the row added with 3 and returns the wind label's text, while an
			// unmatched id returns the empty string.
			for (int i=0; i < this.dataSetLC.Tables["TableLoadCaseTypes"].Rows.Count; i++)
			{
				if (this.dataSetLC.Tables["TableLoadCaseTypes"].Rows[i]["LCT_ID"].ToString() == Id)
				{
					return this.dataSetLC.Tables["TableLoadCaseTypes"].Rows[i]["LCT_NAME"].ToString();
				}
			}
			return "";
		}


        /// <summary>
        /// Gets the wind load types.
        /// </summary>
        /// <returns>Table with the load case types.</returns>
		protected System.Data.DataTable GetWindLoadTypes()
		{
			// Five rows are appended in a fixed order: dead 1, wind 3, snow 4, climatic 5, then
			// self weight 0. A bound list shows them in that row order, not sorted by id.
			DataRow obRowItem;

			obRowItem = this.dataSetLC.Tables["TableLoadCaseTypes"].NewRow();
			obRowItem["LCT_ID"] = 1;
			obRowItem["LCT_NAME"] = this.ccsRowLabelDead.Text;
			this.dataSetLC.Tables["TableLoadCaseTypes"].Rows.Add(obRowItem);

			obRowItem = this.dataSetLC.Tables["TableLoadCaseTypes"].NewRow();
			obRowItem["LCT_ID"] = 3;
			obRowItem["LCT_NAME"] = this.ccsRowLabelWind.Text;
			this.dataSetLC.Tables["TableLoadCaseTypes"].Rows.Add(obRowItem);

			obRowItem = this.dataSetLC.Tables["TableLoadCaseTypes"].NewRow();
			obRowItem["LCT_ID"] = 4;
			obRowItem["LCT_NAME"] = this.ccsRowLabelSnow.Text;
			this.dataSetLC.Tables["TableLoadCaseTypes"].Rows.Add(obRowItem);

			obRowItem = this.dataSetLC.Tables["TableLoadCaseTypes"].NewRow();
			// Convert.ToInt32(5) yields the same integer as the literal 5, so this row is stored
			// exactly like the ones above.
			obRowItem["LCT_ID"] = Convert.ToInt32(5);
			obRowItem["LCT_NAME"] = this.ccsRowLabelClimatic.Text;
			this.dataSetLC.Tables["TableLoadCaseTypes"].Rows.Add(obRowItem);

			obRowItem = this.dataSetLC.Tables["TableLoadCaseTypes"].NewRow();
			obRowItem["LCT_ID"] = Convert.ToInt32(0);
			obRowItem["LCT_NAME"] = this.ccsRowLabelSelfWeight1.Text;
			this.dataSetLC.Tables["TableLoadCaseTypes"].Rows.Add(obRowItem);

			// The method returns the dataset's own table rather than a copy, so the grid column
			// and GetLoadCaseTypeName read the same rows.
			return this.dataSetLC.Tables["TableLoadCaseTypes"];
		}
		#endregion

		#region Helpers
		/// <summary>
		/// Initializes the labels with temporary labels.
		/// </summary>
		private void InitLabels()
		{
			// Each field is replaced by a new Label, which serves as a holder for translated text.
			// Any earlier reference and its text are lost, so this must run before Translate if
			// the translations are to survive.
			this.ccsRowLabelDead = new Label();
			this.ccsRowLabelWind = new Label();
			this.ccsRowLabelSnow = new Label();
			this.ccsRowLabelClimatic = new Label();
			this.ccsRowLabelSelfWeight1 = new Label();
			// These two labels are also translated (keys 104 and 105), but GetWindLoadTypes does
			// not read them.
			this.ccsRowLabelWindLoadDefault = new Label();			
			this.ccsRowLabelClimaticLoad = new Label();			
		}
		#endregion

		/// <summary>
		/// The body is empty, so calling this method has no effect.
		/// </summary>
		private void trc()
		{ 
		}

		/// <summary>
		/// set enabled/disabled status of control
		/// </summary>
		public virtual void EnabledDisabledControls(bool aEnabled){ }
	}
}
