namespace Rendara.ControlsNuGet.Base.ViewModel
{
    // Named only in usings so far.
    internal static class EspacioNombres
    {
    }
}
