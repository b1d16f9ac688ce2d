/*
 * Named string keys shared across the UI; the fields are static but not readonly, so they stay
 * writable after initialization.
 */
using System;

namespace SELDALIX.UI.Helpers
{
    public class StringKeys
    {
        public StringKeys()
        {
        }

        public static String MC_UPDATE_SYNC = "Update";
        public static String MC_NO_ITEMS_ON_ERROR_LIST = "NoItemsOnErrorList";
        public static String MC_NO_ITEMS_ON_SYNC_DETAILS_LIST = "NoItemsOnSyncDetailsList";
        public static String MC_UPDATE_ASSET_TO_SEND_LIST = "UpdateAssetToSendList";
    }
}
