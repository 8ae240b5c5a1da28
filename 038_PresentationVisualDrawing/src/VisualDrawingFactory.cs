using Kernel.dotnet.MathUtils.LinearAlgebra;
using Presentation.VisualDrawing.Elements;
using Presentation.VisualDrawing.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Presentation.VisualDrawing
{
    /// <summary>
    /// Factory class for producing new VisualDrawingElement
    /// </summary>
    public abstract class VisualDrawingFactory
    {
        #region private defs

        /// <summary>
        /// Supplies the combined pen/brush/font hash that GetCachedVisualResource uses as its cache
        /// key.
        /// </summary>
        protected VisualUtilities.ComplexVisualGraphicsResourceComparer mResourceComparer = new VisualUtilities.ComplexVisualGraphicsResourceComparer();

        #endregion

        #region protected member

        /// <summary>
        /// Stays null until the Drawing property is set. Elements created before that get a null
        /// owner.
        /// </summary>
        protected VisualDrawingDatabase mDrawing = null;
        protected HashSet<Graphics.VisualGraphicsResource> mVisualResourceCache = null;

        #endregion

        #region constructor

        protected VisualDrawingFactory( )
        {
        }

        #endregion

        #region public properties

        internal VisualDrawingDatabase Drawing
        {
            get => this.mDrawing;
            set => this.mDrawing = value;
        }
        #endregion

        #region public methods

        /// <summary>
        /// Central outsourced Method to get a new Graphics Resource. needed to build up a new Drawing Element
        /// </summary>
        /// <returns></returns>
        public abstract VisualGraphicsResource GetGraphicsResource();

        /// <summary>
        /// Returns a cached resource. this might be not a newly created instance!
        /// </summary>
        /// <param name="p"></param>
        /// <param name="b"></param>
        /// <param name="f"></param>
        /// <returns></returns>
        public VisualGraphicsResource GetCachedVisualResource(VisualPen p, VisualBrush b = null, VisualFont f = null)
        {
            // The lookup compares only hash codes from mResourceComparer, never full equality. Two
            // different pen/brush/font combinations with the same hash share one resource, so the
            // caller may receive a resource whose settings differ from the ones it asked for.
            int hashcode = this.mResourceComparer.GetHashCode(p, b, f);
            // A linear scan over the whole cache on every call. mVisualResourceCache starts as
            // null and is never assigned in this class, so a derived factory must create it before
            // the first call, or FirstOrDefault throws ArgumentNullException.
            VisualGraphicsResource resource = this.mVisualResourceCache.FirstOrDefault(pResource => this.mResourceComparer.GetHashCode(pResource.VBasicPen, pResource.VBasicBrush, pResource.VFont) == hashcode);
            // A cache hit returns a shared instance. Changing its pen, brush or font changes every
            // element that holds it.
            if (resource != null) return resource;
            else
            {
                // A miss builds the resource through the derived factory's GetGraphicsResource, so
                // the concrete resource type always matches the factory.
                resource = this.GetGraphicsResource();
                resource.SetPen(p);
                // A null brush or font is skipped, not set. The new resource then keeps whatever
                // defaults GetGraphicsResource gave it, and the null was already part of the hash
                // used for the lookup.
                if (b != null) resource.SetBrush(b);
                if (f != null) resource.SetFont(f);
                // The resource is added only after the pen, brush and font are set, so cache
                // lookups never see a half-built entry.
                this.mVisualResourceCache.Add(resource);
                return resource;
            }
        }

        /// <summary>
        /// Returns a newly created VisualLine of this Factory
        /// </summary>
        /// <param name="pLayerId"></param>
        /// <param name="pDrawingPriority"></param>
        /// <param name="pParent"></param>
        /// <param name="pTransform"></param>
        /// <param name="pRsc"></param>
        /// <param name="pStart"></param>
        /// <param name="pTarget"></param>
        /// <returns></returns>
        public VisualLine GetVisualLine(Guid pLayerId, int pDrawingPriority, VisualDrawingElement pParent, Matrix3x3 pTransform, VisualGraphicsResource pRsc, Vect2 pStart, Vect2 pTarget)
        {
            // The overloads without an id draw a fresh id from IdProvider for each call. Pass an
            // explicit id to the abstract overload only to recreate an element with a known
            // identity.
            return this.GetVisualLine(IdProvider.Provider.NewGuid.Invoke(), pLayerId, pDrawingPriority, pParent, pTransform, pRsc, pStart, pTarget);            
        }

        /// <summary>
        /// Returns a newly created VisualLine of this Factory
        /// </summary>
        /// <param name="pId"></param>
        /// <param name="pLayerId"></param>
        /// <param name="pDrawingPriority"></param>
        /// <param name="pParent"></param>
        /// <param name="pTransform"></param>
        /// <param name="pRsc"></param>
        /// <param name="pStart"></param>
        /// <param name="pTarget"></param>
        /// <returns></returns>
        public abstract VisualLine GetVisualLine(Guid pId, Guid pLayerId, int pDrawingPriority, VisualDrawingElement pParent, Matrix3x3 pTransform, VisualGraphicsResource pRsc, Vect2 pStart, Vect2 pTarget);
        
        /// <summary>
        /// Returns a newly created VisualEllipticalArc of this Factory
        /// </summary>
        /// <param name="pLayerId"></param>
        /// <param name="pDrawingPriority"></param>
        /// <param name="pParent"></param>
        /// <param name="pTransform"></param>
        /// <param name="pRsc"></param>
        /// <param name="pCenter"></param>
        /// <param name="pXRadius"></param>
        /// <param name="pYRadius"></param>
        /// <param name="pStartAngle"></param>
        /// <param name="pSweepAngle"></param>
        /// <returns></returns>
        public VisualEllipticalArc GetVisualEllipticalArc(
            Guid pLayerId,
            int pDrawingPriority,
            VisualDrawingElement pParent, 
            Matrix3x3 pTransform, 
            VisualGraphicsResource pRsc, 
            Vect2 pCenter, 
            double pXRadius, 
            double pYRadius, 
            double pStartAngle, 
            double pSweepAngle)
        {
            return this.GetVisualEllipticalArc(IdProvider.Provider.NewGuid.Invoke(), pLayerId, pDrawingPriority, pParent, pTransform, pRsc, pCenter, pXRadius, pYRadius, pStartAngle, pSweepAngle);
        }

        /// <summary>
        /// Implementations get the id already chosen, so they must use pId as given and not draw
        /// another one.
        /// </summary>
        public abstract VisualEllipticalArc GetVisualEllipticalArc(
            Guid pId,
            Guid pLayerId,
            int pDrawingPriority,
            VisualDrawingElement pParent, 
            Matrix3x3 pTransform, 
            VisualGraphicsResource pRsc, 
            Vect2 pCenter, 
            double pXRadius, 
            double pYRadius, 
            double pStartAngle, 
            double pSweepAngle);

        public VisualText GetVisualText(
            Guid pLayerId,
            int pDrawingPriority,
            VisualDrawingElement pParent,
            Matrix3x3 pTransform,
            VisualGraphicsResource pRsc,
            string pText, 
            Vect2 pPosition, 
            double scale, 
            Elements.VisualText.Align pAlign, 
            VisualDrawingDevice pDevice)
        {
            return this.GetVisualText(IdProvider.Provider.NewGuid.Invoke(), pLayerId, pDrawingPriority, pParent, pTransform, pRsc, pText, pPosition, scale, pAlign, pDevice);
        }

        public abstract VisualText GetVisualText(
            Guid pId,
            Guid pLayerId,
            int pDrawingPriority,
            VisualDrawingElement pParent,
            Matrix3x3 pTransform, 
            VisualGraphicsResource pRsc, 
            string pText, 
            Vect2 pPosition, 
            double scale, 
            Elements.VisualText.Align pAlign, 
            VisualDrawingDevice pDevice);

        /// <summary>
        /// Returns a newly created VisualShape of this Factory
        /// </summary>
        /// <param name="pLayerId"></param>
        /// <param name="pDrawingPriority"></param>
        /// <param name="pParent"></param>
        /// <param name="pTransform"></param>
        /// <param name="pRsc"></param>
        /// <returns></returns>
        public VisualShape GetVisualShape(
            Guid pLayerId,
            int pDrawingPriority,
            VisualDrawingElement pParent,
            Matrix3x3 pTransform,
            VisualGraphicsResource pRsc)
        {
            return this.GetVisualShape(IdProvider.Provider.NewGuid.Invoke(), pLayerId, pDrawingPriority, pParent, pTransform, pRsc);
        }

        public abstract VisualShape GetVisualShape(
            Guid pId,
            Guid pLayerId,
            int pDrawingPriority, 
            VisualDrawingElement pParent, 
            Matrix3x3 pTransform, 
            VisualGraphicsResource pRsc);

        public VisualSymbol GetVisualSymbol(
            Guid pLayerId,
            int pDrawingPriority,
            VisualDrawingElement pParent,
            Matrix3x3 pTransform,
            VisualGraphicsResource pRsc)
        {
            // Unlike the other element kinds, symbols are built here directly rather than by the
            // derived factory, so every factory yields the same VisualSymbol type. OwnerDrawing is
            // copied from mDrawing at creation, so setting Drawing afterwards does not move
            // symbols that already exist.
            return new Elements.VisualSymbol(IdProvider.Provider.NewGuid.Invoke(), pLayerId, pDrawingPriority, pParent, pTransform, pRsc)
            {
                OwnerDrawing = this.mDrawing
            };
        }
        #endregion
    }
}
