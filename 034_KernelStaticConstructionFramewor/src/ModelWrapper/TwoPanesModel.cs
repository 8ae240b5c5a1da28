/*
 * Wraps a native two-pane shape handle as a ShapeModel of kind ShapeType.TwoPanes. Counts are read
 * through the base GetCount helper, while each count setter sends the value straight to its own
 * Module1 routine along with the stored pointer. Dimensions use the base GetDimension and
 * SetDimension helpers, and the spacing lists are managed auto-properties only.
 */
using System;

namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper
{
	/// <summary>
	/// Handle to Two Panes Model object.
	/// </summary>
    public partial class TwoPanesModel : ShapeModel
    {
        /// <summary>
        /// Kept unchanged after construction; every count setter passes it to its native routine.
        /// </summary>
        private unsafe H_TwoPanesModel* _nativeTwoPanesModel;

        /// <summary>
        /// Internal, so only this assembly can wrap a handle; the shape kind given to the base
        /// never changes.
        /// </summary>
        internal unsafe TwoPanesModel(H_TwoPanesModel* nativeTwoPanesModel)
            : base(ShapeType.TwoPanes)
        {
            _nativeTwoPanesModel = nativeTwoPanesModel;
        }

        internal override unsafe H_ShapeModel* GetShapeModel()
        {
            // Reinterprets the pointer as the base handle type; the address stays the same.
            return (H_ShapeModel*)_nativeTwoPanesModel;
        }

        /// <summary>
        /// Number of Rafters
        /// </summary>
        public unsafe int Rafters
        {
            get { return GetCount(Count.Rafters); }
            set
            {
                Module1.olw(_nativeTwoPanesModel, value);
                // Keeps this wrapper reachable until the native call returns, so its raw pointer
                // stays backed by a live object.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Number of Left Transoms
        /// </summary>
        public unsafe int TransomsLeft
        {
            get { return GetCount(Count.Transoms); }
            set
            {
                Module1.olv(_nativeTwoPanesModel, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Number of Right Transoms
        /// </summary>
        public unsafe int TransomsRight
        {
            get { return GetCount(Count.TransomsRight); }
            set
            {
                // Left and right transoms use separate native routines, olv and olu.
                Module1.olu(_nativeTwoPanesModel, value);
                GC.KeepAlive(this);
            }
        }


        /// <summary>
        /// Dimensions in millimetres.
        /// </summary>
        public int Length { get { return GetDimension(Dimension.Length); } set { SetDimension(Dimension.Length, value); } }
        /// <summary>
        /// H1, H2, B1 and B2 each map to their own Dimension key, exactly as Length does.
        /// </summary>
        public int H1 { get { return GetDimension(Dimension.H1); } set { SetDimension(Dimension.H1, value); } }
        public int H2 { get { return GetDimension(Dimension.H2); } set { SetDimension(Dimension.H2, value); } }
        public int B1 { get { return GetDimension(Dimension.B1); } set { SetDimension(Dimension.B1, value); } }
        public int B2 { get { return GetDimension(Dimension.B2); } set { SetDimension(Dimension.B2, value); } }

        /// <summary>
        /// Spacings (millimetres) between the inner members, read from the built framework.
        /// </summary>
        public System.Collections.Generic.List<int> RaftersDistances { get; set; }
        /// <summary>
        /// Like RaftersDistances, these lists stay null until assigned.
        /// </summary>
        public System.Collections.Generic.List<int> TransomsLeftDistances { get; set; }
        public System.Collections.Generic.List<int> TransomsRightDistances { get; set; }
    }
}
