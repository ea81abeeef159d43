namespace TubeScan.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200")]
        public int HistogramX {
            get {
                return ((int)(this["HistogramX"]));
            }
            set {
                this["HistogramX"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool bEnableSimulation {
            get {
                return ((bool)(this["bEnableSimulation"]));
            }
            set {
                this["bEnableSimulation"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool bMetric {
            get {
                return ((bool)(this["bMetric"]));
            }
            set {
                this["bMetric"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("160")]
        public int WhiteBalRedAverage {
            get {
                return ((int)(this["WhiteBalRedAverage"]));
            }
            set {
                this["WhiteBalRedAverage"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("180")]
        public int WhiteBalGreenAverage {
            get {
                return ((int)(this["WhiteBalGreenAverage"]));
            }
            set {
                this["WhiteBalGreenAverage"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("180")]
        public int WhiteBalBlueAverage {
            get {
                return ((int)(this["WhiteBalBlueAverage"]));
            }
            set {
                this["WhiteBalBlueAverage"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool bWhiteBalance {
            get {
                return ((bool)(this["bWhiteBalance"]));
            }
            set {
                this["bWhiteBalance"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int ProductCode {
            get {
                return ((int)(this["ProductCode"]));
            }
            set {
                this["ProductCode"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.1")]
        public double ColorToleranceRed {
            get {
                return ((double)(this["ColorToleranceRed"]));
            }
            set {
                this["ColorToleranceRed"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.1")]
        public double ColorToleranceGreen {
            get {
                return ((double)(this["ColorToleranceGreen"]));
            }
            set {
                this["ColorToleranceGreen"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.1")]
        public double ColorToleranceBlue {
            get {
                return ((double)(this["ColorToleranceBlue"]));
            }
            set {
                this["ColorToleranceBlue"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("16")]
        public int GridX {
            get {
                return ((int)(this["GridX"]));
            }
            set {
                this["GridX"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("16")]
        public int GridY {
            get {
                return ((int)(this["GridY"]));
            }
            set {
                this["GridY"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int SearchRadius {
            get {
                return ((int)(this["SearchRadius"]));
            }
            set {
                this["SearchRadius"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int DefectsInRadius {
            get {
                return ((int)(this["DefectsInRadius"]));
            }
            set {
                this["DefectsInRadius"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.05")]
        public double LightToleranceRed {
            get {
                return ((double)(this["LightToleranceRed"]));
            }
            set {
                this["LightToleranceRed"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.1")]
        public double LightToleranceGreen {
            get {
                return ((double)(this["LightToleranceGreen"]));
            }
            set {
                this["LightToleranceGreen"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.05")]
        public double LightToleranceBlue {
            get {
                return ((double)(this["LightToleranceBlue"]));
            }
            set {
                this["LightToleranceBlue"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int RepeatsAfterStart {
            get {
                return ((int)(this["RepeatsAfterStart"]));
            }
            set {
                this["RepeatsAfterStart"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public long CameraToDefect_mm {
            get {
                return ((long)(this["CameraToDefect_mm"]));
            }
            set {
                this["CameraToDefect_mm"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int DefectSignalDuration_stripes {
            get {
                return ((int)(this["DefectSignalDuration_stripes"]));
            }
            set {
                this["DefectSignalDuration_stripes"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int OutputRenderMode {
            get {
                return ((int)(this["OutputRenderMode"]));
            }
            set {
                this["OutputRenderMode"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool bLeftRightMirror {
            get {
                return ((bool)(this["bLeftRightMirror"]));
            }
            set {
                this["bLeftRightMirror"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool bUpDownMirror {
            get {
                return ((bool)(this["bUpDownMirror"]));
            }
            set {
                this["bUpDownMirror"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.1")]
        public double TRegCorr {
            get {
                return ((double)(this["TRegCorr"]));
            }
            set {
                this["TRegCorr"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double KRegCorr {
            get {
                return ((double)(this["KRegCorr"]));
            }
            set {
                this["KRegCorr"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.05")]
        public double CameraDoubleRepeatHeightVar {
            get {
                return ((double)(this["CameraDoubleRepeatHeightVar"]));
            }
            set {
                this["CameraDoubleRepeatHeightVar"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("61.5")]
        public float PhysicalRepeatHeight_mm {
            get {
                return ((float)(this["PhysicalRepeatHeight_mm"]));
            }
            set {
                this["PhysicalRepeatHeight_mm"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        public int LeftLaneBoundary {
            get {
                return ((int)(this["LeftLaneBoundary"]));
            }
            set {
                this["LeftLaneBoundary"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1004")]
        public int RightLaneBoundary {
            get {
                return ((int)(this["RightLaneBoundary"]));
            }
            set {
                this["RightLaneBoundary"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("150")]
        public int LeftPadding {
            get {
                return ((int)(this["LeftPadding"]));
            }
            set {
                this["LeftPadding"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool bShowDefectImage {
            get {
                return ((bool)(this["bShowDefectImage"]));
            }
            set {
                this["bShowDefectImage"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int FlashDurationIndex {
            get {
                return ((int)(this["FlashDurationIndex"]));
            }
            set {
                this["FlashDurationIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.315")]
        public double CameraResolution_mm {
            get {
                return ((double)(this["CameraResolution_mm"]));
            }
            set {
                this["CameraResolution_mm"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool bEnableSoftTrigger {
            get {
                return ((bool)(this["bEnableSoftTrigger"]));
            }
            set {
                this["bEnableSoftTrigger"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40")]
        public int WebMovementYMax {
            get {
                return ((int)(this["WebMovementYMax"]));
            }
            set {
                this["WebMovementYMax"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40")]
        public int WebMovementXMax {
            get {
                return ((int)(this["WebMovementXMax"]));
            }
            set {
                this["WebMovementXMax"] = value;
            }
        }
    }
}
