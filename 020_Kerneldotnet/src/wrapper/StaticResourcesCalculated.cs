/*
 * Reads the same five native profile groups as StaticResources, through the same wts, wtr, wtq,
 * wtp and wto calls on an H_StaticResources pointer, but wraps each element as
 * StaticResourcesSummedValues. Each getter builds its list once and caches it. The class adds no
 * release logic, so releasing goes through NativeStaticResourcesBase.Release, which frees the
 * native object and leaves the item wrappers untouched.
 */
using System;
using System.Collections.Generic;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 1079, DefaultLabel = "Static Resources Calculated")]
    public partial class StaticResourcesCalculated : NativeStaticResourcesBase
    {
        public unsafe StaticResourcesCalculated(H_StaticResources* t) : base(t) { }

        /// <summary>
        /// One wrapper for each profile of the native list, in its order.
        /// </summary>
        private unsafe List<StaticResourcesSummedValues> createListFromNative(H_StaticResourcesProfileDataList* list)
        {
            List<StaticResourcesSummedValues> result = new List<StaticResourcesSummedValues>();
            // A count of 0 gives an empty, non-null list, so the getter caches it and does not
            // query native code again.
            int count = Module1.StaticResourcesProfileDataList_Count(list);
            for (int i = 0; i < count; i++)
            {
                // Element pointers are wrapped in native order, one StaticResourcesSummedValues
                // each.
                result.Add(new StaticResourcesSummedValues(Module1.StaticResourcesProfileDataList_At(list, i)));
            }
            GC.KeepAlive(this);
            return result;
        }
        /// <summary>
        /// Per-group caches, null until the matching getter first runs.
        /// </summary>
        private List<StaticResourcesSummedValues> _rafters = null;
        private List<StaticResourcesSummedValues> _mullions = null;
        private List<StaticResourcesSummedValues> _transomsFacade = null;
        private List<StaticResourcesSummedValues> _transomsRoof = null;
        private List<StaticResourcesSummedValues> _purlins = null;
        [ContextProperty(TranslateID = 718, DefaultLabel = "Rafters")]
        public unsafe List<StaticResourcesSummedValues> Rafters
        {
            get
            {
                // Null marks a list not built yet; once built, the same List instance goes to
                // every caller.
                if (_rafters == null)
                {
                    _rafters = createListFromNative(Module1.wts(pointer));
                }
                GC.KeepAlive(this);
                return _rafters;
            }
        }
        [ContextProperty(TranslateID = 719, DefaultLabel = "Mullions")]
        public unsafe List<StaticResourcesSummedValues> Mullions
        {
            get
            {
                if (_mullions == null)
                {
                    _mullions = createListFromNative(Module1.wtr(pointer));
                }
                GC.KeepAlive(this);
                return _mullions;
            }
        }
        [ContextProperty(TranslateID = 720, DefaultLabel = "Transoms Facade")]
        public unsafe List<StaticResourcesSummedValues> TransomsFacade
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
        public unsafe List<StaticResourcesSummedValues> TransomsRoof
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
        public unsafe List<StaticResourcesSummedValues> Purlins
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
    }
}
