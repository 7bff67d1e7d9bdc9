using Almacen.Models.Enumerados;

namespace Almacen
{
    public partial class GlobalValues
    {
        /// <summary>
        /// The kinds an inventory line is sent with (InventarioSesionDetalle.TipoCoste and
        /// TipoInventario), valued as the enums of Models.Enumerados.
        /// </summary>
        public static class Enums
        {
            public enum TipoCosteInventario
            {
                CosteManual = TipoCoste.Manual
            }

            public enum TipoInventario
            {
                PiezasTodas = Models.Enumerados.TipoInventario.Recuento
            }
        }
    }
}
