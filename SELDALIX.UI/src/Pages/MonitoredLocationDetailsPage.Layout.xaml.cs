/*
 * Builds the page's visual tree in code: syncing, error and result panels plus a message list,
 * each shown or hidden by bindings to view-model flags, stacked inside an absolute layout wrapped
 * by a popup layout. Page resources are registered first because later style and template lookups
 * read them.
 */
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Reactive.Linq;
using SELDALIX.UI.Renderer;
using System.Reactive.Subjects;
using Xamarin.Essentials;
using System.Reactive.Disposables;
using SELDALIX.UI.Core;

namespace SELDALIX.UI.Pages
{
    public partial class MonitoredLocationDetailsPage : ContentPage, ITapLock
    {
        private PopupLayout popMessage;
        private AbsoluteLayout alRoot;
        private StackLayout slRootContent;
        private ContentView cvSyncing;
        private Frame frameError;
        private Label lblErrorMessage;
        private ContentView cvSyncResult;
        private ListView listView;

        private void InitializeComponent()
        {
            var syncIconStyle = new Style(typeof(Image));
            syncIconStyle.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = 80d });
            syncIconStyle.Setters.Add(new Setter { Property = Image.AspectProperty, Value = Aspect.AspectFit });
            syncIconStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center });
            syncIconStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Center });

            var normalTemplate = new DataTemplate(LoadNormalTemplate);
            var actionsTemplate = new DataTemplate(LoadActionsTemplate);

            Resources = new ResourceDictionary();
            Resources.Add("SyncIconStyle", syncIconStyle);
            Resources.Add("NormalTextColor", Color.Yellow);
            Resources.Add("normalTemplate", normalTemplate);
            Resources.Add("actionsTemplate", actionsTemplate);
            Resources.Add("MonitoredLocationDetailsTemplateSelector", new MonitoredLocationDetailsTemplateSelector
            {
                NormalTemplate = normalTemplate,
                ActionsTemplate = actionsTemplate
            });

            Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SetUseSafeArea(this, true);

            // Syncing panel
            var syncingHeader = new StackLayout { Orientation = StackOrientation.Vertical };
            var syncingBreadCrumb = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Style = (Style)GetStaticResource("Label_Items_Header")
            };
            syncingBreadCrumb.SetBinding(Label.TextProperty, "BreadCrumb");
            syncingHeader.Children.Add(syncingBreadCrumb);

            var logoImage = new Image
            {
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Center,
                Source = (ImageSource)GetStaticResource("garsalix_logo"),
                HeightRequest = 60d
            };
            var appNameLabel = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Text = Translate("LOGINPAGE_NAME"),
                TextColor = (Color)GetStaticResource("SELDALIXWhite")
            };
            var logoLayout = new StackLayout { Margin = new Thickness(0, 60, 0, 5), Spacing = 8 };
            logoLayout.Children.Add(logoImage);
            logoLayout.Children.Add(new ContentView());
            logoLayout.Children.Add(appNameLabel);

            var centerLayout = new StackLayout { Spacing = 8, VerticalOptions = LayoutOptions.CenterAndExpand };
            centerLayout.Children.Add(logoLayout);
            centerLayout.Children.Add(new ContentView { Margin = new Thickness(0) });

            var progressLayout = new StackLayout
            {
                Margin = new Thickness(8, 8, 8, 20),
                HorizontalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Horizontal,
                Spacing = 8,
                VerticalOptions = LayoutOptions.End
            };
            progressLayout.Children.Add(new ActivityIndicator
            {
                IsEnabled = true,
                IsRunning = true,
                IsVisible = true,
                Color = (Color)GetStaticResource("SELDALIXHalfTransparentWhite")
            });
            progressLayout.Children.Add(new Label
            {
                Text = Translate("SYNCPAGE_SYNCHRONIZING"),
                TextColor = (Color)GetStaticResource("SELDALIXHalfTransparentWhite"),
                VerticalTextAlignment = TextAlignment.Center
            });

            var syncingContent = new StackLayout();
            syncingContent.Children.Add(syncingHeader);
            syncingContent.Children.Add(centerLayout);
            syncingContent.Children.Add(progressLayout);

            cvSyncing = new ContentView
            {
                Margin = new Thickness(0),
                VerticalOptions = LayoutOptions.FillAndExpand,
                Content = new Frame
                {
                    BackgroundColor = (Color)GetStaticResource("GarsalixBluePrimary"),
                    Content = syncingContent
                }
            };
            cvSyncing.SetBinding(VisualElement.IsVisibleProperty, "ShowSyncing");

            // Sync error panel
            var errorContent = new StackLayout { Orientation = StackOrientation.Vertical };
            var errorBreadCrumb = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Style = (Style)GetStaticResource("Label_Items_Header")
            };
            errorBreadCrumb.SetBinding(Label.TextProperty, "BreadCrumb");
            errorContent.Children.Add(errorBreadCrumb);

            var errorStatusLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Orientation = StackOrientation.Horizontal
            };
            errorStatusLayout.Children.Add(new Label
            {
                Style = (Style)GetStaticResource("Label_Header"),
                Text = Translate("MONITORED_LOCATION_STATUS"),
                VerticalOptions = LayoutOptions.Center
            });
            var errorStatusImage = new Image { Aspect = Aspect.AspectFit, HeightRequest = 30d };
            errorStatusImage.SetBinding(Image.SourceProperty, new Binding("MonitoredLocation", BindingMode.OneWay,
                (IValueConverter)GetStaticResource("monitoredLocationsToActiveStatusConverter")));
            errorStatusImage.VerticalOptions = LayoutOptions.Center;
            errorStatusLayout.Children.Add(errorStatusImage);
            errorContent.Children.Add(errorStatusLayout);

            var errorStatusName = new Label { Style = (Style)GetStaticResource("Label_List_Item_White") };
            errorStatusName.SetBinding(Label.TextProperty, new Binding("MonitoredLocationDetails",
                converter: (IValueConverter)GetStaticResource("monitoredLocationStatusToNameConverter")));
            errorContent.Children.Add(errorStatusName);

            lblErrorMessage = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Text = "",
                TextColor = Color.Black,
                HorizontalTextAlignment = TextAlignment.Center
            };
            frameError = new Frame
            {
                BackgroundColor = (Color)GetStaticResource("SELDALIXYellow"),
                HasShadow = false,
                Content = lblErrorMessage
            };
            errorContent.Children.Add(frameError);

            var errorPanel = new GradientFrame2 { Content = errorContent };
            errorPanel.SetBinding(VisualElement.IsVisibleProperty, "ShowSyncResultError");

            // Sync result panel
            var resultContent = new StackLayout { Orientation = StackOrientation.Vertical };
            var resultBreadCrumb = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Style = (Style)GetStaticResource("Label_Items_Header")
            };
            resultBreadCrumb.SetBinding(Label.TextProperty, "BreadCrumb");
            resultContent.Children.Add(resultBreadCrumb);

            var resultStatusLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Orientation = StackOrientation.Horizontal
            };
            resultStatusLayout.Children.Add(new Label
            {
                Style = (Style)GetStaticResource("Label_Header"),
                Text = Translate("MONITORED_LOCATION_STATUS"),
                VerticalOptions = LayoutOptions.Center
            });
            var resultStatusImage = new Image { Aspect = Aspect.AspectFit, HeightRequest = 30d };
            resultStatusImage.SetBinding(Image.SourceProperty, new Binding("MonitoredLocation", BindingMode.OneWay,
                (IValueConverter)GetStaticResource("monitoredLocationsToActiveStatusConverter")));
            resultStatusImage.VerticalOptions = LayoutOptions.Center;
            resultStatusLayout.Children.Add(resultStatusImage);
            resultContent.Children.Add(resultStatusLayout);

            var detailsLayout = new StackLayout
            {
                Padding = new Thickness(0),
                Spacing = 0,
                Orientation = StackOrientation.Vertical
            };
            var typeLabel = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Style = (Style)GetStaticResource("Label_List_Item_White")
            };
            typeLabel.SetBinding(Label.TextProperty, new Binding("MonitoredLocationDetails", BindingMode.OneWay,
                (IValueConverter)GetStaticResource("monitoredLocationStatusToNameConverter"), "T"));
            detailsLayout.Children.Add(typeLabel);

            var lastServiceLabel = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Style = (Style)GetStaticResource("Label_List_Item_White")
            };
            lastServiceLabel.SetBinding(Label.TextProperty, "LastServiceDate");
            detailsLayout.Children.Add(lastServiceLabel);

            var warningLabel = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Style = (Style)GetStaticResource("Label_List_Item_White")
            };
            warningLabel.SetBinding(Label.TextProperty, new Binding("MonitoredLocationDetails", BindingMode.OneWay,
                (IValueConverter)GetStaticResource("monitoredLocationStatusToNameConverter"), "W"));
            detailsLayout.Children.Add(warningLabel);
            resultContent.Children.Add(detailsLayout);

            var messagesHeader = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Horizontal
            };
            messagesHeader.Children.Add(new Label
            {
                Style = (Style)GetStaticResource("Label_Header"),
                VerticalOptions = LayoutOptions.Center,
                Text = Translate("MONITORED_LOCATION_RECENT_MESSAGES")
            });
            var emptyListLabel = new Label { VerticalOptions = LayoutOptions.Center };
            emptyListLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowEmptySyncResult");
            emptyListLabel.Style = (Style)GetStaticResource("Label_Header");
            emptyListLabel.Text = Translate("MONITORED_LOCATION_EMPTY_LIST");
            messagesHeader.Children.Add(emptyListLabel);
            resultContent.Children.Add(messagesHeader);

            var resultPanel = new GradientFrame2 { Content = resultContent };
            resultPanel.SetBinding(VisualElement.IsVisibleProperty, "ShowSyncResult");

            // Messages list
            listView = new ListView
            {
                Margin = new Thickness(8, 0, 8, 0),
                BackgroundColor = Color.Transparent,
                HasUnevenRows = true,
                ItemTemplate = (DataTemplate)GetStaticResource("MonitoredLocationDetailsTemplateSelector"),
                IsPullToRefreshEnabled = false
            };
            listView.SetBinding(ListView.IsRefreshingProperty, new Binding("IsBusy", BindingMode.OneWay));
            listView.SetBinding(ListView.ItemsSourceProperty, "Messages");
            listView.SeparatorVisibility = SeparatorVisibility.Default;

            cvSyncResult = new ContentView
            {
                Margin = new Thickness(0),
                Style = (Style)GetStaticResource("StackBackgroundWhite")
            };
            cvSyncResult.SetBinding(VisualElement.IsVisibleProperty, "ShowSyncResult");
            cvSyncResult.VerticalOptions = LayoutOptions.FillAndExpand;
            cvSyncResult.Content = listView;

            slRootContent = new StackLayout();
            AbsoluteLayout.SetLayoutBounds(slRootContent, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(slRootContent, AbsoluteLayoutFlags.All);
            slRootContent.Children.Add(cvSyncing);
            slRootContent.Children.Add(errorPanel);
            slRootContent.Children.Add(resultPanel);
            slRootContent.Children.Add(cvSyncResult);

            alRoot = new AbsoluteLayout();
            alRoot.Children.Add(slRootContent);

            popMessage = new PopupLayout();
            popMessage.SetValue(PopupLayout.ContentProperty, alRoot);

            Content = popMessage;
        }

        /// <summary>
        /// Checks the page's own resources before falling back to the application's dictionary.
        /// </summary>
        private object GetStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }

        private static string Translate(string key)
        {
            return (string)((IMarkupExtension)new TranslateExtension { Text = key }).ProvideValue(null);
        }
    }
}
