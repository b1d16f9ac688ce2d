using SELDALIX.Core.Model;
using SELDALIX.Core.Persistence;
using SELDALIX.UI.Extensions;
using Xunit;

namespace SELDALIX.Tests
{
    public class ValidationTests
    {
        [Fact]
        public void AnEmailNeedsANameADomainAndAnEnding()
        {
            // A hyphenated domain and a two-part ending are accepted.
            Assert.True(Validation.EmailIsValid("tech.one@pest-co.co.uk"));
            // A domain with no dot is refused, and so is a space in the name.
            Assert.False(Validation.EmailIsValid("tech.one@example"));
            Assert.False(Validation.EmailIsValid("tech one@example.com"));
        }

        [Fact]
        public void IdsInUseAreNotUniqueAndNamesOnlyWithinTheirArea()
        {
            TestStore.Reset();
            Repository.Instance.InsertAreas(new() { new Area { Id = "a", Name = "Kitchen", Status = "active" } });
            Repository.Instance.InsertAsset(new Asset { SensorId = "S1", MonitorId = "M1", MonitoredLocationName = "Door", OwningAreaId = "a" });

            // The lookup ignores case: "m1" matches the stored "M1".
            Assert.False(Validation.MonitorIdIsUnique("m1"));
            Assert.True(Validation.MonitorIdIsUnique("M2"));
            Assert.False(Validation.SensorIdIsUnique("S1"));
            // The check is private static and reached by reflection, so renaming it fails only at
            // run time.
            var nameIsUnique = typeof(Validation).GetMethod("IsMonitoredLocationNameUnique", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            Assert.False((bool)nameIsUnique.Invoke(null, new object[] { "Door", "a" }));
            // The same name counts as unique in another area.
            Assert.True((bool)nameIsUnique.Invoke(null, new object[] { "Door", "b" }));
        }
    }
}
