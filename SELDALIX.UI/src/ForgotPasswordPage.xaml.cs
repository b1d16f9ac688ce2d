using SELDALIX.Core.Util;
using SELDALIX.UI.Core;
using SELDALIX.UI.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI
{
    /// <summary>
    /// Shown modally from the login page: the user types the e-mail address a temporary password
    /// should go to. A valid address is sent to user management; the page closes once the request
    /// is taken, and shows the backend's error otherwise.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForgotPasswordPage : ContentPage, ITapLock
    {
        static readonly string TAG = "ForgotPasswordPage";

        TapLock ITapLock.TapLockVar { get; set; }

        public ForgotPasswordPage()
        {
            Log.Debug(TAG, ".ctor");
            InitializeComponent();

            btnSubmit.Clicked += async (sender, args) =>
            {
                // An address that fails the syntax check keeps the page open with the error shown.
                lblErrorMessage.Text = Resx.AppResources.FORGOTPASSWORDPAGE_EMAIL_ERROR;
                lblErrorMessage.IsVisible = !Validation.EmailIsValid(enEmail.Text ?? "");
                if (!lblErrorMessage.IsVisible && this.AquireTapLock())
                {
                    try
                    {
                        var bcn = FreshMvvm.FreshIOC.Container.Resolve<SELDALIX.Core.IBackendConnector>();
                        var res = await bcn.ForgotPassword(new SELDALIX.Core.Model.Comm.ForgotPasswordRequest { Email = enEmail.Text });
                        if (res.Success)
                        {
                            await DisplayAlert(Resx.AppResources.FORGOTPASSWORDPAGE_EMAIL_OK_TITLE, Resx.AppResources.FORGOTPASSWORDPAGE_EMAIL_OK_TXT, "OK");
                            await Navigation.PopModalAsync();
                        }
                        else
                        {
                            lblErrorMessage.IsVisible = true;
                        }
                    }
                    catch (SELDALIX.Core.BackendException bex)
                    {
                        // As on the login page, the backend's message is cut to 200 characters.
                        var message = bex.Message ?? "Unknown error";
                        lblErrorMessage.Text = message.Length > 200 ? message.Substring(0, 200) : message;
                        lblErrorMessage.IsVisible = true;
                    }
                    finally
                    {
                        this.ReleaseTapLock();
                    }
                }
            };

            btnCancel.Clicked += async (sender, args) =>
            {
                if (this.AquireTapLock())
                {
                    await Navigation.PopModalAsync();
                    this.ReleaseTapLock();
                }
            };
        }
    }
}
