/*
 * Polls the backend for the newest message from an asset's sensor and records it as a survey
 * message, then lets the user grade the reading and move on to the summary page. The constructor
 * starts polling without awaiting it. The loop runs while `messages` is null and `appearing` is
 * true, and it ends either when an unstored message is found or when `FinishReading` sets both
 * fields. When a reading arrives, the RSSI and SNR labels are filled and the received frame
 * replaces the monitoring frame. Continue and Red both push the summary page, stop polling and
 * raise `Close`. `OnDisappearing` stores a blank-status entry.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Persistence;
using FreshMvvm;

namespace SELDALIX.UI.Pages
{
    public partial class SurveySensorMessagePopup : Xamarin.Forms.ContentView
    {
        private Xamarin.Forms.INavigation navigation;
        /// <summary>
        /// Message being recorded: created by the polling loop, the Red button or `OnDisappearing`,
        /// and graded and updated in place by Continue.
        /// </summary>
        private MessageSurvey newmsg;
        /// <summary>
        /// Null means still waiting, and the polling loop keeps running while it stays null.
        /// </summary>
        private System.Collections.Generic.List<MonitoredLocationMessage> messages;
        private bool appearing;

        private Survey survey;

        private SELDALIX.Core.Model.Asset _asset;

        /// <summary>
        /// Set by Continue and Red, not by the connectivity-alert button.
        /// </summary>
        public bool messageReceived;
        public event EventHandler<EventArgs> Close;

        public SurveySensorMessagePopup(SELDALIX.Core.Model.Asset asset, Xamarin.Forms.INavigation nav, Survey _survey)
        {
            InitializeComponent();
            navigation = nav;
            survey = _survey;
            _asset = asset;
            messageReceived = false;
           
            appearing = true;
            // Not awaited, so the constructor returns while polling continues asynchronously.
            StartReading(asset);
            btnContinue.Clicked += (s, e) =>
            {
                messageReceived = true;
                try
                {

                    // Grades run from 1 (weak) to 3 (strong). For example, RSSI -100 gives rssi 2,
                    // and SNR -20 gives snr 1, which yields RED. RSSI -60 gives rssi 3, so the
                    // status is GREEN whatever the SNR.
                    byte rssi = 0;
                    byte snr = 0;
                    if (newmsg.RSSI <= -115)
                        rssi = 1;

                    if (newmsg.RSSI > -115 && newmsg.RSSI < -70)
                        rssi = 2;

                    if (newmsg.RSSI >= -70)
                        rssi = 3;

                    if (newmsg.SNR <= -15)
                        snr = 1;

                    if (newmsg.SNR > -15 && newmsg.RSSI < 5)
                        snr = 2;

                    if (newmsg.SNR >= 5)
                        snr = 3;

                    if (rssi == 1 && snr == 1)
                        newmsg.Status = "RED";
                    else if (rssi == 1 && snr == 2)
                        newmsg.Status = "RED";
                    else if (rssi == 2 && snr == 1)
                        newmsg.Status = "RED"; 
                    else
                        newmsg.Status = "GREEN"; 


                    // Updates the record the polling loop inserted, so it keeps the real readings
                    // and gains the computed status.
                    Repository.Instance.UpdateMessage(newmsg);
                    asset.Comment = newmsg.Status;
                    var summary = new SurveySummaryPage(asset, _survey);
                    // Navigation and `Close` run on the UI thread. `FinishReading` follows the
                    // push so that polling stops.
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                    {
                        await navigation.PushAsync(summary);
                        FinishReading();
                        Close?.Invoke(this, null);
                    });
                }
                catch(Exception )
                {

                }

            };
            btnGreen.Clicked += (s, e) =>
            {

                try
                {
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                   {
                       await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Gateway connectivity issue", "There is a gateway connectivity issue. Please check gateway and press the button again", "OK");
                   });
                }
                catch (Exception)
                {

                }
            };
            btnRed.Clicked += (s, e) =>
            {
                messageReceived = true;
                try
                {
                    // Records a RED result with zeroed readings as a new message, independent of
                    // any message the polling loop stored.
                    newmsg = new MessageSurvey()
                    {
                        SurveyId = survey.Id,
                        Status = "RED",
                        Device_ID = asset.SensorId,
                        SNR = 0,
                        RSSI = 0,
                        X = asset.X,
                        Y = asset.Y
                    };

                    Repository.Instance.InsertMessage(newmsg);
                    asset.Comment = "RED";
                    var summary = new SurveySummaryPage(asset, _survey);
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                    {
                        await navigation.PushAsync(summary);
                        FinishReading();
                        Close?.Invoke(this, null);
                    });
                }
                catch (Exception)
                {

                }

            };
        }

        public void OnDisappearing()
        {
            // Leaving the popup always stores an entry with empty status and zero readings, then
            // stops polling.
            newmsg = new MessageSurvey()
            {
                SurveyId = survey.Id,
                Status = "", 
                Device_ID = _asset.SensorId,
                SNR = 0,
                RSSI = 0,
                X = _asset.X,
                Y = _asset.Y
            };

            Repository.Instance.InsertMessage(newmsg);

            FinishReading();
        }
        private void FinishReading()
        {

            // An empty but non-null list makes the loop condition false, and the count check after
            // the loop then skips the UI update.
            this.messages = new System.Collections.Generic.List<MonitoredLocationMessage>();
            appearing = false;
        }
        private async Task StartReading(SELDALIX.Core.Model.Asset asset)
        {
            var connector = FreshIOC.Container.Resolve<SELDALIX.Core.IBackendConnector>();
            while (this.messages == null && appearing)
            {
                try
                {
                    // The first argument is passed as true. Its meaning is defined by the backend
                    // connector.
                    var messagesResult = await connector.GetDeviceMessages(true, asset.SensorId);
                    messages = messagesResult;

                    // Newest first, so element 0 is the latest arrival.
                    this.messages = messages.OrderByDescending(x => x.Time_Of_Arrival).ToList();
                    // An empty result means nothing has arrived yet, so polling continues.
                    if (this.messages.Count == 0)
                    {
                        this.messages = null;
                        continue;
                    }
                    // A lookup by device id and arrival time. Null means this message has not been
                    // stored yet, so it is new.
                    if (Repository.Instance.GetMessages(messages.FirstOrDefault().Device_ID,
                        messages.FirstOrDefault().Time_Of_Arrival) == null)
                    {
                        var message = messages.FirstOrDefault();
                        newmsg = new MessageSurvey()
                        {
                            SurveyId = survey.Id,
                            Device_ID = message.Device_ID,
                            Time_Of_Arrival = message.Time_Of_Arrival,
                            SNR = decimal.Parse(message.SNR, CultureInfo.InvariantCulture),
                            RSSI = message.RSSI.Value,
                            X = asset.X,
                            Y = asset.Y
                        };

                        Repository.Instance.InsertMessage(newmsg);
                    }
                    else
                        this.messages = null;
                }
                catch (Exception )
                {

                }
            }

            // Reached after a new message is found (non-empty list) or after `FinishReading`
            // (empty list). Only the first case updates the display.
            if (messages != null && messages.Count > 0)
            {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    this.lblRSSI.Text = $"RSSI: {messages[0].RSSI}";
                    this.lblSNR.Text = "SNR: " + messages[0].SNR;

                    frmMonitor.IsVisible = false;
                    frmReceived.IsVisible = true;
                });
            }
        }
    }
}
