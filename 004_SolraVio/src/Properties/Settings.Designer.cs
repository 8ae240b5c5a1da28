// The framework editor's view settings (panel positions, what the 3D view shows), kept per user
// between sessions.
namespace SolraVio.Properties {
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SplitContainer2Position {
            get {
                return ((int)(this["SplitContainer2Position"]));
            }
            set {
                this["SplitContainer2Position"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SplitContainer3Position {
            get {
                return ((int)(this["SplitContainer3Position"]));
            }
            set {
                this["SplitContainer3Position"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SplitContainer6Position {
            get {
                return ((int)(this["SplitContainer6Position"]));
            }
            set {
                this["SplitContainer6Position"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CameraPerspective {
            get {
                return ((bool)(this["CameraPerspective"]));
            }
            set {
                this["CameraPerspective"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EdgeOrientationDisplay {
            get {
                return ((bool)(this["EdgeOrientationDisplay"]));
            }
            set {
                this["EdgeOrientationDisplay"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EdgeOriginDisplay {
            get {
                return ((bool)(this["EdgeOriginDisplay"]));
            }
            set {
                this["EdgeOriginDisplay"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EdgeIDDisplay {
            get {
                return ((bool)(this["EdgeIDDisplay"]));
            }
            set {
                this["EdgeIDDisplay"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool InfillIDDisplay {
            get {
                return ((bool)(this["InfillIDDisplay"]));
            }
            set {
                this["InfillIDDisplay"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool InfillThicknessDisplay {
            get {
                return ((bool)(this["InfillThicknessDisplay"]));
            }
            set {
                this["InfillThicknessDisplay"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool InfillCompositionDisplay {
            get {
                return ((bool)(this["InfillCompositionDisplay"]));
            }
            set {
                this["InfillCompositionDisplay"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool NodeIsCoordinates {
            get {
                return ((bool)(this["NodeIsCoordinates"]));
            }
            set {
                this["NodeIsCoordinates"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool NodeIs2D {
            get {
                return ((bool)(this["NodeIs2D"]));
            }
            set {
                this["NodeIs2D"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool NodeShowNumbers {
            get {
                return ((bool)(this["NodeShowNumbers"]));
            }
            set {
                this["NodeShowNumbers"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public float NodeNumberSize {
            get {
                return ((float)(this["NodeNumberSize"]));
            }
            set {
                this["NodeNumberSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FloorDimension {
            get {
                return ((bool)(this["FloorDimension"]));
            }
            set {
                this["FloorDimension"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowConstructionDimension {
            get {
                return ((bool)(this["ShowConstructionDimension"]));
            }
            set {
                this["ShowConstructionDimension"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowCoveringFaceDimension {
            get {
                return ((bool)(this["ShowCoveringFaceDimension"]));
            }
            set {
                this["ShowCoveringFaceDimension"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowOverlapDimensions {
            get {
                return ((bool)(this["ShowOverlapDimensions"]));
            }
            set {
                this["ShowOverlapDimensions"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EdgeIDsInExecDisplay {
            get {
                return ((bool)(this["EdgeIDsInExecDisplay"]));
            }
            set {
                this["EdgeIDsInExecDisplay"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool NodeIDsInExecDisplay {
            get {
                return ((bool)(this["NodeIDsInExecDisplay"]));
            }
            set {
                this["NodeIDsInExecDisplay"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool InfillIDsInExecDisplay {
            get {
                return ((bool)(this["InfillIDsInExecDisplay"]));
            }
            set {
                this["InfillIDsInExecDisplay"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsInfillIndicatorsShown {
            get {
                return ((bool)(this["IsInfillIndicatorsShown"]));
            }
            set {
                this["IsInfillIndicatorsShown"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsShowingLORRETOR {
            get {
                return ((bool)(this["IsShowingLORRETOR"]));
            }
            set {
                this["IsShowingLORRETOR"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsTypeClipboardCollapsed {
            get {
                return ((bool)(this["IsTypeClipboardCollapsed"]));
            }
            set {
                this["IsTypeClipboardCollapsed"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsCrossSectionShrink {
            get {
                return ((bool)(this["IsCrossSectionShrink"]));
            }
            set {
                this["IsCrossSectionShrink"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int CrossSectionDimensionsType {
            get {
                return ((int)(this["CrossSectionDimensionsType"]));
            }
            set {
                this["CrossSectionDimensionsType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int Import3DFilterIndex {
            get {
                return ((int)(this["Import3DFilterIndex"]));
            }
            set {
                this["Import3DFilterIndex"] = value;
            }
        }
    }
}
