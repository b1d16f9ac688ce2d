/*
 * Exposes one bindable NotificationLocation that raises change notification under the name stored
 * in a public constant.
 */
namespace SELDALIX.Core.ViewModel
{
    using SELDALIX.Core.Dependencies;
    using SELDALIX.Core.Model.Notification;
    using SELDALIX.Core.Persistence;

    public class NotificationLocationDetailsViewModel : BaseViewModel
    {
        /// <summary>
        /// Passed explicitly to SetProperty, so listeners can compare against this constant rather
        /// than a literal.
        /// </summary>
        public const string NotificationLocationPropertyName = "NotificationLocation";
        private static string TAG = "NotificationLocationDetailsViewModel";
        private NotificationLocation _notificationLocations;

        public NotificationLocation NotificationLocation
        {
            get { return _notificationLocations; }
            set
            {
                SetProperty(ref _notificationLocations, value, NotificationLocationPropertyName);
            }
        }
    }
}
