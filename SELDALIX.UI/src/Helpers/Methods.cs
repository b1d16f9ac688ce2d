/*
 * Static helpers that remove a page from a Xamarin.Forms navigation stack, picked either by page
 * type or as the page just below the top.
 */
using System;
using System.Linq;
using SELDALIX.Core.Util;
using Xamarin.Forms;

namespace SELDALIX.UI.Helpers
{
    public class Methods
    {
        private static readonly string TAG = "Methods";
        
        public static void RemovePage(Type Title, INavigation navigation)
        {
            // Only the first match from the bottom is removed, and the runtime type must equal
            // Title exactly, so subclasses don't match; with no match nothing happens.
            Page p = navigation.NavigationStack.FirstOrDefault((Page arg) => arg.GetType() == Title);
            if (p != null)
            {
                 navigation.RemovePage(p);
                 Log.Debug(TAG, "RemovePage " + p.GetType().ToString() + " Done");
            } 
        }

        public static void RemovePageBefore(INavigation navigation)
        {
            // Targets the page second from the top, so the stack needs at least two pages or the
            // index is out of range.
            Log.Debug(TAG, "RemovePageBefore " + navigation.NavigationStack[navigation.NavigationStack.Count - 2]);
            navigation.RemovePage(navigation.NavigationStack[navigation.NavigationStack.Count - 2]);
            Log.Debug(TAG, "RemovePageBefore Done");
        }
    }
}
