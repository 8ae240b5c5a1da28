using Kernel.dotnet;
using Kernel.dotnet.Translation;
using Presentation.WPF.UserControls;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace Presentation.WPF
{
    /// <summary>
    /// Interaction logic for Dlg_WPF_ProfilesCombinationsList.xaml
    /// </summary>
    public partial class Dlg_WPF_ProfilesCombinationsList : Window
    {
        #region VARIABLES

        //Attributes
        private HN_ProfilesCombinationsList m_CombinationsList = null;
        /// <summary>
        /// Maps each list box row to the index in m_CombinationsList of the first combination with
        /// that ID. Only these first entries are shown and passed to ModifiedCombinations.
        /// </summary>
        private List<int> m_CombinationIndexes = null;
        private Translation m_Translation = null;

        //Local
        private bool m_BlockEvents;
        private bool m_EditMode;
        private bool m_ModifiedCombinations;
        private double m_WidthRatio = 0;
        private double m_NecessaryMinWidth;

        #endregion

        #region INITIALIZATION

        /// <summary>
        /// Reads At(0) unchecked, so the list must hold at least one combination.
        /// </summary>
        public Dlg_WPF_ProfilesCombinationsList(HN_ProfilesCombinationsList list, bool EditMode)
        {
            InitializeComponent();

            m_Translation = new Translation("UW");
            Label_CombinationList.Content = m_Translation.Get(95, "__Profiles Combinations:");
            Label_CurrentCombination.Content = m_Translation.Get(96, "__Current Combination:");

            m_EditMode = EditMode;
            m_ModifiedCombinations = false;

            //Store local list
            m_CombinationsList = list;
            m_CombinationIndexes = new List<int>();

            //Initialize values required to be able to display this window with the resolution of
            //Resources/Res_WPF_Interface.xaml and still maintain the user-controls' AxBxCxD subdivisions
            int FirstFormulaLenght = m_CombinationsList.At(0).Formula.Length;
            int LargestFormulaLenght = FirstFormulaLenght;

            //Create unrepeated IDs list (add only unrepeated items + local indexes list)
            for (int i = 0; i < m_CombinationsList.Count; i++)
            {
                // Items holds the IdFromOrigin strings, so a later combination whose ID is already
                // listed gets no row of its own.
                if (!ListBox_Combinations.Items.Contains(m_CombinationsList.At(i).IdFromOrigin))
                {
                    ListBox_Combinations.Items.Add(m_CombinationsList.At(i).IdFromOrigin);
                    m_CombinationIndexes.Add(i);

                    if (m_CombinationsList.At(i).Formula.Length > LargestFormulaLenght)
                        LargestFormulaLenght = m_CombinationsList.At(i).Formula.Length;
                }
            }

            // Guards the division. When every formula is empty, the first control keeps its own
            // width.
            if (LargestFormulaLenght != 0)
                m_WidthRatio = (double)FirstFormulaLenght / LargestFormulaLenght;
            else
                m_WidthRatio = 1;

            //Display first list Id combination
            var Combination = new UC_ProfilesCombination(m_CombinationsList.At(0), m_CombinationsList.GetUnModifiedAt(0).OriginThermalValue, m_EditMode);
            CombinationHolder.Content = Combination;
            // Only the first control gets this handler. Its measured width becomes the MinWidth of
            // every control built on a later selection change.
            Combination.Loaded += FirstProfilesCombination_Loaded;

            // Without blocking, selecting row 0 would run the handler and replace the control that
            // carries the Loaded handler. m_NecessaryMinWidth would then stay 0.
            m_BlockEvents = true;
            ListBox_Combinations.SelectedIndex = 0;
            m_BlockEvents = false;
        }

        #endregion

        #region HANDLERS

        private void FirstProfilesCombination_Loaded(object sender, RoutedEventArgs e)
        {
            UC_ProfilesCombination uc = sender as UC_ProfilesCombination;

            //Store width to keep it as the minimum width for all combinations                        
            m_NecessaryMinWidth = uc.ActualWidth * m_WidthRatio;
            uc.MinWidth = m_NecessaryMinWidth;
        }

        private void ListBox_Combinations_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (m_BlockEvents)
                return;

            // Converts the list box row back to the full list index. For example, row 2 may map to
            // index 5 when earlier IDs repeat.
            int SelectedIndex = m_CombinationIndexes[ListBox_Combinations.SelectedIndex];
            var Combination = new UC_ProfilesCombination(m_CombinationsList.At(SelectedIndex),
                m_CombinationsList.GetUnModifiedAt(SelectedIndex).OriginThermalValue, m_EditMode);
            
            //Set minimum with to keep user-controls' AxBxCxD subdivisions                
            Combination.MinWidth = m_NecessaryMinWidth;
            CombinationHolder.Content = Combination;

            //Force focus change to ListBox_Combinations
            ListBox_Combinations.Focus();
        }

        private void Button_OK_Click(object sender, RoutedEventArgs e)
        {
            // MadeModifications returns true only if at least one combination reached the
            // database.
            m_ModifiedCombinations = false;

            //Get all modified combinations and store their pointers in a list to be able to update them later
            List<HN_ProfilesCombination> ModifiedCombinations = m_CombinationsList.ModifiedCombinations(m_CombinationIndexes);
            List<HN_ProfilesCombination> SavedCombinations = new List<HN_ProfilesCombination>();

            if (ModifiedCombinations.Count > 0)
            {
                //Check if the user is trying to modify more than one combination with the same ID
                string test = Validation(ModifiedCombinations);
                // The confirmation appears only when some entry passed validation. An empty string
                // (nothing valid, or the duplicate ID abort) or a No answer leaves
                // SavedCombinations empty, so KernelRefresh restores the whole list.
                if (test.Trim().Length > 0)
                {
                    MessageBoxResult result = MessageBox.Show(test, m_Translation.Get(101, "__The following entries will be overwritten, proceed? "),
                        MessageBoxButton.YesNo, MessageBoxImage.Question);
                    if (result == MessageBoxResult.Yes)
                        SavedCombinations = DatabaseUpdate(ModifiedCombinations.FindAll(delegate (HN_ProfilesCombination x) { return x.OriginThermalValue != eCombinationThermalValueOrigin.UnSaved; }));
                }
            }

            //Update kernel
            KernelRefresh(SavedCombinations);
            if (SavedCombinations.Count > 0)
                m_ModifiedCombinations = true;

            Close();
        }

        private string Validation(List<HN_ProfilesCombination> ModifiedCombinations)
        {            
            string ItemsList = "";
            var IDSet = new HashSet<string>();

            foreach (var item in ModifiedCombinations)
            {
                //Search for unsaved combinations with which the user won't be able to work
                if (item.OriginThermalValue == eCombinationThermalValueOrigin.UnSaved)
                {                    
                    // Skipped entries are not listed and take no part in the duplicate ID check.
                    MessageBox.Show(m_Translation.Get(102, "__@(1) cannot be saved as its type is not valid.", item.IdFromOrigin), "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);                     
                    continue;
                }

                //Validate unique ID
                string ID = item.IdFromOrigin;
                // HashSet.Add returns false when this ID was already seen among the modified
                // entries.
                if (!IDSet.Add(ID))
                {
                    MessageBox.Show(m_Translation.Get(103, "__Several combinations have the following ID: | |@(1), | |Aborting operation.", ID),
                        "Error", MessageBoxButton.OK, MessageBoxImage.Error);                     
                    m_CombinationsList.Restore();
                    Close();
                    // An empty result makes the caller skip saving.
                    return "";
                }

                //Warn if a reduced combination already had a value that will be overwritten
                if (item.OriginThermalValue == eCombinationThermalValueOrigin.Reduced)
                {
                    // A previous value at or below 0.1 raises no warning.
                    double PreviousValue = m_CombinationsList.GetUfIfAlreadyContained(ID);

                    if (PreviousValue > 0.1)
                    {
                        MessageBox.Show(m_Translation.Get(104, "__This reduced combination had the value @(1). |Overwritting it to the value @(2).",
                            PreviousValue.ToString("N2"), item.Uncertainty.ToString("N2")), "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);                                
                    }                   
                }

                //Store ID
                ItemsList += ID + "\n";
            }

            return ItemsList;
        }

        /// <summary>
        /// Each item is saved on its own. Failures are gathered into one warning and left out of
        /// the returned list.
        /// </summary>
        private List<HN_ProfilesCombination> DatabaseUpdate(List<HN_ProfilesCombination> ModifiedCombinations)
        {
            List<HN_ProfilesCombination> SavedCombinations = new List<HN_ProfilesCombination>();
            string ItemsList = "";
           
            foreach(var item in ModifiedCombinations)
            {
                //Update in profile_combinations
                if (!item.UpdateInDatabase())
                    ItemsList += m_Translation.Get(35, "__@(1) couldn't be saved.", item.IdFromOrigin) + "\n";
                else
                    SavedCombinations.Add(item);
            }

            if (ItemsList.Trim().Length > 0)
                MessageBox.Show(ItemsList, "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);                    

            if (SavedCombinations.Count > 0)
                MessageBox.Show(m_Translation.Get(105, "__@(1) entries updated in database.", SavedCombinations.Count.ToString()),
                    "", MessageBoxButton.OK, MessageBoxImage.Information);            

            return SavedCombinations;
        }

        private void KernelRefresh(List<HN_ProfilesCombination> SavedCombinations)
        {
            //If user hasn't updated any combination, no change was made in the kernel.
            //Then all unsaved changes must be discarded ("restored")
            if (SavedCombinations.Count <= 0)
            {
                m_CombinationsList.Restore();
                return;
            }

            //For all combinations in the list, update their values from the ones returned by the database update
            //Not updating a combination means it's unsaved, which is allowed to stay that way
            for (int i = 0; i < m_CombinationsList.Count; i++)
            {
                // Matching on either Id or IdFromOrigin hands the saved values to every entry
                // sharing an ID with a saved one, including entries hidden from the list box. The
                // first match wins.
                List<HN_ProfilesCombination> Combination = SavedCombinations.FindAll(delegate (HN_ProfilesCombination x) { return (x.Id == m_CombinationsList.At(i).Id) || (x.IdFromOrigin == m_CombinationsList.At(i).IdFromOrigin); });

                // Entries with no saved match lose their edits.
                if (Combination.Count <= 0)                
                    m_CombinationsList.Restore(i);
                else
                    m_CombinationsList.At(i).SetFrom(Combination[0]);                                                    
            }
        }

        private void Button_Cancel_Click(object sender, RoutedEventArgs e)
        {
            m_ModifiedCombinations = false;
            // Discards every edit made in the dialog.
            m_CombinationsList.Restore();
            Close();
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
                DragMove();               
        }

        #endregion

        #region METHODS

        public bool MadeModifications()
        {
            return m_ModifiedCombinations;
        }

        #endregion                    
    }
}
