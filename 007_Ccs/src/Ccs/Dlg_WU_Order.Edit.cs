/*
 * Part of the order edit control that moves data between the on-screen fields and the current
 * order object. It copies text box and date values into the order and writes them back, refreshes
 * price totals and their displays, sets whether the remarks button is enabled, and docks the
 * control into the edit panel the manager provides.
 */
using System;
using System.Windows.Forms;
using MelneRen;
using Presentation.Winforms;
using Presentation.Model.Velranex;


namespace Ccs
{
	public partial class Dlg_WU_Order : System.Windows.Forms.UserControl, IDlg_WU_ManagedAncestorEdit, IDlg_WU_ManagedAncestor
	{
		public void ActualizePrices()
		{
			// Layout is suspended so the four refresh steps below trigger one relayout instead of
			// several. Totals are read from the object first, because the article list and total
			// controls display those values.
			SuspendLayout();

			//' Read Price Details
			CurrentOrderDialog.ReadTotalValuesFromCCSObject();

			//' Update the article list for displaying read values
			UpdatePriceSecondLevelArticleList(1, 1, true);

			//' Update Documents
			UpdCtrlsTotals();

			//' read price details of profile price lost
			refreshSetupCostAndSurchargeOfProfile();

			ResumeLayout();
		}

		public HN_Order CurrentOrderDialog
		{
			get { return m_CurrentOrder; }
			set { m_CurrentOrder = value; }
		}

		public HN_Order CurrentSecondLevelOrder
		{
			get { return m_CurrentSecondLevelOrder; }
			set { m_CurrentSecondLevelOrder = value; }
		}

		#region save and restore backup state

		public virtual void SaveBackupState(PermanentDataTabControl.BackupState state)
		{

		}

		#endregion



		public bool NoOverrideSplitContainerSize
		{
			get { return m_bNoOverrideSplitContainerSize; }
			set { m_bNoOverrideSplitContainerSize = value; }
		}

		public Panel SpliterContainer
		{
			get { return m_psplitContainer; }
			set { m_psplitContainer = value; }
		}

		#region methodes zum interaktion mit dem UI

		#region save UI to objects


		public virtual void SaveControlsToObjects()
		{
			// With no current order nothing is copied. WritePropertyToCCSObject runs only after
			// every field has been assigned, so the write-back includes all of them.
			if (CurrentOrderDialog != null) {
				//' Common control handling for a order.
				//' Ids are not changed.

				//' General data
				CurrentOrderDialog.CustomNum = TXT_CustomNum.Text;
				CurrentOrderDialog.Description = TXT_Description.Text;
				CurrentOrderDialog.DeliveryAddress.Description = TXT_DeliveryAddressDesc.Text;
				CurrentOrderDialog.SupplierAddress.Description = TXT_SupplierAddressDesc.Text;
				CurrentOrderDialog.LastOrderDate = dtpLastOrderDate.Value;
				CurrentOrderDialog.ExpectedDepartureDate = dtpExpectedDepartureDate.Value;

				CurrentOrderDialog.WritePropertyToCCSObject();
			}
			GC.KeepAlive(this);
		}

		#endregion

		public void UpdateBTN_Remarks()
		{
			//' Enables the "Remarks" button only if the user has defined text.

			BTN_Remarks.Enabled = m_RichTextEditorComments != null && m_RichTextEditorComments.LinesNumber > 0 || m_RichTextEditorDelivery != null && m_RichTextEditorDelivery.LinesNumber > 0;
			GC.KeepAlive(this);
		}

		public virtual bool CheckValidityOfDialogInputData()
		{
			// Always reports valid input here.
			return true;
		}

		#region init UI from objects

		#region methods for creating controls

		// specific dialog for articles
		public virtual void InitControlsFromObject()
		{
			EnableId(false);
			// set user interface Fields
			InitGeneralControlsFromObject();
			InitalizeSpecificArticlesDialog();
		}

		#endregion


		public virtual void EnabledDisabledControls(bool aEnabled)
		{
			Module1.EnabledDisabledControlsForm(Controls, aEnabled);
			UpdateBTN_Remarks();
			GC.KeepAlive(this);
		}

		public virtual void InsertFormInPanel()
		{
			// When the manager's panel has changed, the old panel is emptied before the new one is
			// adopted. If the manager's panel is null, the control is added nowhere.
			if (m_pManager.PanelEditListContainer != m_psplitContainer) {
				if (m_psplitContainer != null)
					m_psplitContainer.Controls.Clear();
				m_psplitContainer = m_pManager.PanelEditListContainer;
			}
			if (m_psplitContainer != null) {
				m_psplitContainer.Controls.Clear();
				m_psplitContainer.Controls.Add(this);
				this.Dock = DockStyle.Fill;
			}
		}

		#endregion



		#endregion
	}
}
