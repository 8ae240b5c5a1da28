/*
 * Exposes one native construction to managed callers as read-only properties. Each property calls
 * a Module1 function on the inherited pointer and, where the value is an area or a length,
 * rescales it by 1E-06 or 0.001. Several values (U value activation, Ug, Uf, construction type and
 * the two command flags) and the variables list are fetched once and cached in fields, so later
 * native changes do not show through them. ReleaseComponents disposes the cached child wrappers
 * and drops the lists. It leaves the scalar caches as they are, and Variables builds a fresh list
 * on its next read.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.wrapper
{
    /// <summary>
    /// A construction
    /// </summary>
    [ContextClass(TranslateID = 79, DefaultLabel = "Construction")]
    public class Construction : NativeConstruction, IEntryPoint
    {
        /// <summary>
        /// The pointer is stored unchecked, and a null one reaches each Module1 call below as it
        /// is.
        /// </summary>
        public unsafe Construction(H_Construction* t) : base(t) { }
        /// <summary>
        /// Construction Area
        /// </summary>
        /// <remarks>Unit: m²</remarks>
        [ContextProperty(TranslateID = 80, DefaultLabel = "Area (m²)")]
        public unsafe double Area
        {
            get
            {
                // The native area is scaled by 1E-06 to give m²; for example, a native 2,500,000
                // becomes 2.5.
                double constructionArea = Module1.vho(pointer) * 1E-06;
                // Keeps this wrapper reachable until the native read has returned, so it cannot be
                // collected while its pointer is in use; every native call in this class is
                // followed by the same step.
                GC.KeepAlive(this);
                return constructionArea;
            }
        }

        /// <summary>
        /// Thermal Area
        /// </summary>
        /// <remarks>Unit: m²</remarks> 
        [ContextProperty(TranslateID = 1159, DefaultLabel = "Thermal Area (m²)")]
        public unsafe double ThermalArea
        {
            get
            {
                // Uses the same 1E-06 scale as Area but reads a separate native value, so the two
                // areas can differ.
                double thermalArea = Module1.vhn(pointer) * 1E-06;
                GC.KeepAlive(this);
                return thermalArea;
            }
        }

        /// <summary>
        /// Visible area (m²)
        /// </summary>
        [ContextProperty(TranslateID = 81, DefaultLabel = "Visible area (m²)")]
        public unsafe double VisibleArea
        {
            get
            {
                // Dividing by 1000.0 * 1000.0 applies the same 10^6 scale as the 1E-06 factors; a
                // native 750,000 gives 0.75.
                double visibleArea = Module1.vhm(pointer) / (1000.0 * 1000.0);
                GC.KeepAlive(this);
                return visibleArea;
            }
        }

        /// <summary>
        /// Profile area
        /// </summary>
        [ContextProperty(TranslateID = 82, DefaultLabel = "Profile area (m²)")]
        public unsafe double ProfileArea
        {
            get
            {
                // Scaled like VisibleArea, so a native 120,000 becomes 0.12 m².
                double profileArea = Module1.vhl(pointer) / (1000.0 * 1000.0);
                GC.KeepAlive(this);
                return profileArea;
            }
        }

        /// <summary>
        /// Is U value activated?
        /// </summary>
        [ContextProperty(TranslateID = 83, DefaultLabel = "Is U Value activated?")]
        public unsafe bool IsUValueActivated
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool isActivated;
                // Read once: the first call stores the answer in _isUValueActivated, and every
                // later call returns that stored value, including calls made after
                // ReleaseComponents.
                if (!_isUValueActivated.HasValue)
                {
                    byte b;
                    // Any non-zero native result counts as activated; only 0 gives false.
                    if (Module1.vhk(pointer) == 0)
                    {
                        b = 0;
                    }
                    else
                    {
                        b = 1;
                    }
                    // b can only be 0 or 1 here, so b != 0 turns it back into a bool before it is
                    // cached.
                    Nullable<bool> nullable = new Nullable<bool>(b != 0);
                    _isUValueActivated = nullable;
                }
                isActivated = _isUValueActivated.Value;
                GC.KeepAlive(this);
                return isActivated;
            }
        }


        /// <summary>
        /// Variables with translation
        /// </summary>
        [ContextProperty(TranslateID = 89, DefaultLabel = "Variables")]
        public unsafe List<TranslatedVariable> Variables
        {
            get
            {
                // The list is built once and kept until ReleaseComponents sets _variables to null;
                // the next read then builds a new one from native code.
                if (_variables == null)
                {
                    language_type dataLanguage;
                    // The native list comes from this construction; if it is null,
                    // CreateFromHPVariableList returns an empty list instead of throwing.
                    H_VariableList* variables = Module1.vdw(pointer);
                    // The data language is passed both as the source language of the names and as
                    // the translation language, and NONE as the destination makes DestinationName
                    // the untranslated name.
                    dataLanguage = (language_type)HN_UserConfiguration.GetInstance().GetDataLanguage();
                    _variables = TranslatedVariable.CreateFromHPVariableList(variables, dataLanguage, language_type.NONE, dataLanguage);
                }
                GC.KeepAlive(this);
                return _variables;
            }
        }

        /// <summary>
        /// Value for default summer sw
        /// </summary>
        [ContextProperty(TranslateID = 92, DefaultLabel = "SW Summer")]
        public unsafe double SWSummer
        {
            get
            {
                // Unlike the cached values, this is read fresh on each call and returned without
                // scaling; the same holds for SWWinter.
                double swSummer = Module1.vhd(pointer);
                GC.KeepAlive(this);
                return swSummer;
            }
        }

        /// <summary>
        /// Value for default winter sw
        /// </summary>
        [ContextProperty(TranslateID = 93, DefaultLabel = "SW Winter")]
        public unsafe double SWWinter
        {
            get
            {
                double swWinter = Module1.vhc(pointer);
                GC.KeepAlive(this);
                return swWinter;
            }
        }

        /// <summary>
        /// Value for default summer sw
        /// </summary>
        [Obsolete("This property is obsolete. Use SWSummer instead.")]
        [ContextProperty(TranslateID = 1082, DefaultLabel = "SW Summer From Detailed Parameters")]
        public double SWSummerFromDetailedParameters
        {
            get
            {
                // Always 0.0, with no native call; the Obsolete attribute directs callers to
                // SWSummer.
                return 0.0;
            }
        }

        /// <summary>
        /// Value for default winter sw
        /// </summary>
        [Obsolete("This property is obsolete. Use SWWinter instead.")]
        [ContextProperty(TranslateID = 1083, DefaultLabel = "SW Winter From Detailed Parameters")]
        public double SWWinterFromDetailedParameters
        {
            get
            {
                // Always 0.0, with no native call; SWWinter gives the native value.
                return 0.0;
            }
        }

        /// <summary>
        /// Value for Sws1
        /// </summary>
        [ContextProperty(TranslateID = 1191, DefaultLabel = "Sws1")]
        public unsafe double Sws1
        {
            get
            {
                // The Sws values are read straight from native code on every access, with no cache
                // and no unit conversion.
                double sws1 = Module1.vfv(pointer);
                GC.KeepAlive(this);
                return sws1;
            }
        }

        /// <summary>
        /// Value for Sws2C
        /// </summary>
        [ContextProperty(TranslateID = 1192, DefaultLabel = "Sws2C")]
        public unsafe double Sws2C
        {
            get
            {
                double sws2C = Module1.vfu(pointer);
                GC.KeepAlive(this);
                return sws2C;
            }
        }

        /// <summary>
        /// Value for Sws2E
        /// </summary>
        [ContextProperty(TranslateID = 1193, DefaultLabel = "Sws2E")]
        public unsafe double Sws2E
        {
            get
            {
                double sws2E = Module1.vft(pointer);
                GC.KeepAlive(this);
                return sws2E;
            }
        }

        /// <summary>
        /// Value for Sws3C
        /// </summary>
        [ContextProperty(TranslateID = 1194, DefaultLabel = "Sws3C")]
        public unsafe double Sws3C
        {
            get
            {
                double sws3C = Module1.vfs(pointer);
                GC.KeepAlive(this);
                return sws3C;
            }
        }

        /// <summary>
        /// Value for Sws3E
        /// </summary>
        [ContextProperty(TranslateID = 1195, DefaultLabel = "Sws3E")]
        public unsafe double Sws3E
        {
            get
            {
                double sws3E = Module1.vfr(pointer);
                GC.KeepAlive(this);
                return sws3E;
            }
        }       


        /// <summary>
        /// Frame Uf value
        /// </summary>
        /// <remarks>Unit: W/m²K </remarks>
        [ContextProperty(TranslateID = 94, DefaultLabel = "Uf Value (W/m²K)")]
        public unsafe double UfValue
        {
            get
            {
                double ufValue;
                // Cached on first read: the nullable field stays empty until then, and once it is
                // filled vha is not asked again for this wrapper.
                if (!_ufValue.HasValue)
                {
                    Nullable<double> nullable = new Nullable<double>(Module1.vha(pointer));
                    _ufValue = nullable;
                }
                ufValue = _ufValue.Value;
                GC.KeepAlive(this);
                return ufValue;
            }
        }

        /// <summary>
        /// Ug value
        /// </summary>
        /// <remarks>Unit: W/m²K </remarks>
        [ContextProperty(TranslateID = 95, DefaultLabel = "Ug Value (W/m²K)")]
        public unsafe double UgValue
        {
            get
            {
                double ugValue;
                if (!_ugValue.HasValue)
                {
                    // Cached like UfValue; ReleaseComponents does not clear _ugValue either.
                    Nullable<double> nullable = new Nullable<double>(Module1.vgx(pointer));
                    _ugValue = nullable;
                }
                ugValue = _ugValue.Value;
                GC.KeepAlive(this);
                return ugValue;
            }
        }
        
        /// <summary>
        /// Up value
        /// </summary>
        /// <remarks>Unit: W/m²K </remarks>
        [ContextProperty(TranslateID = 1200, DefaultLabel = "Up Value (W/m²K)")]
        public unsafe double Up
        {
            get
            {
                // Unlike Ug and Uf, Up is not cached, so each read reflects the current native
                // state.
                double up = Module1.vgw(pointer);
                GC.KeepAlive(this);
                return up;
            }
        }


        /// <summary>
        /// Mean PsiGlass value
        /// </summary>
        /// <remarks>Unit: W/m²K </remarks>
        [ContextProperty(TranslateID = 1203, DefaultLabel = "Mean Psi Glass (W/m²K)")]
        public unsafe double MeanPsiGlass
        {
            get
            {
                // The mean Psi values are returned as the native side gives them, with no scaling.
                double meanPsiGlass = Module1.vgv(pointer);
                GC.KeepAlive(this);
                return meanPsiGlass;
            }
        }

        /// <summary>
        /// Mean PsiPanel value
        /// </summary>
        /// <remarks>Unit: W/m²K </remarks>
        [ContextProperty(TranslateID = 1204, DefaultLabel = "Mean Psi Panel (W/m²K)")]
        public unsafe double MeanPsiPanel
        {
            get
            {
                double meanPsiPanel = Module1.vgu(pointer);
                GC.KeepAlive(this);
                return meanPsiPanel;
            }
        }

        /// <summary>
        /// value for Ag
        /// </summary>
        /// <remarks>Unit: m²</remarks>
        [ContextProperty(TranslateID = 1201, DefaultLabel = "Ag")]
        public unsafe double Ag
        {
            get
            {
                // The glass area is scaled by 1E-06 to m² like Area; a native 1,800,000 gives 1.8.
                double ag = Module1.vgt(pointer) * 1E-06;
                GC.KeepAlive(this);
                return ag;
            }
        }
         

        /// <summary>
        /// value for Ap
        /// </summary>
        /// <remarks>Unit: m²</remarks>
        [ContextProperty(TranslateID = 1202, DefaultLabel = "Ap")]
        public unsafe double Ap
        {
            get
            {
                // Same 1E-06 scale as Ag, applied to the native value for Ap.
                double ap = Module1.vgs(pointer) * 1E-06;
                GC.KeepAlive(this);
                return ap;
            }
        }

        /// <summary>
        /// Value for Glass Perimeter
        /// </summary>
        /// <remarks>Unit: m</remarks>
        [ContextProperty(TranslateID = 1205, DefaultLabel = "Glass Perimeter")]
        public unsafe double GlassPerimeter
        {
            get
            {
                // Perimeters are lengths, so they use a factor of 0.001 instead of 1E-06; a native
                // 4,200 becomes 4.2 m.
                double glassPerimeter = Module1.vgr(pointer) * 0.001;
                GC.KeepAlive(this);
                return glassPerimeter;
            }
        }
         

        /// <summary>
        /// Value for Panel Perimeter
        /// </summary>
        /// <remarks>Unit: m</remarks>
        [ContextProperty(TranslateID = 1206, DefaultLabel = "Panel Perimeter")]
        public unsafe double PanelPerimeter
        {
            get
            {
                // Same 0.001 scale as GlassPerimeter; a native 3,600 gives 3.6 m.
                double panelPerimeter = Module1.vgq(pointer) * 0.001;
                GC.KeepAlive(this);
                return panelPerimeter;
            }
        }
        
        /// <summary>
        /// U value
        /// </summary>
        /// <remarks>Unit: W/m²K </remarks>
        [ContextProperty(TranslateID = 96, DefaultLabel = "U Value (W/m²K)")]
        public unsafe double UValue
        {
            get
            {
                // Read fresh on each access; this getter does not consult IsUValueActivated or its
                // cache.
                double uValue = Module1.vgp(pointer);
                GC.KeepAlive(this);
                return uValue;
            }
        }


        /// <summary>
        /// Ujn value
        /// </summary>
        /// <remarks>Unit: W/m²K </remarks>
        [ContextProperty(TranslateID = 97, DefaultLabel = "Ujn (W/m²K)")]
        public unsafe double Ujn
        {
            get
            {
                // The second argument is whatever Module1.NoError() returns; Uwf passes the same
                // value to its own getter.
                double ujn = Module1.vgo(pointer, Module1.NoError());
                GC.KeepAlive(this);
                return ujn;
            }
        }


        /// <summary>
        /// Uwf value
        /// </summary>
        /// <remarks>Unit: W/m²K </remarks>
        [ContextProperty(TranslateID = 98, DefaultLabel = "Uwf (W/m²K)")]
        public unsafe double Uwf
        {
            get
            {
                double uwf = Module1.vhb(pointer, Module1.NoError());
                GC.KeepAlive(this);
                return uwf;
            }
        }


        /// <summary>
        /// TLw
        /// </summary>
        [ContextProperty(TranslateID = 99, DefaultLabel = "TLw")]
        public unsafe double TLw
        {
            get
            {
                // TLw is returned unscaled and uncached, like TLws and TLwsDiff below.
                double tlw = Module1.vgn(pointer);
                GC.KeepAlive(this);
                return tlw;
            }
        }

        /// <summary>
        /// TLws
        /// </summary>
        [ContextProperty(TranslateID = 1196, DefaultLabel = "TLws")]
        public unsafe double TLws
        {
            get
            {
                double tlws = Module1.vgm(pointer);
                GC.KeepAlive(this);
                return tlws;
            }
        }

        /// <summary>
        /// Value for TLwsDiff
        /// </summary>
        [ContextProperty(TranslateID = 1197, DefaultLabel = "TLwsDiff")]
        public unsafe double TLwsDiff
        {
            get
            {
                double tlwsDiff = Module1.vfz(pointer);
                GC.KeepAlive(this);
                return tlwsDiff;
            }
        }



        /// <summary>
        /// Sw1 value
        /// </summary>
        [ContextProperty(TranslateID = 1009, DefaultLabel = "Sw1")]
        public unsafe double Sw1
        {
            get
            {
                // Sw1, Sw2C and Sw2E are read like the Sws group above, each from its own native
                // getter, with no conversion.
                double sw1 = Module1.vfy(pointer);
                GC.KeepAlive(this);
                return sw1;
            }
        }

        /// <summary>
        /// Sw2C
        /// </summary>
        [ContextProperty(TranslateID = 1198, DefaultLabel = "Sw2C")]
        public unsafe double Sw2C
        {
            get
            {
                double sw2C = Module1.vfx(pointer);
                GC.KeepAlive(this);
                return sw2C;
            }
        }

        /// <summary>
        /// Sw2E
        /// </summary>
        [ContextProperty(TranslateID = 1199, DefaultLabel = "Sw2E")]
        public unsafe double Sw2E
        {
            get
            {
                double sw2E = Module1.vfw(pointer);
                GC.KeepAlive(this);
                return sw2E;
            }
        }

        /// <summary>
        /// Value for RCL
        /// </summary>
        [ContextProperty(TranslateID = 100, DefaultLabel = "RCL")]
        public unsafe double RCL
        {
            get
            {
                // RCL comes back exactly as the native value, with no unit conversion.
                double rcl = Module1.vfq(pointer);
                GC.KeepAlive(this);
                return rcl;
            }
        }

        /// <summary>
        /// Where the solar factor comes from
        /// </summary>
        [ContextProperty(TranslateID = 1020, DefaultLabel = "Solar Factor Origin")]
        public unsafe SolarFactorDetailLevel SolarFactorOrigin
        {
            get
            {
                // The native enum is cast to SolarFactorDetailLevel by its underlying number, so
                // both enums have to keep matching values for the result to mean the same level.
                E_SolarFactorDetailLevel eSolarFactorDetailLevel = Module1.vfp(pointer);
                GC.KeepAlive(this);
                return (SolarFactorDetailLevel)eSolarFactorDetailLevel;
            }
        }

        /// <summary>
        /// Simple Solar Factor
        /// </summary>
        [ContextProperty(TranslateID = 1030, DefaultLabel = "Simple Solar Factor Results")]
        public unsafe bool SimpleSolarFactorResults
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // No cache sits in front of this value, so a read after a write returns whatever
                // the native side reports at that moment.
                bool simpleSolarFactorResults = Module1.vfo(pointer);
                GC.KeepAlive(this);
                return simpleSolarFactorResults;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Writes straight through to the native construction; no cached field here needs
                // updating.
                Module1.vfn(pointer, value);
            }
        }

        /// <summary>
        /// Is curved ?
        /// </summary>
        [ContextProperty(TranslateID = 101, DefaultLabel = "Is Bent?")]
        public unsafe bool IsBent
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // IsBent and Is3D are not cached, so each read asks native code again.
                bool isBent = Module1.vgz(pointer);
                GC.KeepAlive(this);
                return isBent;
            }
        }

        /// <summary>
        /// Is 3D ?
        /// </summary>
        [ContextProperty(TranslateID = 978, DefaultLabel = "Is 3D?")]
        public unsafe bool Is3D
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool is3D = Module1.vgy(pointer);
                GC.KeepAlive(this);
                return is3D;
            }
        }

        /// <summary>
        /// Construction type
        /// </summary>
        [ContextProperty(TranslateID = 102, DefaultLabel = "Construction Type")]
        public unsafe ConstructionType ConstructionType
        {
            get
            {
                if (!_constructionType.HasValue)
                {
                    // The native result is cast by number to ConstructionType and cached, so later
                    // changes to the native type do not show through this wrapper.
                    Nullable<ConstructionType> nullable1 = (ConstructionType)Module1.vey(pointer, Module1.NoError());
                    _constructionType = nullable1;
                }
                ConstructionType value = _constructionType.Value;
                GC.KeepAlive(this);
                return value;
            }
        }

        /// <summary>
        /// Legacy construction type
        /// </summary>
        [ContextProperty(TranslateID = 1098, DefaultLabel = "Legacy Construction Type")]
        public unsafe LegacyConstructionType LegacyConstructionType
        {
            get
            {
                // Unlike ConstructionType, the legacy type is read and cast from
                // E_ConstructionType on every access.
                E_ConstructionType eConstructionType = Module1.vex(pointer);
                GC.KeepAlive(this);
                return (LegacyConstructionType)eConstructionType;
            }
        }

        /// <summary>
        /// Has Framework command
        /// </summary>
        [ContextProperty(TranslateID = 103, DefaultLabel = "Has Framework command?")]
        public unsafe bool HasFrameworkCommand
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool hasFramework;
                if (!_hasFramework.HasValue)
                {
                    // The bool from vew converts implicitly to bool?, which fills the cache on the
                    // first read.
                    Nullable<bool> nullable = Module1.vew(pointer);
                    _hasFramework = nullable;
                }
                hasFramework = _hasFramework.Value;
                GC.KeepAlive(this);
                return hasFramework;
            }
        }

        /// <summary>
        /// Has construction article
        /// </summary>
        [ContextProperty(TranslateID = 104, DefaultLabel = "Has Construction Article command?")]
        public unsafe bool HasConstructionArticleCommand
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool hasConstructionArticle;
                if (!_hasConstructionArticle.HasValue)
                {
                    // Cached in the same way as HasFrameworkCommand; the first native answer is
                    // kept.
                    Nullable<bool> nullable = Module1.vev(pointer);
                    _hasConstructionArticle = nullable;
                }
                hasConstructionArticle = _hasConstructionArticle.Value;
                GC.KeepAlive(this);
                return hasConstructionArticle;
            }
        }


        /// <summary>
        /// Disposes the child wrappers built from this construction and drops every cached list.
        /// The six scalar caches keep their values. A second call finds every list and the drawing
        /// null and does nothing.
        /// </summary>
        public virtual void ReleaseComponents()
        {
            // Drawings are released first, and their list is dropped at once; each
            // DrawingInformation releases its own components.
            if (_drawings != null)
            {
                foreach (DrawingInformation drawing in _drawings)
                {
                    drawing.ReleaseComponents();
                }
                _drawings = null;

            }
            if (_costsHours != null)
            {
                foreach (CostHour costsHour in _costsHours)
                {
                    // Cost hours are disposed through Release rather than ReleaseComponents,
                    // unlike the other children.
                    costsHour.Release();
                }
                _costsHours = null;

            }
            // Commands, static objects and variables are released here, but their lists are only
            // set to null at the end of the method.
            if (_commands != null)
            {
                foreach (Command command in _commands)
                {
                    command.ReleaseComponents();
                }
            }
            if (_staticsObjects != null)
            {
                foreach (StaticObject staticsObject in _staticsObjects)
                {
                    staticsObject.ReleaseComponents();
                }
            }
            if (_variables != null)
            {
                foreach (TranslatedVariable variable in _variables)
                {
                    // Each variable releases the native copy it owns, which
                    // CreateFromHPVariableList made.
                    variable.ReleaseComponents();
                }
            }
            // The null-conditional call skips a drawing that was never loaded.
            _drawing?.ReleaseComponents();
            _drawing = null;
            _variables = null;
            // _infills, _profileCombinations, _edges and _nodes are only dropped here, without a
            // release call on their items.
            _infills = null;
            _profileCombinations = null;
            _staticsObjects = null;
            _commands = null;
            _edges = null;
            _nodes = null;
        }

        #region Private fields
        /// <summary>
        /// Lazily filled caches, where an empty nullable means the value has not been read yet;
        /// ReleaseComponents resets none of these six.
        /// </summary>
        private bool? _isUValueActivated;
        private double? _ugValue;
        private double? _ufValue;
        private bool? _hasFramework;
        private bool? _hasConstructionArticle;
        private ConstructionType? _constructionType;
        /// <summary>
        /// Child wrappers and lists tied to this construction; ReleaseComponents sets each of them
        /// to null.
        /// </summary>
        private ImageSavedPictureList _drawing;
        private List<TranslatedVariable> _variables;
        private List<Infill> _infills;
        private List<DrawingInformation> _drawings;
        private List<ProfileCombination> _profileCombinations;
        private List<StaticObject> _staticsObjects;
        private List<CostHour> _costsHours;
        private List<Command> _commands;
        private List<Edge> _edges;
        private List<Node> _nodes;
        #endregion Private fields
    }
}
