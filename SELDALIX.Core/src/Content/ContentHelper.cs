/*
 * Maps a content type to the name of an embedded HTML resource. The name is the dot-separated
 * namespace prefix followed by a file name.
 */
using Xamarin.Forms;
using SELDALIX.Core.Persistence;

namespace SELDALIX.Core.Content
{
    public static class ContentHelper
    {
        public enum ContentType { Imprint, PrivacyPolicy }

        /// <summary>
        /// Built names are dot-separated, e.g. "SELDALIX.Core.Content.Imprint.html", rather than file
        /// paths.
        /// </summary>
        private static readonly string HTML_FILE_DIRECTORY = $"SELDALIX.Core.Content.";
        public static string ContentLocation(ContentType type)
        {
            switch (type)
            {
                case ContentType.Imprint:
                    return ImprintLocation();
                case ContentType.PrivacyPolicy:
                    return PrivacyPolicyLocation();
                default:
                    // An enum value with no case here gives an empty string instead of a resource
                    // name, so callers must handle a lookup that finds nothing.
                    return "";
            }
        }
        static string ImprintLocation()
        {
            return $"{HTML_FILE_DIRECTORY}Imprint.html";
        }
        static string PrivacyPolicyLocation()
        {
            // Every branch returns the same file name, so the result does not depend on the
            // platform. A platform-specific policy needs only its own branch changed.
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    return $"{HTML_FILE_DIRECTORY}PrivacyPolicy2.html";
                case Device.Android:
                    return $"{HTML_FILE_DIRECTORY}PrivacyPolicy2.html";
                default:
                    return $"{HTML_FILE_DIRECTORY}PrivacyPolicy2.html";
            }
        }
    }
}
