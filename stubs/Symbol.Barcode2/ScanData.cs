// Stand-in for the handheld's barcode scanner SDK (namespace Symbol.Barcode2): the few plain types
// a scan handler receives. Here a scan always carries Results.SUCCESS and the text that was read.
namespace Symbol.Barcode2
{
    /// <summary>Which reader the designer component asks for. Only stored; the forms OR these together.</summary>
    [System.Flags]
    public enum DEVICETYPES
    {
        FIRSTAVAILABLE = 0,
        LASER = 1,
        IMAGER = 2,
        CAMERA = 4,
        SNAPPY = 8,
        BT_BLUECORE = 16,
        IRDA = 32,
    }

    /// <summary>Outcome of a scan. SUCCESS must be 0: CikkCheck tests <c>scanData.Result == 0</c>.</summary>
    public enum Results
    {
        SUCCESS = 0,
    }

    /// <summary>One read barcode.</summary>
    public class ScanData
    {
        public ScanData(Results result, string text)
        {
            Result = result;
            Text = text;
        }

        public Results Result { get; }
        public string Text { get; }
    }

    /// <summary>What OnScan hands over; the forms only look at the first (and here only) entry.</summary>
    public class ScanDataCollection
    {
        public ScanDataCollection(ScanData first)
        {
            GetFirst = first;
        }

        public ScanData GetFirst { get; }
    }
}
