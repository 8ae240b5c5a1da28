namespace Kernel.dotnet.wrapper
{
    /// <summary>The supports and fixations that a static model's results give.</summary>
    public class SupportsFixations : NativeFixationsResultBase
    {
        public unsafe SupportsFixations(global::H_SupportsFixationsResult* t) : base(t)
        {
        }

        public unsafe SupportsFixations() : base(null)
        {
        }
    }

    /// <summary>One row of the supports and fixations results.</summary>
    public class SupportFixationsRowResults : NativeFixationRowResultBase
    {
        public unsafe SupportFixationsRowResults(global::H_SupportsFixationRowResult* t) : base(t)
        {
        }
    }

    /// <summary>One cut of a metal sheet.</summary>
    public class MetalSheetCutDetail : ResultCutDetailBase
    {
        public unsafe MetalSheetCutDetail(global::ResultCutDetail* t) : base(t)
        {
        }
    }

    /// <summary>One sheet of a metal sheet result.</summary>
    public class MetalSheetDetail : ResultSheetDetailBase
    {
        public unsafe MetalSheetDetail(global::ResultSheetDetail* t) : base(t)
        {
        }
    }

    /// <summary>A cross section of a length article.</summary>
    [ContextClass(TranslateID = 866, DefaultLabel = "Cross Section")]
    public class CrossSection : CrossSectionBase
    {
        public unsafe CrossSection(global::H_CrossSection* t) : base(t)
        {
        }
    }

    /// <summary>The wind and snow results of one panel.</summary>
    public class WindAndSnowResultsPanel : NativePanelBase
    {
        public unsafe WindAndSnowResultsPanel(global::HWindAndSnowResultsPanel* t) : base(t)
        {
        }
    }
}
