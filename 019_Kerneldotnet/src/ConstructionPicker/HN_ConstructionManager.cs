/*
 * Opens the construction picker's image cache as soon as the manager is built and answers two
 * questions by calling into the native construction picker client. It also lets the owner close
 * the cache once, after which it drops the cache manager.
 */
using System;
using std;
using GlmSharp;

namespace Kernel.dotnet.ConstructionPicker
{
    public partial class HN_ConstructionManager
    {
        HN_CacheManager _cacheManager;
        unsafe std.NativeConstructionContent* _constructionContent;

        public HN_ConstructionManager()
        {
            _cacheManager = new HN_CacheManager();
            _cacheManager.InitCache();
            GC.KeepAlive(this);
        }
        
        public unsafe Boolean GetChildSubGroup(H_GroupElement* groupElement)
        {
            if (groupElement != null)
            {
                // The native call reports children with 1; any other value counts as none.
                var ret = NativeMethods.cp_HG_ConstructionPickerClient_hasSubChilds(groupElement) == 1;
                GC.KeepAlive(this);
                return ret;
            }
            GC.KeepAlive(this);
            return false;
        }

        public unsafe bool DisableExitForDorretecLogicNG()
        {
            // The question goes to the client singleton returned by getInstance.
            if (NativeMethods.cp_HG_ConstructionPickerClient_disableExitForDorretecLogicNG(NativeMethods.cp_HG_ConstructionPickerClient_getInstance()))
            {
                GC.KeepAlive(this);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Repeated calls do nothing once the cache manager is gone.
        /// </summary>
        public void CloseCache()
        {
            if(_cacheManager != null)
            {
                _cacheManager.CloseCache();
                _cacheManager = null;
            }
        }
    }
}
