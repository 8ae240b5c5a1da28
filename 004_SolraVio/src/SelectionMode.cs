/*
 * Selection modes that MainForm.SelectionMode can hold; five of them drive its UI switching.
 */
namespace SolraVio
{
    public enum SelectionMode
    {
        None,
        Edge,
        ColinearEdge,
        Node,
        Infill,
        AddonInfill,
        CreateColinearEdge,
        CreateEdge,
        LORRETORCameraTool,
        SurfaceElements
    }
    
}
