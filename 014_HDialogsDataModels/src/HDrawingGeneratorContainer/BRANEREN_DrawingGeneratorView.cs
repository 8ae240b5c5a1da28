namespace HDrawingGeneratorContainer
{
    /// <summary>
    /// The drawing generator's view (GraphicsForm) as its presenter drives it: the zoom commands
    /// of the menu and ribbon reach the view through it.
    /// </summary>
    public interface BRANEREN_DrawingGeneratorView
    {
        void ZoomWindow();
        void ZoomAll();
        void ZoomIn();
        void ZoomOut();
    }
}
