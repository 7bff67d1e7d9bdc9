using Xamarin.Forms;

namespace Rendara.ControlsNuGet.Controls
{
    /// <summary>
    /// Entry that takes the input of a hardware (infrared, keyboard wedge) barcode reader: the
    /// reader types the code and ends with Enter, which raises Completed. Keeping the soft keyboard
    /// closed is the platform renderer's part.
    /// </summary>
    public class EntryLectorInfrarojos : Entry
    {
    }
}
