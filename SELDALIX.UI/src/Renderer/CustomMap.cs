/*
 * Extends the Maps control with hooks for platform code. It adds a MoveCamera bindable flag and
 * two Action delegates, assigned elsewhere and invoked through UpdatePins and Appearing. OnTap
 * raises a Tapped event that carries the tapped position. Calls made before the delegates are
 * assigned do nothing.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace SELDALIX.UI.Renderer
{
    public class CustomMap : Map
    {

        public static BindableProperty MoveCameraProperty = BindableProperty.Create("MoveCamera", typeof(bool), typeof(CustomMap), false);

        public bool MoveCamera
        {
            get { return (bool)GetValue(MoveCameraProperty); }
            set{ SetValue(MoveCameraProperty, value);}
        }

        public event EventHandler<MapTapEventArgs> Tapped;

        /// <summary>
        /// Left null until assigned; UpdatePins and Appearing check for null, so calls made before
        /// then are ignored.
        /// </summary>
        public Action<bool> UpdatePinsAction;
        public Action AppearingAction;

        public void UpdatePins(bool movecamera)
        {
            if (this.UpdatePinsAction!=null) this.UpdatePinsAction(movecamera);
        }

        public void Appearing()
        {
            if (this.AppearingAction != null) this.AppearingAction();
        }

        public CustomMap()
        {
        }

        public CustomMap(MapSpan region)
            : base(region)
        {
        }


        public void OnTap(Position coordinate)
        {
            // Wraps the coordinate in MapTapEventArgs for the overridable OnTap.
            OnTap(new MapTapEventArgs {Position = coordinate });
        }

        protected virtual void OnTap(MapTapEventArgs e)
        {
            // Copied to a local so that a handler removed between the check and the call cannot
            // cause a null invocation.
            var handler = Tapped;
            if (handler != null) handler(this, e);
        }
    }

}
