/*
 * Supplies the partial MapPage class with one static TAG string holding the page name, shared by
 * every other partial declaration of MapPage as a member of the same class.
 */
using SELDALIX.UI.Renderer;
using Xamarin.Forms.Maps;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Newtonsoft.Json;
using SELDALIX.Core.Model;
using SELDALIX.Core;
using SELDALIX.Core.Model.Monitor;
using SELDALIX.Core.Util;
using SELDALIX.Core.ViewModel;
using FreshMvvm;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using System.Runtime.CompilerServices;
using Plugin.XSnack;
using SELDALIX.UI.Resx;

namespace SELDALIX.UI.Pages
{
    public partial class MapPage : GradientContentPage
    {
        private static readonly string TAG = "MapPage";
    }
}
