/*
 * Turns a SendAssetResult's Operation into a localized caption. Create, remove, replace and
 * reinstall each have their own resource text. When DeviceType is set and DeviceVariantStr is
 * non-empty, the word MONITOR in that text is replaced by the variant string and the whole result
 * is upper-cased. A null result, or an operation outside these four, returns the unknown-operation
 * text.
 */
using System;
using System.Globalization;
using SELDALIX.UI.Resx;
using SELDALIX.Core.Model.Comm;
using SELDALIX.Core.Model.Enums;
using Xamarin.Forms;

namespace SELDALIX.UI.Converters
{
    public class SendAssetResultOperationToNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            SendAssetResult sendAssetResult = (SendAssetResult)value;

            // A null value falls through the null-conditional to the unknown-operation text.
            if(sendAssetResult?.Operation != null)
            {
                switch(sendAssetResult.Operation)
                {
                    case Operation.CreateDevice:
                        // Example: for resource text containing MONITOR and a variant of "Snap
                        // Trap", that word becomes SNAP TRAP and the rest of the text is
                        // upper-cased too. Replace is case-sensitive, so text without an
                        // upper-case MONITOR is only upper-cased. Both fallbacks return the
                        // resource text as is, without upper-casing.
                        if (sendAssetResult.DeviceType != null)
                        {
                            if(!string.IsNullOrEmpty(sendAssetResult.DeviceVariantStr))
                            {
                                return AppResources.ERRORDETAILS_ADDED_MONITOR.Replace("MONITOR", sendAssetResult.DeviceVariantStr).ToUpper();
                            }
                            else
                            {
                                return AppResources.ERRORDETAILS_ADDED_MONITOR;
                            }
                        }
                        else
                        {
                            return AppResources.ERRORDETAILS_ADDED_MONITOR;
                        }
                    case Operation.RemoveDevice:
                        if (sendAssetResult.DeviceType != null)
                        {
                            if (!string.IsNullOrEmpty(sendAssetResult.DeviceVariantStr))
                            {
                                return AppResources.ERRORDETAILS_REMOVED_MONITOR.Replace("MONITOR", sendAssetResult.DeviceVariantStr).ToUpper();
                            }
                            else
                            {
                                return AppResources.ERRORDETAILS_REMOVED_MONITOR;
                            }
                        }
                        else
                        {
                            return AppResources.ERRORDETAILS_REMOVED_MONITOR;
                        }
                    case Operation.ReplaceDevice:
                        if (sendAssetResult.DeviceType != null)
                        {
                            if (!string.IsNullOrEmpty(sendAssetResult.DeviceVariantStr))
                            {
                                return AppResources.ERRORDETAILS_REPLACED_MONITOR.Replace("MONITOR", sendAssetResult.DeviceVariantStr).ToUpper();
                            }
                            else
                            {
                                return AppResources.ERRORDETAILS_REPLACED_MONITOR;
                            }
                        }
                        else
                        {
                            return AppResources.ERRORDETAILS_REPLACED_MONITOR;
                        }
                    // A reinstall is captioned with the redeployed resource text.
                    case Operation.ReinstallDevice:
                        if (sendAssetResult.DeviceType != null)
                        {
                            if (!string.IsNullOrEmpty(sendAssetResult.DeviceVariantStr))
                            {
                                return AppResources.ERRORDETAILS_REDEPLOYED_MONITOR.Replace("MONITOR", sendAssetResult.DeviceVariantStr).ToUpper();
                            }
                            else
                            {
                                return AppResources.ERRORDETAILS_REDEPLOYED_MONITOR;
                            }
                        }
                        else
                        {
                            return AppResources.ERRORDETAILS_REDEPLOYED_MONITOR;
                        }
                }
            }
            return AppResources.ERRORDETAILS_UNKNOWN_OPERATION;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
