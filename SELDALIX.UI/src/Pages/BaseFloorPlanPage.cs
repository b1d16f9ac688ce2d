/*
 * Generic base for floor plan pages that creates a view model of type VM and binds it. One
 * constructor initialises the view model from an asset object, the other from a sensor id, an
 * operation and a gateway flag. Both then resolve the floor plan image: a locally stored file when
 * the view model has a floorPlan, otherwise an embedded resource named by FloorPlanPath. Only the
 * paths that pass a gateway flag also create the marker image.
 */
using System;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Core;
using SELDALIX.Core.Util;
using System.CodeDom.Compiler;
using Xamarin.Forms;
using SELDALIX.Core.Dependencies;
using SELDALIX.Core.Model.Enums;
namespace SELDALIX.UI.Pages
{
    public class BaseFloorPlanPage<VM> : ContentPage, ITapLock where VM : BaseFloorPlanViewModel, new()
    {
        public VM vm;
        public ImageSource imgFloorPlanSource;
        public Image mouseTrap;

        TapLock ITapLock.TapLockVar { get; set; }

        public BaseFloorPlanPage(object asset, string title)
        {
            Log.Debug(this, ".ctor");
            try
            {
                vm = new VM();
                this.Title = title;

                // With no asset, the Init overload without a marker runs, so mouseTrap stays null.
                if (asset == null)
                {
                    this.BindingContext = vm;
                    Init();
                }
                else
                {
                    // The value returned by vm.Init is used as the gateway flag that selects the
                    // marker image.
                    var mark = vm.Init(asset);
                    this.BindingContext = vm;
                    Init(mark);
                }
            }
            catch (Exception)
            {
            }
        }

        public BaseFloorPlanPage(string sensorId, Operation operation, bool isGateway, string title)
        {
            this.vm = new VM();
            vm.Init(sensorId, operation, isGateway);
            this.BindingContext = vm;
            this.Title = title;
            // isGateway goes both to the view model and to the choice of marker image.
            Init(isGateway);
        }

        void Init(bool isGateway)
        {
            if(vm.floorPlan != null)
            {
                this.imgFloorPlanSource = ImageSource.FromFile(Native.Instance.StoreData.GetImagePath(this.vm.FloorPlanPath));
            }
            else
            {
                imgFloorPlanSource = ImageSource.FromResource(this.vm.FloorPlanPath);
            }

            mouseTrap = new Image();
            // Resource name is built as "SELDALIX.UI.Images.markGateway.png" or
            // "SELDALIX.UI.Images.mark.png".
            mouseTrap.Source = ImageSource.FromResource("SELDALIX.UI.Images." + (isGateway? "markGateway" : "mark") + ".png");
        }
        void Init()
        {
            if (vm.floorPlan != null)
            {
                this.imgFloorPlanSource = ImageSource.FromFile(Native.Instance.StoreData.GetImagePath(vm.FloorPlanPath));
            }
            else
            {
                imgFloorPlanSource = ImageSource.FromResource(this.vm.FloorPlanPath);
            }
        }

        protected async void BtnBack_Clicked(object sender, EventArgs e)
        {
            if (this.AquireTapLock())
            {
                // Pops from the modal stack, not from the regular navigation stack.
                await Navigation.PopModalAsync(false);
                this.ReleaseTapLock();
            }
        }
    }

}
