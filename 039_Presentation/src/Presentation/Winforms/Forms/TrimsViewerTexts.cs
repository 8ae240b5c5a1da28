namespace Presentation.Winforms.Forms
{
    // Translation ids of the trims viewer in the "TRIMS" section. No file gives their numbers:
    // they are numbered in the order the viewer first uses them.
    public enum eTrimsUI
    {
        TrimsViewer = 1, LengthArticlePreview, Settings, WindowCill, Flashing, Cover, MiddleTrims, Wall, ApplyAll, Ok, Cancel, None,
        ModificationDetected, ApplyNewWindowCill, ApplyNewCover, ApplyNewFlashing, ApplyNewMiddleTrims, ApplyNewWall, ResetZoom,
        ViewedArticle, Different, Inherited
    }

    public enum eTrimsMessage { GenericEdgeTypeNotFound = 101, MustSelectAtLeastOne }
}
