using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Rendara.StandardEntitiesBase;
using Rendara.XamarinServiciosWebExtension;

namespace Rendara.StandardEntitiesBase
{
    /// <summary>
    /// A record of the domain with its key; screens hand records to each other as this.
    /// </summary>
    public interface IEntidadDominioBaseConId
    {
        int Id { get; set; }
    }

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
    /// discounts are percentages, DescuentoUnidad an amount off each unit. IdProductoServicio is
    /// the product of the line.
    /// </summary>
    public interface IEntidadDocumentoDetalle : IEntidadDominioBaseConId
    {
        int IdProductoServicio { get; set; }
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

namespace Rendara.StandardEntities
{
    /// <summary>
    /// A record of the domain that is no row of the local database, with its key and change
    /// notices.
    /// </summary>
    public class EntidadDominioBaseConId : IEntidadDominioBaseConId, INotifyPropertyChanged
    {
        public int Id { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

namespace Rendara.StandardLoginServiceBase
{
    /// <summary>The login details an app keeps.</summary>
    public interface ICredenciales
    {
    }

    /// <summary>
    /// What the server tells of the user behind a token: the permission group and, in Erp, the
    /// person of the ERP the user stands for.
    /// </summary>
    public class TokenUsuario
    {
        public int? Grupo { get; set; }

        public UsuarioErp Erp { get; set; }
    }

    public class UsuarioErp
    {
        public int PersonaAsociada { get; set; }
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
