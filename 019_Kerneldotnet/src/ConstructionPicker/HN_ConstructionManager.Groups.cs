/*
 * Builds the construction picker's tree of groups and constructions and fetches a construction's
 * picture. GetGroups starts at the native client's master group and MakeGroup walks it
 * recursively. FillConstructionOpenGL first tries the cache manager, keyed by id and picker type.
 * On a miss it loads the construction into _constructionContent, has the caller's callback draw
 * its scene, and caches the PNG bytes together with the help text.
 */
using System;
using System.Runtime.InteropServices;
using std;

namespace Kernel.dotnet.ConstructionPicker
{
    // What the construction picker window (047) asks of the manager beside HN_ConstructionManager.cs.
    public partial class HN_ConstructionManager
    {
        /// <summary>The picker's tree of groups and constructions, from the kernel's master group down.</summary>
        public unsafe HM_Group GetGroups()
        {
            H_GroupElement* root = NativeMethods.cp_HG_ConstructionPickerClient_getMasterGroup(NativeMethods.cp_HG_ConstructionPickerClient_getInstance());
            HM_Group groups = MakeGroup(root);
            GC.KeepAlive(this);
            return groups;
        }

        /// <summary>
        /// A null element gives a group whose description, id and last modification are all empty
        /// strings. Recursion goes one level per nested group.
        /// </summary>
        private unsafe HM_Group MakeGroup(H_GroupElement* element)
        {
            if (element == null)
                return new HM_Group("", "", "");
            HM_Group group = new HM_Group(Text(NativeMethods.cp_GroupElement_getDescription(element)), Text(NativeMethods.cp_GroupElement_getId(element)), Text(NativeMethods.cp_GroupElement_getLastModification(element)));
            int count = NativeMethods.cp_GroupElement_getChildCount(element);
            for (int i = 0; i < count; i++)
            {
                H_GroupElement* child = NativeMethods.cp_GroupElement_getChildAt(element, i);
                // A child becomes a subgroup when GetChildSubGroup or the native isGroup check
                // says so, and otherwise a construction leaf. Because of the short-circuit,
                // isGroup is not asked when GetChildSubGroup is already true.
                if (GetChildSubGroup(child) || NativeMethods.cp_GroupElement_isGroup(child))
                    group.Groups.Add(MakeGroup(child));
                else
                    group.Constructions.Add(new HM_Construction(Text(NativeMethods.cp_GroupElement_getDescription(child)), Text(NativeMethods.cp_GroupElement_getId(child)), Text(NativeMethods.cp_GroupElement_getLastModification(child))));
            }
            return group;
        }

        /// <summary>
        /// Turns a null native text into "" so that HM_Group and HM_Construction never receive
        /// null.
        /// </summary>
        private static unsafe string Text(sbyte* text)
        {
            return text == null ? "" : new string(text);
        }

        /// <summary>
        /// The picture of the construction with the given id: the cached one while it is newer
        /// than the construction's last modification, else the kernel's scene of it drawn by the
        /// given callback, which is then cached. Null when there is neither.
        /// </summary>
        public unsafe byte[] FillConstructionOpenGL(string id, HN_PickerSelectionSettings settings, ref bool isPhoto, string lastModification, ref string helpDescription, Func<object, int, int, int, System.Drawing.Bitmap> generateBitmapFromScene)
        {
            int type = (int)settings.Type;
            // On a hit, the cache manager also sets isPhoto, and helpDescription is taken from the
            // cache.
            byte[] img = _cacheManager.GetCacheImg(id, type, ref isPhoto, lastModification);
            if (img != null)
            {
                helpDescription = _cacheManager.GetCacheHelpDesc(id, type) ?? "";
                GC.KeepAlive(this);
                return img;
            }
            // The ANSI copy of the id is freed in the finally block even if loading throws.
            IntPtr idText = Marshal.StringToHGlobalAnsi(id);
            try
            {
                _constructionContent = NativeMethods.cp_HG_ConstructionPickerClient_loadConstruction(NativeMethods.cp_HG_ConstructionPickerClient_getInstance(), (sbyte*)idText);
            }
            finally
            {
                Marshal.FreeHGlobal(idText);
            }
            // When nothing loads or there is no callback, the method returns null without caching
            // anything and leaves helpDescription unchanged.
            if (_constructionContent == null || generateBitmapFromScene == null)
                return null;
            helpDescription = Text(NativeMethods.cp_ConstructionContent_getHelpDescription(_constructionContent));
            // The callback receives the native scene pointer, the settings' width and height, and
            // 0. The bitmap is disposed after encoding.
            using (System.Drawing.Bitmap bitmap = generateBitmapFromScene((IntPtr)NativeMethods.cp_ConstructionContent_getScene(_constructionContent), settings.SizeX, settings.SizeY, 0))
            {
                if (bitmap == null)
                    return null;
                using (var stream = new System.IO.MemoryStream())
                {
                    bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                    img = stream.ToArray();
                }
            }
            // A drawn picture is not a photo, so it is cached with isPhoto false. The next call
            // then finds it in the cache as long as the construction's last modification is not
            // newer.
            isPhoto = false;
            _cacheManager.InsertObjectCache(id, type, isPhoto, img, helpDescription);
            GC.KeepAlive(this);
            return img;
        }
    }
}
