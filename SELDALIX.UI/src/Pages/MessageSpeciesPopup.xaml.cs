/*
 * Shows a popup for recording how many of each species a trap message caught. FillData loads the
 * species list from the backend, adds an "Other" row, copies in any counts already stored on the
 * message, and builds a grid with a name and a numeric quantity entry for each species. Each
 * quantity edit goes through Entry_TextChanged, which caps the value (1 on snap traps, 100
 * otherwise), keeps snap traps to one non-zero species and updates the save caption. Save sends
 * the counts to the backend, marks the message a false positive when every count is zero, then
 * raises Update; Cancel or a load error raises Close.
 */
using SELDALIX.Core;
using SELDALIX.Core.Dependencies;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Persistence;
using SELDALIX.Core.ViewModel;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.ObjectModel;
using SELDALIX.Core.Model;
using System.Linq;
using System.Windows.Input;
using System.Text.RegularExpressions;
using LaunchDarkly.Sdk.Client;
using System.Collections.Generic;

namespace SELDALIX.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MessageSpeciesPopup : ContentView
    {
        /// <summary>
        /// Grid rows match this list by index, and the "Other" row is always last, which the name
        /// entry relies on when it binds to index Count - 1.
        /// </summary>
        ObservableCollection<Specie> species;

        public event EventHandler<EventArgs> Close;
        public event EventHandler<EventArgs> Update;
        LdClient ldClient;
        Button btnSave;
        /// <summary>
        /// Set in FillData from the device's trap type and read by Entry_TextChanged to choose the
        /// quantity cap.
        /// </summary>
        bool isSnapTrap = false;

        public MessageSpeciesPopup(action action, MonitoredLocationDetailsPageMessageItemViewModel item)
        {
            InitializeComponent();
            ldClient = Native.Instance.FeatureFlagsConnector.ldClient;
            this.lblTitle.Text = action.label;
            // The returned task is not awaited, so the constructor returns before the species
            // arrive; failures are handled inside FillData's own catch.
            FillData(item);
        }

        private async Task FillData(MonitoredLocationDetailsPageMessageItemViewModel item)
        {
            try
            {
                var bc = new BackendConnector();
                var lst = await bc.GetSpecies();
                species = new ObservableCollection<Specie>(lst);
                // Appended after the backend list so it is always the last row.
                species.Add(new Specie
                {
                    name = "Other",
                    label = "Other",
                    quantity = 0
                });
                loader.IsVisible = false;
                loader.IsRunning = false;
                if (item.Message.speciesQuantity != null)
                {
                    // Stored counts are matched by species name; a key with no matching species is
                    // dropped.
                    foreach (KeyValuePair<string, int> kvp in item.Message.speciesQuantity.speciesQty)
                    {
                        var specie = species.Where(x => x.name == kvp.Key).FirstOrDefault();
                        if (specie != null)
                        {
                            specie.quantity = kvp.Value;
                        }
                    }

                    // Every entry in otherQty lands on the single Other row, so with several
                    // entries the last one enumerated wins and its key replaces the row's name;
                    // the lookup uses the label, which stays "Other", so later entries still find
                    // the row.
                    foreach (KeyValuePair<string, int> kvp in item.Message.speciesQuantity.otherQty)
                    {
                        var specie = species.Where(x => x.label.ToLower() == "other").FirstOrDefault();
                        if (specie != null)
                        {
                            specie.quantity = kvp.Value;
                            specie.name = kvp.Key;
                        }
                    }
                }

                int row = 0;

                Entry otherName = new Entry
                {
                    AutomationId = "Other",
                    Placeholder = "Other",
                    BackgroundColor = Color.White
                };
                // Writes the typed name onto the Other species; the two-way binding below targets
                // the same property.
                otherName.TextChanged += (s, ea) =>
                 {
                     var specie = (s as Entry).BindingContext as Specie;
                     specie.name = ea.NewTextValue;
                 };
                otherName.BindingContext = species[species.Count - 1];
                otherName.SetBinding(Entry.TextProperty, new Binding("name", BindingMode.TwoWay));

                btnSave = new Button
                {
                    Text = "Save",
                    IsEnabled = false,
                    Style = Application.Current.Resources["Button_Default"] as Style,
                    Command = new Command(async () =>
                    {
                        // A modal wait page covers the two backend calls and is popped without
                        // animation afterwards.
                        var wait = new PleaseWaitPage();
                        await Navigation.PushModalAsync(wait);
                        await bc.UpdateSpeciesQuantities(new System.Collections.Generic.List<Specie>(species), item);
                        // A zero total means nothing was caught, matching the "Mark as Trap Empty"
                        // caption, so the message is also marked a false positive.
                        if (species.Sum(x => x.quantity) == 0)
                        {
                            await bc.MarkAsFalsePositive(item.Device_ID, item.Time_Of_Arrival_Str, true, item.MonitoredLocationId);
                        }
                        await Navigation.PopModalAsync(false);
                        if (Update != null)
                        {
                            Update(this, null);
                        }
                    })
                };
                // The caption tells the user which action Save will take, judged from the
                // prefilled counts.
                if (species.Sum(x => x.quantity) > 0)
                {
                    btnSave.Text = "Save";
                }
                else
                {
                    btnSave.Text = "Mark as Trap Empty";
                }

                var device = Repository.Instance.GetDeviceAssetType(item.Message.DeviceVariant);
                // Case-insensitive match on the two snap-trap types, which later limit each
                // quantity to 1.
                if (device.TrapType.ToLower() == "snaptrapmouse" || device.TrapType.ToLower() == "snaptraprat")
                {
                    isSnapTrap = true;
                }
                else
                {
                    isSnapTrap = false;
                }

                // After the loop row equals species.Count, so the buttons land at Count + 1; with
                // 5 species, rows 0–4 hold species and the buttons sit in row 6.
                for (row = 0; row < species.Count; row++)
                {
                    if (species[row].label.ToLower() == "other")
                    {
                        grdList.Children.Add(otherName, 0, row);
                    }
                    else
                    {
                        grdList.Children.Add(new Label { Text = species[row].label }, 0, row);
                    }

                    Entry entry = new Entry
                    {
                        Keyboard = Keyboard.Numeric
                    };

                    entry.BindingContext = species[row];
                    entry.SetBinding(Entry.TextProperty, new Binding("quantity", BindingMode.TwoWay));
                    // Attached after SetBinding, so the prefilled value shown by the binding skips
                    // the filter.
                    entry.TextChanged += Entry_TextChanged;

                    grdList.Children.Add(entry, 1, row);
                }

                grdList.Children.Add(new Button
                {
                    Text = "Cancel",
                    Style = Application.Current.Resources["Button_Inverse"] as Style,
                    Command = new Command(() =>
                    {
                        if (Close != null)
                        {
                            Close(this, null);
                        }
                    })
                }, 0, row + 1);

                grdList.Children.Add(btnSave, 1, row + 1);
            }
            catch (Exception ex)
            {
                loader.IsVisible = false;
                loader.IsRunning = false;
                await Application.Current.MainPage.DisplayAlert("Error", ex.Message, "OK");
                if (Close != null)
                {
                    Close(this, null);
                }
            }
        }

        /// <summary>
        /// Cleans up each quantity edit: computes a capped count, stores it on the bound species,
        /// writes it back into the entry and refreshes the save caption.
        /// </summary>
        private void Entry_TextChanged(object s, TextChangedEventArgs ea)
        {
            int max = isSnapTrap ? 1 : 100;
            var tb = (Entry)s;
            var specie = (tb as Entry).BindingContext as Specie;

            // Text that is not all digits (a minus sign, decimal point or letter) falls back:
            // empty text gives 0, anything else restores the previous value, so typing "12a" after
            // "12" keeps 12.
            if (!Regex.Match(ea.NewTextValue, @"^[0-9]+$", RegexOptions.IgnoreCase).Success)
            {
                int currentVal = 0;
                if (string.IsNullOrEmpty(ea.NewTextValue))
                {
                    currentVal = 0;
                }
                else
                {
                    if (!string.IsNullOrEmpty(ea.OldTextValue))
                    {
                        int.TryParse(ea.OldTextValue, out currentVal);
                    }
                }
                specie.quantity = currentVal > max ? max : currentVal;
            }
            else
            {
                int val = 0;
                if (!string.IsNullOrEmpty(ea.NewTextValue))
                {
                    // TryParse leaves val at 0 on overflow, so "99999999999" becomes 0.
                    int.TryParse(ea.NewTextValue, out val);
                };
                // Values over the cap are clamped: 150 on a standard trap stores 100, 3 on a snap
                // trap stores 1.
                specie.quantity = val > max ? max : val;

                if (isSnapTrap)
                {
                    // A snap trap may hold only one species, so the first other quantity entry not
                    // showing "0" is reset; the Other name entry is skipped by its AutomationId,
                    // and the handler is detached so the reset does not re-enter this method.
                    var zeroed = grdList.Children.Where(x => x is Entry && (Entry)x != tb && (x as Entry).AutomationId != "Other" && (x as Entry).Text != "0").FirstOrDefault();
                    if (zeroed != null)
                    {
                        (zeroed as Entry).TextChanged -= Entry_TextChanged;
                        (zeroed as Entry).Text = "0";
                        (zeroed as Entry).TextChanged += Entry_TextChanged;
                    }
                }
            }

            // Writing the clamped text raises TextChanged once more with digits only; "150"
            // becomes "100", the rerun sets "100" again and, with no change, stops.
            tb.Text = specie.quantity.ToString();
            if (species.Sum(x => x.quantity) > 0)
            {
                btnSave.Text = "Save";
            }
            else
            {
                btnSave.Text = "Mark as Trap Empty";
            }
        }
    }
}
