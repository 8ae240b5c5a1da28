/*
 * Viewer display modes. The controller picks framework or result modes, with or without supports.
 */
namespace Presentation.StaticConstruction.Dialog.Control
{
    public enum ViewControlMode
    {
        None,
        Framework,
        FrameworkWithoutSupports,
        Results,
        ResultsWithoutSupports,
        ResultsWithoutValues,
        ResultsWithoutValuesAndSupports,
        ResultsRaw
    }
}
