/*
 * Holds three settings objects for the ideal-order-length dialog: the group settings passed in,
 * the current settings being edited, and a clone that the view model binds to as the working copy.
 * The current settings start as the group's, or as the first profile's own settings when it has
 * any. User edits change only the clone. ApplyChanges copies the clone into the current settings
 * and hands them to the previously selected profiles, and DiscardChanges copies them back into the
 * clone. SaveChanges applies every profile and writes the current settings into the group
 * settings. ProfileSelectionChanged can offer to keep unsaved edits, then loads the first selected
 * profile's settings.
 */
using Kernel.dotnet;
using Kernel.dotnet.Translation;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using static System.Windows.MessageBox;

namespace Presentation.WPF.JobOptimization {
	public class IdealOrderLengthModel {
		private bool m_bArtikelListe;

		/// <summary>
		/// The group settings passed to the constructor; SaveChanges and
		/// InitSelectedProfileFromGlobal write into them.
		/// </summary>
		private HN_ProfileGroupIdealOrderLengthPtr m_pPrGrEigIdeal;
		private HN_ProfileGroupIdealOrderLengthPtr m_pCurrPrGrEigIdeal;
		/// <summary>
		/// The working copy behind the view model; it is compared with the current settings to
		/// detect unsaved edits.
		/// </summary>
		private HN_ProfileGroupIdealOrderLengthPtr m_CurrPrGrEigIdealCopy;

		public IdealOrderLengthViewModel ViewModel { get; private set; }

		private UC_ConfigurationProfileSelection _profilesCtrl;
		public List<HN_LengthPartPtr> Profiles { get; private set; }

		private string _transDoYouWantToSave;

		public IdealOrderLengthModel(HN_ProfileGroupIdealOrderLengthPtr modelBase, bool bArtikelListe, UC_ConfigurationProfileSelection profilesCtrl) {
			Translate();

			m_pPrGrEigIdeal = modelBase;
			m_pCurrPrGrEigIdeal = modelBase;
			m_bArtikelListe = bArtikelListe;
			// A clone, so edits don't touch the passed settings until applied.
			m_CurrPrGrEigIdealCopy = modelBase.Clone();
			_profilesCtrl = profilesCtrl;

			Profiles = modelBase.GetArticleList();
			// If the first article has its own settings, those are the ones shown and edited.
			if (Profiles.Count > 0) {
				HN_ProfileGroupIdealOrderLengthPtr cfgFirst = Profiles[0].OptiProperties;
				if (cfgFirst != null) {
					m_pCurrPrGrEigIdeal = cfgFirst;
					m_CurrPrGrEigIdealCopy.SetFrom(cfgFirst);
				}
			}

			//data binding
			ViewModel = new IdealOrderLengthViewModel(m_CurrPrGrEigIdealCopy);
		}


		private void Translate() {
			Translation tl = new Translation("CONF_OPTI");
			_transDoYouWantToSave = tl.Get(113, "__Do you want to save your modifications ?");
		}

		public void SaveChanges() {
			//Preisdurchschnitt gegebenenfalls ermitteln
			m_pCurrPrGrEigIdeal.UpdateaMinorQuantitySurcharge();

			if (m_bArtikelListe) {
				// Only in article-list mode are pending edits offered for saving; otherwise
				// unapplied copy changes are not written here.
				if (!m_CurrPrGrEigIdealCopy.IsEqualTo(m_pCurrPrGrEigIdeal) && Show(_transDoYouWantToSave, "", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes) {
					//utilized to update the reset list
					m_pCurrPrGrEigIdeal.SetFrom(m_CurrPrGrEigIdealCopy);
					SetSelectedConfig(m_pCurrPrGrEigIdeal);
				}
			}

			// Each profile's pending changes are committed, whatever the answer to the prompt.
			foreach (var item in Profiles) {
				item.ApplyChanges();
			}

			//set channel conf back to main dialogue
			if (!m_pPrGrEigIdeal.IsEqualTo(m_pCurrPrGrEigIdeal)) {
				m_pPrGrEigIdeal.SetFrom(m_pCurrPrGrEigIdeal);
				SetSelectedConfig(m_pPrGrEigIdeal);
			}

			OnChangeMode();
		}

		public void ApplyChanges() {
			m_pCurrPrGrEigIdeal.SetFrom(m_CurrPrGrEigIdealCopy);
			SetSelectedConfig(m_pCurrPrGrEigIdeal);
		}

		public void DiscardChanges() {
			m_CurrPrGrEigIdealCopy.SetFrom(m_pCurrPrGrEigIdeal);
			ViewModel.Refresh();
		}

		public void SetSelectedConfig(HN_ProfileGroupIdealOrderLengthPtr config) {
			// Each profile from the previous selection gets the given settings object, and then
			// the control recolours the profiles.
			foreach (var item in _profilesCtrl.PreviouslySelectedProfiles) {
				// profiles from previous selection are deselected now
				item.OptiProperties = config;
			}
			_profilesCtrl.RefreshConfColors();
		}

		public void ShowDlgInt32List() {
			m_CurrPrGrEigIdealCopy.ShowDlgInt32List();
		}

		public void ProfileSelectionChanged(bool askApplyChanges) {
			ViewModel.Refresh();

			// Asks only when the caller requests it and the working copy differs from the current
			// settings. A "Yes" applies the edits to the previous selection before the new
			// selection is loaded.
			if (askApplyChanges && !m_CurrPrGrEigIdealCopy.IsEqualTo(m_pCurrPrGrEigIdeal) && Show(_transDoYouWantToSave, "", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes) {
				//utilized to update the reset list
				m_pCurrPrGrEigIdeal.SetFrom(m_CurrPrGrEigIdealCopy);
				SetSelectedConfig(m_pCurrPrGrEigIdeal);
			}

			List<HN_LengthPartPtr> selectedProfiles = _profilesCtrl.SelectedProfiles;
			// An empty selection keeps the previous current settings and working copy.
			if (selectedProfiles.Count > 0) {
				// for display, take first config of selected profiles
				m_pCurrPrGrEigIdeal = selectedProfiles[0].OptiProperties;
				m_CurrPrGrEigIdealCopy.SetFrom(m_pCurrPrGrEigIdeal);
			}

			ViewModel.Refresh();
		}

		public void OnChangeMode() {
			ViewModel.Refresh();
		}

		/// <summary>
		/// Resets the current settings and the working copy to the group settings and assigns the
		/// group settings to every selected profile.
		/// </summary>
		public void InitSelectedProfileFromGlobal() {
			//set everything back to main dialogue
			m_pCurrPrGrEigIdeal.SetFrom(m_pPrGrEigIdeal);
			m_CurrPrGrEigIdealCopy.SetFrom(m_pCurrPrGrEigIdeal);
			foreach (var item in _profilesCtrl.SelectedProfiles) {
				item.OptiProperties = m_pPrGrEigIdeal;
			}
			_profilesCtrl.RefreshConfColors();
			ViewModel.Refresh();
			OnChangeMode();
		}
	}
}
