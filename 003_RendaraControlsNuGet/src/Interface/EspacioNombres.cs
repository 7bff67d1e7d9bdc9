namespace Rendara.ControlsNuGet.Interface
{
    // Named only in usings so far.
    internal static class EspacioNombres
    {
    }
}
