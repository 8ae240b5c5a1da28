/*
 * Declares four named configuration values for a combo box.
 */
namespace Presentation.WPF.UserControls
{
  internal enum eComboBoxConfiguration
  {
    FullCombination,ReducedCombination,RegressionLine,NotInDatabase
  }
}
