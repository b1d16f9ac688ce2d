/*
 * Adds .NET-friendly members to the overlay binding: a one-argument factory, JSON entry points
 * that turn any failure into an ArgumentException, and property access that converts between Java
 * Integer or Float and .NET int or float.
 */
using System;

using Android.Runtime;

using Java.Lang;

using Evsanix.DataCapture.Barcode.Tracking.Capture;
using Evsanix.DataCapture.Core.UI.Style;
using Evsanix.DataCapture.Core.Additions;

namespace Evsanix.DataCapture.Barcode.Tracking.UI.Overlay {

    public partial class BarcodeTrackingBasicOverlay {
        /// <summary>
        /// Passes null for the view, which reaches the two-argument Create and is sent to Java as a
        /// null handle.
        /// </summary>
        public static BarcodeTrackingBasicOverlay Create(BarcodeTracking barcodeTracking)
        {
            return Create(barcodeTracking, null);
        }

        [Obsolete]
        public static Brush DefaultBrush => DefaultBrushInternal;

        /// <summary>
        /// Any exception, whether from Java or the binding, is rethrown as an ArgumentException
        /// with the same message and the original kept as InnerException.
        /// </summary>
        public static BarcodeTrackingBasicOverlay FromJson(BarcodeTracking mode, string jsonData)
        {
            try
            {
                return FromJsonInternal(mode, jsonData);
            }
            catch (System.Exception e)
            {
                throw new System.ArgumentException(e.Message, e);
            }
        }

        public void UpdateFromJson(string jsonData)
        {
            try
            {
                UpdateFromJsonInternal(jsonData);
            }
            catch (System.Exception e)
        {
                throw new System.ArgumentException(e.Message, e);
            }
        }


        /// <summary>
        /// Example: a Java Integer 5 comes back as a boxed int 5, a Java Float 0.5 as a float; any
        /// other Java object, or null, is returned as it is.
        /// </summary>
        public object GetProperty(string name)
        {
            ArgumentValidation.RequireNotNullOrWhiteSpace(name, nameof(name));
            var value = GetPropertyInternal(name);

            switch (value)
            {
                case Integer javaInt:
                    return javaInt.IntValue();
                case Float javaFloat:
                    return javaFloat.FloatValue();
                default:
                    return value;
            }
        }

        /// <summary>
        /// Only int and float are accepted: SetProperty("x", 5) sends Integer 5 and 5f sends Float
        /// 5, while a double such as 5.0, a long or a string falls to the default case and throws.
        /// </summary>
        public void SetProperty(string name, object value)
        {
            ArgumentValidation.RequireNotNullOrWhiteSpace(name, nameof(name));
            ArgumentValidation.RequireNotNull(value, nameof(value));

            switch (value)
            {
                case int intValue:
                    SetPropertyInternal(name, new Integer(System.Convert.ToInt32(value)));
                    break;
                case float floatValue:
                    SetPropertyInternal(name, new Float(System.Convert.ToSingle(floatValue)));
                    break;
                default:
                    throw new System.ArgumentException("Incorrect value type", nameof(value));
            }
        }
    }
}
