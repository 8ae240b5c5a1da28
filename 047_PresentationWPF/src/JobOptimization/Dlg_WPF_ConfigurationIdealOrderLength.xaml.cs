/*
 * Code-behind for a WPF window that edits the ideal-order-length optimization settings of a
 * profile group and its profiles. The constructor translates captions, builds an
 * IdealOrderLengthModel over the passed settings and the ProfileSelection control, and binds the
 * window to the model's view model. It then hides the insulated price inputs or locks the
 * order-length boxes, depending on two flags. Button handlers forward to the model: OK saves and
 * closes, Apply and Discard push or revert the edited copy, and Cancel just closes. Lost-focus
 * handlers check numeric boxes against bounds, show a warning, and clamp out-of-range values.
 */
using Kernel.dotnet;
using Kernel.dotnet.Translation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Presentation.WPF.JobOptimization {
    /// <summary>
    /// Logique d'interaction pour Dlg_WPF_ConfigurationIdealOrderLength.xaml
    /// </summary>
    public partial class Dlg_WPF_ConfigurationIdealOrderLength : Window {
        /// <summary>
        /// Set once in the constructor; every button handler and most validation bounds go through
        /// it.
        /// </summary>
        public IdealOrderLengthModel Model { get; private set; }

        /// <summary>String translation of error message for invalid input number</summary>
        private string _validErrIntBetween = "__Please input an integer between @(1) and @(2).";
        /// <summary>String translation of error message for invalid input number</summary>
        private string _validErrIntGreater = "__Please input an integer greater than @(1).";


        public Dlg_WPF_ConfigurationIdealOrderLength(HN_ProfileGroupIdealOrderLengthPtr modelBase, bool bGedaemmt, bool bArtikelListe) {
            // Translate must run after InitializeComponent because it reads the XAML captions and
            // passes them as fallback text.
            InitializeComponent();
            Translate();

            // The model also gets the selection control, so that it can write settings to the
            // selected profiles and refresh their colours.
            Model = new IdealOrderLengthModel(modelBase, bArtikelListe, ProfileSelection);
            ProfileSelection.SetOwner(this);
            // Set after Model exists, so the XAML bindings resolve against the view model that
            // wraps the working copy.
            DataContext = Model.ViewModel;

            // Without bGedaemmt, the insulated label, both insulated inputs, their unit labels and
            // the first currency label are collapsed, leaving only the non-insulated column.
            if (!bGedaemmt) {
                lInsulated.Visibility = System.Windows.Visibility.Collapsed;
                tbLimitOfMinorQuantityInsulated.Visibility = System.Windows.Visibility.Collapsed;
                lInsulatedUnitsQuantity.Visibility = System.Windows.Visibility.Collapsed;
                tbMinorQuantitySurchargeInsulated.Visibility = System.Windows.Visibility.Collapsed;
                lCurrencyLabel1.Visibility = System.Windows.Visibility.Collapsed;
                tbModificationOfProfilePriceInsulated.Visibility = System.Windows.Visibility.Collapsed;
                lInsulatedUnitsMoif.Visibility = System.Windows.Visibility.Collapsed;
            }

            // With bArtikelListe set, the minimum and maximum order lengths can't be edited here.
            if (bArtikelListe) {
                tbMinimumOrderLength.IsEnabled = false;
                tbMaximumOrderLength.IsEnabled = false;
            }
        }

        /// <summary>
        /// Reads three translation sections (DDX for the validation messages, CONF_OPTI for
        /// captions, BUTT_TXT for buttons), keyed by number, with the current text as fallback. A
        /// caption that is not a string is passed as null. Key 41 serves both the radio button and
        /// the group box of the range mode.
        /// </summary>
        public void Translate() {
            Translation tl = new Translation("DDX");
            _validErrIntBetween = tl.Get(2, _validErrIntBetween);
            _validErrIntGreater = tl.Get(13, _validErrIntGreater);

            tl = new Translation("CONF_OPTI");
            Title = tl.Get(40, Title);

            gbProfileSelection.Header = tl.Get(43, gbProfileSelection.Header as string);
            gbProperties.Header = tl.Get(119, gbProperties.Header as string);
            lSelectedText.Content = tl.Get(116, lSelectedText.Content as string);
            gbOptimizationMode.Header = tl.Get(69, gbOptimizationMode.Header as string);
            rbRangeOfOptimization.Content = tl.Get(41, rbRangeOfOptimization.Content as string);
            rbListOfLengths.Content = tl.Get(82, rbListOfLengths.Content as string);
            cbMultipleLengths.Content = tl.Get(36, cbMultipleLengths.Content as string);
            gbRangeOfOptimization.Header = tl.Get(41, gbRangeOfOptimization.Header as string);
            lSearchRangeFrom.Content = tl.Get(46, lSearchRangeFrom.Content as string);
            lSearchRangeTo.Content = tl.Get(47, lSearchRangeTo.Content as string);
            lStep.Content = tl.Get(48, lStep.Content as string);
            lAlternativeLength.Content = tl.Get(101, lAlternativeLength.Content as string);
            lMaximumAllowedWastage.Content = tl.Get(67, lMaximumAllowedWastage.Content as string);
            gbModificationOfProfilePrice.Header = tl.Get(42, gbModificationOfProfilePrice.Header as string);
            lCurrency.Content = tl.Get(112, lCurrency.Content as string);
            lLimitOfMinorQuantity.Content = tl.Get(49, lLimitOfMinorQuantity.Content as string);
            lMinorQuantitySurcharge.Content = tl.Get(50, lMinorQuantitySurcharge.Content as string);
            lModificationOfProfilePrice.Content = tl.Get(52, lModificationOfProfilePrice.Content as string);
            gbGeneralInformation.Header = tl.Get(70, gbGeneralInformation.Header as string);
            lMinimumOrderLength.Content = tl.Get(44, lMinimumOrderLength.Content as string);
            lMaximumOrderLength.Content = tl.Get(45, lMaximumOrderLength.Content as string);
            btnDiscardText.Text = tl.Get(117, btnDiscardText.Text);

            lInsulated.Content = tl.Get(53, lInsulated.Content as string);
            lNonInsulated.Content = tl.Get(54, lNonInsulated.Content as string);

            tl = new Translation("BUTT_TXT");
            btnApplyText.Text = tl.Get(25, btnApplyText.Text);

            btnOk.Content = tl.Get(1, btnOk.Content as string);
            btnCancel.Content = tl.Get(2, btnCancel.Content as string);
        }

        /// <summary>
        /// Builds the "selected" label from the article numbers of the selected profiles, joined
        /// with ", ". Once the next name would push the text past 100 characters, it appends the
        /// count of the remaining profiles and stops. Example: 15 profiles, text already 95 chars,
        /// and the 11th name (i = 10) is 8 chars long; the label ends with " (+5)". An empty
        /// selection gives an empty label. The check does not count the two-character separator.
        /// </summary>
        public void ProfileSelectionChanged() {
            string name, text = "";
            // show at most 100 chars
            List<HN_LengthPartPtr> plist = ProfileSelection.SelectedProfiles;
            for (int i = 0; i < plist.Count; i++) {
                name = plist[i].ArticleNumber;
                if (text.Length + name.Length > 100) {
                    text = text + " (+" + (plist.Count - i).ToString() + ")";
                    break;
                }
                else {
                    if (i > 0) {
                        text += ", ";
                    }
                    text += name;
                }
            }
            //for literal underscore
            text = text.Replace("_", "__");
            lSelected.Content = text;
        }

        private void btnOk_Click(object sender, RoutedEventArgs e) {
            // SaveChanges writes the settings back to the profiles and the group before the window
            // closes.
            Model.SaveChanges();
            Close();
        }

        /// <summary>
        /// Edits still held only in the working copy are dropped. Anything already written by Apply
        /// stays.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e) {
            //no changes
            Close();
        }

        /// <summary>
        /// Shows the selected currency's symbol next to the price fields and sets both surcharge
        /// boxes to that currency's decimal places. Refresh then redisplays their values with the
        /// new precision.
        /// </summary>
        private void cbCurrency_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            lCurrencyLabel1.Content = Model.ViewModel.SelectedCurrency.Symbol;
            lCurrencyLabel2.Content = Model.ViewModel.SelectedCurrency.Symbol;
            tbMinorQuantitySurchargeInsulated.DecimalPlaces = Model.ViewModel.SelectedCurrency.NrDecimalDigits;
            tbMinorQuantitySurchargeNonInsulated.DecimalPlaces = Model.ViewModel.SelectedCurrency.NrDecimalDigits;
            tbMinorQuantitySurchargeInsulated.Refresh();
            tbMinorQuantitySurchargeNonInsulated.Refresh();
        }

        private void btnInt32List_Click(object sender, RoutedEventArgs e) {
            // Opens the list editor on the working copy, not on the applied settings.
            Model.ShowDlgInt32List();
        }

        private void cbMultipleLengths_Click(object sender, RoutedEventArgs e) {
            // The maximum wastage only applies when multiple lengths are optimized, so its box
            // follows that flag.
            tbMaximumAllowedWastage.IsEnabled = Model.ViewModel.OptiMultiLength;
        }

        private void rbListOfLengths_CheckedChanged(object sender, RoutedEventArgs e) {
            // List mode and range mode exclude each other: the list button is enabled only in list
            // mode, and the range, step and alternative-length boxes only outside it.
            bool bList = Model.ViewModel.UseList;
            btnInt32List.IsEnabled = bList;
            tbSearchRangeFrom.IsEnabled = !bList;
            tbSearchRangeTo.IsEnabled = !bList;
            tbStep.IsEnabled = !bList;
            tbAlternativeLength.IsEnabled = !bList;
        }

        private void btnApply_Click(object sender, RoutedEventArgs e) {
            // Copies the working copy into the current settings and assigns them to the profiles
            // of the previous selection.
            Model.ApplyChanges();
        }

        private void btnDiscard_Click(object sender, RoutedEventArgs e) {
            // Reloads the working copy from the current settings and refreshes the bindings,
            // undoing edits made since the last apply.
            Model.DiscardChanges();
        }

        /// <summary>Validates the user input</summary>
        /// <param name="ctrl">number edit control</param>
        /// <param name="min">min value (int)</param>
        /// <param name="max">null, or max value (int)</param>
        private void Validate(UserControls.UC_NumberTextBox ctrl, uint min, uint? max) {
            // In range means at least min and, when max is given, at most max. A null max means
            // there is no upper limit.
            if (ctrl.Value >= min && (!max.HasValue || ctrl.Value <= max)) {
                return;
            }

            string str;
            // Without an upper bound the "greater than" message is used; otherwise the "between"
            // message is used.
            if (max == null) {
                str = _validErrIntGreater;
            }
            else {
                str = _validErrIntBetween;
            }

            // Placeholders are replaced only if the translated text still contains them, so a
            // translation may leave either one out.
            if (str.Contains("@(1)")) {
                str = str.Replace("@(1)", min.ToString());
            }
            if (str.Contains("@(2)")) {
                str = str.Replace("@(2)", max.ToString());
            }

            System.Windows.MessageBox.Show(str, "", MessageBoxButton.OK, MessageBoxImage.Warning);
            // Clamps to the violated bound. When max is null the value can only fail by being
            // below min, so max.Value is read only when max exists. Example: with bounds 0..20000,
            // an entry of 25000 shows "between 0 and 20000" and is set to 20000.
            if (ctrl.Value < min) {
                ctrl.Value = min;
            }
            else {
                ctrl.Value = max.Value;
            }
        }

        private void tbSearchRangeFrom_LostFocus(object sender, RoutedEventArgs e) {
            // Both ends of the search range share the same limits from the view model.
            Validate(tbSearchRangeFrom, Model.ViewModel.SearchRangeMinInt, Model.ViewModel.SearchRangeMaxInt);
        }

        private void tbSearchRangeTo_LostFocus(object sender, RoutedEventArgs e) {
            Validate(tbSearchRangeTo, Model.ViewModel.SearchRangeMinInt, Model.ViewModel.SearchRangeMaxInt);
        }

        private void tbMinimumOrderLength_LostFocus(object sender, RoutedEventArgs e) {
            // Order lengths use fixed limits of 0 to 20000.
            Validate(tbMinimumOrderLength, 0, 20000);
        }

        private void tbMaximumOrderLength_LostFocus(object sender, RoutedEventArgs e) {
            Validate(tbMaximumOrderLength, 0, 20000);
        }

        private void tbStep_LostFocus(object sender, RoutedEventArgs e) {
            // The step must be at least 1 and has no upper limit.
            Validate(tbStep, 1, null);
        }

        private void tbAlternativeLength_LostFocus(object sender, RoutedEventArgs e) {
            // The alternative length may not be below the current "from" value of the search
            // range. Its upper limit is the same range maximum as the search range itself.
            Validate(tbAlternativeLength, (uint)tbSearchRangeFrom.Value, Model.ViewModel.SearchRangeMaxInt);
        }

        private void tbMaximumAllowedWastage_LostFocus(object sender, RoutedEventArgs e) {
            // The wastage must be at least 1 and has no upper limit.
            Validate(tbMaximumAllowedWastage, 1, null);
        }
    }
}
