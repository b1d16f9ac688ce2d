// Stand-in for ZXing.Net.Mobile (+ .Forms) and the phone camera under it: a camera frame is an
// image file, decoded for real by ZXing.Net; each open scanner gets the barcode found.
using System;
using System.Collections.Generic;
using System.Windows.Input;
using SkiaSharp;
using Xamarin.Forms;
using ZXing.Net.Mobile.Core;

namespace ZXing.Net.Mobile.Core
{
    public static class CameraStandIn
    {
        private static readonly List<Action<Result>> scanners = new List<Action<Result>>();

        /// <summary>True while a scanner has the camera open.</summary>
        public static bool IsOn { get { lock (scanners) return scanners.Count > 0; } }

        internal static void Open(Action<Result> scanner) { lock (scanners) scanners.Add(scanner); }

        internal static void Close(Action<Result> scanner) { lock (scanners) scanners.Remove(scanner); }

        /// <summary>
        /// Shows the camera the image at path. Returns the barcode read from it (null if none),
        /// after handing it to every open scanner.
        /// </summary>
        public static Result SeeImage(string path)
        {
            using var decoded = SKBitmap.Decode(path) ?? throw new ArgumentException("Not a readable image: " + path);
            using var bitmap = decoded.Copy(SKColorType.Rgba8888);
            var frame = new RGBLuminanceSource(bitmap.Bytes, bitmap.Width, bitmap.Height, RGBLuminanceSource.BitmapFormat.RGBA32);
            var result = new BarcodeReaderGeneric { Options = { TryHarder = true } }.Decode(frame);
            if (result == null)
                return null;
            Action<Result>[] open;
            lock (scanners) open = scanners.ToArray();
            foreach (var scanner in open)
                scanner(result);
            return result;
        }
    }
}

namespace ZXing.Mobile
{
    public class MobileBarcodeScanner
    {
        private Action<Result> handler;

        /// <summary>
        /// Unlike ZXing.Net.Mobile, whose ScanContinuously opens a full-screen camera page, this
        /// stub opens no page. The handler only gets the barcodes from images shown with SeeImage.
        /// </summary>
        public void ScanContinuously(Action<Result> scanHandler)
        {
            Cancel();
            handler = scanHandler;
            CameraStandIn.Open(handler);
        }

        public void Cancel()
        {
            if (handler != null)
                CameraStandIn.Close(handler);
            handler = null;
        }
    }
}

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingScannerView : View
    {
        public static readonly BindableProperty IsScanningProperty = BindableProperty.Create(nameof(IsScanning), typeof(bool), typeof(ZXingScannerView), false,
            propertyChanged: (b, o, n) =>
            {
                var view = (ZXingScannerView)b;
                if ((bool)n) CameraStandIn.Open(view.OnFrame); else CameraStandIn.Close(view.OnFrame);
            });
        public static readonly BindableProperty IsAnalyzingProperty = BindableProperty.Create(nameof(IsAnalyzing), typeof(bool), typeof(ZXingScannerView), true);
        public static readonly BindableProperty ResultProperty = BindableProperty.Create(nameof(Result), typeof(Result), typeof(ZXingScannerView), null, BindingMode.OneWayToSource);
        public static readonly BindableProperty ScanResultCommandProperty = BindableProperty.Create(nameof(ScanResultCommand), typeof(ICommand), typeof(ZXingScannerView));

        public bool IsScanning { get => (bool)GetValue(IsScanningProperty); set => SetValue(IsScanningProperty, value); }
        public bool IsAnalyzing { get => (bool)GetValue(IsAnalyzingProperty); set => SetValue(IsAnalyzingProperty, value); }
        public Result Result { get => (Result)GetValue(ResultProperty); set => SetValue(ResultProperty, value); }
        public ICommand ScanResultCommand { get => (ICommand)GetValue(ScanResultCommandProperty); set => SetValue(ScanResultCommandProperty, value); }

        public event Action<Result> OnScanResult;

        private void OnFrame(Result result)
        {
            if (!IsAnalyzing)
                return;
            Result = result;
            OnScanResult?.Invoke(result);
            if (ScanResultCommand?.CanExecute(result) == true)
                ScanResultCommand.Execute(result);
        }
    }
}
