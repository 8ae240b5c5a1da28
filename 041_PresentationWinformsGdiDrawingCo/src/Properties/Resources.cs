namespace Presentation.Winforms.GDIDrawingControl
{
    /// <summary>
    /// The drawing control's embedded resources (texture images looked up by file name). The
    /// commit holds no images, so a lookup finds none.
    /// </summary>
    internal static class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("Presentation.Winforms.GDIDrawingControl.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }
    }
}
