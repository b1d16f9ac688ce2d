using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Monitor;
using System;
using Xamarin.Forms;

namespace SELDALIX.UI.Core {
    /// <summary>
    /// Map marker image that carries its location or gateway and whether the location has a
    /// warning.
    /// </summary>
    public class MonitorImage : Image {

        /// <summary>
        /// Corresponding local location
        /// </summary>
        public MonitoredLocation location;

        /// <summary>
        /// Corresponding local gateway
        /// </summary>
        public Gateway gateway;
        public GatewayInArea gatewayinarea;

        /// <summary>
        /// Shows whether the corresponding location has a warning message
        /// </summary>
        public bool isWarning;

        /// <summary>
        /// Make animation for icon image of the warning location
        /// Reference: https://github.com/XamSnippets/XamSnippets/tree/master/502-AnimatingPinsOnZoomChange
        /// </summary>
        public void MakeAnimation() {

            Animation anim = new Animation();

            //Making the icon bigger
            anim.Add(0, 0.5, new Animation(v => this.Scale = v, 1, 4, Easing.Linear));

            //Making the icon disappear gradually
            anim.Add(0, 0.5, new Animation(v => this.Opacity = v, 1, 0, Easing.Linear));

            //Starting animation
            anim.Commit(this, "scale", rate: 10, length: 1000, repeat: () => true);

            //Turnning back
            Device.StartTimer(TimeSpan.FromSeconds(4), () => {
                this.AbortAnimation("scale");
                this.Scale = 1;
                this.Opacity = 1;
                // Returning false makes the timer run once; scale and opacity are restored so the
                // marker is visible again.
                return false;
            });
        }

    }
}
