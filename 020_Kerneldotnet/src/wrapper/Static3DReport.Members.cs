using System;
using System.Collections.Generic;
using System.Drawing;

using Kernel.dotnet;
using Kernel.dotnet.Framework;

// What the 3D framework's static report (003 Static3DReportHelper) hands to the report's entry
// point: the rendered views and the pass/fail marks as the kernel's bitmaps, the limit channels
// made from the framework's limits, the profiles of an edge type, and the wind and snow results
// read from their text.

namespace Kernel.dotnet.wrapper
{
    public partial class Framework3DStatic3D
    {
        public unsafe void SetViewBmp(Bitmap image) { _constructionView = new ImageBitmap(Module1.IH_Bitmap_FromImage(image)); }
        public unsafe void SetViewResultsBmp(Bitmap image) { _resultsView = new ImageBitmap(Module1.IH_Bitmap_FromImage(image)); }
        public unsafe void SetViewExecutedBmp(Bitmap image) { _executedView = new ImageBitmap(Module1.IH_Bitmap_FromImage(image)); }
        public unsafe void SetViewCorrectEdgesBmp(Bitmap image) { _correctEdgesView = new ImageBitmap(Module1.IH_Bitmap_FromImage(image)); }
    }

    public partial class StaticEdgeResultInfo
    {
        public unsafe void SetIsCorrectBmp(Bitmap image) { IsCorrect = new ImageBitmap(Module1.IH_Bitmap_FromImage(image)); }
    }

    public partial class LimitChannelDisplacement
    {
        /// <summary>A new limit channel of the given kind: its relative limit (span / n), its absolute limit and its formula (-1 none).</summary>
        public unsafe LimitChannelDisplacement(LimitChannelDisplacementType type, int relative, double absolute, int formula)
            : base(Module1.H_LimitChannelDisplacement_Create(relative, absolute, formula))
        {
            _type = type;
        }
    }

    public partial class StaticEdgesProfileData
    {
        /// <summary>The profile data of each length article of the edge type's end type, over the given span.</summary>
        public static unsafe List<StaticEdgesProfileData> GetProfilesFrom(EdgeTypeReferencePtr edgeType, double length, StaticEdgeTypeInfo parent)
        {
            List<StaticEdgesProfileData> profiles = new List<StaticEdgesProfileData>();
            HM_EndEdgeType* endType = edgeType.EndType == null ? null : edgeType.EndType.ToPointer();
            if (endType == null)
                return profiles;
            int count = Module1.HM_EndEdgeType_GetLengthArticleCount(endType);
            for (int i = 0; i < count; i++)
                profiles.Add(new StaticEdgesProfileData(Module1.HM_EndEdgeType_GetLengthArticle(endType, i), length, parent));
            return profiles;
        }
    }

    public partial class WindLoadResults
    {
        /// <summary>The wind and snow results that the results text holds, read by the kernel's serializer.</summary>
        public static unsafe WindLoadResults CreateFromData(string results)
        {
            return new WindLoadResults(Module1.H_WindLoadResultSerializer_CreateFromData(results ?? ""));
        }
    }
}

namespace Kernel.dotnet
{
    // The colours of the support symbols in the static views, as OLE colours.
    public partial class H_StaticConfigurationPtr
    {
        public unsafe int FixedSupportTriangleColor { get { return Module1.IH_StaticsGlobalConfig_GetColor(pointer, "FixedSupportTriangle"); } }
        public unsafe int FixedSupportTopColor { get { return Module1.IH_StaticsGlobalConfig_GetColor(pointer, "FixedSupportTop"); } }
        public unsafe int FixedSupportBottomColor { get { return Module1.IH_StaticsGlobalConfig_GetColor(pointer, "FixedSupportBottom"); } }
        public unsafe int MovableSupportTriangleColor { get { return Module1.IH_StaticsGlobalConfig_GetColor(pointer, "MovableSupportTriangle"); } }
        public unsafe int MovableSupportCirclesColor { get { return Module1.IH_StaticsGlobalConfig_GetColor(pointer, "MovableSupportCircles"); } }
        public unsafe int MovableSupportBottomColor { get { return Module1.IH_StaticsGlobalConfig_GetColor(pointer, "MovableSupportBottom"); } }
        public unsafe int MovableSupportTopColor { get { return Module1.IH_StaticsGlobalConfig_GetColor(pointer, "MovableSupportTop"); } }
    }
}
