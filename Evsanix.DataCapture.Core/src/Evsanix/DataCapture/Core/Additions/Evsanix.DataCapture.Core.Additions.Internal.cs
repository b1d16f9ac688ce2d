using System;

namespace Evsanix.DataCapture.Core.Additions.Internal
{
    /// <summary>
    /// Converts property values between .NET and the boxed Java values the native settings hold.
    /// </summary>
    public static class AndroidTypeConversion
    {
        /// <summary>
        /// Null passes through as null, and Java objects pass through unchanged. Only int, short
        /// and float are boxed; any other type, such as long, double or bool, throws
        /// ArgumentException.
        /// </summary>
        public static Java.Lang.Object ConvertToNative(object value)
        {
            switch (value)
            {
                case null:
                    return null;
                case Java.Lang.Object native:
                    return native;
                case int i:
                    return new Java.Lang.Integer(i);
                case short s:
                    return new Java.Lang.Short(s);
                case float f:
                    return new Java.Lang.Float(f);
                default:
                    throw new ArgumentException($"Values of type {value.GetType()} cannot be passed to Java.", nameof(value));
            }
        }

        public static bool TryConvertFromNative<T>(Java.Lang.Object value, out T result)
        {
            object converted;
            switch (value)
            {
                // This case is checked first, so a T that is itself a Java type, including
                // Java.Lang.Object, is returned as is without unboxing.
                case T same:
                    result = same;
                    return true;
                case Java.Lang.Integer i:
                    converted = i.IntValue();
                    break;
                case Java.Lang.Short s:
                    converted = s.ShortValue();
                    break;
                case Java.Lang.Float f:
                    converted = f.FloatValue();
                    break;
                default:
                    // A null value also lands here, because the type pattern above never matches
                    // null. The result is then false with default(T).
                    converted = null;
                    break;
            }
            // The unboxed value must be exactly T. A Java Integer asked for as long yields false,
            // not a widened value.
            var ok = converted is T;
            result = ok ? (T)converted : default;
            return ok;
        }

        /// <summary>
        /// Throws InvalidCastException wherever TryConvertFromNative returns false, including for a
        /// null value.
        /// </summary>
        public static T ConvertFromNative<T>(Java.Lang.Object value) =>
            TryConvertFromNative<T>(value, out var result) ? result : throw new InvalidCastException($"Cannot convert {value?.GetType().Name ?? "null"} to {typeof(T).Name}.");
    }

    public static class JavaDateExtensions
    {
        /// <summary>
        /// Date.Time counts milliseconds since the Unix epoch, so 0 maps to the epoch and
        /// 86,400,000 to one day after it. The result has DateTimeKind.Utc.
        /// </summary>
        public static DateTime ToUniversalDateTime(this Java.Util.Date date) =>
            DateTimeOffset.FromUnixTimeMilliseconds(date.Time).UtcDateTime;
    }
}
