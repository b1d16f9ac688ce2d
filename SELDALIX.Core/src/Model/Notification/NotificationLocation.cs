/*
 * A notification location holding customer, area and address names and its tasks. Id is its SQLite
 * primary key.
 */
using System.Collections.Generic;
using SELDALIX.Core.ViewModel;
using SQLite;

namespace SELDALIX.Core.Model.Notification
{
    public class NotificationLocation : BaseViewModel
    {
        public NotificationLocation Instance => this;

        [PrimaryKey]
        public string Id { get; set; }

        public string CustomerName { get; set; }

        public string AreaName { get; set; }

        public string AdressName { get; set; }

        public List<NotificationTask> NotificationTasks { get; set; }

        private string _tasksCount;
        public string TasksCount
        {
            get => _tasksCount;
            set
            {
                // The only property here set through the base class's SetProperty. The others are
                // plain auto-properties.
                SetProperty(ref _tasksCount, value);
            }
        }

    }
}
