using System.Linq;
using System.Threading.Tasks;

namespace Rendara.XamarinAdapter
{
    /// <summary>
    /// Fills a record from another of the same type: every public property that can be read and
    /// written is copied as it is (a shallow copy).
    /// </summary>
    public class AdapterGenericoV3<T> where T : class
    {
        public virtual Task FillEntidadToNubbix(T origen, T destino)
        {
            return Copiar(origen, destino);
        }

        public virtual Task FillEntidadToBBDD(T origen, T destino)
        {
            return Copiar(origen, destino);
        }

        private static Task Copiar(T origen, T destino)
        {
            foreach (var propiedad in typeof(T).GetProperties().Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0))
            {
                propiedad.SetValue(destino, propiedad.GetValue(origen));
            }
            return Task.CompletedTask;
        }
    }
}
