/*
 * Collects the fields for a new customer area and sends them to the backend. The type picker is
 * filled from the view model's AreaType keys, and the chosen key is written back as the area type.
 * Every text or picker change calls EnableAddArea so the view model can re-evaluate the create
 * button. The address fields also toggle a required marker on their placeholders through the
 * shared isRequired flag.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SELDALIX.UI.Resx;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Core;
using System.Runtime.CompilerServices;
using SELDALIX.Core;
using SELDALIX.UI.Helpers;
using SELDALIX.Core.Util;

namespace SELDALIX.UI.Pages
{
    public partial class AddNewAreaPage : BasePage, ITapLock
    {
        static readonly string TAG = "AddNewAreaPage";
        AddNewAreaViewModel vm;
        /// <summary>
        /// True while the address placeholders carry no required marker; TxtChanged flips it so the
        /// " *" suffix is appended only once.
        /// </summary>
        bool isRequired = true;
        public AddNewAreaPage(string parentId, string breadCrumb)
        {
            Log.Debug(TAG, ".ctor");
            InitializeComponent();
            vm = new AddNewAreaViewModel(parentId);
            BindingContext = vm;            
            vm.BreadCrumb = breadCrumb;      
            foreach (var item in vm.NewArea.AreaType.Keys)
            {
                pType.Items.Add(item);
            }

            pType.SelectedIndexChanged += (s, e) =>
            {
                vm.NewArea.Type = pType.Items[pType.SelectedIndex];
                vm.EnableAddArea();
            };
            btnCreateNewArea.Clicked += async (s, e) =>
            {
                if (this.AquireTapLock())
                {
                    var bcn = new BackendConnector();
                    var g = new PleaseWaitPage();

                    // The same floor plan image is addressed differently per platform: a bare file
                    // name on Android, a path with an Images/ prefix elsewhere.
                    string fileName = Device.OS == TargetPlatform.Android ? "floorplan.png" : "Images/floorplan.png";
                    await Navigation.PushModalAsync(g);
                    var response = await bcn.CreateCustomerArea(vm.NewArea, fileName);
                    // The wait page is removed before the result is checked, so it closes on both
                    // success and failure.
                    await Navigation.PopModalAsync(false);
                    // Item1 reports success and Item2 carries optional error text. On failure the
                    // page stays open and shows the base error text, then a newline and the
                    // backend detail when there is one.
                    if (response.Item1)
                    {
                        lblErrorMessage.Text = String.Empty;
                        await Navigation.PopAsync(false);
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(response.Item2))
                        {
                            lblErrorMessage.Text = AppResources.ADDNEWAREAPAGE_ERROR + Environment.NewLine + response.Item2;
                        }
                        else
                        {
                            lblErrorMessage.Text = AppResources.ADDNEWAREAPAGE_ERROR;
                        }
                    }
                    this.ReleaseTapLock();
                }
            };

            // Name and zip code only re-check the button; the other address fields also drive the
            // required markers.
            enName.TextChanged += TxtChangedMain;
            enZipCode.TextChanged += TxtChangedMain;
            enState.TextChanged += TxtChanged;
            enCountry.TextChanged += TxtChanged;
            enAdress2.TextChanged += TxtChanged;
            enAdress1.TextChanged += TxtChanged;
            enCity.TextChanged += TxtChanged;
        }

        void TxtChanged(object sender, TextChangedEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.NewTextValue) && isRequired)
            {
                enZipCode.Placeholder = enZipCode.Placeholder + " *";
                enState.Placeholder = enState.Placeholder + " *";
                enCountry.Placeholder = enCountry.Placeholder + " *";
                enAdress1.Placeholder = enAdress1.Placeholder + " *";
                enCity.Placeholder = enCity.Placeholder + " *";
                isRequired = false;
            }
            else if (!isRequired && string.IsNullOrEmpty(enZipCode.Text) && string.IsNullOrEmpty(enState.Text) && string.IsNullOrEmpty(enCountry.Text) && string.IsNullOrEmpty(enAdress1.Text) && string.IsNullOrEmpty(enCity.Text) && string.IsNullOrEmpty(enAdress2.Text))
            {
                enZipCode.Placeholder = AppResources.ADDNEWAREAPAGE_ZIPCODE_PLACEHOLDER;
                enState.Placeholder = AppResources.ADDNEWAREAPAGE_STATE_PLACEHOLDER;
                enCountry.Placeholder = AppResources.ADDNEWAREAPAGE_COUNTRY_PLACEHOLDER;
                enAdress1.Placeholder = AppResources.ADDNEWAREAPAGE_ADRESS1_PLACEHOLDER;
                enCity.Placeholder = AppResources.ADDNEWAREAPAGE_CITY_PLACEHOLDER;
                isRequired = true;
            }
            vm.EnableAddArea();
        }

        void TxtChangedMain(object sender, TextChangedEventArgs e)
        {
            vm.EnableAddArea();
        }

            TapLock ITapLock.TapLockVar { get; set; }

        

    }

}
