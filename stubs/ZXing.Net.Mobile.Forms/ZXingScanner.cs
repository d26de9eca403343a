// Stand-in for ZXing.Net.Mobile(.Forms) (no registry here serves it): the scanner view, its overlay and options, and the
// Android calls of the package. The camera is a device: whoever plays the phone hands the view a code it read.
using System.Collections.Generic;
using Xamarin.Forms;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanningOptions
    {
        public List<BarcodeFormat> PossibleFormats { get; set; } = new List<BarcodeFormat>();
        public bool? TryHarder { get; set; }
        public bool? UseFrontCameraIfAvailable { get; set; }
    }
}

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingScannerView : View
    {
        public delegate void ScanResultDelegate(Result result);

        public event ScanResultDelegate OnScanResult;

        public ZXing.Mobile.MobileBarcodeScanningOptions Options { get; set; } = new ZXing.Mobile.MobileBarcodeScanningOptions();
        public bool IsScanning { get; set; }
        public bool IsAnalyzing { get; set; } = true;

        // The camera read a code: it reaches the page only while scanning and analysing, and in a format asked for.
        public void RaiseScanResult(Result result)
        {
            if (IsScanning && IsAnalyzing && Options.PossibleFormats.Contains(result.BarcodeFormat))
                OnScanResult?.Invoke(result);
        }
    }

    public class ZXingDefaultOverlay : Grid
    {
        public string TopText { get; set; }
        public string BottomText { get; set; }
    }
}

namespace ZXing.Net.Mobile.Forms.Android
{
    public static class Platform
    {
        public static void Init()
        {
        }
    }
}

namespace ZXing.Net.Mobile.Android
{
    public static class PermissionsHandler
    {
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, global::Android.Content.PM.Permission[] grantResults)
        {
        }
    }
}
