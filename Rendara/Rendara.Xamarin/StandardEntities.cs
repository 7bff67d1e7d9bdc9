using System.Collections.Generic;
using Rendara.StandardEntitiesBase;
using Rendara.XamarinServiciosWebExtension;

namespace Rendara.StandardEntitiesBase
{
    /// <summary>
    /// Header of a priced document; the totals are the sums of its lines.
    /// </summary>
    public interface IEntidadDocumento
    {
        bool ImpuestosIncluidos { get; set; }
        decimal? TotalBruto { get; set; }
        decimal? TotalDescuento { get; set; }
        decimal? TotalBaseImponible { get; set; }
        decimal? TotalImpuesto { get; set; }
        decimal TotalRecargo { get; set; }
        decimal? TotalImporte { get; set; }
    }

    /// <summary>
    /// Priced line of a document. PrecioUnidad includes taxes when the document says so; rates and
    /// discounts are percentages, DescuentoUnidad an amount off each unit.
    /// </summary>
    public interface IEntidadDocumentoDetalle
    {
        decimal Unidades { get; set; }
        decimal PrecioUnidad { get; set; }
        decimal DescuentoPorcentaje { get; set; }
        decimal DescuentoUnidad { get; set; }
        decimal PorcentajeImpuesto { get; set; }
        decimal PorcentajeRecargo { get; set; }
        decimal Bruto { get; set; }
        decimal Descuento { get; set; }
        decimal BaseImponible { get; set; }
        decimal Impuestos { get; set; }
        decimal? Recargos { get; set; }
        decimal Importe { get; set; }
    }
}

namespace Rendara.UtilsBase
{
    /// <summary>
    /// Pricing of document lines and totals, and the app's resources.
    /// </summary>
    public interface IUtilsService
    {
        decimal CalcularPrecioUnidad(decimal precio, decimal porcentajeImpuesto, bool impuestosIncluidos, decimal porcentajeRecargo = 0);

        decimal CalculoImpuestos(IEntidadDocumentoDetalle detalle, bool impuestosIncluidos, decimal porcentajeImpuesto, decimal porcentajeRecargo);

        decimal CalculoRecargo(IEntidadDocumentoDetalle detalle, bool impuestosIncluidos, decimal porcentajeImpuesto, decimal porcentajeRecargo);

        IEntidadDocumentoDetalle ValorarDetalle(IEntidadDocumento documento, IEntidadDocumentoDetalle detalle, TipoFiscalidadCuentaEnum? tipoFiscalidadCuenta = null, decimal? porcentajeImpuestoFijo = null, decimal? porcentajeRecargoFijo = null);

        IEntidadDocumento ValorarDocumento(IEntidadDocumento documento, IEnumerable<IEntidadDocumentoDetalle> detalles);

        object GetResourceValue(string keyName);
    }
}
