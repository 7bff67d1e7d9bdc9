/*
 * Entity kinds that select which change records BorrarEntidadesCambios deletes.
 */
namespace Almacen.Models.Enumerados
{
    public enum TipoEntidadCambio
    {
        Cuentas,
        Productos,
        HojasVentaRuta

    }
}
