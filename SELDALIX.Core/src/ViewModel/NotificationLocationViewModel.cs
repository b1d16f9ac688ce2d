/*
 * Fills the bound NotificationLocations list with randomly sized sample data. Each location gets
 * generated names and a list of unchecked capture tasks. Once all locations are built, a
 * checked/total summary is written to each one's TasksCount. Synchronize assigns a fresh list
 * before filling it, so earlier entries and any checks on them are dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Model.Notification;
using SELDALIX.Core.Persistence;
namespace SELDALIX.Core.ViewModel
{
    public class NotificationLocationViewModel : BaseViewModel
    {
        static string TAG = "NotificationLocationViewModel";

        public const string NotificationLocationsPropertyName = "NotificationLocations";
        IList<NotificationLocation> _notificationLocations = new List<NotificationLocation>();
        public IList<NotificationLocation> NotificationLocations
        {
            get { return _notificationLocations; }
            set
            {
                SetProperty(ref _notificationLocations, value, NotificationLocationsPropertyName);
            }
        }

        public NotificationLocationViewModel()
        {

        }

        public void Synchronize()
        {
            NotificationLocations = new List<NotificationLocation>();

            Random r = new Random();
            // The bound is drawn again on every check. Next(5, 25) returns 5 to 24, so the first
            // five passes always run and at most 24 locations are made.
            for (int i = 0; i < r.Next(5, 25); i++)
            {
                NotificationLocation nl = new NotificationLocation();
                nl.CustomerName = "CustomerName_" + i;
                nl.AdressName = "AdressName_" + i;
                nl.AreaName = "AreaName_" + i;
                nl.NotificationTasks = new List<NotificationTask>();

                // Tasks use the same pattern: at least 7 and at most 24 per location.
                for (int j = 0; j < r.Next(7, 25); j++)
                {
                    NotificationTask nt = new NotificationTask();
                    nt.Checked = false;
                    nt.Type = "Type: Capture";
                    nt.MonitorId = "Asset-0238" + j + "2Y";
                    nt.AreaId = "Area-9cd8d4eb31644eb09ed568da60e1dd8c";
                    nt.MonitoredLocationName = "Sample desk " + j;
                    nt.SensorId = j + "2345y";

                    nl.NotificationTasks.Add(nt);
                }

                NotificationLocations.Add(nl);
            }

            foreach (NotificationLocation nl in NotificationLocations)
            {
                // Counts are taken only after every list is complete. With all tasks unchecked, a
                // location with 12 tasks shows "0/12", and a null task list gives "0/0".
                nl.TasksCount = string.Format("{0}/{1}", nl.NotificationTasks?.Count(x => x.Checked) ?? 0, nl.NotificationTasks?.Count ?? 0);
            }

        }

        public enum AreaListStage { EmptyList, FullList }

    }
}
