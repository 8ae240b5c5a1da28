/*
 * Adds edge requirements to a profile's section values: the required IX, IY, WX and WY for an edge
 * type and the numbers of the edges it covers. Inherited properties are read from the native
 * profile, the required values and edge numbers are stored here, and EdgeType is taken from the
 * parent StaticEdgeTypeInfo on each read.
 */
using System;
using System.Collections.Generic;

using Kernel.dotnet;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 1132, DefaultLabel = "StaticEdgesProfileData")]
    public partial class StaticEdgesProfileData : StaticResourcesProfileData
    {
        #region Attributes
        /// <summary>
        /// Set once by the constructor without a null check, so a null parent makes EdgeType throw.
        /// </summary>
        StaticEdgeTypeInfo _parent;
        #endregion
        
        #region Propreties
        
        /// <summary>
        /// The required values carry the same cm4 and cm3 labels as the inherited IX to WY, which
        /// are already scaled to those units. Both sides can therefore be compared directly.
        /// </summary>
        double _RequiredIX;
        [ContextProperty(TranslateID = 1133, DefaultLabel = "Required IX (cm4)")]
        public double RequiredIX
        {
            get
            {
                return _RequiredIX;
            }
            set
            {
                _RequiredIX = value;
            }
        }
        
        double _RequiredIY;
        [ContextProperty(TranslateID = 1134, DefaultLabel = "Required IY (cm4)")]
        public double RequiredIY
        {
            get
            {
                return _RequiredIY;
            }
            set
            {
                _RequiredIY = value;
            }
        }
        
        double _RequiredWX;
        [ContextProperty(TranslateID = 1135, DefaultLabel = "Required WX (cm3)")]
        public double RequiredWX
        {
            get
            {
                return _RequiredWX;
            }
            set
            {
                _RequiredWX = value;
            }
        }
        
        double _RequiredWY;
        [ContextProperty(TranslateID = 1136, DefaultLabel = "Required WY (cm3)")]
        public double RequiredWY
        {
            get
            {
                return _RequiredWY;
            }
            set
            {
                _RequiredWY = value;
            }
        }
        
        /// <summary>
        /// The constructor does not create this list, so it stays null until one is assigned.
        /// </summary>
        List<int> _EdgeNumbers;
        [ContextProperty(TranslateID = 1137, DefaultLabel = "Edge Numbers")]
        public List<int> EdgeNumbers
        {
            get
            {
                return _EdgeNumbers;
            }
            set
            {
                _EdgeNumbers = value;
            }
        }

        [ContextProperty(TranslateID = 1129, DefaultLabel = "Edge Type")]
        public SectionMinMaxValuesType EdgeType
        {
            get
            {
                // Reads the parent's current value on every access, not a copy taken at
                // construction.
                var result = _parent.EdgeType;
                GC.KeepAlive(this);
                return result;
            }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// The base constructor has Module1 create the native profile data from the article and
        /// length first, and only then is the parent stored.
        /// </summary>
        public unsafe StaticEdgesProfileData(HM_EndLengthArticle* article, double length, StaticEdgeTypeInfo parent) : base(article, length)
        {
            _parent = parent;
        }

        #endregion
    }
}
