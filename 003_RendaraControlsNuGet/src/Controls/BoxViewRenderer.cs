using Xamarin.Forms;

namespace Rendara.ControlsNuGet.Controls
{
    /// <summary>
    /// Box laid over a read-only field so a tap lands on the field's container and not on the
    /// field itself.
    /// </summary>
    public class BoxViewRenderer : BoxView
    {
    }
}
