// Stand-in for Plugin.XSnack: the snackbar message is written to the console.
using System;

namespace Plugin.XSnack
{
    public static class CrossXSnack
    {
        public static XSnackImplementation Current { get; } = new XSnackImplementation();
    }

    public class XSnackImplementation
    {
        public void ShowMessage(string message, int duration = 3) => Console.WriteLine("snackbar (" + duration + " s): " + message);
    }
}
