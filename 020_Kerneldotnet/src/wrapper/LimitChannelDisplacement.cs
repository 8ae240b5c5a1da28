/*
 * Wraps a native H_LimitChannelDisplacement. ID and the absolute and relative limits are read from
 * the native object through its pointer, and the two limits are also written to it. Type, CaseName
 * and IsAbsoluteMaximum live only in this managed object.
 */
using System;

using Kernel.dotnet;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 467, DefaultLabel = "Limit Channel Displacement")]
    public partial class LimitChannelDisplacement : LimitChannelDisplacementBase
    {
        public unsafe LimitChannelDisplacement(H_LimitChannelDisplacement* t) : base(t) { }
        #region Attributes
        private LimitChannelDisplacementType _type;
        #endregion

        #region Propreties
        [ContextProperty(TranslateID = 129, DefaultLabel = "ID")]
        public unsafe int ID
        {
            get
            {
                // Read fresh from the native object on every access.
                var result = Module1.vxb(pointer);
                GC.KeepAlive(this);
                return result;
            }
        }
        [ContextProperty(TranslateID = 51, DefaultLabel = "Type")]
        public LimitChannelDisplacementType Type
        {
            get { return _type; }
        }
        [ContextProperty(TranslateID = 468, DefaultLabel = "Absolute")]
        public unsafe double Absolute
        {
            get
            {
                var result = Module1.vxa(pointer);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // Writes straight through to the native object. Nothing is cached here, so the
                // next get asks the native side again.
                Module1.vkx(pointer, value);
            }
        }
        /// <summary>
        /// An int, so a relative limit cannot hold a fraction. The value goes to vkw without any
        /// check.
        /// </summary>
        [ContextProperty(TranslateID = 469, DefaultLabel = "Relative")]
        public unsafe int Relative
        {
            get
            {
                var result = Module1.vwz(pointer);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.vkw(pointer, value);
            }
        }

        /// <summary>
        /// CaseName and IsAbsoluteMaximum are managed-only: neither is sent to the native object.
        /// </summary>
        string _CaseName;
        [ContextProperty(TranslateID = 1060, DefaultLabel = "CaseName")]
        public string CaseName
        {
            get
            {
                return _CaseName;
            }
            set
            {
                _CaseName = value;
            }
        }

        bool _IsAbsoluteMaximum;
        [ContextProperty(TranslateID = 1061, DefaultLabel = "IsAbsoluteMaximum")]
        public bool IsAbsoluteMaximum
        {
            get
            {
                return _IsAbsoluteMaximum;
            }
            set
            {
                _IsAbsoluteMaximum = value;
            }
        }
        #endregion
    }
}
