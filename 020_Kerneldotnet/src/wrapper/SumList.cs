/*
 * Wraps native sum list categories and their items for the context layer, with attributes
 * supplying translated labels. A SumList keeps its native category pointer and a list of item
 * wrappers, and its ReleaseComponents walks that list, asking each item to release the managed
 * wrappers it caches. An item's Release first clears those cached wrappers and then lets the base
 * class handle the item itself.
 */
using System;
using System.Collections.Generic;
using ContextUtils;
namespace Kernel.dotnet.wrapper
{
    #region Sum List Item
    /// <summary>
    /// Class that represents an Sum List Item.
    /// </summary>
    [ContextClass(TranslateID = 734, DefaultLabel = "Sum List Item")]
    public class SumListItem : NativeSumListCategoryItemBase
    {
        public unsafe SumListItem(H_SumListCategoryItem* t) : base(t) { }
        SurfaceFinish _surfaceFinish = null;
        SurfaceFinish _baseSurfaceFinish = null;
        ImageDrawing _crossSection = null;
        ImageDrawing _pane = null;
        ImageBase _pieceArticleImage = null;
        ImageDrawing _steppedGlass = null;
        ImageDrawing _steppedGlassDimensionDrawing = null;
        ImageDrawing _formSheet = null;
        ImageDrawing _IncludedGeorgianBarDrawing = null;
        /// <summary>
        /// Looks up entry 1093 in the CONTEXT_RG translation set on every read, without touching
        /// the native item.
        /// </summary>
        [ContextProperty(TranslateID = 552, DefaultLabel = "Psi Origin"), Obsolete("This property is not used anymore.")]
        public string PsiOrigin
        {
            get
            {
                string returnValue = new Translation.Translation("CONTEXT_RG").Get(1093, "__Glass Table");
                GC.KeepAlive(this);
                return returnValue;
            }
        }
        /// <summary>
        /// Constant text; no native call is made.
        /// </summary>
        [ContextProperty(TranslateID = 773, DefaultLabel = "Alpha PS Origin")]
        public string AlphaPSOrigin
        {
            get
            {
                return "Computed";
            }
        }

        public override void Release()
        {
            ReleaseComponents();
            base.Release();
        }
        /// <summary>
        /// Surface finishes and the form sheet get a full Release, while the cross section and pane
        /// only have their own cached parts cleared. Unset fields are skipped, and the item's
        /// pointer is left alone, so this can run without ending the item.
        /// </summary>
        public void ReleaseComponents()
        {
            // Each field is copied to a local so the null test and the call use the same
            // reference.
            SurfaceFinish surfaceFinish = _surfaceFinish;
            if (surfaceFinish != null)
            {
                surfaceFinish.Release();
            }
            SurfaceFinish baseSurfaceFinish = _baseSurfaceFinish;
            if (baseSurfaceFinish != null)
            {
                baseSurfaceFinish.Release();
            }
            ImageDrawing formSheet = _formSheet;
            if (formSheet != null)
            {
                formSheet.Release();
            }
            ImageDrawing crossSection = null;
            crossSection = _crossSection;
            if (crossSection != null)
            {
                crossSection.ReleaseComponents();
            }
            ImageDrawing pane = null;
            pane = _pane;
            if (pane != null)
            {
                pane.ReleaseComponents();
            }
            GC.KeepAlive(this);
        }
    }
    #endregion

    #region Sum List
    /// <summary>
    /// Class that represents an Sum List.
    /// </summary>
    [ContextClass(TranslateID = 732, DefaultLabel = "Sum List")]
    public class SumList : IEntryPoint
    {
        /// <summary>
        /// Set only by a constructor; no method of this class frees it.
        /// </summary>
        unsafe private global::H_SumListCategory* pointer = null;
        List<SumListItem> _items = null;
        /// <summary>
        /// Get Is Virtual.
        /// </summary>
        [ContextProperty(TranslateID = 733, DefaultLabel = "Is Virtual")]
        public unsafe bool IsVirtual
        {
            get
            {
                // GC.KeepAlive keeps this wrapper reachable until Module1.wwe has returned.
                bool returnValue = Module1.wwe(this.pointer);
                GC.KeepAlive(this);
                return returnValue;
            }
        }
        /// <summary>
        /// Takes the raw pointer out of the holder; the holder itself is not kept.
        /// </summary>
        unsafe public SumList(global::Kernel.dotnet.H_SumListCategoryPtr p)
        {
            this.pointer = p.ToPointer(); GC.KeepAlive(this);
        }
        unsafe public SumList(global::H_SumListCategory* p)
        {
            this.pointer = p;
        }
        /// <summary>
        /// A null item list is skipped; the items' own pointers are not released, only their cached
        /// wrappers.
        /// </summary>
        public virtual void ReleaseComponents()
        {
            List<SumListItem> items = null;
            items = _items;
            if (items != null)
            {
                foreach (SumListItem item in items)
                {
                    item.ReleaseComponents();
                }
            }
            GC.KeepAlive(this);
        }
    }
    #endregion
}
