using System;
using System.Windows.Forms;

namespace Ccs
{
	/// <summary>
	/// The edit side of the job form that the edited job and the manager call, made of the form's
	/// own steps: filling its pages (general data, default settings, local sourcing, profiles on
	/// stock, specific articles) from the job and writing its general fields (description and dates),
	/// default settings and results back.
	/// </summary>
	public partial class Dlg_WU_Job
	{
		public virtual void InitControlsFromObject()
		{
			if (CurrentJob != null)
			{
				EnableId(false);
				InitGeneralControlsFromObject();
				InitDefaultSettingsControlsFromObject();
				InitLocalSourcingFromObjects();
				InitProfilesOnStockControlsFromObject();
				InitalizeSpecificArticleDialog();
			}
			GC.KeepAlive(this);
		}

		public virtual void SaveControlsToObjects()
		{
			SaveGeneralControlsToObject();
			SaveDefaultSettingsControlsToObject();
			SaveResultsControlsToObject();
			GC.KeepAlive(this);
		}

		// The general fields that InitGeneralControlsFromObject shows: the description (not the job's
		// code, shown in italics in its place while the job has none) and the dates.
		private void SaveGeneralControlsToObject()
		{
			if (CurrentJob == null)
				return;
			if (!(tbDescription.Font.Italic && tbDescription.Text == CurrentJob.Code))
				CurrentJob.Description = tbDescription.Text;
			CurrentJob.CustomDateName = tbCustomDate.Text;
			CurrentJob.CreationDate = dtpJobCreated.Value;
			CurrentJob.OfferDate = dtpOffered.Value;
			CurrentJob.InProdDate = dtpInFabrication.Value;
			CurrentJob.CustomDate = dtpCustomDate.Value;
		}

		public virtual void EnabledDisabledControls(bool aEnabled)
		{
			Module1.EnabledDisabledControlsForm(Controls, aEnabled);
			GC.KeepAlive(this);
		}

		public virtual bool CheckValidityOfDialogInputData()
		{
			return true;
		}

		public virtual void SaveBackupState(MelneRen.PermanentDataTabControl.BackupState state)
		{
		}

		/// <summary>Places the form in the manager's edit panel, out of any panel it was in.</summary>
		/// <summary>A job opens on its general tab.</summary>
		public void SetGeneralTab()
		{
			tabControlJob.SelectedTab = tabitemGeneral;
		}

		public virtual void InsertFormInPanel()
		{
			Panel container = Manager.PanelEditListContainer;
			if (Parent != null && Parent != container)
				Parent.Controls.Remove(this);
			if (container != null && Parent != container)
			{
				container.Controls.Clear();
				container.Controls.Add(this);
			}
			Dock = DockStyle.Fill;
			GC.KeepAlive(this);
		}
	}
}
