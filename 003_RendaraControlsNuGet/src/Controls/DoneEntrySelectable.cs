using Xamarin.Forms;

namespace Rendara.ControlsNuGet.Controls
{
    /// <summary>
    /// Entry whose return key reads Done and that selects all its text when it takes the focus, so
    /// typing replaces the value.
    /// </summary>
    public class DoneEntrySelectable : Entry
    {
        public DoneEntrySelectable()
        {
            ReturnType = ReturnType.Done;
            Focused += (sender, args) =>
            {
                CursorPosition = 0;
                SelectionLength = Text?.Length ?? 0;
            };
        }
    }
}
