/*
 * Holds the two URLs for the imprint and the privacy policy, named as in the JSON.
 */
namespace SELDALIX.Core.Model
{
    public class PrivacyPolicyData
    {
        public string imprintUrl { get; set; }
        public string privacyPolicyUrl { get; set; }
    }
}
