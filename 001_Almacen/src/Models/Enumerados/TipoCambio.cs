/*
 * Kinds of change to an entity: creation, deletion or update.
 */
namespace Almacen.Models.Enumerados
{
    public enum TipoCambio
    {
        Nuevo,
        Borrar,
        Actualizar
    }
}
