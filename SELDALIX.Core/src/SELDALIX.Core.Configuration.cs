/*
 * Exposes app settings as static properties backed by key-value rows in Repository.Instance. Each
 * getter reads GetSetting for one key. Each setter wraps the value in a ConfigurationItem and
 * passes it to SetSetting. LoggedInUser and AuthenticationToken are stored through Encryptor. The
 * first read of either one while the IsEncrypted flag is missing or false runs EncryptData, which
 * sets the flag and re-stores the user name in encrypted form. Yes/no settings are kept as
 * "True"/"False" text. ResetSettingsToDefaults clears the session and sync state by writing null
 * through four setters.
 */
using Newtonsoft.Json;
using System;
using SELDALIX.Core.Infrastructure;
using SELDALIX.Core.Persistence;

namespace SELDALIX.Core
{
    public static class Configuration
    {     
        /// <summary>
        /// Both database name fields hold the same file name, so callers reading either one open
        /// the same database.
        /// </summary>
        public static readonly String DATABASE_NAME_2 = "vr3b.db3";
        public static readonly String DATABASE_NAME = "vr3b.db3";
        /// <summary>
        /// Each constant from here down is used only as the Key of a ConfigurationItem. Changing a
        /// value therefore moves the setting to a different row, and data already stored under the
        /// old key is no longer found.
        /// </summary>
        private static readonly String CUSTOMERMGMT_CUSTOM_HOST = "CUSTOMERMGMT_CUSTOM_HOST";
        private static readonly String DASHBOARD_CUSTOM_HOST = "DASHBOARD_CUSTOM_HOST";
        private static readonly String ENVIRONMENT = "ENVIRONMENT";
        private static readonly String INITIAL_SYNC_ATTEMPTED = "INITIAL_SYNC_ATTEMPTED";
        private static readonly String LAST_SUCCESSFULL_SYNC_TIME = "LAST_SUCCESSFULL_SYNC_TIME";
        private static readonly string SETTING_AUTHENTICATION_TOKEN = "SETTING_AUTHENTICATION_TOKEN";
        
        private static readonly string SETTING_ENCRYPTED = "SETTING_ENCRYPTED";
        private static readonly string SETTING_FSN_DEFAULT_INSTALLATION_TRAP = "SETTING_FSN_DEFAULT_INSTALLATION_TRAP";
        private static readonly string SETTING_LOGGED_IN_USER = "SETTING_LOGGED_IN_USER";
        private static readonly string SETTING_PERMISSIONS = "SETTING_PERMISSIONS";
        private static readonly string SETTING_STORE_LOGIN = "SETTING_STORE_LOGIN";
        private static readonly string USERMGMT_CUSTOM_HOST = "USERMGMT_CUSTOM_HOST";
        /// <summary>
        /// Although these values look like counts or device names, the properties use them only as
        /// storage keys and never return them as defaults.
        /// </summary>
        private static readonly string SET_DEVICEVARIANT_RETRIES = "10";
        private static readonly string SET_DEVICEVARIANT_INTERVAL_DEV = "10";
        private static readonly string SET_DEVICEVARIANT_INTERVAL_PROD = "30";
        private static readonly string LAST_INSTALLED_DEVICE_VARIANT = "RalsarexSensorMultiCatch";
        private static readonly string HINT_MONITORED_LOCATIONS_DET = "0";
        private static readonly string TEST_DEVICE_MESSAGES_TYPE = "1";
        private static readonly string AUTH_METADATA = "";
        private static readonly string BARCODE_SCANNER = "BARCODE_SCANNER";
        private static readonly string PRIVACY_POLICY_DATA = "PRIVACY_POLICY_DATA";
        private static readonly string CUSTOMERMGMT_VERSION = "CUSTOMERMGMT_VERSION";
        private static readonly string CUSTOMER_EMAIL = "CUSTOMER_EMAIL";

        /// <summary>
        /// Stored in encrypted form. Reads first make sure the one-time migration has run, then
        /// decrypt the stored text.
        /// </summary>
        public static string AuthenticationToken
        {
            get
            {
                // Makes sure EncryptData has converted the stored user name before any Decrypt
                // call on a stored value.
                if (!IsEncrypted)
                {
                    EncryptData();
                }
                return Encryptor.Decrypt(Repository.Instance.GetSetting(SETTING_AUTHENTICATION_TOKEN));
            }

            // Encrypts the value before storing it. As in every setter of this class,
            // ConfigurationItem.Default is left unset.
            set
            {
                var configurationItem = new ConfigurationItem()
                {
                    Key = SETTING_AUTHENTICATION_TOKEN,
                    Value = Encryptor.Encrypt(value)
                };
                Repository.Instance.SetSetting(configurationItem);
            }
        }

        /// <summary>
        /// Plain pass-through: the getter returns whatever GetSetting yields for the key, and the
        /// setter stores the value unchanged. Properties below follow this pattern unless a comment
        /// says otherwise.
        /// </summary>
        public static string CustomerMgmtCustomHost
        {
            get { return Repository.Instance.GetSetting(CUSTOMERMGMT_CUSTOM_HOST); }
            set
            {
                var configurationItem = new ConfigurationItem()
                {
                    Key = CUSTOMERMGMT_CUSTOM_HOST,
                    Value = value
                };
                Repository.Instance.SetSetting(configurationItem);
            }
        }

        public static string DashboardCustomHost
        {
            get { return Repository.Instance.GetSetting(DASHBOARD_CUSTOM_HOST); }
            set
            {
                var configurationItem = new ConfigurationItem()
                {
                    Key = DASHBOARD_CUSTOM_HOST,
                    Value = value
                };
                Repository.Instance.SetSetting(configurationItem);
            }
        }

        public static string Environment
        {
            get { return Repository.Instance.GetSetting(ENVIRONMENT); }
            set
            {
                var configurationItem = new ConfigurationItem()
                {
                    Key = ENVIRONMENT,
                    Value = value
                };
                Repository.Instance.SetSetting(configurationItem);
            }
        }

        /// <summary>
        /// Unlike the plain pass-throughs, this getter falls back to a fixed device name when
        /// nothing is stored.
        /// </summary>
        public static string FSNDefaultInstallationTrap
        {
            get
            {
                // The fallback is returned but not saved, so the row stays unset until a value is
                // assigned. A stored value is then read a second time.
                if (Repository.Instance.GetSetting(SETTING_FSN_DEFAULT_INSTALLATION_TRAP) == null)
                    return "RalsarexSensorSnapTrapMouse";
                return Repository.Instance.GetSetting(SETTING_FSN_DEFAULT_INSTALLATION_TRAP);
            }
            set
            {
                var configurationItem = new ConfigurationItem()
                {
                    Key = SETTING_FSN_DEFAULT_INSTALLATION_TRAP,
                    Value = value
                };
                Repository.Instance.SetSetting(configurationItem);
            }
        }
       
        public static string InitialSyncAttempted
        {
            get { return Repository.Instance.GetSetting(INITIAL_SYNC_ATTEMPTED); }
            set
            {
                var configurationItem = new ConfigurationItem()
                {
                    Key = INITIAL_SYNC_ATTEMPTED,
                    Value = value
                };
                Repository.Instance.SetSetting(configurationItem);
            }
        }

        /// <summary>
        /// Flag that tells whether LoggedInUser has been moved to encrypted storage. A null setting
        /// reads as false.
        /// </summary>
        public static bool IsEncrypted
        {
            get {

                if (Repository.Instance.GetSetting(SETTING_ENCRYPTED) == null)
                {
                    return false;
                }
                // Boolean.Parse accepts "True" or "False" in any letter case, which matches what
                // value.ToString() writes in the setter. Any other stored text throws
                // FormatException.
                return Boolean.Parse(Repository.Instance.GetSetting(SETTING_ENCRYPTED));
            }
            set
            {
                var configurationItem = new ConfigurationItem()
                {
                    Key = SETTING_ENCRYPTED,
                    Value = value.ToString()
                };
                Repository.Instance.SetSetting(configurationItem);
            }
        }

       
        /// <summary>
        /// Same stored-yes/no pattern as IsEncrypted: a missing value reads as false, and a stored
        /// "True" reads as true.
        /// </summary>
        public static bool IsStoreLogin
        {
            get
            {
                if (Repository.Instance.GetSetting(SETTING_STORE_LOGIN) == null)
                {
                    return false;
                }
                return Boolean.Parse(Repository.Instance.GetSetting(SETTING_STORE_LOGIN));
            }
            set
            {
                var configurationItem = new ConfigurationItem()
                {
                    Key = SETTING_STORE_LOGIN,
                    Value = value.ToString()
                };
                Repository.Instance.SetSetting(configurationItem);
            }
        }

        /// <summary>
        /// Kept as free text; this class does not parse it or check its format.
        /// </summary>
        public static string LastSuccessfullSyncTime
        {
            get
            {
                return Repository.Instance.GetSetting(LAST_SUCCESSFULL_SYNC_TIME);
            }
            set
            {
                var configurationItem = new ConfigurationItem()
                {
                    Key = LAST_SUCCESSFULL_SYNC_TIME,
                    Value = value
                };
                Repository.Instance.SetSetting(configurationItem);
            }
        }

        /// <summary>
        /// Encrypted like AuthenticationToken. Reading either property can trigger the one-time
        /// migration in EncryptData.
        /// </summary>
        public static string LoggedInUser
        {
            get
            {
                if (!IsEncrypted)
                {
                    EncryptData();
                }
                return Encryptor.Decrypt(Repository.Instance.GetSetting(SETTING_LOGGED_IN_USER));
            }

            set
            {
                var configurationItem = new ConfigurationItem()
                {
                    Key = SETTING_LOGGED_IN_USER,
                    Value = Encryptor.Encrypt(value)
                };
                Repository.Instance.SetSetting(configurationItem);
            }
        }

        public static string Permissions
        {
            get { return Repository.Instance.GetSetting(SETTING_PERMISSIONS); }
            set
            {
                var configurationItem = new ConfigurationItem()
                {
                    Key = SETTING_PERMISSIONS,
                    Value = value
                };
                Repository.Instance.SetSetting(configurationItem);
            }
        }
        public static string UserMgmtCustomHost
        {
            get { return Repository.Instance.GetSetting(USERMGMT_CUSTOM_HOST); }
            set
            {
                var configurationItem = new ConfigurationItem()
                {
                    Key = USERMGMT_CUSTOM_HOST,
                    Value = value
                };
                Repository.Instance.SetSetting(configurationItem);
            }
        }
        public static string DeviceVariantRetries
        {
            get { return Repository.Instance.GetSetting(SET_DEVICEVARIANT_RETRIES); }
            set
            {
                var configurationItem = new ConfigurationItem()
                {
                    Key = SET_DEVICEVARIANT_RETRIES,
                    Value = value
                };
                Repository.Instance.SetSetting(configurationItem);
            }
        }
        public static string DeviceVariantIntervalDev
        {
            get { return Repository.Instance.GetSetting(SET_DEVICEVARIANT_INTERVAL_DEV); }
            set
            {
                var configurationItem = new ConfigurationItem()
                {
                    Key = SET_DEVICEVARIANT_INTERVAL_DEV,
                    Value = value
                };
                Repository.Instance.SetSetting(configurationItem);
            }
        }
        public static string DeviceVariantIntervalProd
        {
            get { return Repository.Instance.GetSetting(SET_DEVICEVARIANT_INTERVAL_PROD); }
            set
            {
                var configurationItem = new ConfigurationItem()
                {
                    Key = SET_DEVICEVARIANT_INTERVAL_PROD,
                    Value = value
                };
                Repository.Instance.SetSetting(configurationItem);
            }
        }
        public static string LastInstalledDeviceVariant
        {
            get { return Repository.Instance.GetSetting(LAST_INSTALLED_DEVICE_VARIANT); }
            set
            {
                var configurationItem = new ConfigurationItem()
                {
                    Key = LAST_INSTALLED_DEVICE_VARIANT,
                    Value = value
                };
                Repository.Instance.SetSetting(configurationItem);
            }
        }
        public static string HintMonitoredLocationsDet
        {
            get { return Repository.Instance.GetSetting(HINT_MONITORED_LOCATIONS_DET); }
            set
            {
                var configurationItem = new ConfigurationItem()
                {
                    Key = HINT_MONITORED_LOCATIONS_DET,
                    Value = value
                };
                Repository.Instance.SetSetting(configurationItem);
            }
        }
        public static string TestDeviceMessagesType
        {
            get { return Repository.Instance.GetSetting(TEST_DEVICE_MESSAGES_TYPE); }
            set
            {
                var configurationItem = new ConfigurationItem()
                {
                    Key = TEST_DEVICE_MESSAGES_TYPE,
                    Value = value
                };
                Repository.Instance.SetSetting(configurationItem);
            }
        }
        public static string Auth_Metadata
        {
            get { return Repository.Instance.GetSetting(AUTH_METADATA); }
            set
            {
                var configurationItem = new ConfigurationItem()
                {
                    Key = AUTH_METADATA,
                    Value = value
                };
                Repository.Instance.SetSetting(configurationItem);
            }
        }
        public static string Barcode_Scanner
        {
            get { return Repository.Instance.GetSetting(BARCODE_SCANNER); }
            set
            {
                var configurationItem = new ConfigurationItem()
                {
                    Key = BARCODE_SCANNER,
                    Value = value
                };
                Repository.Instance.SetSetting(configurationItem);
            }
        }

        public static string Privacy_Policy_Data
        {
            get { return Repository.Instance.GetSetting(PRIVACY_POLICY_DATA); }
            set
            {
                var configurationItem = new ConfigurationItem()
                {
                    Key = PRIVACY_POLICY_DATA,
                    Value = value
                };
                Repository.Instance.SetSetting(configurationItem);
            }
        }
        /// <summary>
        /// Does the same write as the property setters, but for any key given by the caller.
        /// </summary>
        private static void SaveSetting(String key, String value)
        {
            var configurationItem = new ConfigurationItem()
            {
                Key = key,
                Value = value
            };
            Repository.Instance.SetSetting(configurationItem);
        }

        /// <summary>
        /// One-time migration into encrypted storage. It is run from the LoggedInUser and
        /// AuthenticationToken getters while IsEncrypted is false.
        /// </summary>
        private static void EncryptData()
        {
            // The flag is written first, so later reads of LoggedInUser or AuthenticationToken see
            // it set and do not run this migration again.
            IsEncrypted = true;
            // Reads the raw stored user name and writes it back through the LoggedInUser setter,
            // which encrypts it. For example, a stored "user1" becomes Encrypt("user1"), and the
            // next read returns Decrypt of that, which is "user1".
            LoggedInUser = Repository.Instance.GetSetting(SETTING_LOGGED_IN_USER);
            // The stored token is not carried over: the setter is called with null in its place.
            AuthenticationToken = null;
        }

        /// <summary>
        /// The customer-management API version and customer path segment of the monitored
        /// location update by area and location id.
        /// </summary>
        public static string CustomerMgmtVersion => Repository.Instance.GetSetting(CUSTOMERMGMT_VERSION);

        /// <summary>
        /// Read-only in this class; no property here writes this key.
        /// </summary>
        public static string CustomerEmail => Repository.Instance.GetSetting(CUSTOMER_EMAIL);

        /// <summary>
        /// Writes null through four setters, so the token passes through Encryptor.Encrypt.
        /// LoggedInUser, IsEncrypted, IsStoreLogin, the host settings and Environment keep their
        /// stored values.
        /// </summary>
        public static void ResetSettingsToDefaults()
        {
            AuthenticationToken = null;
            Permissions = null;
            LastSuccessfullSyncTime = null;
            InitialSyncAttempted = null;
        }
    }
}
