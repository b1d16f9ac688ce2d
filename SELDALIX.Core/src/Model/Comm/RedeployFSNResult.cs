/*
 * Holds an area's address, type, customer, id and name, together with the assets placed in it.
 */
using SELDALIX.Core.Model.Notification;
using SELDALIX.Core.Persistence;
using System.Collections.Generic;

namespace SELDALIX.Core.Model.Comm
{
    public class RedeployFSNResult
    {
        public string Address { get; set; }
        public string AreaType { get; set; }
        public string CustomerId { get; set; }
        public string Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Starts as an empty list, so readers see no null unless null is assigned.
        /// </summary>
        public List<Asset> Assets { get; set; } = new List<Asset>();
    }

}
