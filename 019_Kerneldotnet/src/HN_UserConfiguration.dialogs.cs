using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public partial class HN_UserConfiguration
    {
        /// <summary>
        /// The prefix of the user's fabricator of the type (its index among the fabricators) with
        /// the id separator, e.g. "K/"; "" for an unknown type.
        /// </summary>
        public unsafe string PrefixFabricatorFromTypeWithSeparator(ushort fabricatorType)
        {
            if (fabricatorType >= HP_UserConfiguration.GetFabricatorCount(pointer))
                return "";
            string prefix = Marshal.PtrToStringAnsi((System.IntPtr)HP_UserConfiguration.GetFabricator(pointer, fabricatorType));
            return string.IsNullOrEmpty(prefix) ? "" : prefix + "/";
        }
    }
}
