/*
 * Exposes a native H_StaticConstruction to the context layer and builds its four images lazily:
 * each image getter calls its Module1 function on the stored pointer on first access only and
 * caches the ImageBitmap, so later reads return the same object. Either constructor just stores
 * the pointer, taken directly or from an H_StaticConstructionPtr handle. ReleaseComponents
 * releases the cached members that exist and skips the null ones; it never touches the native
 * construction pointer itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 647, DefaultLabel = "Static Construction")]
    public class StaticConstruction : IEntryPoint
    {
        /// <summary>
        /// The native object every getter reads; set once by a constructor and never changed or
        /// freed by this class.
        /// </summary>
        unsafe H_StaticConstruction* pointer = null;
        WindAndSnowResults _windAndSnowResults = null;
        WindLoadResults _windLoadResults = null;
        List<SectionMinMaxValues> _sectionMinMaxValues = null;
        List<LimitChannelDisplacement> _limits = null;
        List<double> _windLoads = null;
        List<double> _snowLoads = null;
        List<StaticPointLoad> _pointLoads = null;
        ShapeModel _shape = null;
        StaticResources _resources = null;
        ImageBitmap _constructionScheme = null;
        ImageBitmap _constructionImage = null;
        ImageBitmap _resultImage = null;
        ImageBitmap _resultImageWithoutValues = null;
        ImageDrawing _drawing = null;
        [ContextProperty(TranslateID = 667, DefaultLabel = "Construction Scheme")]
        public unsafe ImageBitmap ConstructionScheme
        {
            get
            {
                // Null means not fetched yet; the first read wraps wrr's result, and
                // ReleaseComponents later releases that same cached instance.
                if (_constructionScheme == null)
                {
                    _constructionScheme = new ImageBitmap(Module1.wrr(pointer));
                }
                // Keeps this wrapper reachable until the native call above has returned.
                GC.KeepAlive(this);
                return _constructionScheme;
            }
        }
        [ContextProperty(TranslateID = 668, DefaultLabel = "Construction Image")]
        public unsafe ImageBitmap ConstructionImage
        {
            get
            {
                if (_constructionImage == null)
                {
                    _constructionImage = new ImageBitmap(Module1.wrq(pointer));
                }
                GC.KeepAlive(this);
                return _constructionImage;
            }
        }
        [ContextProperty(TranslateID = 669, DefaultLabel = "Result Image")]
        public unsafe ImageBitmap ResultImage
        {
            get
            {
                if (_resultImage == null)
                {
                    // Same caching as the other images: one native call per wrapper lifetime, made
                    // on the first read.
                    _resultImage = new ImageBitmap(Module1.wrp(pointer));
                }
                GC.KeepAlive(this);
                return _resultImage;
            }
        }
        [ContextProperty(TranslateID = 670, DefaultLabel = "Result Image Without Values")]
        public unsafe ImageBitmap ResultImageWithoutValues
        {
            get
            {
                if (_resultImageWithoutValues == null)
                {
                    _resultImageWithoutValues = new ImageBitmap(Module1.wro(pointer));
                }
                GC.KeepAlive(this);
                return _resultImageWithoutValues;
            }
        }
        /// <summary>
        /// Only the native pointer is taken out of the handle via ToPointer; the handle itself is
        /// not kept.
        /// </summary>
        public unsafe StaticConstruction(Kernel.dotnet.H_StaticConstructionPtr p)
        {
            pointer = null;
            _windAndSnowResults = null;
            _windLoadResults = null;
            _sectionMinMaxValues = null;
            _limits = null;
            _windLoads = null;
            _snowLoads = null;
            _pointLoads = null;
            _shape = null;
            _resources = null;
            _constructionScheme = null;
            _constructionImage = null;
            _resultImage = null;
            _resultImageWithoutValues = null;
            _drawing = null;
            pointer = p.ToPointer();
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Stores p as given, with no null check, so a null p reaches every Module1 call made by
        /// the getters.
        /// </summary>
        public unsafe StaticConstruction(H_StaticConstruction* p)
        {
            pointer = null;
            _windAndSnowResults = null;
            _windLoadResults = null;
            _sectionMinMaxValues = null;
            _limits = null;
            _windLoads = null;
            _snowLoads = null;
            _pointLoads = null;
            _shape = null;
            _resources = null;
            _constructionScheme = null;
            _constructionImage = null;
            _resultImage = null;
            _resultImageWithoutValues = null;
            _drawing = null;
            pointer = p;
        }
        /// <summary>
        /// Releases only the members that have been created; the fields are not set back to null,
        /// so a getter called afterwards returns the same cached instance instead of fetching a new
        /// one.
        /// </summary>
        public virtual void ReleaseComponents()
        {
            if (_constructionScheme != null)
            {
                _constructionScheme.Release();
            }
            if (_constructionImage != null)
            {
                _constructionImage.Release();
            }
            if (_resultImage != null)
            {
                _resultImage.Release();
            }
            if (_resultImageWithoutValues != null)
            {
                _resultImageWithoutValues.Release();
            }
            if (_windLoadResults != null)
            {
                _windLoadResults.Release();
            }
            // Resources and drawing get ReleaseComponents rather than Release, while the images
            // and wind load results get Release; for StaticResources that frees only its list
            // items and leaves its own native object allocated.
            if (_resources != null)
            {
                _resources.ReleaseComponents();
            }
            if (_drawing != null)
            {
                _drawing.ReleaseComponents();
            }
            GC.KeepAlive(this);
        }
    }
}
