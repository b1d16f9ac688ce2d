/*
 * Works out square button sizes from the device's shorter screen side less a fixed padding, so the
 * buttons fit in either orientation.
 */
using System;
using Xamarin.Forms;

namespace SELDALIX.UI
{
    internal class PageStyle
    {
        public static int PAGE_PADDING = 40;
        public static double ImageButtonSize
        {
            get
            {
                // For a 400 by 800 screen, half the shorter side is 200 and minus 40 gives 160,
                // while the large size gives 360.
                return Math.Min(SELDALIX.Core.Dependencies.Native.Instance.DeviceInfo.ScreenWidth, SELDALIX.Core.Dependencies.Native.Instance.DeviceInfo.ScreenHeight) / 2 - PAGE_PADDING;
            }
        }

        public static double LargeImageButtonSize
        {
            get
            {
                return Math.Min(SELDALIX.Core.Dependencies.Native.Instance.DeviceInfo.ScreenWidth, SELDALIX.Core.Dependencies.Native.Instance.DeviceInfo.ScreenHeight) - PAGE_PADDING;
            }
        }
    }
}
