/*
 * Map pin with three extra settable boolean flags, all false until set.
 */
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace SELDALIX.UI.Renderer
{
    public class CustomPin : Pin
    {

        public bool isGateway { get; set;}
        public bool CurrentPosition {get;set;}
        public bool isSelected {get;set;}
    }


}
