/*
 * Chooses whether a popup appears at the top or the bottom.
 */
namespace SELDALIX.UI.Renderer
{
    public enum PopupLocation : int
    {
        Top = 0,
        Bottom = 1
    }
}
