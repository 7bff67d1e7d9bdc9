/*
 * Constant parameter keys; as const, their values are compiled into every assembly that uses them.
 */
namespace Almacen.Helpers
{
    public class ParamNames
    {
        public const string ID_ALMACEN = "ID_ALMACEN";
        public const string SAVE_PRODUCTO_2N_NUBBIX = "SAVE_PRODUCTO_2N_NUBBIX";
        public const string SEND_SAVED_PRODUCTO_2N = "SEND_SAVED_PRODUCTO_2N";
    }
}
