// Stand-in for the handheld's barcode scanner SDK (namespace Symbol.Barcode2.Design): the settings
// the forms' designer code writes into Barcode2.Config. Here nothing reads them back; every object
// below only holds the values it is given, and each nested settings object already exists.
namespace Symbol.Barcode2.Design
{
    public enum DisabledEnabled { Default, DISABLED, ENABLED, ENABLED_NO_SYMBOLOGY_REPORT }
    public enum CheckDigitCounts { Default, ONE, TWO, BOTH }
    public enum CheckDigitSchemes { Default, DISABLED, MOD10, MOD11_MOD10 }
    public enum Preambles { Default, NONE, SYSTEM, COUNTRY_SYSTEM }
    public enum AIM_MODE { Default, NONE, ON, AUTO }
    public enum AIM_TYPE { Default, OFF, TIMED, CENTER_ON, CONTINUOUS_READ, STEADY }
    public enum BEAM_WIDTH { Default, NONE, MINIMUM, MAXIMUM }
    public enum DBP_MODE { Default, NONE, OFF, ON, BLINK, DOWN }
    public enum DPM_MODE { Default, NONE, OFF, ON }
    public enum FOCUS_MODE { Default, NONE, STANDARD, CLOSEUP }
    public enum FOCUS_POSITION { Default, NONE, NEAR, FAR }
    public enum ILLUMINATION_MODE { Default, NONE, ON, AUTO }
    public enum INVERSE1D_MODE { Default, NONE, INVERSE_ONLY, AUTO }
    public enum LINEAR_SECURITY_LEVEL { Default, NONE, SECURITY_LEVEL_0, SECURITY_LEVEL_1, SECURITY_LEVEL_2, SECURITY_LEVEL_3, ALL_SIZES }
    public enum PICKLIST_MODE { Default, NONE, HW_RETICLE, SW_RETICLE }
    public enum RASTER_MODE { Default, NONE, AUTO, USER_DEFINED }
    public enum VIEWFINDER_FEEDBACK { Default, NONE, GOOD_READ_LIGHT, AUTO }
    public enum VIEWFINDER_MODE { Default, NONE, OFF, ON }
    public enum CodeIdTypes { Default, NEITHER, SYMBOL, AIM }
    public enum SCANTYPES { Default, LASER, IMAGER, CAMERA }

    /// <summary>Holds the Interleaved 2 of 5 check digit choice (I2OF5Params.VerifyCheckDigit).</summary>
    public static class I2OF5
    {
        public enum CheckDigitSchemes { Default, DISABLED, ANSI_AIM, MOD10_USS }
    }

    public class Config
    {
        public DecoderParameters DecoderParameters { get; } = new DecoderParameters();
        public ReaderParameters ReaderParameters { get; } = new ReaderParameters();
        public ScanParameters ScanParameters { get; } = new ScanParameters();
    }

    public class DecoderParameters
    {
        public DisabledEnabled CODABAR { get; set; }
        public CODABARParams CODABARParams { get; } = new CODABARParams();
        public DisabledEnabled CODE128 { get; set; }
        public CODE128Params CODE128Params { get; } = new CODE128Params();
        public DisabledEnabled CODE39 { get; set; }
        public CODE39Params CODE39Params { get; } = new CODE39Params();
        public DisabledEnabled CODE93 { get; set; }
        public CODE93Params CODE93Params { get; } = new CODE93Params();
        public DisabledEnabled D2OF5 { get; set; }
        public D2OF5Params D2OF5Params { get; } = new D2OF5Params();
        public DisabledEnabled EAN13 { get; set; }
        public DisabledEnabled EAN8 { get; set; }
        public EAN8Params EAN8Params { get; } = new EAN8Params();
        public DisabledEnabled I2OF5 { get; set; }
        public I2OF5Params I2OF5Params { get; } = new I2OF5Params();
        public DisabledEnabled KOREAN_3OF5 { get; set; }
        public KOREAN_3OF5Params KOREAN_3OF5Params { get; } = new KOREAN_3OF5Params();
        public DisabledEnabled MSI { get; set; }
        public MSIParams MSIParams { get; } = new MSIParams();
        public DisabledEnabled UPCA { get; set; }
        public UPCAParams UPCAParams { get; } = new UPCAParams();
        public DisabledEnabled UPCE0 { get; set; }
        public UPCE0Params UPCE0Params { get; } = new UPCE0Params();
    }

    public class CODABARParams
    {
        public bool ClsiEditing { get; set; }
        public bool NotisEditing { get; set; }
        public bool Redundancy { get; set; }
    }

    public class CODE128Params
    {
        public bool EAN128 { get; set; }
        public bool ISBT128 { get; set; }
        public bool Other128 { get; set; }
        public bool Redundancy { get; set; }
    }

    public class CODE39Params
    {
        public bool Code32Prefix { get; set; }
        public bool Concatenation { get; set; }
        public bool ConvertToCode32 { get; set; }
        public bool FullAscii { get; set; }
        public bool Redundancy { get; set; }
        public bool ReportCheckDigit { get; set; }
        public bool VerifyCheckDigit { get; set; }
    }

    public class CODE93Params { public bool Redundancy { get; set; } }

    public class D2OF5Params { public bool Redundancy { get; set; } }

    public class EAN8Params { public bool ConvertToEAN13 { get; set; } }

    public class I2OF5Params
    {
        public bool ConvertToEAN13 { get; set; }
        public bool Redundancy { get; set; }
        public bool ReportCheckDigit { get; set; }
        public I2OF5.CheckDigitSchemes VerifyCheckDigit { get; set; }
    }

    public class KOREAN_3OF5Params { public bool Redundancy { get; set; } }

    public class MSIParams
    {
        public CheckDigitCounts CheckDigitCount { get; set; }
        public CheckDigitSchemes CheckDigitScheme { get; set; }
        public bool Redundancy { get; set; }
        public bool ReportCheckDigit { get; set; }
    }

    public class UPCAParams
    {
        public Preambles Preamble { get; set; }
        public bool ReportCheckDigit { get; set; }
    }

    public class UPCE0Params
    {
        public bool ConvertToUPCA { get; set; }
        public Preambles Preamble { get; set; }
        public bool ReportCheckDigit { get; set; }
    }

    public class ReaderParameters
    {
        public ReaderSpecific ReaderSpecific { get; } = new ReaderSpecific();
    }

    public class ReaderSpecific
    {
        public ImagerSpecific ImagerSpecific { get; } = new ImagerSpecific();
        public LaserSpecific LaserSpecific { get; } = new LaserSpecific();
    }

    public class ImagerSpecific
    {
        public int AimDuration { get; set; }
        public AIM_MODE AimMode { get; set; }
        public AIM_TYPE AimType { get; set; }
        public int BeamTimer { get; set; }
        public DPM_MODE DPMMode { get; set; }
        public FOCUS_MODE FocusMode { get; set; }
        public FOCUS_POSITION FocusPosition { get; set; }
        public ILLUMINATION_MODE IlluminationMode { get; set; }
        public int ImageCaptureTimeout { get; set; }
        public int ImageCompressionTimeout { get; set; }
        public INVERSE1D_MODE Inverse1DMode { get; set; }
        public LINEAR_SECURITY_LEVEL LinearSecurityLevel { get; set; }
        public PICKLIST_MODE PicklistMode { get; set; }
        public int PointerTimer { get; set; }
        public DisabledEnabled PoorQuality1DMode { get; set; }
        public VIEWFINDER_FEEDBACK VFFeedback { get; set; }
        public int VFFeedbackTime { get; set; }
        public VIEWFINDER_MODE VFMode { get; set; }
        public VFPosition VFPosition { get; } = new VFPosition();
    }

    public class VFPosition
    {
        public int Bottom { get; set; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
    }

    public class LaserSpecific
    {
        public int AimDuration { get; set; }
        public AIM_MODE AimMode { get; set; }
        public AIM_TYPE AimType { get; set; }
        public int BeamTimer { get; set; }
        public BEAM_WIDTH BeamWidth { get; set; }
        public DisabledEnabled BidirRedundancy { get; set; }
        public DisabledEnabled ControlScanLed { get; set; }
        public DBP_MODE DBPMode { get; set; }
        public DisabledEnabled KlasseEinsEnable { get; set; }
        public LINEAR_SECURITY_LEVEL LinearSecurityLevel { get; set; }
        public int PointerTimer { get; set; }
        public int RasterHeight { get; set; }
        public RASTER_MODE RasterMode { get; set; }
        public DisabledEnabled ScanLedLogicLevel { get; set; }
    }

    public class ScanParameters
    {
        public int BeepFrequency { get; set; }
        public int BeepTime { get; set; }
        public CodeIdTypes CodeIdType { get; set; }
        public int LedTime { get; set; }
        public SCANTYPES ScanType { get; set; }
        public string WaveFile { get; set; } = "";
    }
}
