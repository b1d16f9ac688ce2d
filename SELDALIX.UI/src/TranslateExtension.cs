/*
 * XAML markup extension that turns a resource key into text in the device culture, which is read
 * once when the extension is created. A null key gives an empty string, and a key with no entry
 * gives the key back. Any lookup failure also returns the key, so a missing translation shows the
 * raw key instead of breaking page load.
 */
using SELDALIX.Core.Dependencies;
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELDALIX.UI
{
    /// <summary>
    /// Lets XAML give the key without naming Text, as in {Translate SOME_KEY}.
    /// </summary>
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {
        private readonly CultureInfo ci;
        private const string ResourceId = "SELDALIX.UI.Resx.AppResources";

        public TranslateExtension()
        {
            ci = DependencyService.Get<ILocalize>().GetCurrentCultureInfo();
        }

        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            try
            {
                if (Text == null)
                {
                    return "";
                }

                var resourceManager = new ResourceManager(ResourceId, typeof(TranslateExtension).GetTypeInfo().Assembly);

                string translation = resourceManager.GetString(Text, ci);
                if (translation == null)
                {
                    translation = Text;
                }

                return translation;
            }
            catch (Exception)
            {
                return Text;
            }
        }
    }
}
