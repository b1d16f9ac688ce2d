/*
 * Adds the public surface over the JNI calls. The JSON factory and update calls rethrow any
 * failure as ArgumentException, keeping the original as the inner exception. The property
 * accessors convert between .NET int or float and Java Integer or Float.
 */
using System;
using Android.Runtime;
using Com.Evsanix.Datacapture.Barcode.Internal.Module.UI;
using Evsanix.DataCapture.Core.Additions;
using Evsanix.DataCapture.Barcode.Capture;
using Evsanix.DataCapture.Core.UI;
using Evsanix.DataCapture.Core.UI.Style;

namespace Evsanix.DataCapture.Barcode.UI.Overlay
{
	public partial class BarcodeCaptureOverlay
	{
		[Obsolete]
		public static Brush DefaultBrush => DefaultBrushInternal;

		public static BarcodeCaptureOverlay FromJson(BarcodeCapture mode, string jsonData)
		{
			try
			{
				return FromJsonInternal(mode, jsonData);
			}
			catch (Exception e)
			{
				throw new ArgumentException(e.Message, e);
			}
		}

		public void UpdateFromJson(string jsonData)
		{
			try
			{
				UpdateFromJsonInternal(jsonData);
			}
			catch (Exception e)
			{
				throw new ArgumentException(e.Message, e);
			}
		}

		public object GetProperty(string name)
		{
			// A Java Integer or Float is unboxed to int or float; any other result, including
			// null, is returned as the Java object.
			ArgumentValidation.RequireNotNullOrWhiteSpace(name, nameof(name));
			var result = GetPropertyInternal(name);

			if (result is Java.Lang.Integer)
			{
				return ((Java.Lang.Integer)result).IntValue();
			}

			if (result is Java.Lang.Float)
			{
				return ((Java.Lang.Float)result).FloatValue();
			}

			return result;
		}

		public void SetProperty(string name, object value)
		{
			ArgumentValidation.RequireNotNullOrWhiteSpace(name, nameof(name));
			ArgumentValidation.RequireNotNull(value, nameof(value));
			// Only a boxed int or float passes; a double such as 1.5 or a long fails both tests
			// and throws, while 1.5f is sent as a Java Float.
			if (value is int)
			{
				SetPropertyInternal(name, new Java.Lang.Integer(Convert.ToInt32(value)));
				return;
			}
			else if (value is float)
			{
				SetPropertyInternal(name, new Java.Lang.Float(Convert.ToSingle(value)));
				return;
			}

			throw new ArgumentException("Incorrect value type", nameof(value));
		}
	}
}
