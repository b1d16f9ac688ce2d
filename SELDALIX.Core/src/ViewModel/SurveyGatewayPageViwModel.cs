/*
 * Builds a label showing the installed gateway from SensorId, and creates and stores a survey
 * record for a given area.
 */
using System;
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Persistence;

namespace SELDALIX.Core.ViewModel
{
    public class SurveyGatewayPageViwModel : BaseFloorPlanViewModel
    {
        public string GatewayID
        {
            get
            {
                if (!String.IsNullOrEmpty(SensorId))
                {
                    return "Gateway Installed: " + SensorId;
                }
                else
                {
                    // A null or empty SensorId falls through to this label.
                    return "Gateway Installed: N/D"; 
                }
            }
        }

        public Survey CreateSurvey(string areaid)
        {
            var rootarea = Repository.Instance.GetArea(areaid);
            var survey = new Survey()
            {
                AreaId = areaid,
                Created = DateTime.Now,
                AreaName = rootarea?.Name
            };
            // The id comes from the repository insert. AreaName is null when no area matches, and
            // Created uses local time.
            survey.Id = Repository.Instance.InsertSurvey(survey);

            return survey;
        }
    }
}
