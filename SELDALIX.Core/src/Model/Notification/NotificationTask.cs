/*
 * A task under a notification. Its checked state goes through the base class's SetProperty, and
 * the JSON keys AssetId and DeviceId are read into MonitorId and SensorId.
 */
using System;
using SELDALIX.Core.ViewModel;
using Newtonsoft.Json;
using SQLite;

namespace SELDALIX.Core.Model.Notification
{
    public class NotificationTask : BaseViewModel
    {
        private bool _checkbox;
        public bool Checked
        {
            get => _checkbox;
            set
            {
                SetProperty(ref _checkbox, value);
            }
        }

        public string Type { get; set; }

        public string AreaId { get; set; }
        public string MonitoredLocationName { get; set; }

        [JsonProperty(PropertyName = "AssetId")]
        public string MonitorId { get; set; }

        /// <summary>
        /// SensorId is the SQLite primary key, so two tasks with the same DeviceId map to a single
        /// row.
        /// </summary>
        [PrimaryKey]
        [JsonProperty(PropertyName = "DeviceId")]
        public string SensorId { get; set; }
    }
}
