/*
 * Wraps a native H_StaticResources and exposes its five profile groups as managed lists. Each list
 * getter asks Module1 for the native list on first access, wraps each element through
 * createListFromNative, and caches the result. ReleaseComponents releases the item wrappers of
 * every list built so far, and Release does that before the base class frees the native object.
 */
using System;
using System.Collections.Generic;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 717, DefaultLabel = "Static Resources")]
    public partial class StaticResources : NativeStaticResourcesBase
    {
        public unsafe StaticResources(H_StaticResources* t) : base(t) { }

        /// <summary>
        /// One wrapper for each profile of the native list, in its order.
        /// </summary>
        private unsafe List<StaticResourcesProfileData> createListFromNative(H_StaticResourcesProfileDataList* list)
        {
            List<StaticResourcesProfileData> result = new List<StaticResourcesProfileData>();
            // The count is read once before the loop; a count of 0 gives an empty but non-null
            // list, which the getters cache, so native code is not asked again.
            int count = Module1.StaticResourcesProfileDataList_Count(list);
            for (int i = 0; i < count; i++)
            {
                // Each element pointer from StaticResourcesProfileDataList_At goes straight into a
                // new wrapper, keeping native order.
                result.Add(new StaticResourcesProfileData(Module1.StaticResourcesProfileDataList_At(list, i)));
            }
            GC.KeepAlive(this);
            return result;
        }
        private List<StaticResourcesProfileData> _rafters = null;
        private List<StaticResourcesProfileData> _mullions = null;
        private List<StaticResourcesProfileData> _transomsFacade = null;
        private List<StaticResourcesProfileData> _transomsRoof = null;
        private List<StaticResourcesProfileData> _purlins = null;
        private StaticResourcesCalculated _calculatedSummedValues = null;
        private void releaseComponentsOfList(List<StaticResourcesProfileData> list)
        {
            // Lists that were never read are still null and are skipped.
            if (!(list == null))
            {
                foreach (StaticResourcesProfileData item in list)
                {
                    item.ReleaseComponents();
                }
            }
            GC.KeepAlive(this);
        }
        [ContextProperty(TranslateID = 718, DefaultLabel = "Rafters")]
        public unsafe List<StaticResourcesProfileData> Rafters
        {
            get
            {
                // The first read builds and caches the list; later reads return the same List
                // instance, so changes a caller makes to it are seen by every other caller.
                if (_rafters == null)
                {
                    _rafters = createListFromNative(Module1.wts(pointer));
                }
                GC.KeepAlive(this);
                return _rafters;
            }
        }
        [ContextProperty(TranslateID = 719, DefaultLabel = "Mullions")]
        public unsafe List<StaticResourcesProfileData> Mullions
        {
            get
            {
                if (_mullions == null)
                {
                    // Same lazy pattern with wtr; each group has its own Module1 accessor on the
                    // shared pointer.
                    _mullions = createListFromNative(Module1.wtr(pointer));
                }
                GC.KeepAlive(this);
                return _mullions;
            }
        }
        [ContextProperty(TranslateID = 720, DefaultLabel = "Transoms Facade")]
        public unsafe List<StaticResourcesProfileData> TransomsFacade
        {
            get
            {
                if (_transomsFacade == null)
                {
                    _transomsFacade = createListFromNative(Module1.wtq(pointer));
                }
                GC.KeepAlive(this);
                return _transomsFacade;
            }
        }
        [ContextProperty(TranslateID = 721, DefaultLabel = "Transoms Roof")]
        public unsafe List<StaticResourcesProfileData> TransomsRoof
        {
            get
            {
                if (_transomsRoof == null)
                {
                    _transomsRoof = createListFromNative(Module1.wtp(pointer));
                }
                GC.KeepAlive(this);
                return _transomsRoof;
            }
        }
        [ContextProperty(TranslateID = 722, DefaultLabel = "Purlins")]
        public unsafe List<StaticResourcesProfileData> Purlins
        {
            get
            {
                if (_purlins == null)
                {
                    _purlins = createListFromNative(Module1.wto(pointer));
                }
                GC.KeepAlive(this);
                return _purlins;
            }
        }
        /// <summary>
        /// Returns the stored field without any native call.
        /// </summary>
        [ContextProperty(TranslateID = 1078, DefaultLabel = "Calculated Summed Values")]
        public StaticResourcesCalculated CalculatedSummedValues
        {
            get
            {
                return _calculatedSummedValues;
            }
        }
        /// <summary>
        /// Item wrappers are released first, while the native pointer is still set; base.Release
        /// then calls wrk and delete and clears the pointer.
        /// </summary>
        public override void Release()
        {
            ReleaseComponents();
            base.Release();
        }
        /// <summary>
        /// Releases list items only; this object's native pointer and the cached lists stay in
        /// place.
        /// </summary>
        public void ReleaseComponents()
        {
            releaseComponentsOfList(_rafters);
            releaseComponentsOfList(_mullions);
            releaseComponentsOfList(_transomsFacade);
            releaseComponentsOfList(_transomsRoof);
            releaseComponentsOfList(_purlins);
        }
    }
}
