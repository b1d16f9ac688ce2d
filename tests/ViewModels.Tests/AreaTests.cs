using System.Linq;
using SELDALIX.Core.Model;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.ViewModel;
using Xunit;

namespace SELDALIX.Tests
{
    public class AreaTests
    {
        [Fact]
        public void TheAreaListShowsTheChildrenOfItsParentByName()
        {
            TestStore.Reset();
            // Main is inserted before Annex, yet Annex comes first, so the list is ordered by name
            // and not by insertion.
            Repository.Instance.InsertAreas(new() { new Area { Id = "c", Name = "Acme", AreaType = "CUSTOMER", Status = "active", Areas =
            {
                new Area { Id = "b", Name = "Main", AreaType = "BUILDING", Status = "active", ParentAreaId = "c" },
                new Area { Id = "a", Name = "Annex", AreaType = "BUILDING", Status = "active", ParentAreaId = "c" }
            } } });
            var vm = new AreaListViewModel("c");

            vm.Refresh(vm.IdParent);

            Assert.Equal(new[] { "Annex", "Main" }, vm.Areas.Select(a => a.DrillDownArea.Name));
        }

        [Fact]
        public void ANewAreaNeedsANameATypeAndAWholeAddressOrNone()
        {
            // A name alone leaves the button off, and a type is also required.
            var vm = new AddNewAreaViewModel("c");
            vm.NewArea.Name = "Store";
            vm.EnableAddArea();
            Assert.False(vm.ButtonEnabled);

            vm.NewArea.Type = "ROOM";
            vm.EnableAddArea();
            Assert.True(vm.ButtonEnabled);

            // Filling any one address field makes the whole address required.
            vm.NewArea.Address2 = "Back yard";
            vm.EnableAddArea();
            Assert.False(vm.ButtonEnabled);

            (vm.NewArea.City, vm.NewArea.State, vm.NewArea.ZipCode, vm.NewArea.Country, vm.NewArea.Address1) = ("Berlin", "BE", "10115", "DE", "Main St 1");
            vm.EnableAddArea();
            Assert.True(vm.ButtonEnabled);
        }
    }
}
