using System.Threading.Tasks;
using Almacen.Models;
using Rendara.XamarinAdapter;

namespace Almacen.Adapter
{
    /// <summary>
    /// Maps one conversion value of a purchase order line, as AdapterCompraDetalleVariableValorConversion
    /// does for a delivery note line; its variable is mapped by its own adapter.
    /// </summary>
    public class AdapterPedidoCompraDetalleVariableValorConversion : BaseAdapter<PedidoCompraDetalleVariableValorConversion>
    {
        public override async Task FillEntidadToNubbix(PedidoCompraDetalleVariableValorConversion source, PedidoCompraDetalleVariableValorConversion target)
        {
            await base.FillEntidadToNubbix(source, target);
            target.VariableValorConversion = source.VariableValorConversion;
            if (source.VariableValorConversion != null)
            {
                await new AdapterVariableValorConversion().FillEntidadToNubbix(source.VariableValorConversion, target.VariableValorConversion);
            }
        }
    }
}
