/*
 * Handles an action picked for a message item on the page. Any action other than editing quantity
 * shows a modal wait page while the item is marked with the action's false-positive flag; when
 * that flag is set, the species list plus an "Other" entry at zero is saved first. The
 * edit-quantity action instead opens a species popup centered on the page.
 */
using System;
using System.Collections.Generic;
using SELDALIX.Core;
using SELDALIX.Core.Model;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Core;
using SELDALIX.UI.Resx;
using Xamarin.Forms;

namespace SELDALIX.UI.Pages
{

    public partial class MonitoredLocationDetailsPage : ContentPage, ITapLock
    {
     

        async void OnActionSelected(MonitoredLocationDetailsPageMessageItemViewModel item, object obj)
        {
            bool markAs = false;
            var connector = new BackendConnector();
            var actionsArgs = obj as ActionsArgs;
            var pleasewaitpage = new PleaseWaitPage();

            if (actionsArgs.action != null && actionsArgs.action.label != AppResources.EDIT_QUANTITY)
            {
                // The action's false-positive flag decides whether species quantities are saved
                // and is also the value passed to MarkAs.
                markAs = actionsArgs.action.arguments.falsePositive;
                await Navigation.PushModalAsync(pleasewaitpage);
                try
                {
                if (markAs)
                {
                    var listSpecies = new List<Specie>(await connector.GetSpecies());
                    listSpecies.Add(new Specie()
                    {
                        name = "Other",
                        label = "Other",
                        quantity = 0
                    });
                    await connector.UpdateSpeciesQuantities(listSpecies, item);
                }

                var result = await item.MarkAs(item.Device_ID, item.Time_Of_Arrival_Str, markAs, item.MonitoredLocationId);
                }
                catch (Exception e)
                {
                    // Errors only go to debug output, and the finally block still pops the wait
                    // page so it never stays on screen.
                    System.Diagnostics.Debug.WriteLine(TAG + ": " + e);
                }
                finally
                {
                    await Navigation.PopModalAsync(false);
                }
            }
            if (actionsArgs.action != null && actionsArgs.action.label == AppResources.EDIT_QUANTITY) {
                MessageSpeciesPopup msgPop;
             
                    msgPop = new MessageSpeciesPopup(actionsArgs.action, actionsArgs.item);
                    msgPop.Update += async (s, ea) => { popMessage.DismissPopup(); };
                    msgPop.Close += (s, ea) => {  popMessage.DismissPopup(); };
                double getLoadH(RelativeLayout parent) => msgPop.Measure(parent.Width, parent.Height).Request.Height;
                // Width is parent width minus 20, so x = width/2 - (width-20)/2 = 10; a 400-wide
                // parent gives a 380-wide popup at x 10, vertically centered by its measured
                // height.
                popMessage.ShowPopup(msgPop, Constraint.RelativeToParent(parent => parent.Width / 2 - (parent.Width - 20) / 2), Constraint.RelativeToParent(parent => (parent.Height / 2 - getLoadH(parent) / 2)), Constraint.RelativeToParent(parent => { return parent.Width - 20; }), Constraint.RelativeToParent(parent => { return getLoadH(parent); }),true,false,true);

            }
        }

    }
}
