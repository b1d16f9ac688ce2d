using SELDALIX.Core.Util;
using SELDALIX.UI.Core;
using SELDALIX.UI.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI
{
    /// <summary>
    /// Shown modally from the login page: the user types the e-mail address a temporary password
    /// should go to. The app has no backend call for this request (only its ForgotPasswordRequest
    /// and ForgotPasswordResult models), so a valid address closes the page without sending.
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
                lblErrorMessage.IsVisible = !Validation.EmailIsValid(enEmail.Text ?? "");
                if (!lblErrorMessage.IsVisible && this.AquireTapLock())
                {
                    await Navigation.PopModalAsync();
                    this.ReleaseTapLock();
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
