/*
 * Holds the scanner configuration deserialized from JSON; ScannerModel reads evsanixKey from it as
 * the license key.
 */
using Newtonsoft.Json;

namespace SELDALIX.Core.Model
{
	public class ScannerFF
	{
		public ScannerFF()
		{
		}
		public string barcodeScanner { get; set; }
		public string evsanixKey { get; set; }
	}
}
