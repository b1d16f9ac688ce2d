/*
 * Shows the messages of one monitored location and opens a detail popup for a message when its row
 * is tapped. The constructor builds the view model, binds it to the page, wires row taps to the
 * popup and subscribes to view model changes so each message item gets an action command. Each
 * time the page appears it synchronizes the view model. After that it may show a one-time hint
 * popup if any message is labelled "capture". Backend errors go to a shared handler first, and are
 * shown in an error label only if that handler declines them.
 */
using System;
using System.ComponentModel;
using System.Linq;
using SELDALIX.Core;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Util;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Core;
using SELDALIX.UI.Helpers;
using SELDALIX.UI.Renderer;
using SELDALIX.UI.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MonitoredLocationDetailsPage : ContentPage,ITapLock
    {
        private MonitoredLocationDetailsPageViewModel vm;

        private static readonly string TAG = "MonitoredLocationDetailsPage";

        public MonitoredLocationDetailsPage( string areaId, MonitoredLocation location)
        {

            Log.Debug(TAG, ".ctor");
            InitializeComponent();

            vm = new MonitoredLocationDetailsPageViewModel(areaId, location);
            BindingContext = vm;

            // Turns the syncing indicator on before the first Synchronize call, which happens in
            // OnAppearing.
            vm.ShowSyncing = true;
            Title = AppResources.MONITORED_LOCATION_DETAILS_TITLE;

            // After handling a tap, the selection is cleared so the row does not stay highlighted
            // and can be tapped again.
            listView.ItemTapped += async (sender, e) =>
            {

                if (e.Item != null)
                {

                    var message = e.Item as MonitoredLocationDetailsPageMessageItemViewModel;


                    var msgPop = new MessagesDetailsPage(message.Message);
                    // The constraints centre a 200-high popup with a 10-unit side margin. For a
                    // 400 by 800 parent, x = 200 - 190 = 10, width = 380, and y = 400 - 100 = 300.
                    popMessage.ShowPopup(msgPop,
                        Constraint.RelativeToParent(parent => parent.Width / 2 - (parent.Width - 20) / 2),
                        Constraint.RelativeToParent(parent => parent.Height / 2 - (200 / 2)),
                        Constraint.RelativeToParent(parent => parent.Width - 20),
                        Constraint.RelativeToParent(parent => 200), true, false,true);
                }

                ((ListView)sender).SelectedItem = null;
            };

            vm.PropertyChanged += Vm_PropertyChanged;
        }

        TapLock ITapLock.TapLockVar { get; set; }

        void Tapped(object sender, EventArgs e)
        {
            // The tap lock drops repeated taps while a popup is being opened, and it is released
            // right after ShowPopup returns.
            if (this.AquireTapLock())
            {
                var message = (e as TappedEventArgs).Parameter as MonitoredLocationDetailsPageMessageItemViewModel;


                var msgPop = new MessagesDetailsPage(message.Message);
                popMessage.ShowPopup(msgPop,
                    Constraint.RelativeToParent(parent => parent.Width / 2 - (parent.Width - 20) / 2),
                    Constraint.RelativeToParent(parent => parent.Height / 2 - (200 / 2)),
                    Constraint.RelativeToParent(parent => parent.Width - 20),
                    Constraint.RelativeToParent(parent => 200), true, false,true);



                this.ReleaseTapLock();
            }


        }

        protected override async void OnAppearing()
        {

            base.OnAppearing();

            try
            {

                await vm.Synchronize();
                if (vm.Messages.Count > 0)
                {
                    // The label comparison ignores case, so "Capture" also matches.
                    bool filterCapture = vm.Messages.Any(x => x.Message.Label.ToLower() == "capture");

                    if (filterCapture == true) {

                        // True when the setting is null or exactly "0". An empty string does not
                        // trigger the hint.
                        if ((!String.IsNullOrEmpty(Configuration.HintMonitoredLocationsDet) && Configuration.HintMonitoredLocationsDet == "0") || Configuration.HintMonitoredLocationsDet == null) {

                            // The flag is written before the popup is shown, so the hint appears
                            // at most once while the setting stays "1".
                            Configuration.HintMonitoredLocationsDet = "1";
                            var msgPop = new MonitoredLocationDetailsHint();
                            msgPop.Close += (s, ea) => popMessage.DismissPopup();
                            popMessage.ShowPopup(msgPop,
                            Constraint.RelativeToParent(parent => parent.Width / 2 - (parent.Width - 20) / 2),
                            Constraint.RelativeToParent(parent => parent.Height / 2 - (200 / 2)),
                            Constraint.RelativeToParent(parent => parent.Width - 20),
                            Constraint.RelativeToParent(parent => 200), true, false, true);

                        }

                    }


                }


            }
            
            catch (BackendException ex)
            {

                // A true result means the handler dealt with the error itself, so the label is
                // left unchanged.
                if (await BackendExceptionHandler.HandleBackendExceptionAsync(ex,this))
                {
                    return;
                }

                lblErrorMessage.Text = ex.Message;
                // Caps the shown text at 200 characters, so a 250-character message keeps only its
                // first 200.
                if (lblErrorMessage.Text.Length > 200)
                {
                    lblErrorMessage.Text = lblErrorMessage.Text.Substring(0, 200);
                }

            }


        }

        private void Vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Fires only when the whole Messages collection is replaced. The commands are then
            // rebuilt for every new item.
            if (e.PropertyName.Equals("Messages"))
            {
                foreach (var item in vm.Messages)
                {
                    // MessageActionsView passes the pressed action as ActionsArgs, which
                    // OnActionSelected handles.
                    item.ActionCommand = new Command((args) => OnActionSelected((args as ActionsArgs).item, args));
                }
            }




        }
    }
}
