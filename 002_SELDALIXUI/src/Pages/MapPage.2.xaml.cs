using SELDALIX.UI.Renderer;
using Xamarin.Forms.Maps;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Newtonsoft.Json;
using SELDALIX.Core.Model;
using SELDALIX.UI.Util;
using SELDALIX.Core;
using SELDALIX.Core.ViewModel.Pages;
using SELDALIX.Core.Connect;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Service.Monitor;
using SELDALIX.Core.Util;
using SELDALIX.Core.Message.Request;
using SELDALIX.Core.ViewModel;
using SELDALIX.UI.Fresh;
using FreshMvvm;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using SELDALIX.UI.ExtendedRenderer;
using SELDALIX.Core.Message;
using System.Runtime.CompilerServices;
using SELDALIX.Core.Message.Event;
using Plugin.XSnack;
using SELDALIX.UI.Resx;

namespace SELDALIX.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [XamlFilePath("Pages/MapPage.xaml")]
    public partial class MapPage : GradientContentPage
    {
        /// <summary>
        /// Tag passed to the log calls so entries from this page can be told apart; the page's
        /// remaining members are defined alongside its XAML.
        /// </summary>
        private static readonly string TAG = "MapPage";
    }
}
