using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    /// <summary>The texts of one language of a report form.</summary>
    public partial class HM_LanguageTextPtr : LanguageTextPointerBase
    {
        public unsafe HM_LanguageTextPtr(HM_LanguageText* t) : base(t)
        {
        }

        public unsafe WYSIWYGDataPtr GetWYSIWYGData()
        {
            WYSIWYGDataPtr result = new WYSIWYGDataPtr(Module1.HM_LanguageText_getWYSIWYGData(pointer));
            GC.KeepAlive(this);
            return result;
        }
    }
}
