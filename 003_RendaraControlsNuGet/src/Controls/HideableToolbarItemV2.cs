namespace Rendara.ControlsNuGet.Controls
{
    /// <summary>
    /// Toolbar item hidden while IsVisible is false, as HideableToolBarItem; the name the views
    /// built in code use.
    /// </summary>
    public class HideableToolbarItemV2 : HideableToolBarItem
    {
    }
}
