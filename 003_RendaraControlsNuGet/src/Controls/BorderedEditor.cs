using Xamarin.Forms;

namespace Rendara.ControlsNuGet.Controls
{
    /// <summary>
    /// Multi-line editor drawn with a border by the platform renderer.
    /// </summary>
    public class BorderedEditor : Editor
    {
    }
}
