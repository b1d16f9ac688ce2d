/*
 * Loads monitored locations for each area id given at construction and keeps only active ones
 * whose aggregated status is red, yellow or green. They are grouped per area, in that status
 * order, under the area's name. Synchronize builds the whole result in a local list and assigns
 * MonitoredLocations once at the end. A BackendException from any area discards everything and
 * leaves MonitoredLocations null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.Util;
using System.Threading.Tasks;
using SELDALIX.Core.Model.Notification;

namespace SELDALIX.Core.ViewModel
{
    public class OverviewSyncPopupViewModel : BaseViewModel
    {
        static readonly string TAG = "OverviewSyncPopupViewModel";
        BackendConnector _backend;
        private List<MonitoredLocationArea> _monitoredLocations;
        MonitoredLocationArea tmpmonitoredLocations;
        private List<String> _syncedareas;
        private Area _rootArea;

        public OverviewSyncPopupViewModel(List<string> syncedareas)
        {
            _syncedareas = syncedareas;
            _backend = new BackendConnector();
            MonitoredLocations = new List<MonitoredLocationArea>();
            tmpmonitoredLocations = new MonitoredLocationArea();
        }
        public List<MonitoredLocationArea> MonitoredLocations
        {
            get { return _monitoredLocations; }
            set
            {
                SetProperty(ref _monitoredLocations, value, "MonitoredLocations");
            }
        }

        public async Task Synchronize()
        {
            List<MonitoredLocation> tmp = new List<MonitoredLocation>();
            List<MonitoredLocationArea> tmpAreas = new List<MonitoredLocationArea>();
            try
            {
                List<MonitoredLocation> monitoredLocationAreas;
                //add all areas to temporary area list, needed for sorting
                foreach(var areaid in _syncedareas)
                {
                    _rootArea = Repository.Instance.GetArea(areaid, true);
                    monitoredLocationAreas = await _backend.GetMonitoredLocations(areaid, "");
                    // ToList forces the projection, so each returned location gets AreaId set to
                    // the area it was fetched for; the projected list itself is not kept.
                    monitoredLocationAreas.Select(c => { c.AreaId = areaid; return c; }).ToList();

                    // tmp is reused for every area and is cleared at the start of each pass.
                    tmp.Clear();
                        // Within one status, names that parse as integers come first in numeric
                        // order, then the rest by name, because those get int.MaxValue as key. For
                        // example "10","2","B","A" sorts to "2","10","A","B". Locations with any
                        // other status are left out.
                        tmp.AddRange(monitoredLocationAreas.Where(x => x.Active)
                            .Where(x => x.AggregatedStatus.ToUpper() == "RED")
                            .OrderBy(x => int.TryParse(x.Name, out int n) ? n : int.MaxValue) // asc for x > y
                            .ThenBy(x => x.Name));
                    tmp.AddRange(monitoredLocationAreas.Where(x => x.Active)
                            .Where(x => x.AggregatedStatus.ToUpper() == "YELLOW")
                            .OrderBy(x => int.TryParse(x.Name, out int n) ? n : int.MaxValue) // asc for x > y
                            .ThenBy(x => x.Name));
                    tmp.AddRange(monitoredLocationAreas.Where(x => x.Active)
                        .Where(x => x.AggregatedStatus.ToUpper() == "GREEN")
                        .OrderBy(x => int.TryParse(x.Name, out int m) ? m : int.MaxValue) // asc for x > y
                        .ThenBy(x => x.Name));

                    tmpmonitoredLocations = new MonitoredLocationArea();
                    tmpmonitoredLocations.AddRange(tmp);
                    tmpmonitoredLocations.AreaName = _rootArea.Name;
                    tmpAreas.Add(tmpmonitoredLocations);
                }
                MonitoredLocations = tmpAreas;

            }
            catch(BackendException)
            {
                // After a backend failure, callers see null rather than an empty or partial list.
                MonitoredLocations = null;
            }

        }

    }
}
