/*
 * Adapts a scene graph root to IImageConverter, holding image properties that CastTo hands,
 * together with the requested size, to Module1.RenderPicture.
 */
namespace Kernel.dotnet.wrapper
{
    public class SceneGraphPicture : IImageConverter
    {
        private Kernel.dotnet.SceneGraph.GraphElement _sceneRoot;
        private ImageProperties _properties;
        public SceneGraphPicture(Kernel.dotnet.SceneGraph.GraphElement sceneRoot)
        {
            _sceneRoot = null;
            _properties = null;
            _sceneRoot = sceneRoot;
            _properties = new ImageProperties();
        }
        public virtual void Release()
        {
        }
        public virtual ImageProperties Properties
        {
            get { return _properties; }
            set { _properties = value; }
        }

        /// <summary>
        /// Only twips and the current Properties are passed; _sceneRoot is not, and a null assigned
        /// through Properties reaches RenderPicture as is.
        /// </summary>
        public virtual System.Drawing.Image CastTo(System.Drawing.SizeF twips) { return Module1.RenderPicture(twips, Properties); }
    }
}
