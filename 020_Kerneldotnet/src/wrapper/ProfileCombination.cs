/*
 * Exposes a native profile combination's length, surface, width and U values as labelled
 * properties, each read from the native side on every access through the handle's pointer.
 */
using System.Collections.Generic;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 574, DefaultLabel = "Profile Combination")]
    public unsafe class ProfileCombination : UCombinationHandle
    {
        public unsafe ProfileCombination(H_UCombination* t) : base(t) { }
        List<string> _articleIDs = null;
    
        [ContextProperty(TranslateID = 451, DefaultLabel = "Length")]
        public double Length { get { return Module1.wpc(pointer); } }
    
        /// <summary>
        /// The native value is divided by 1,000,000; e.g. 350,000 becomes 0.35.
        /// </summary>
        [ContextProperty(TranslateID = 575, DefaultLabel = "Surface")]
        public double Surface { get { return Module1.wpa(pointer) / 1000000; } }
    
        [ContextProperty(TranslateID = 65, DefaultLabel = "Width")]
        public double Width { get { return Module1.woz(pointer); } }
    
        [ContextProperty(TranslateID = 94, DefaultLabel = "Uf Value (W/m²K)")]
        public double UfValue 
        { 
            get 
            { 
                // An unknown method falls back to the one taken from the global U-value
                // configuration before the value is computed, while UValueMethod still reports the
                // combination's own method.
                E_UMethod m = Module1.woy(pointer);
                if (m == E_UMethod.E_UNKNOWN)
                    m = Module1.waw(Module1.UValueConfig());
                return Module1.wox(pointer, m); 
            } 
        }
    
        [ContextProperty(TranslateID = 162, DefaultLabel = "U Value Method")]
        public UValueMethod UValueMethod { get { return (UValueMethod)Module1.woy(pointer); } }
    }
}
