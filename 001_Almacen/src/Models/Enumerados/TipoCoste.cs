/*
 * Cost types: three abbreviated kinds plus a manual option.
 */
using Plugin.Multilingual;

namespace Almacen.Models.Enumerados
{
    public enum TipoCoste
    {
        UPC,
        PPC,
        PMP,
        Manual,
    }
}
