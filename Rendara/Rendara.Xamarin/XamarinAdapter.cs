using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Rendara.XamarinSqliteBase;
using Rendara.XamarinSqliteBase.Model;
using Rendara.XamarinViewModelsBase;

namespace Rendara.XamarinAdapter
{
    /// <summary>
    /// Turns a record of one side into one of the other: the local database (TEntidad) and the
    /// server (TRespuesta). Every field the two share (same name, a type that fits) is copied;
    /// the keys are translated: towards the server the record's Id is its server id (IdNubbix, 0
    /// when it has none), back from it the server's Id goes to IdNubbix and the local Id is kept.
    /// The subclasses translate the keys of the related records, through SqliteService.
    /// </summary>
    public abstract class DominioAdapterBase<TEntidad, TRespuesta> where TEntidad : class where TRespuesta : class
    {
        protected DominioAdapterBase(TEntidad entidad, TRespuesta respuesta)
        {
            Entidad = entidad;
            SqliteService = Locator.Instance.Resolve<ISqliteService>();
        }

        /// <summary>The local record the adapter was made for.</summary>
        public TEntidad Entidad { get; }

        protected ISqliteService SqliteService { get; }

        public virtual Task FillEntidadToNubbix(TEntidad source, TRespuesta target)
        {
            Copiar(source, target);
            if (source is BaseItemNubbix local && target is SqliteBaseItem servidor)
            {
                servidor.Id = local.IdNubbix.GetValueOrDefault();
            }
            return Task.CompletedTask;
        }

        public virtual Task FillEntidadToBBDD(TRespuesta source, TEntidad target)
        {
            var idLocal = (target as SqliteBaseItem)?.Id;
            Copiar(source, target);
            if (target is BaseItemNubbix local && source is SqliteBaseItem servidor)
            {
                local.Id = idLocal.GetValueOrDefault();
                local.IdNubbix = servidor.Id;
            }
            return Task.CompletedTask;
        }

        private static void Copiar(object origen, object destino)
        {
            if (origen == null || destino == null || ReferenceEquals(origen, destino))
            {
                return;
            }
            var escribibles = destino.GetType().GetRuntimeProperties()
                .Where(p => p.CanWrite && p.SetMethod.IsPublic && !p.SetMethod.IsStatic && p.GetIndexParameters().Length == 0)
                .GroupBy(p => p.Name)
                .ToDictionary(g => g.Key, g => g.First());
            foreach (var propiedad in origen.GetType().GetRuntimeProperties()
                .Where(p => p.CanRead && p.GetMethod.IsPublic && !p.GetMethod.IsStatic && p.GetIndexParameters().Length == 0))
            {
                if (escribibles.TryGetValue(propiedad.Name, out var escribible)
                    && escribible.PropertyType.GetTypeInfo().IsAssignableFrom(propiedad.PropertyType.GetTypeInfo()))
                {
                    escribible.SetValue(destino, propiedad.GetValue(origen));
                }
            }
        }
    }

    /// <summary>An adapter between the local record and the server's answer of another type.</summary>
    public class BaseAdapterRespose<TEntidad, TRespuesta> : DominioAdapterBase<TEntidad, TRespuesta> where TEntidad : class where TRespuesta : class
    {
        public BaseAdapterRespose(TEntidad entidad, TRespuesta respuesta) : base(entidad, respuesta)
        {
        }
    }

    /// <summary>An adapter between the local and the server's form of the same type.</summary>
    public class BaseAdapter<T> : DominioAdapterBase<T, T> where T : class
    {
        public BaseAdapter() : base(null, null)
        {
        }

        /// <summary>The older name of FillEntidadToNubbix.</summary>
        public Task FillEntidadToQuatera(T source, T target)
        {
            return FillEntidadToNubbix(source, target);
        }
    }

    /// <summary>The adapter of the "V3" API, whose records have the same shape on both sides.</summary>
    public class AdapterGenericoV3<T> : BaseAdapter<T> where T : class
    {
    }
}
