using System;

namespace Kernel.dotnet
{
    public partial class H_TitleBlockConfigurationPtr
    {
        /// <summary>
        /// The id of the drawing used as title block ("-" or empty for none).
        /// </summary>
        public unsafe string TitleBlockId
        {
            get { var res = new string(H_StaticUserConfiguration.GetTitleBlockId(pointer)); GC.KeepAlive(this); return res; }
            set { H_StaticUserConfiguration.SetTitleBlockId(pointer, value); GC.KeepAlive(this); }
        }

        /// <summary>
        /// The id of the drawing used as frame.
        /// </summary>
        public unsafe string TitleBlockFrameId
        {
            get { var res = new string(H_StaticUserConfiguration.GetTitleBlockFrameId(pointer)); GC.KeepAlive(this); return res; }
            set { H_StaticUserConfiguration.SetTitleBlockFrameId(pointer, value); GC.KeepAlive(this); }
        }
    }
}
