/*
 * Tracks whether the user has accepted the current privacy policy. The accepted version number is
 * stored as a string setting in the repository and compared with a constant.
 */
using SELDALIX.Core.Persistence;

namespace SELDALIX.Core.Content
{
    public static class PrivacyPolicyHelper
    {
        /// <summary>
        /// Raising this makes any lower stored version count as not accepted. For example, a stored
        /// "1" against 2 gives false.
        /// </summary>
        private const int CURRENT_POLICY_VERSION = 1;

        public static bool IsPrivacyPolicyAccepted()
        {
            if(Repository.Instance.GetSetting("PrivacyPolicyVersionAccepted") == null)
            {
                return false;
            }
            // int.Parse throws if the stored setting is not an integer string.
            if (int.Parse(Repository.Instance.GetSetting("PrivacyPolicyVersionAccepted")) < CURRENT_POLICY_VERSION)
            {
                return false;
            }
            return true;
        }

        public static void AcceptPolicy()
        {
            PrivacyPolicyVersionAccepted = CURRENT_POLICY_VERSION;
        }

        private static int PrivacyPolicyVersionAccepted
        {
            get 
            {
                if (Repository.Instance.GetSetting("PrivacyPolicyVersionAccepted") == null)
                {
                    // A missing setting reads as version 0, which is below any positive current
                    // version.
                    return 0;
                }
                return int.Parse(Repository.Instance.GetSetting("PrivacyPolicyVersionAccepted"));
            }
            set
            {
                ConfigurationItem privacyPolicyVer = new ConfigurationItem() { Key = "PrivacyPolicyVersionAccepted", Value = value.ToString() };
                Repository.Instance.SetSetting(privacyPolicyVer);
            }
        }
    }
}
