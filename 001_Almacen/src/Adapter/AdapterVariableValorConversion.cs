using System.Threading.Tasks;
using Almacen.Models;
using Rendara.XamarinAdapter;

namespace Almacen.Adapter
{
    /// <summary>
    /// Adaptador de las entidades VariablesValoresConversiones para equiparar el modelo del framework,
    /// con el modelo de la base de datos de nubbix
    /// </summary>
    public class AdapterVariableValorConversion : BaseAdapter<VariableValorConversion>
    {
        /// <summary>
        /// Asigna la entidad de origen a la entidad de destino, cambiando los modelos de los
        /// campos de una entidad a otra
        /// </summary> 
        public async override Task FillEntidadToNubbix(VariableValorConversion source, VariableValorConversion target)
        {
            // Variables carry no foreign ids, so the base copy is enough; the incoming direction
            // uses the base class as is.
            await base.FillEntidadToNubbix(source, target);
        }
    }
}
