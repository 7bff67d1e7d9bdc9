namespace Rendara.ControlsNuGet.Helpers
{
    // Named only in usings so far.
    internal static class EspacioNombres
    {
    }
}
