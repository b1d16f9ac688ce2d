/*
 * Turns a feature-flag map into a visibility value for the flag whose key is the converter
 * parameter's text. Bool flags return their own value. Flags of any other type return false only
 * when their string form is exactly "off", and true otherwise. A null value or a key not in the
 * map yields null, and converting back throws.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Xamarin.Forms;
using LaunchDarkly.Sdk;

namespace SELDALIX.UI.Converters
{
    public class FFlagToShowButtonsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null && !string.IsNullOrEmpty(parameter.ToString()))
            {
                var flags = value as Dictionary<string, LdValue>;
                if (flags.ContainsKey(parameter.ToString()))
                {
                    switch (flags[parameter.ToString()].Type)
                    {
                        case LdValueType.Bool:
                            {
                                return flags[parameter.ToString()].AsBool;
                            }
                        case LdValueType.String:
                            {
                                return flags[parameter.ToString()].AsString == "off" ? false : true;
                            }
                        // Flags that are neither bool nor string are read through AsString as
                        // well, so they get the same "off" test.
                        default:
                            {
                                return flags[parameter.ToString()].AsString == "off" ? false : true;
                            }
                    }
                }

            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
