/*
 * Wraps the native wind load result serializer and turns its values into managed types. Most
 * getters make one Module1 call through the pointer held by NativeHandleBase, then cast or return
 * the result. TerrainCategory maps native codes onto WindLoadTerrainCategory, while CountryName
 * and Zones are built on first read and cached in fields. Release clears the building bitmap and
 * the zones first and only then frees the native serializer. After that, getters that call Module1
 * would pass a null pointer. Serializer hands out the raw pointer and keeps ownership of it.
 */
using System;
using System.Collections.Generic;

using Kernel.dotnet;
using WindLoad;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 665, DefaultLabel = "Wind Load Results")]
    public partial class WindLoadResults : NativeHandleBase
    {
        public unsafe WindLoadResults(H_WindLoadResultSerializer* t) : base(t) { }
        #region Attributes
        List<WindLoadResultsZone> _zones;
        List<ManualValue> _manualValues;
        string _windZone;
        string _terrain;
        string _country;
        string _area;
        string _subArea;
        string _calculationMethod;
        string _areaPressure;
        string _areaPressureCoefficient;
        string _areaSelectedPressure;
        ImageBitmap _building;
        #endregion

        #region Propreties
        [ContextProperty(TranslateID = 840, DefaultLabel = "Terrain Category")]
        public unsafe WindLoadTerrainCategory TerrainCategory
        {
            get
            {
                // Codes 51 to 55 become members 0 to 4 by subtracting 51, so 53 gives 2.
                int category = Module1.wzd(pointer);
                switch (category)
                {
                    case 51:
                    case 52:
                    case 53:
                    case 54:
                    case 55:
                    {
                        GC.KeepAlive(this);
                        return (WindLoadTerrainCategory)(category - 51);
                    }
                    // Codes 61, 63 and 65 map directly to the named members I, III and V.
                    case 61: return WindLoadTerrainCategory.I;
                    case 63: return WindLoadTerrainCategory.III;
                    case 65: return WindLoadTerrainCategory.V;
                    // Codes 315 to 318 become 9 to 12 by subtracting 306, so 316 gives 10. Code 13
                    // is cast as is, and any other code yields Unknown.
                    case 315:
                    case 316:
                    case 317:
                    case 318:
                        return (WindLoadTerrainCategory)(category - 306);
                    case 13: return (WindLoadTerrainCategory)category;
                    default: return WindLoadTerrainCategory.Unknown;
                }
            }
        }

        [ContextProperty(TranslateID = 610, DefaultLabel = "Country")]
        public unsafe Country Country
        {
            get
            {
                // Country and CountryName read the same wyt code; Country casts it directly.
                var result = Module1.wyt(pointer);
                GC.KeepAlive(this);
                return (Country)result;
            }
        }
        
        [ContextProperty(TranslateID = 842, DefaultLabel = "Country Name")]
        public unsafe string CountryName
        {
            get
            {
                // Built once: the translated name is kept in _country, and later reads reuse it
                // without calling the native object, even after Release.
                if(_country== null)
                {
                    _country = HN_Localization.Translate("ST_COUNTR", Module1.wyt(pointer), "???", new object[0]);
                }
                GC.KeepAlive(this);
                return _country;
            }
        }
        
        [ContextProperty(TranslateID = 844, DefaultLabel = "Is Entry Manual")]
        public unsafe bool IsEntryManual
        {
            get
            {
                var result = Module1.wzx(pointer);
                GC.KeepAlive(this);
                return result;
            }
        }

        [ContextProperty(TranslateID = 845, DefaultLabel = "CPE Type")]
        public unsafe CPEType CPEType
        {
            get
            {
                // Cast straight to CPEType. The same wys value also decides the zone kind in
                // Zones.
                var result = Module1.wys(pointer);
                GC.KeepAlive(this);
                return (CPEType)result;
            }
        }

        [ContextProperty(TranslateID = 846, DefaultLabel = "CPI Type")]
        public unsafe CPIType CPIType
        {
            get
            {
                var result = Module1.wyr(pointer);
                GC.KeepAlive(this);
                return (CPIType)result;
            }
        }

        [ContextProperty(TranslateID = 847, DefaultLabel = "Building Width (m)")]
        public unsafe double BuildingWidth
        {
            get
            {
                // Width, height and depth are returned unscaled, in metres according to their
                // labels.
                var result = Module1.wzw(pointer);
                GC.KeepAlive(this);
                return result;
            }
        }

        [ContextProperty(TranslateID = 848, DefaultLabel = "Building Height (m)")]
        public unsafe double BuildingHeight
        {
            get
            {
                var result = Module1.wzv(pointer);
                GC.KeepAlive(this);
                return result;
            }
        }

        [ContextProperty(TranslateID = 849, DefaultLabel = "Building Depth (m)")]
        public unsafe double BuildingDepth
        {
            get
            {
                var result = Module1.wzu(pointer);
                GC.KeepAlive(this);
                return result;
            }
        }

        [ContextProperty(TranslateID = 850, DefaultLabel = "Building Altitude (m)")]
        public unsafe double BuildingAltitude
        {
            get
            {
                // wzt returns a pointer, which is dereferenced here to copy the double out.
                var result = *Module1.wzt(pointer);
                GC.KeepAlive(this);
                return result;
            }
        }
        
        [ContextProperty(TranslateID = 439, DefaultLabel = "Zones")]
        public unsafe List<WindLoadResultsZone> Zones
        {
            get
            {
                // Built on first read and cached. ReleaseComponents sets _zones back to null, so
                // the next read rebuilds the list from native data.
                if (_zones == null)
                {
                    // Both choices rest on the same test. Outer pressures give pressure records
                    // and Pressure zones; any other CPE type gives coefficient records and
                    // Coefficient zones.
                    E_Type_Record recordType = Module1.wys(pointer) == E_CPE_TYPE.CPE_OUTER_PRESSURES ? E_Type_Record.TYPE_PRESSURE : E_Type_Record.TYPE_COEFFICIENT;
                    WindLoadZoneType zoneType = Module1.wys(pointer) == E_CPE_TYPE.CPE_OUTER_PRESSURES ? WindLoadZoneType.Pressure : WindLoadZoneType.Coefficient;
                    _zones = new List<WindLoadResultsZone>();
                    // The count is taken for the chosen record type, and each index then fetches
                    // that record for the Walls elevation.
                    int count = Module1.wzs(pointer, recordType);
                    for (int i = 0; i < count; i++)
                    {
                        var zone = Module1.wzr(pointer, recordType, E_ELEVATION_NAME.Walls, i);
                        // Null records are skipped, so Zones can hold fewer than count entries,
                        // and list positions need not match native indexes.
                        if (zone != null)
                        {
                            // Each zone is given this WindLoadResults along with the native record
                            // and the chosen zone type.
                            _zones.Add(new WindLoadResultsZone(zone, this, zoneType));
                        }
                    }
                }
                GC.KeepAlive(this);
                return _zones;
            }
        }
        #endregion

        #region Methods
        public override void Release()
        {
            // Cached parts go first, while the serializer still exists; base.Release then frees
            // the pointer and nulls it.
            this.ReleaseComponents();
            base.Release();
        }
        
        public void ReleaseComponents()
        {
            List<WindLoadResultsZone> zones;
            // The bitmap is only dropped, because ImageBitmap.Release does not free it.
            if (_building != null)
            {
                _building.Release();
                _building = null;
            }
            // Each zone releases its own parts, and then the list is cleared so that Zones
            // rebuilds it on the next read.
            zones = _zones;
            if (zones != null)
            {
                foreach (var zone in zones)
                {
                    zone.ReleaseComponents();
                }
                _zones = null;
            }
        }
        #endregion

        #region Functions

        /// <summary>
        /// Returns the same pointer as ToPointer without handing over ownership. A copy taken
        /// before Release points at freed memory afterwards.
        /// </summary>
        public unsafe H_WindLoadResultSerializer * Serializer()
        {
            return pointer;
        }

        #endregion
    }
}
