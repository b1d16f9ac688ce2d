/*
 * Lazily builds one shared barcode-capture setup, created on first access to Instance. The setup
 * uses the world-facing camera with recommended settings, a capture context licensed with the key
 * from the JSON in Configuration.Barcode_Scanner, and capture limited to QR and DataMatrix codes.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Evsanix.DataCapture.Barcode.Capture.Unified;
using Evsanix.DataCapture.Barcode.Data.Unified;
using Evsanix.DataCapture.Core.Capture.Unified;
using Evsanix.DataCapture.Core.Source.Unified;
namespace SELDALIX.Core.Model
{
	public class ScannerModel	
	{
		/// <summary>
		/// With PublicationOnly, threads racing on first access may each run the constructor, but
		/// all of them receive the same first stored instance.
		/// </summary>
		private static readonly Lazy<ScannerModel> instance =
new Lazy<ScannerModel>(() => new ScannerModel(), System.Threading.LazyThreadSafetyMode.PublicationOnly);
		public static ScannerModel Instance
		{
			get { return instance.Value; }
		}
		public string EVSANIX_LICENSE_KEY { get; set; } = "";
		public DataCaptureContext DataCaptureContext { get; private set; }
		public BarcodeCapture BarcodeCapture { get; private set; }
		public BarcodeCaptureSettings BarcodeCaptureSettings { get; private set; }
		/// <summary>
		/// Property initializers run before the constructor body, so the camera and its settings
		/// already exist when the constructor uses them.
		/// </summary>
		public Camera CurrentCamera { get; private set; } =
		Camera.GetCamera(CameraPosition.WorldFacing);

		public CameraSettings CameraSettings { get; } =
		BarcodeCapture.RecommendedCameraSettings;

		ScannerModel()
		{
			CurrentCamera?.ApplySettingsAsync(CameraSettings);
			// The key must be read here, before the capture context is created with it.
			ScannerFF scanningDevice = JsonConvert.DeserializeObject<ScannerFF>(Configuration.Barcode_Scanner);
			EVSANIX_LICENSE_KEY = scanningDevice.evsanixKey;
			DataCaptureContext = DataCaptureContext.ForLicenseKey(EVSANIX_LICENSE_KEY);
			DataCaptureContext.SetFrameSourceAsync(CurrentCamera);
			BarcodeCaptureSettings = BarcodeCaptureSettings.Create();

			// Specific symbologies are enabled to provide more optimal scanning performance
			var codeSet = new HashSet<Symbology> { Symbology.Qr, Symbology.DataMatrix };
			BarcodeCaptureSettings.EnableSymbologies(codeSet);
			// Created last because it needs both the licensed context and the configured settings.
			BarcodeCapture = BarcodeCapture
				.Create(DataCaptureContext, BarcodeCaptureSettings);
		}
	}
}
