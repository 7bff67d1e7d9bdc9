/*
 * Stores a local device record with plain auto-properties, so none of its changes raise
 * property-change notifications.
 */
using Rendara.XamarinSqliteBase.Model;
using SQLite;
using System;

namespace Almacen.Models
{
    public class DispositivoLocal : BaseItemQuatera
    {
        public int NumeroDispositivoFrontal { get; set; }
        public string Nombre { get; set; }
        public DateTime FechaUltimoAcceso { get; set; }
        public string Identificador { get; set; }
    }
}
