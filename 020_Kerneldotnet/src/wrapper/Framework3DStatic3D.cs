/*
 * Bundles the settings and results of a framework calculation in one object. It holds the building
 * type, wind and snow loads with their safety factors, the glazing distance, mullion and transom
 * values, panels, edges, limit displacements, wind load results and four rendered views. Each
 * settable property only stores and returns its value, and no setter checks or copies its input.
 * The views have getters only, so only code inside the class can fill their fields.
 * ReleaseComponents is an empty virtual hook in this part of the class.
 */
using System;
using System.Collections.Generic;

using GlmSharp;
using Kernel.dotnet;
using Kernel.dotnet.Wireframe;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 1105, DefaultLabel = "Framework3D")]
    public partial class Framework3DStatic3D : IEntryPoint
    {
        #region Attributes

        /// <summary>
        /// A plain enum value: nothing here restricts which numeric value is stored.
        /// </summary>
        BuildingTypeEnum _BuildingType;
        /// <summary>
        /// Each LimitChannelDisplacement wraps a native H_LimitChannelDisplacement, so this list
        /// holds native-backed entries.
        /// </summary>
        List<LimitChannelDisplacement> _Limits;
        /// <summary>
        /// A native-backed handle whose own Release frees the serializer it wraps.
        /// </summary>
        WindLoadResults _WindLoadResults;

        /// <summary>
        /// The four view bitmaps only hold IH_Bitmap references. ImageBitmap.Release clears a
        /// reference without freeing the bitmap.
        /// </summary>
        ImageBitmap _constructionView;
        ImageBitmap _resultsView;
        ImageBitmap _executedView;
        ImageBitmap _correctEdgesView;

        #endregion
        #region Properties
        [ContextProperty(TranslateID = 1158, DefaultLabel = "Building Type")]
        public BuildingTypeEnum BuildingType
        {
            get
            {
                return _BuildingType;
            }
            set
            {
                _BuildingType = value;
            }
        }

        [ContextProperty(TranslateID = 662, DefaultLabel = "Limit Channel Displacements")]
        public List<LimitChannelDisplacement> Limits
        {
            get
            {
                return _Limits;
            }
            set
            {
                // The list is stored by reference, so later changes the caller makes to it show up
                // here too.
                _Limits = value;
            }
        }

        [ContextProperty(TranslateID = 665, DefaultLabel = "Wind Load Results")]
        public WindLoadResults WindLoadResults
        {
            get
            {
                return _WindLoadResults;
            }
            set
            {
                // Only swaps the reference. The previous WindLoadResults is not released by this
                // setter.
                _WindLoadResults = value;
            }
        }
        
        /// <summary>
        /// The label gives daN/m2, while ManualValue uses N/m². 1 daN/m2 is 10 N/m², so 80 daN/m2
        /// equals 800 N/m².
        /// </summary>
        double _WindLoadPressure;
        [ContextProperty(TranslateID = 1107, DefaultLabel = "Wind Load Pressure [daN/m2]")]
        public double WindLoadPressure
        {
            get
            {
                return _WindLoadPressure;
            }
            set
            {
                _WindLoadPressure = value;
            }
        }
        
        /// <summary>
        /// Stored as given, with no range check, so 0 or a negative factor passes through
        /// unchanged.
        /// </summary>
        double _SafetyFactorWind;
        [ContextProperty(TranslateID = 1108, DefaultLabel = "Safety Factor Wind")]
        public double SafetyFactorWind
        {
            get
            {
                return _SafetyFactorWind;
            }
            set
            {
                _SafetyFactorWind = value;
            }
        }
        
        double _SnowLoadPressure;
        [ContextProperty(TranslateID = 1109, DefaultLabel = "Snow Load Pressure [daN/m2]")]
        public double SnowLoadPressure
        {
            get
            {
                return _SnowLoadPressure;
            }
            set
            {
                _SnowLoadPressure = value;
            }
        }
        
        double _SafetyFactorSnow;
        [ContextProperty(TranslateID = 1110, DefaultLabel = "Safety Factor Snow")]
        public double SafetyFactorSnow
        {
            get
            {
                return _SafetyFactorSnow;
            }
            set
            {
                _SafetyFactorSnow = value;
            }
        }

        /// <summary>
        /// Whole millimetres according to its label. Being an int, it cannot hold fractions such as
        /// 12.5.
        /// </summary>
        int _GlazingDistance;
        [ContextProperty(TranslateID = 659, DefaultLabel = "Glazing Distance (mm)")]
        public int GlazingDistance
        {
            get
            {
                return _GlazingDistance;
            }
            set
            {
                _GlazingDistance = value;
            }
        }

        bool _IsGlazingRelative;
        [ContextProperty(TranslateID = 655, DefaultLabel = "Is Glazing relative?")]
        public bool IsGlazingRelative
        {
            get
            {
                return _IsGlazingRelative;
            }
            set
            {
                _IsGlazingRelative = value;
            }
        }

        /// <summary>
        /// Mullions and Transoms are bare lists of doubles, and this class attaches no unit or
        /// order to them.
        /// </summary>
        List<double> _Mullions;
        [ContextProperty(TranslateID = 719, DefaultLabel = "Mullions")]
        public List<double> Mullions
        {
            get
            {
                return _Mullions;
            }
            set
            {
                _Mullions = value;
            }
        }
        
        List<double> _Transoms;
        [ContextProperty(TranslateID = 1111, DefaultLabel = "Transoms")]
        public List<double> Transoms
        {
            get
            {
                return _Transoms;
            }
            set
            {
                _Transoms = value;
            }
        }

        /// <summary>
        /// Each panel carries its own name and support rows.
        /// </summary>
        List<Fwk3DStaticPanel> _Panels;
        [ContextProperty(TranslateID = 698, DefaultLabel = "Panels")]
        public List<Fwk3DStaticPanel> Panels
        {
            get
            {
                return _Panels;
            }
            set
            {
                _Panels = value;
            }
        }
        
        /// <summary>
        /// Each entry groups the profiles and results for one edge type.
        /// </summary>
        List<StaticEdgeTypeInfo> _Edges;
        [ContextProperty(TranslateID = 108, DefaultLabel = "Edges")]
        public List<StaticEdgeTypeInfo> Edges
        {
            get
            {
                return _Edges;
            }
            set
            {
                _Edges = value;
            }
        }

        /// <summary>
        /// Read-only from outside: the value comes from _constructionView, which callers cannot
        /// set.
        /// </summary>
        [ContextProperty(TranslateID = 1112, DefaultLabel = "Construction View")]
        public ImageBitmap ConstructionView
        {
            get
            {
                return this._constructionView;
            }
        }

        [ContextProperty(TranslateID = 1113, DefaultLabel = "Results View")]
        public ImageBitmap ResultsView
        {
            get
            {
                return this._resultsView;
            }
        }

        [ContextProperty(TranslateID = 1114, DefaultLabel = "Executed View")]
        public ImageBitmap ExecutedView
        {
            get
            {
                return this._executedView;
            }
        }

        [ContextProperty(TranslateID = 1115, DefaultLabel = "Correct Edges View")]
        public ImageBitmap CorrectEdgesView
        {
            get
            {
                return this._correctEdgesView;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Empty here: it releases none of the views, Limits or WindLoadResults.
        /// </summary>
        public virtual void ReleaseComponents()
        {
        }
        #endregion
    }
}
