/*
 * Holds one result row for an edge: a value, its limit, a unit text, a ratio, an image for the
 * check outcome and the kind of result. All of these are plain settable fields.
 */
using System;
using System.Runtime.InteropServices;

using Kernel.dotnet;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 1122, DefaultLabel = "Result")]
    public partial class StaticEdgeResultInfo
    {
        #region Attributes
        double _Value;
        double _Limit;
        string _Units;
        double _Ratio;
        ImageBitmap _IsCorrect;
        Types _Type;
        #endregion
        #region Enums
        /// <summary>
        /// Each kind has a lowercase and a capitalised member with the same number: displacementX
        /// is 0, displacementY 1, stressX 2 and stressY 3. Either spelling therefore compares
        /// equal, and ToString may return either name.
        /// </summary>
        public enum Types
        {
            displacementX,
            displacementY,
            /// <summary>
            /// The explicit 2 matches what implicit numbering would give after displacementY, so
            /// the values run from 0 to 3 with no gap.
            /// </summary>
            stressX = 2,
            stressY,
            // The names that the other files of the framework editor and its Static3D calculation use.
            DisplacementX = displacementX,
            DisplacementY = displacementY,
            StressX = stressX,
            StressY = stressY
        }
        #endregion
        #region Constructors

        /// <summary>
        /// The numeric fields would start at 0 anyway. _Units and _IsCorrect stay null, and _Type
        /// starts as displacementX (0).
        /// </summary>
        public StaticEdgeResultInfo()
        {
            _Value=0;
            _Limit=0;
            _Ratio=0;
        }

        #endregion
        #region Propreties

        [ContextProperty(TranslateID = 116, DefaultLabel = "Value")]
        public double Value
        {
            get
            {
                return _Value;
            }
            set
            {
                _Value = value;
            }
        }

        [ContextProperty(TranslateID = 1123, DefaultLabel = "Limit")]
        public double Limit
        {
            get
            {
                return _Limit;
            }
            set
            {
                _Limit = value;
            }
        }

        [ContextProperty(TranslateID = 1124, DefaultLabel = "Units")]
        public string Units
        {
            get
            {
                return _Units;
            }
            set
            {
                _Units = value;
            }
        }

        /// <summary>
        /// Stored as given: nothing here derives it from Value and Limit, so it keeps its last set
        /// value even when they change.
        /// </summary>
        [ContextProperty(TranslateID = 1125, DefaultLabel = "Ratio X (%)")]
        public double Ratio
        {
            get
            {
                return _Ratio;
            }
            set
            {
                _Ratio = value;
            }
        }

        /// <summary>
        /// The check outcome is held as an ImageBitmap, and no boolean form of it is kept here.
        /// </summary>
        [ContextProperty(TranslateID = 1126, DefaultLabel = "Is correct")]
        public ImageBitmap IsCorrect
        {
            get
            {
                return _IsCorrect;
            }
            set
            {
                _IsCorrect = value;
            }
        }

        [ContextProperty(TranslateID = 1127, DefaultLabel = " Type")]
        public Types Type
        {
            get
            {
                return _Type;
            }
            set
            {
                _Type = value;
            }
        }

        #endregion
    }
}
