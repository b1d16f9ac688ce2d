/*
 * Saved survey entry for an area. Created is kept as a double, not a date.
 */
namespace SELDALIX.Core.Model.Comm
{
    public class SavedSurvey
    {
        public int Id { get; set; }
        public string AreaId { get; set; }
        public string AreaName { get; set; }
        public double Created { get; set; }
    }
}
