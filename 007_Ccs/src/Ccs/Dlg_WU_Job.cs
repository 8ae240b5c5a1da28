/*
 * Backs a job editing control: it moves job data between a job object and the form's controls,
 * keeps the calculation, pricing and local sourcing settings in step, and runs optimisation and
 * pricing on demand. Window messages drive the cycle: a drop message loads the controls from the
 * job, a kill message saves them back, and other messages reload the calculation table or costs or
 * mark results as stale. The flags Optimized, PricesCalculated and JobItemUnitPricesCalculated are
 * shared state that ExecuteAndOptimise reads and the message handler clears. Expanded or collapsed
 * panel states go to the current user's registry and are read back by collapseExpandPanels.
 */
using System;
using System.ComponentModel;

using System.Windows.Forms;
using System.Xml.Serialization;

using Microsoft.Win32;

using MelneRen;

using Kernel.dotnet;
using Kernel.dotnet.cli.ReportGenerator;
using Kernel.dotnet.Database;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.ParametricBlocks;
using Kernel.dotnet.SceneGraph;


using Presentation.Model.Velranex;
using Presentation.Winforms.Ccs;
using Presentation.Winforms;
using Presentation.Winforms.Translation;
using Presentation.Winforms.CustomControls;
using Presentation.StaticConstruction;
using Presentation.Winforms.ReportGenerator;
using HColorSetting;
using Presentation.Winforms.PrintControl;

using System.Drawing.Printing;

using _3DFramework;
using _3DfwkEditor;

using System.Data;
using Kernel.StaticConstruction.FrameworkHelper;
using cscc;

namespace Ccs
{
	public partial class Dlg_WU_Job : UserControl, IDlg_WU_ManagedAncestorEdit
	{
		#region Event Handling
		#region Contact panel
		public void btnComments_Click(Object sender, EventArgs e)
		{
			// Opens the comments panel on its remarks tab. Focus goes to the rich text editor when
			// it exists, otherwise to the remarks panel. GC.KeepAlive(this), which ends many
			// methods here, keeps this control reachable until that point, so it cannot be
			// collected while earlier calls are still running.
			epComments.Expand();
			TAB_Comments.SelectTab(Tab_ItemRemarks);
			if (m_RichTextEditorRemarks != null)
				m_RichTextEditorRemarks.Focus();
			else
				PNL_Remarks.Focus();
			GC.KeepAlive(this);
		}
		#endregion Contact panel

		#region Calculations panel
		public void btnOptions_Click(Object sender, EventArgs e)
		{
			epOptions.Expand();
			GC.KeepAlive(this);
		}
		#endregion Calculations panel
	
		#region Pricing panel
		public void btnPrice_Click(Object sender, EventArgs e)
		{
			this.epPrice.Expand();
			this.CBX_CalcTableCode.Focus();
			GC.KeepAlive(this);
		}

		public void OnCalculationTableChanged(Object sender, EventArgs e)
		{
			// A new calculation table changes what the price panel shows, so that panel's
			// shortcuts are rebuilt.
			RefreshExpandablePanelShortcuts(epPrice);
		}
		#endregion Pricing panel

		#region ExpandablePanel

		/// * \brief This function is called when a Exandable Panel get expanded/collapsed
		public void OnExpandablePanelStateChanged(Object sender, EventArgs e)
		{
			// The state is stored under the panel's Name as a DWord, so true is written as 1.
			// collapseExpandPanels reads that key and expands only when the value is 1.
			ExpandablePanel expPanel = sender as ExpandablePanel;

			/* Save which panel is expanded in the registry */
			Microsoft.Win32.RegistryKey reg = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Telnetix\Ccs\Settings\Dlg_WU_Job");
			reg.SetValue(expPanel.Name, expPanel.Expanded, Microsoft.Win32.RegistryValueKind.DWord);

			GC.KeepAlive(this);
		}

		#endregion ExpandablePanel

		#region Menu slip & print
		public void CBX_CalcTableCodeMouseWheel(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			((HandledMouseEventArgs)e).Handled = true;
			GC.KeepAlive(this);
		}

		#endregion Menu slip & print
		#endregion Event Handling

		private void ShowAddress(HN_Address aAddress, CcsAutoCompleteCombobox aSubCodeText, TextBox aDescriptionText, byte ubAddressType)
		{
			// Selection-change handling is switched off while the combo text is rewritten and is
			// switched back on at the end.
			deactivateSelectedIndexChanged = true;

			String sDescription = GetAddressDescription(aAddress, ubAddressType, true);
			// An empty description leaves both controls unchanged. With a sub code, the combo
			// shows "Prefix/SubCode", so prefix "C" and sub code "042" give "C/042".
			if (!sDescription.Equals(""))
			{
				if (!String.IsNullOrEmpty(aAddress.SubCode))
				{
					aSubCodeText.Text = aAddress.Prefix + "/" + aAddress.SubCode;
					aDescriptionText.Text = GetAddressDescription(aAddress, ubAddressType, true);
				}
				else
				{
					aDescriptionText.Text = sDescription;
				}
			}
			deactivateSelectedIndexChanged = false;
		}

		private void TextBoxAddressValidated(HN_Address aAddress, CcsAutoCompleteCombobox aSubCodeText, TextBox aDescriptionText, byte ubAddressType)
		{
			// Does nothing while deactivateTextChanged is set. GetPrefixAndSubCode returns the sub
			// code and passes the prefix out through the ref argument.
			if (!deactivateTextChanged)
			{
				string subCode, prefix = null;
				subCode = GetPrefixAndSubCode(aSubCodeText.Text, ref prefix);
				if (subCode == null)
				/* The operator has not specified any Cid, we'll have to search it */
				{
					// With no sub code, the address is reloaded by prefix alone with Code cleared.
					// The other branch reloads by prefix and sub code. Both write the customer
					// address back to the job and then refresh the description with
					// m_bLocalEventNotLaunched set.
					aAddress.Prefix = prefix;
					aAddress.Code = "";
					aAddress.Reload();
					CurrentJob.WriteCustomerAddressToCCSObject();
					m_bLocalEventNotLaunched = true;
					aDescriptionText.Text = GetAddressDescription(aAddress, ubAddressType, false);
					m_bLocalEventNotLaunched = false;
				}
				else
				{
					aAddress.Prefix = prefix;
					aAddress.SubCode = subCode;
					aAddress.Reload();
					CurrentJob.WriteCustomerAddressToCCSObject();
					m_bLocalEventNotLaunched = true;
					aDescriptionText.Text = GetAddressDescription(aAddress, ubAddressType, false);
					m_bLocalEventNotLaunched = false;
				}
			}
		}

#region Specific Articles
		private unsafe void InitalizeSpecificArticleDialog()
		{
			((Dlg_WU_SpecArticleList)m_pSpecificArticleListForm).CurrentSpecificArticle = Module1.ldv(CurrentJob.GetJob());
			((Dlg_WU_SpecArticleList)m_pSpecificArticleListForm).RebuildList();

			GC.KeepAlive(this);
		}
#endregion Specific Articles
		/// <summary>
		/// Enable or disable controls according to mode : Create or Edit
		/// </summary>
		private unsafe void EnableId(bool ACreateMode)
		{
			// Create mode (true) disables the id, description, panels and tabs and enables the
			// four address detail boxes. Edit mode does the reverse.
			tbCustomDate.Enabled = !ACreateMode;
			this.tbDescription.Enabled = !ACreateMode;
			this.btnEditObjectInfo.Enabled = !ACreateMode;
			this.epContact.Enabled = !ACreateMode;
			epDate.Enabled = !ACreateMode;
			epPrice.Enabled = !ACreateMode;
			epOptions.Enabled = !ACreateMode;
			TAB_Comments.Enabled = !ACreateMode;
			tabItemDefaultSetting.Enabled = !ACreateMode;
			tabItemProfilOnStock.Enabled = !ACreateMode;

			tbJobDetail.Enabled = ACreateMode;
			tbBuildingOwnerDetail.Enabled = ACreateMode;
			tbArchitectDetail.Enabled = ACreateMode;
			tbCustomerDetail.Enabled = ACreateMode;
			this.tbJobCustomerID.Enabled = !ACreateMode;
			GC.KeepAlive(this);
		}

		private void SaveDefaultSettingsControlsToObject()
		{
			if (CurrentJob != null)
			{
				// The command lists are saved first, then the calculation table, then local
				// sourcing.
				SaveDefaultSettingsCmdList();
				SaveCalcTableToObjects();

				// calculation by calc table
				// here for local sourcing

				SaveLocalSourcingToObjects();
			}
		}
		private unsafe void SaveResultsControlsToObject()
		{
			if (CurrentJob != null)
			{
				// The checkbox is stored as 1 or 0 in the first element returned by Module1.nro
				// for the current job.
				int chkBox = chkSaveCfgInJob.Checked ? 1 : 0;
				Module1.nro(CurrentJob.GetJob())[0] = chkBox;
			}
			GC.KeepAlive(this);
		}

		#region Init Controls from Object
		private unsafe void InitGeneralControlsFromObject()
		{
			if (CurrentJob != null)
			{
				// The address list is built once and shared by all six combo boxes. Only
				// responsible and salesman use their own address types.
				CcsAutoCompleteComboboxItem[] aCollection = GetAllAddresses().ToArray();
				InitComboBoxAddresses(tbJobID, aCollection, H_ADDRESS_TYPE.ADDRESS_TYPE_JOBSITE);
				InitComboBoxAddresses(tbBuildingOwnerID, aCollection, H_ADDRESS_TYPE.ADDRESS_TYPE_JOBSITE);
				InitComboBoxAddresses(tbArchitectID, aCollection, H_ADDRESS_TYPE.ADDRESS_TYPE_JOBSITE);
				InitComboBoxAddresses(tbCustomerID, aCollection, H_ADDRESS_TYPE.ADDRESS_TYPE_JOBSITE);
				InitComboBoxAddresses(txtResponsible, aCollection, H_ADDRESS_TYPE.ADDRESS_TYPE_RESPONSIBLE);
				InitComboBoxAddresses(txtSalesman, aCollection, H_ADDRESS_TYPE.ADDRESS_TYPE_SALESMAN);

				lJobSubCode.Text = CurrentJob.Code; /* Code is the of the job design */
				setJobDescription(CurrentJob.Description);
				tbCustomDate.Text = CurrentJob.CustomDateName;

				InsertTextEditor();

				// The numeric arguments are address type codes passed to GetAddressDescription.
				ShowAddress(CurrentJob.JobAddress, tbJobID, tbJobDetail,
							1);
				ShowAddress(CurrentJob.BuildingOwnerAddress, tbBuildingOwnerID,
							tbBuildingOwnerDetail,
							2);
				ShowAddress(CurrentJob.ArchitectAddress, tbArchitectID, tbArchitectDetail,
							3);
				ShowAddress(CurrentJob.CustomerAddress, tbCustomerID, tbCustomerDetail,
							7);
				// m_bLocalEventNotLaunched stays true only while the responsible and salesman
				// labels are filled.
				m_bLocalEventNotLaunched = true;
				ShowAddress(CurrentJob.ResponsibleAddress, txtResponsible, lblResponsible,
							8);
				ShowAddress(CurrentJob.SalesmanAddress, txtSalesman, lblSalesman,
							9);
				m_bLocalEventNotLaunched = false;

				DateTime CreationDate, OfferDate, InProdDate, CustomDate;

				CreationDate = CurrentJob.CreationDate;
				dtpJobCreated.Value = CreationDate;	/* Job creation date */
				OfferDate = CurrentJob.OfferDate;
				dtpOffered.Value = OfferDate;		/* Job offer validity */
				InProdDate = CurrentJob.InProdDate;
				dtpInFabrication.Value = InProdDate;
				CustomDate = CurrentJob.CustomDate;
				dtpCustomDate.Value = CustomDate;		/* Job construction date as displayed on drawings */

				Module1.mbx(Module1.DxfConfig(), CurrentJob.getDxfConfig());

				RefreshPricingJobDialog();

				this.tbJobCustomerID.Text = this.fCurrentJob.JobCustomerID;
			}
			// Runs even when there is no current job.
			ManageControlForResponsibleAndSalesman();
		}

		private void PopulateBindingSourceWithAddCostsAndHours(ref BindingSource bindingSource)
		{
			// Clear does not dispose the items, so each HN_CalculationItem is disposed first. The
			// foreach cast assumes that every item in the source is of that type.
			foreach (HN_CalculationItem item in bindingSource)
			{
				if (item != null)
					item.Dispose();
			}
			bindingSource.Clear();
			currenciesList.Clear();
			// The currency list and combo are refilled before the costs and hours, so the combo
			// holds the current currencies.
			currenciesList.PopulateWithCurrencies();
			Module1.PopulateComboBoxWithSelectList(this.cbCurrency, currenciesList);
			PopulateBSWithAddCostsAndHours(ref bindingSource);
		}

		private unsafe void InitDefaultSettingsControlsFromObject()
		{
			if (CurrentJob != null)
			{
				// Module1.qok and Module1.qoh bracket the whole load with the same Module1.kpu()
				// argument. The calculation table combo is filled before the table is selected
				// from the job, and the partner prefix combo is filled before local sourcing picks
				// an item from it.
				Module1.qok(Module1.kpu());
				InitComboBoxCalcTable();
				InitCalcTableFromObjects(true);	/* bFirstCalculationTableSelect must be true, do not know why */
				InitAddCostsAndHours();

				Module1.PopulateComboBoxWithPartnerPrefix(CBX_LocalSourcingPrefix, false);
				InitLocalSourcingFromObjects();
				CheckLocalSourcingIdInput(false);
				Module1.qoh(Module1.kpu());
			}

			GC.KeepAlive(this);
		}
		
		private unsafe void InitLocalSourcingFromObjects()
		{
			if (CurrentJob != null)
			{
				// The stored local sourcing prefix is read as a char pointer, turned into a
				// String, mapped through PartnerType and selected by ID. The code text box is
				// filled from the same job data.
				Module1.SelectComboBoxItemByID(CBX_LocalSourcingPrefix,
					Module1.PartnerType(
					                                     new String(Module1.kra(Module1.qhm(Module1.ldv(
					                                                                                       CurrentJob.
					                                                                                       	GetJob()))))));
				TXT_LocalSourcingCode.Text = new String(
					Module1.kot(Module1.qhm(Module1.ldv(CurrentJob.GetJob()))));

				GC.KeepAlive(this);
			}
		}

		private void InitProfilesOnStockControlsFromObject()
		{
			if (CurrentJob != null)
			{
				InitStockDataGridView();
				InitRestsDataGridView();
			}
		}
		private unsafe void SaveDefaultSettingsCmdList()
		{
			if (CurrentJob != null)
			{
				// Each completion list is cleared before it is rebuilt from DefaultSettings, so
				// entries from an earlier save do not stay behind.
				CurrentJob.JobItemCompletionSurfaceFinish.ClearRessourcesVariableDataList();
				CurrentJob.JobItemCompletionSurfaceFinish.InitRessourcesVariableData(CurrentJob.DefaultSettings());
				CurrentJob.JobItemCompletionGlassTable.ClearRessourcesVariableDataList();
				CurrentJob.JobItemCompletionGlassTable.InitRessourcesVariableData(CurrentJob.DefaultSettings());
			}

			GC.KeepAlive(this);
		}

		private void PopulateBindingSourceWithMaterialList(BindingSource bindingSource)
		{
		}

		private void InitStockDataGridView()
		{
			if (CurrentJob != null)
			{
				// Binds each column by setting DataPropertyName to a property of the bound items
				// and sets the column Name to the same text.
				PopulateBindingSourceWithStock(bindingSourceStock);
				RestsArticle.DataPropertyName = "Article";
				RestsArticle.Name = "Article";
				RestsLength.DataPropertyName = "Length";
				RestsLength.Name = "Length";
				RestsSurfaceFinish.DataPropertyName = "SurfaceFinish";
				RestsSurfaceFinish.Name = "SurfaceFinish";
				RestsQuantity.DataPropertyName = "Quantity";
				RestsQuantity.Name = "Quantity";
				RestsStatus.DataPropertyName = "Status";
				RestsStatus.Name = "Status";
				RestsOptiNumber.DataPropertyName = "OptiNumber";
				RestsOptiNumber.Name = "OptiNumber";
			}
			GC.KeepAlive(this);
		}

		private void InitRestsDataGridView()
		{
			if (CurrentJob != null)
			{
				PopulateBindingSourceWithRests(bindingSourceRests);
				Article.DataPropertyName = "Article";
				Article.Name = "Article";
				Length.DataPropertyName = "Length";
				Length.Name = "Length";
				SurfaceFinish.DataPropertyName = "SurfaceFinish";
				SurfaceFinish.Name = "SurfaceFinish";
				Quantity.DataPropertyName = "Quantity";
				Quantity.Name = "Quantity";
				Status.DataPropertyName = "Status";
				Status.Name = "Status";
				OptiNumber.DataPropertyName = "OptiNumber";
				OptiNumber.Name = "OptiNumber";
			}
			GC.KeepAlive(this);
		}

		private void InitStaticMaterialListGridView()
		{
			// The column bindings are set even without a current job. Only the data load needs
			// one.
			ColumnStaticMaterialName.DataPropertyName = "MaterialName";
			ColumnPartialFactor.DataPropertyName = "PartialFactor";
			if (CurrentJob != null)
			{
				PopulateBindingSourceWithMaterialList(bsStaticConfMaterial);
			}
		}
		#endregion Init Controls from Object

		#region Helpers
		private int GetLocalImageIndex(E_ExpressionType AType)
		{
			// Maps each expression type to an index in an image list. Types not listed fall back
			// to index 17.
			switch (AType)
			{
				case E_ExpressionType.ET_LOAD:
					return 6;
				case E_ExpressionType.ET_BEARING:
					return 11;
				case E_ExpressionType.ET_LOAD_COMBINATION:
					return 1;
				case E_ExpressionType.ET_STEEL:
					return 2;
				case E_ExpressionType.ET_GLAZING:
					return 44;
				case E_ExpressionType.ET_SECTION:
					return 15;
				case E_ExpressionType.ET_PROFILE_DIMENSION:
					return 5;
				case E_ExpressionType.ET_RADIUSGYRATION:
					return 8;
				case E_ExpressionType.ET_WEIGHTPERSQUAREMETER:
					return 9;
				default:
					return 17;
			}
		}
		private unsafe bool ExecuteAndOptimise(bool bHaveToCalculateAllJobItemsBecauseSpreadEnforcement,
										bool bHaveToCalculatePrice, bool bCheckOptimize)
		{
			// When Module1.qkd reports true for the job, both result flags are cleared, so a
			// cached optimisation is not reused.
			if (Module1.qkd(Module1.ldv(CurrentJob.GetJob())))
			{
				Optimized = false;
				PricesCalculated = false;
			}
			// With bCheckOptimize set, an earlier optimisation returns true at once and skips
			// pricing.
			if (bCheckOptimize && Optimized)
			{
				return true;
			}

			// If spread enforcement has been switched on, all job items need to be calculated, whether changed or not.
			if (bHaveToCalculateAllJobItemsBecauseSpreadEnforcement)
			{
				Manager.CheckAllNodes();
			}

			// The optimisation is expected to set Optimized. Pricing runs only when it succeeded
			// and a price was asked for.
			MI_JobOptimization_DoClick();
			if (Optimized && bHaveToCalculatePrice)
			{
				// The table price is computed only if it is missing, and the unit prices only once
				// the table price exists. Spreading enforcement is applied only when both are
				// ready.
				Module1.PrintAllDocumentsProcessing = 1;

				if (!PricesCalculated)
				{
					JobCalculationTable();
				}
				if (PricesCalculated && !JobItemUnitPricesCalculated)
				{
					JobItemUnitPricesCalculated = Module1.nrj(CurrentJob.GetJob(),
					                                         bHaveToCalculateAllJobItemsBecauseSpreadEnforcement);
				}
				if (PricesCalculated && JobItemUnitPricesCalculated)
				{
					Manager.CursorWait();
					CurrentJob.ApplySpreadingEnforcementForJobCalculation();
					Manager.CursorDefault();
				}
				Module1.PrintAllDocumentsProcessing = 0;

				// When the table succeeded but the unit prices failed, PricesCalculated is reset
				// so that the next call computes the table again. The return is true only when all
				// three flags hold.
				if (PricesCalculated && !JobItemUnitPricesCalculated)
				{
					PricesCalculated = false;
				}

				return (PricesCalculated && Optimized && JobItemUnitPricesCalculated);
			}
			return Optimized;
		}

		private bool CheckDiscountAndMultiVatForExecution(bool selectionDependsOnSpreadEnforcement)
		{
			// Passes false as the second argument of the two-argument overload.
			return
				CheckDiscountAndMultiVatForExecution(selectionDependsOnSpreadEnforcement, false);
		}

		private bool AddressExist(string text)
		{
			// test validity of address prefix
			string subCode, prefix = null;
			// Text that does not parse into prefix and sub code counts as not existing. Otherwise
			// the check is passed to the overload that takes prefix and sub code.
			subCode = GetPrefixAndSubCode(text, ref prefix);
			if (subCode == null)
			{
				/* Invalid address format */
				GC.KeepAlive(this);
				return false;
			}

			return AddressExist(prefix, subCode);
		}

		private void SwitchEnabledDisabledImageOnButton(Button button,
		                                                bool enable)
		{
			int image;
			// Tag holds the enabled image index as text, and the disabled image is the next index.
			// For example, Tag "12" gives 12 when enabled and 13 when disabled. int.Parse throws
			// if Tag is null or not numeric. The main dialog then refreshes its always-visible
			// buttons.
			int enabledImageIndex = int.Parse(button.Tag.ToString());
			if (enable)
			{
				image = enabledImageIndex;
			}
			else
			{
				image = enabledImageIndex + 1;
			}
			button.ImageIndex = image;

			((Dlg_WF_Main)Manager.DlgMain).UpdateAlwaysVisibleButtons();
			GC.KeepAlive(this);
		}

		private void collapseExpandPanels(RegistryKey reg, ExpandablePanel expPanel)
		{
			try
			{
				// A missing value defaults to 0, which collapses the panel. Any exception, such as
				// a stored value that is not an int, is swallowed and leaves the panel as it was.
				if (1 == (int)reg.GetValue(expPanel.Name, 0))
				{
					expPanel.Expand();
				}
				else
				{
					expPanel.Collapse();
				}
			}
			catch (Exception)
			{
			}
			GC.KeepAlive(this);
		}

		private void InsertOrUpdateLocalCalculationTableCB(string calculationIdRef)
		{
			string localTableLabel = Kernel.dotnet.HN_Localization.Translate("WU_JOB", 1067, "(__local)", new object[0]);
			// The local entry is the item whose Tag is true. Example: for [A, B], item 0 has a
			// null Tag, so a separator goes in front, and the local item is then added, giving
			// [local, sep, A, B]. On the next call, item 0 is that local entry, so it is removed
			// and replaced, and only one local entry remains.
			if (CBX_CalcTableCode.Items.Count > 0)
			{
				CcsAutoCompleteComboboxItem labelItem =
				(CcsAutoCompleteComboboxItem)CBX_CalcTableCode.Items[0];
				if (labelItem != null && labelItem.Tag == null)
				{
					CBX_CalcTableCode.Items.Insert(0,
					                               new CcsAutoCompleteComboboxItemSeparator());
				}
				else
				{
					CBX_CalcTableCode.Items.RemoveAt(0);
				}
			}
			// The translated label is appended once. An id that already ends with it is left
			// alone.
			if (!calculationIdRef.EndsWith(localTableLabel))
			{
				calculationIdRef += " " + localTableLabel;
			}
			CcsAutoCompleteComboboxItem item = new CcsAutoCompleteComboboxItem();
			item.Id = calculationIdRef;
			item.Description = localTableLabel;
			item.Tag = true;
			CBX_CalcTableCode.Items.Insert(0, item);

			// The new local entry is selected only when the table did not come from the database.
			if (!m_bCalcTableFromDb)
			{
				CBX_CalcTableCode.SelectedIndex = 0;
			}
			GC.KeepAlive(this);
		}
		#endregion Helpers

		#region Virtual Fonctions
		#region Virtual Function
		protected override void WndProc(ref Message m)
		{
			// Known custom messages are handled first, and every message, handled or not, is then
			// passed on to base.WndProc.
			const int UWM_DIALOG_DROPPED = 1115;
			const int UWM_DIALOG_KILLED = 1116;
			const int UWM_CALCULATION_TABLE_SAVED = 1120;
			const int UWM_COST_ADD_AND_HOURS_CHANGED = 1122;
			const int UWM_JOBITEMDATA_CHANGED = 33116;
			int evt = m.Msg;

			switch (evt)
			{
				case UWM_DIALOG_DROPPED:
					InitControlsFromObject();
					break;
				case UWM_DIALOG_KILLED:
					SaveControlsToObjects();
					break;
				case UWM_CALCULATION_TABLE_SAVED:
					InitCalcTableFromObjects(false); /* bFirstCalculationTableSelect must be false */
					// Saving a table makes existing prices stale. A job item data change likewise
					// clears Optimized, so the next ExecuteAndOptimise runs the optimisation
					// again.
					PricesCalculated = false;
					break;
				case UWM_COST_ADD_AND_HOURS_CHANGED:
					InitAddCostsAndHours();
					break;
				case UWM_JOBITEMDATA_CHANGED:
					Optimized = false;
					break;
			}
			base.WndProc(ref m);
		}
#endregion Virtual Function
#endregion Virtual Fonctions

		/// * \brief Function SetIcons
		protected void SetIcons()
		{
			// Tooltips come from the "WU_JOB" translation table, with the text shown used as the
			// fallback. Buttons with the same role share an id, and the translator is disposed
			// once all tooltips are set.
			HN_Translation tsl = new HN_Translation("WU_JOB");

			toolTip1.SetToolTip(btnEditObjectInfo, tsl.Get(1022, "__Information"));
			toolTip1.SetToolTip(btnSearchCustomer, tsl.Get(1023, "__Select"));
			toolTip1.SetToolTip(btnEditCustomer, tsl.Get(1024, "__Edit"));
			toolTip1.SetToolTip(btnSearchJob, tsl.Get(1023, "__Select"));
			toolTip1.SetToolTip(btnEditJob, tsl.Get(1024, "__Edit"));
			toolTip1.SetToolTip(btnSearchArchitect, tsl.Get(1023, "__Select"));
			toolTip1.SetToolTip(btnEditArchitect, tsl.Get(1024, "__Edit"));
			toolTip1.SetToolTip(btnSearchBuildingOwner, tsl.Get(1023, "__Select"));
			toolTip1.SetToolTip(btnEditBuildingOwner, tsl.Get(1024, "__Edit"));
			toolTip1.SetToolTip(btnResponsible, tsl.Get(1023, "__Select"));
			toolTip1.SetToolTip(btnEditResponsible, tsl.Get(1047, "__View"));
			toolTip1.SetToolTip(btnSalesman, tsl.Get(1023, "__Select"));
			toolTip1.SetToolTip(btnEditSalesman, tsl.Get(1047, "__View"));

			toolTip1.SetToolTip(BTN_LocalSourcingPicker, tsl.Get(1023, "__Select"));
			toolTip1.SetToolTip(BTN_LocalsourcingReset, tsl.Get(1025, "__Delete"));
			toolTip1.SetToolTip(BT_PickerCalcTable, tsl.Get(1023, "__Select"));
			toolTip1.SetToolTip(BT_editCalculationTable, tsl.Get(1024, "__Edit"));
			toolTip1.SetToolTip(BTN_ExchangeRateList, tsl.Get(1024, "__Edit"));
			toolTip1.SetToolTip(BTN_LoadConfiguration, tsl.Get(1007, "__Refresh"));
			toolTip1.SetToolTip(BT_SaveCalcTable, tsl.Get(1061, "__Save as in database"));
			toolTip1.SetToolTip(btnPrintProfilesFromStock, tsl.Get(1002, "__Print"));
			toolTip1.SetToolTip(btnPrintRests, tsl.Get(1002, "__Print"));
			toolTip1.SetToolTip(btnStaticConfReset, tsl.Get(1007, "__Refresh"));
			toolTip1.SetToolTip(buttonDeleteJobAddr, tsl.Get(1025, "__Delete"));
			toolTip1.SetToolTip(buttonDeleteCustomerAddr, tsl.Get(1025, "__Delete"));
			toolTip1.SetToolTip(buttonDeleteBuildingOwnerAddr, tsl.Get(1025, "__Delete"));
			toolTip1.SetToolTip(buttonDeleteArchitectAddr, tsl.Get(1025, "__Delete"));

			toolTip1.SetToolTip(BTN_PriceForWeight, tsl.Get(1024, "__Edit"));
			toolTip1.SetToolTip(btnQRCodeUpdate, tsl.Get(1070, "__Create/Update QR Code"));

			toolTip1.SetToolTip(this.tbJobCustomerID, tsl.Get(1072, "__Job customer field"));

			tsl.Dispose();

			GC.KeepAlive(this);
		}

	}

}
