/*
 * Drives the login screen: the constructor builds and binds the view model, restores the saved
 * store-login choice and wires tap gestures for links, forgotten password and a hidden version
 * display. On appearing, the page makes sure a release version is loaded, shows the backend
 * environment when it is not PROD, and requests the current location. The login button validates
 * both fields, calls the backend connector behind a modal wait page, stores token, user,
 * permissions and installation defaults in the static Configuration, then replaces itself with the
 * main page. All handlers share one tap lock, so a handler does nothing while another holds it.
 */
using System;
using System.Linq;
using System.Net;
using System.Reactive.Subjects;
using System.Reactive.Disposables;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SELDALIX.Core.Util;
using SELDALIX.UI.Core;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Pages;
using Newtonsoft.Json;

namespace SELDALIX.UI
{
	public partial class LoginPage : Renderer.GradientContentPage, ITapLock
	{
		private static readonly string TAG = "LoginPage";

		private LoginPageViewModel vm;

		/// <summary>
		/// Explicit ITapLock state; each handler acquires it before acting and releases it
		/// afterwards, so a tap whose acquire fails is ignored.
		/// </summary>
		TapLock ITapLock.TapLockVar { get; set; }

		public LoginPage()
		{
			Log.Debug(TAG, ".ctor");

			InitializeComponent();
			//Backgroundcolor from code because of gradient
			this.BackgroundColor = (Color)Application.Current.Resources["GarsalixBluePrimary"];


			// The two URLs are assigned before Initialize runs, so initialization sees them.
			vm = new LoginPageViewModel();
			vm.ralsarexImprintUrl = Resx.AppResources.IMPRINT_PAGE;
			vm.ralsarexPrivacyPolicyUrl = Resx.AppResources.PRIVACY_POLICY_PAGE;
			vm.Initialize();

			this.BindingContext = vm;

			vm.PropertyChanged += async (sender, e) =>
			{
				// When the view model raises ShowOutdatedEndpoint as true, a BackendException
				// carrying status 410 is built and passed to the same shared handler that login
				// failures use.
				if (e.PropertyName == nameof(SyncPageViewModel.ShowOutdatedEndpoint) && ((SyncPageViewModel)sender).ShowOutdatedEndpoint)
				{
					await Helpers.BackendExceptionHandler.HandleBackendExceptionAsync(new SELDALIX.Core.BackendException("")
					{
						HTTPStatusCode = 410
					}, this);
				}
			};

			// Xamarin Designer bug - titles not showing in dd at design time unless you let the code compile
			this.Title = Resx.AppResources.LOGINPAGE_TITLE;



			pEnvironmentDebug.IsVisible = false;
			// On Android the environment is forced to PROD, whatever value Configuration held
			// before.
			if (Device.OS == TargetPlatform.Android)
			{
				SELDALIX.Core.Configuration.Environment = "PROD";
			}


			// Both the checkbox image and its label toggle the stored flag, and SetImage persists
			// the new value immediately.
			sStoreLogin.GestureRecognizers.Add(new TapGestureRecognizer()
			{
				Command = new Command(
					() => { SetImage(!SELDALIX.Core.Configuration.IsStoreLogin); }
					),
				NumberOfTapsRequired = 1
			});

			lblStoreLogin.GestureRecognizers.Add(new TapGestureRecognizer()
			{
				Command = new Command(
					() => { SetImage(!SELDALIX.Core.Configuration.IsStoreLogin); }
					),
				NumberOfTapsRequired = 1
			});

			lblImprint.GestureRecognizers.Add(new TapGestureRecognizer()
			{
				Command = new Command(
					async () =>
					{
						Log.Debug(TAG, "Touched imprint");
						if (this.AquireTapLock())
						{
							Device.OpenUri(new Uri("https://www.example/imprint"));
							this.ReleaseTapLock();
						}
					}),
				NumberOfTapsRequired = 1
			});

			lblPrivacyPolicy.GestureRecognizers.Add(new TapGestureRecognizer()
			{
				Command = new Command(
					async () =>
					{
						Log.Debug(TAG, "Touched lblPrivacyPolicy");
						if (this.AquireTapLock())
						{
							Device.OpenUri(new Uri("https://privacy.example"));
							this.ReleaseTapLock();
						}
					}),
				NumberOfTapsRequired = 1
			});

			var c = new TapGestureRecognizer();
			c.Tapped += async (sender, e) =>
			{
				Log.Debug(TAG, "Touched forgot pass");

				if (this.AquireTapLock())
				{
					// The lock stays held until the modal push completes, so repeated taps cannot
					// stack several forgotten-password pages.
					await Navigation.PushModalAsync(new ForgotPasswordPage(), false);
					this.ReleaseTapLock();
				}
			};
			lblForgottenPassword.GestureRecognizers.Add(c);


			btnLogin.Clicked += BtnLogin_Clicked;
			// The username field is prefilled only when the user chose to store the login and a
			// name was saved.
			if (SELDALIX.Core.Configuration.IsStoreLogin)
			{
				enLogin.Text = !string.IsNullOrEmpty(SELDALIX.Core.Configuration.LoggedInUser) ? SELDALIX.Core.Configuration.LoggedInUser : "";
			}
			SetImage(SELDALIX.Core.Configuration.IsStoreLogin);

			// Seven taps on the prompt label reveal the release version loaded by the view model.
			var showVersionTouch = new TapGestureRecognizer { NumberOfTapsRequired = 7 };
			showVersionTouch.Tapped += async (sender, e) =>
			{
				Log.Debug(TAG, "Touched show version");

				if (this.AquireTapLock())
				{
					await DisplayAlert("Version", vm.FF_ReleaseVersion, "OK");
					this.ReleaseTapLock();
				}
			};

			this.lblEnterLogin.GestureRecognizers.Add(showVersionTouch);
		}

		protected async override void OnAppearing()
		{
			base.OnAppearing();

			// initial load of release version
			while (string.IsNullOrEmpty(vm.FF_ReleaseVersion)) {
				vm.Initialize();
			}

			Log.Debug(this, ".OnAppearing");

			if (SELDALIX.Core.Dependencies.Native.Instance.Settings.GetBackendEnvironment() == SELDALIX.Core.Dependencies.BackendEnvironment.PROD)
			{
				lblEnvironmentDebug.IsVisible = false;
			}
			else
			{
				lblEnvironmentDebug.IsVisible = true;
				lblEnvironmentDebug.Text = SELDALIX.Core.Dependencies.Native.Instance.Settings.GetBackendEnvironment().ToString();
			}

			await App.GetCurrentLocation();
		}

		/// <summary>
		/// Writes the flag to Configuration and picks the matching checkbox asset, so the image and
		/// the stored setting always agree.
		/// </summary>
		private void SetImage(bool isCheck)
		{
			SELDALIX.Core.Configuration.IsStoreLogin = isCheck;
			if (isCheck)
			{
				sStoreLogin.Source = OSHelper.AssetNameOnPlatform("checkbox_check");
			}
			else
			{
				sStoreLogin.Source = OSHelper.AssetNameOnPlatform("checkbox");
			}
		}


		async void BtnLogin_Clicked(object sender, EventArgs e)
		{
			if (this.AquireTapLock())
			{
				Log.Debug(TAG, "btnLogin Start");
				lblErrorMessage.Text = "";
				frameError.IsVisible = false;
				// Each validation exit releases the lock itself, because these returns come before
				// the try whose finally would otherwise release it.
				if (string.IsNullOrEmpty(enLogin.Text))
				{
					frameError.IsVisible = true;
					lblErrorMessage.Text = Resx.AppResources.LOGINPAGE_EMPTY_USERNAME_VALIDATION;
					this.ReleaseTapLock();
					return;
				}

				if (string.IsNullOrEmpty(enPass.Text))
				{
					frameError.IsVisible = true;
					lblErrorMessage.Text = Resx.AppResources.LOGINPAGE_EMPTY_PASSWORD_VALIDATION;
					this.ReleaseTapLock();
					return;
				}

				var bcn = FreshMvvm.FreshIOC.Container.Resolve<SELDALIX.Core.IBackendConnector>();
				bcn.vm = vm;

				try
				{
					var pleaseWaitPage = new PleaseWaitPage();
					// The wait page is pushed before the backend call and popped again on success
					// and on the handled-error path.
					await Navigation.PushModalAsync(pleaseWaitPage, false);
					btnLogin.IsEnabled = false;
					var res = await bcn.Login(new SELDALIX.Core.Model.Comm.AuthenticateRequest()
					{
						Login = enLogin.Text,
						Password = enPass.Text
					});

					// A successful response whose metadata affiliation is "manufacturer" is turned
					// into a 401, so it reaches the invalid-credentials message in the catch
					// below.
					if (res.Success && !String.IsNullOrEmpty(res.Token) && res.MetaData != null && res.MetaData.Affiliation == "manufacturer")
					{
						throw new SELDALIX.Core.BackendException("Manufacturer with no access") { HTTPStatusCode = (int)HttpStatusCode.Unauthorized };
					}

					frameError.IsVisible = false;

					Log.Debug(TAG, "Login OK Token: " + (string.IsNullOrEmpty(res.Token) ? "<none>" : "<received>"));
					Log.Debug(TAG, "Login OK Name : " + enLogin.Text);
					Log.Debug(TAG, "Login OK Perm : " + res.Permissions);



					// Compares against the previous user before it is overwritten. If none was
					// stored, null?.Equals yields null, ?? gives false, and the database is
					// reinitialized; switching from userA to userB also resets it, while logging
					// in as userA again keeps it.
					if (!(SELDALIX.Core.Configuration.LoggedInUser?.Equals(enLogin.Text) ?? false))
					{
						SELDALIX.Core.Persistence.Repository.Instance.InitializeDatabase(true);
					}

					SELDALIX.Core.Configuration.Auth_Metadata = JsonConvert.SerializeObject(res.MetaDataLD);
					SELDALIX.Core.Configuration.AuthenticationToken = res.Token;
					SELDALIX.Core.Configuration.LoggedInUser = enLogin.Text;
					SELDALIX.Core.Configuration.Permissions = res.Permissions;

					// Default values for installation process
					SELDALIX.Core.Configuration.FSNDefaultInstallationTrap = "RalsarexSensorSnapTrapMouse";
					SELDALIX.Core.Configuration.DeviceVariantIntervalDev = "10";
					SELDALIX.Core.Configuration.DeviceVariantIntervalProd = "30";
					SELDALIX.Core.Configuration.DeviceVariantRetries = "10";
					// The last installed variant gets a default only when empty, so an earlier
					// choice survives later logins.
					if (String.IsNullOrEmpty(SELDALIX.Core.Configuration.LastInstalledDeviceVariant))
					{
						SELDALIX.Core.Configuration.LastInstalledDeviceVariant = "RalsarexSensorMultiCatch";
					}

					Log.Debug(TAG, "Popping login page");
					await Navigation.PopModalAsync(false);
					await Navigation.PushAsync(new MainPage(), false);
					// Removing this page after pushing MainPage keeps back navigation from
					// returning to the login screen.
					Navigation.RemovePage(this);
				}
				catch (SELDALIX.Core.BackendException bex)
				{
					// If the shared handler reports the exception as handled, the method returns
					// at once; the finally block still re-enables the button and releases the
					// lock.
					if (await Helpers.BackendExceptionHandler.HandleBackendExceptionAsync(bex, this))
					{
						return;
					}

					Log.Debug(TAG, "btnLogin Exception");
					// 423 and 401 map to localized messages; any other status shows the exception
					// text, or a fallback when it is null.
					if (bex.HTTPStatusCode == (int)HttpStatusCode.Locked)
					{
						lblErrorMessage.Text = Resx.AppResources.LOGINPAGE_USER_LOCKED;
					}
					else if (bex.HTTPStatusCode == (int)HttpStatusCode.Unauthorized)
					{
						lblErrorMessage.Text = Resx.AppResources.LOGINPAGE_INVALID_CREDENTIALS;
					}
					else
					{
						lblErrorMessage.Text = bex.Message ?? "Unknown error";
					}

					// Long server messages are cut to their first 200 characters before display.
					if (lblErrorMessage.Text.Length > 200)
					{
						lblErrorMessage.Text = lblErrorMessage.Text.Substring(0, 200);
					}

					await Navigation.PopModalAsync(false);
					frameError.IsVisible = true;
				}
				finally
				{
					btnLogin.IsEnabled = true;
					this.ReleaseTapLock();
				}
			}
		}
	}
}
