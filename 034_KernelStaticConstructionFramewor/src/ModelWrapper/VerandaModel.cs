/*
 * Wraps a native veranda shape handle as a ShapeModel of kind ShapeType.Veranda. Counts are read
 * through the base GetCount helper. Each count setter passes the value and the stored pointer to
 * its own Module1 routine: omb, oma, olz or oly. Dimensions go through the base GetDimension and
 * SetDimension helpers, and the four spacing lists are auto-properties with no native call in
 * their accessors.
 */
using System;

namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper
{
	/// <summary>
	/// Handle to VerandaModel Object.
	/// </summary>
    public partial class VerandaModel : ShapeModel
    {
        /// <summary>
        /// Stored once in the constructor; all four count setters pass it to native code.
        /// </summary>
        private unsafe H_VerandaModel* _nativeVerandaModel;

        /// <summary>
        /// Internal, so only this assembly can create a wrapper; the base shape kind is fixed to
        /// Veranda.
        /// </summary>
        internal unsafe VerandaModel(H_VerandaModel* nativeVerandaModel)
            : base(ShapeType.Veranda)
        {
            _nativeVerandaModel = nativeVerandaModel;
        }

        internal override unsafe H_ShapeModel* GetShapeModel()
        {
            // A cast only, so the base handle and this handle are the same address.
            return (H_ShapeModel*)_nativeVerandaModel;
        }

        /// <summary>
        /// Number of Mullions
        /// </summary>
        public unsafe int Mullions
        {
            get { return GetCount(Count.Mullions); }
            set
            {
                Module1.omb(_nativeVerandaModel, value);
                // Holds this wrapper alive until the native call has returned, so the collector
                // cannot reclaim it mid-call.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Number of Rafters
        /// </summary>
        public unsafe int Rafters
        {
            get { return GetCount(Count.Rafters); }
            set
            {
                Module1.oma(_nativeVerandaModel, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Number of Transoms
        /// </summary>
        public unsafe int Transoms
        {
            get { return GetCount(Count.Transoms); }
            set
            {
                Module1.olz(_nativeVerandaModel, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Number of Top Transoms
        /// </summary>
        public unsafe int TransomsTop
        {
            get { return GetCount(Count.TransomsTop); }
            set
            {
                Module1.oly(_nativeVerandaModel, value);
                GC.KeepAlive(this);
            }
        }


        /// <summary>
        /// Dimensions in millimetres.
        /// </summary>
        public int Length { get { return GetDimension(Dimension.Length); } set { SetDimension(Dimension.Length, value); } }
        /// <summary>
        /// H1, H2 and B each forward to the base helpers with their own Dimension key, exactly as
        /// Length does.
        /// </summary>
        public int H1 { get { return GetDimension(Dimension.H1); } set { SetDimension(Dimension.H1, value); } }
        public int H2 { get { return GetDimension(Dimension.H2); } set { SetDimension(Dimension.H2, value); } }
        public int B { get { return GetDimension(Dimension.B); } set { SetDimension(Dimension.B, value); } }

        /// <summary>
        /// Spacings (millimetres) between the inner members, read from the built framework.
        /// </summary>
        public System.Collections.Generic.List<int> RaftersDistances { get; set; }
        /// <summary>
        /// These lists, like RaftersDistances, are null until something assigns them.
        /// </summary>
        public System.Collections.Generic.List<int> TransomsTopDistances { get; set; }
        public System.Collections.Generic.List<int> MullionsDistances { get; set; }
        public System.Collections.Generic.List<int> TransomsDistances { get; set; }
    }
}
