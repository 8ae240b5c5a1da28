using System;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Presentation.VisualDrawing
{
    /// <summary>
    /// Class encapsulating snap hits.
    /// </summary>
    public class SnapResult
    {
        /// <summary>
        /// The id is only stored; no member exposes it, so two results differ to callers only by
        /// type and location.
        /// </summary>
        private Guid mId;
        private SnapType mType;
        private Vect2 mLocation;

        /// <summary>
        /// Get/set the type of the snap hit.
        /// </summary>
        public SnapType Type
        {
            get { return mType; }
            set { mType = value; }
        }

        /// <summary>
        /// Get/set the location of the snap hit.
        /// </summary>
        public Vect2 Location
        {
            get { return mLocation; }
            set { mLocation = value; }
        }

        /// <summary>
        /// Get the empty snap result.
        /// </summary>
        public static SnapResult Null
        {
            // A new instance on every call, so callers may change the returned Type or Location
            // without affecting other empty results.
            get { return new SnapResult(Guid.Empty, SnapType.None, new Vect2()); }
        }


        /// <summary>
        ///     Checks whether the snap result is empty or not.
        /// </summary>
        public bool IsNull { get { return mType == SnapType.None; } }

        /// <summary>
        ///     Checks whether the snap result is not empty.
        /// </summary>
        public bool IsNotNull { get { return mType != SnapType.None; } }

        /// <summary>
        ///     Constructs a new snap result from the given parameters.
        /// </summary>
        /// <param name="pId">The id of the snapped element.</param>
        /// <param name="pType">The type of the snap.</param>
        /// <param name="pLocation">The location of the snap hit.</param>
        public SnapResult(Guid pId, SnapType pType, Vect2 pLocation)
        {
            mId = pId;
            mType = pType;
            mLocation = pLocation;
        }
    }
}
