using System.Collections.Generic;

namespace Almacen.Models.Lista
{
    /// <summary>
    /// A line of a pending purchase order: the units ordered (in the order's unit, FactorConversion
    /// turns them into the product's) and those already delivered, with the price and discounts.
    /// </summary>
    public class PedidoCompraDetalleLista
    {
        public int IdProducto { get; set; }

        public string Producto { get; set; }

        public decimal Unidades { get; set; }

        public decimal UnidadesEntregadas { get; set; }

        public decimal PrecioUnidad { get; set; }

        public decimal DtoPorUnidad { get; set; }

        public decimal PorcDtoLinea { get; set; }

        public int IdTipoImpuesto { get; set; }

        public int IdAlmacen { get; set; }

        public int? IdUnidadMedida { get; set; }

        public int? IdProductoServicio2N { get; set; }

        public int? IdUnidadMedidaConversion { get; set; }

        public string Formula { get; set; }

        public string FormulaInversa { get; set; }

        public decimal? FactorConversion { get; set; }

        public List<VariableValorConversion> VariablesConversion { get; set; }
    }
}
