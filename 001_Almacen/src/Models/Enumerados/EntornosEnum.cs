/*
 * Deployment environments, from no environment through development to production.
 */
using Plugin.Multilingual;

namespace Almacen.Models.Enumerados
{
    public enum EntornosEnum
    {
        SinEntorno,
        Desarrollo,
        Ensayo,
        Beta,
        Produccion
    }


}
