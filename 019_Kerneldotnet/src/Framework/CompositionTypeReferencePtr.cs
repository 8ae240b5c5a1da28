/*
 * Wraps a native composition type reference. Offset and Side are held only in this object, and
 * nothing here sends them to native code. The EndType setter discards its value.
 */
namespace Kernel.dotnet.Framework
{
    public class CompositionTypeReferencePtr : TypeReferencePtr
    {
        private double mOffset;
        private SideTypeEnum mSide;

        protected override void UpdateData()
        {
            base.UpdateData();
        }

        public unsafe CompositionTypeReferencePtr(H_FrameworkTypeReference* ph)
            : base(ph)
        {
            this.UpdateData();
        }

        public double Offset
        {
            get { return mOffset; }
            set { mOffset = value; }
        }

        public SideTypeEnum Side
        {
            set { mSide = value; }
            get { return mSide; }
        }

        public EndCompositionType EndType
        {
            set { }
        }
    }
}
