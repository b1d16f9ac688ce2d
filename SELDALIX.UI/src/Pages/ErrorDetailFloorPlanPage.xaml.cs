/*
 * Shows one failed send result on the floor plan and lets the user discard it. The constructor
 * builds the error view, places the 20 by 20 marker at the view model's fractional position, and
 * attaches a tap handler to the delete label. Discarding removes the result from the error list,
 * which is the same collection the calling list page displays, reverts the stored change, and
 * navigates back.
 */
using System;
using System.Collections.ObjectModel;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SELDALIX.Core.ViewModel;
using SELDALIX.Core.Util;
using SELDALIX.UI.Helpers;
using SELDALIX.UI.Core;

using SELDALIX.Core.Persistence;
using SELDALIX.Core.Model.Comm;
using SELDALIX.UI.Resx;

namespace SELDALIX.UI.Pages
{
    public partial class ErrorDetailFloorPlanPage : BaseFloorPlanPage<ErrorDetailFloorPlanPageViewModel>
    {

        private static readonly string TAG = "ErrorDetailFloorPlanPage";

        private SendAssetResult sendAssetResult;

        public ErrorDetailFloorPlanPage(SendAssetResult sendAssetResult, ObservableCollection<SendAssetResult> listOfErrors) : base( sendAssetResult, AppResources.ERRORDETAILSFP_TITLE)
        {
            InitializeComponent();
            
            details.Children.Add(ViewCreator.ErrorViewCreator(vm.Details, sendAssetResult));

            imgFloorPlan.Source = imgFloorPlanSource;

            // Same placement as the duplicate page: fractional X and Y are scaled to the image and
            // shifted by half the marker, so the marker sits centered on the point.
            floorPlan.Children.Add(mouseTrap,
                              Constraint.RelativeToParent((parent) => {
                                  return vm.X * imgFloorPlan.Width - mouseTrap.Width / 2;
                              }),
                              Constraint.RelativeToParent((parent) => {
                                  return vm.Y * imgFloorPlan.Height - mouseTrap.Height / 2;
                              }),
                              Constraint.Constant(20),
                              Constraint.Constant(20)
                             );

            this.sendAssetResult = sendAssetResult;
            btnBack.Clicked += BtnBack_Clicked;
            TapGestureRecognizer gesture = new TapGestureRecognizer();
            gesture.Tapped += async (sender, e) =>
            {
                #region delete
                Log.Debug(TAG, "Touched cancel sync");
                // The tap lock stops a second tap from opening another confirmation while one is
                // pending; it is released whether or not the user confirms.
                if (this.AquireTapLock())
                {
                    Log.Debug(TAG, "Popping");

                    if (await DisplayAlert(AppResources.ERRORDETAILSFP_CONFIRM_DELETE_TITLE, AppResources.ERRORDETAILSFP_CONFIRM_DELETE, AppResources.ERRORDETAILSFP_YES, AppResources.ERRORDETAILSFP_NO))
                    {
                        listOfErrors.Remove(sendAssetResult);
                        // Gateway results and ordinary asset results are reverted through
                        // different view model calls, each given the result's operation.
                        if (sendAssetResult.IsGateway)
                        {
                            vm.RevertGatewayDB(sendAssetResult.Operation);
                        }
                        else
                        {
                            vm.RevertDB(sendAssetResult.Operation);
                        }
                        // When the last error is gone, listeners are told the list is empty and an
                        // extra modal is popped, so the error list page beneath closes along with
                        // this one.
                        if (listOfErrors.Count == 0)
                        {
                            Log.Debug(TAG, ".MessagingCenter :: Send -> " + StringKeys.MC_NO_ITEMS_ON_ERROR_LIST);
                            MessagingCenter.Send(this, StringKeys.MC_NO_ITEMS_ON_ERROR_LIST);
                            await Application.Current.MainPage.Navigation.PopModalAsync(false);
                            
                        }
                        await Application.Current.MainPage.Navigation.PopModalAsync(false);
                        await Application.Current.MainPage.Navigation.PopToRootAsync(false);
                    }
                    this.ReleaseTapLock();
                }
                #endregion
            };
            lblDelete.GestureRecognizers.Add(gesture);
        }
    }
}
