using System;
using System.Collections.Generic;

namespace Almacen.Models.Lista
{
    /// <summary>
    /// A pending purchase order of a supplier, as the server lists it to make a delivery note
    /// from it. Id is the server's; the other ids are the server's or, after the adapter, the
    /// local ones. The LineaDetalle fields show its first three lines in the list.
    /// </summary>
    public class PedidoCompraLista
    {
        public int Id { get; set; }

        public string Numero { get; set; }

        public DateTime Fecha { get; set; }

        public int IdCuenta { get; set; }

        public int IdSerie { get; set; }

        public int IdResponsable { get; set; }

        public bool ImpuestosIncluidos { get; set; }

        public string Notas { get; set; }

        public List<PedidoCompraDetalleLista> Detalles { get; set; } = new List<PedidoCompraDetalleLista>();

        public string LineaDetalleProducto1 { get; set; }

        public string LineaDetalleCantidad1 { get; set; }

        public string LineaDetalleProducto2 { get; set; }

        public string LineaDetalleCantidad2 { get; set; }

        public string LineaDetalleProducto3 { get; set; }

        public string LineaDetalleCantidad3 { get; set; }
    }
}
