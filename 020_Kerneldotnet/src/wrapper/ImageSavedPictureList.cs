/*
 * Builds a scene whose root holds the given element, keeps the native saved-picture list alongside
 * a fresh set of image properties, and renders an image from those properties on request. Further
 * roots such as lettering are added beside the first one in the same scene. Releasing goes through
 * the scene's disposer interface, so the scene must support that cast.
 */
using Kernel.dotnet;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.wrapper
{
    public class ImageSavedPictureList : IImageConverter
    {
        private IH_SavedPictureListPtr _savedPictureList = null;
        private ImageProperties _properties = null;
        public float defaultAngleX = 0;
        public float defaultAngleY = 0;
        public SavedPictureType lastUsedType = SavedPictureType.REALISTIC;
        private Kernel.dotnet.SceneGraph.Scene scene = null;
    
        /// <summary>
        /// DEFAULT resolves first to the properties' own type and, if that is also DEFAULT, to
        /// REALISTIC; e.g. DEFAULT with properties set to DEFAULT gives REALISTIC. Other values are
        /// cast by number, so both enums must keep matching values, and a null Properties makes the
        /// DEFAULT branch throw.
        /// </summary>
        private eSavedPictureType getSavedPictureTypeOrDefault(SavedPictureType type)
        {
            if (type == SavedPictureType.DEFAULT)
            {
                return (eSavedPictureType)(_properties.Type != SavedPictureType.DEFAULT ? _properties.Type : SavedPictureType.REALISTIC);
            }
            return (eSavedPictureType)type;
        }

        public ImageSavedPictureList(Kernel.dotnet.SceneGraph.GraphElement sceneRoot, IH_SavedPictureListPtr savedPictureList)
        {
            // The given element becomes the first child of the new scene's root; AddLettering
            // appends more children after it.
            scene = new Kernel.dotnet.SceneGraph.Scene();
            scene.Root.Children.Add(sceneRoot);
    
            _savedPictureList = savedPictureList;
            _properties = new ImageProperties();
        }

        public virtual void Release()
        {
            ReleaseComponents();
        }
    
        public virtual void ReleaseComponents()
        {
            if (scene != null)
                ((Kernel.dotnet.SceneGraph.SceneDisposer)scene).Release();
        }
    
        public virtual ImageProperties Properties 
        {
            get { return _properties; }
            set { _properties = value; }
        }

        /// <summary>
        /// Reads through the virtual Properties getter, so an override there changes what is
        /// rendered; the size is passed through untouched.
        /// </summary>
        public virtual System.Drawing.Image CastTo(System.Drawing.SizeF twips) { return Module1.RenderPicture(twips, Properties); }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsValid(SavedPictureType type)
        {
            return true;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsPrefered(SavedPictureType type)
        {
            // Only REALISTIC is preferred, while IsValid accepts every type.
            return type == SavedPictureType.REALISTIC;
        }
    
        public DrawingOrientation GetOrientation()
        {
            return _properties.Orientation;
        }
    
        public void AddLettering(Kernel.dotnet.SceneGraph.GraphElement letteringRoot)
        {
            scene.Root.Children.Add(letteringRoot);
        }
    }
}
