namespace Kernel.dotnet.wrapper
{
    /// <summary>A cross section of a length article.</summary>
    [ContextClass(TranslateID = 866, DefaultLabel = "Cross Section")]
    public class CrossSection : CrossSectionBase
    {
        public unsafe CrossSection(global::H_CrossSection* t) : base(t)
        {
        }
    }
}
