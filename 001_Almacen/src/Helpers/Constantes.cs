/*
 * Holds two shared static values: a key string and an integer limit of 200.
 */
using System;
namespace Almacen.Helpers
{
    public static class Constantes
    {
        public static String CODIGO_EXISTENCIA_PRODUCTO = "codigoExistenciaProducto";
        public static int LIMITE_SESIONES_SIN_SUBIR = 200;
    }
}
