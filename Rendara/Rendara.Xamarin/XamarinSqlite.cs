using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Rendara.XamarinSqliteBase;
using Rendara.XamarinSqliteBase.Model;
using SQLite;
using SQLiteNetExtensions.Attributes;
using Xamarin.Forms;

namespace Rendara.XamarinSqlite
{
    /// <summary>A lock that is waited for without blocking: using (await LockAsync()) { ... }.</summary>
    public sealed class AsyncLock
    {
        /// <summary>
        /// Initial and maximum count of 1, so only one holder at a time.
        /// </summary>
        private readonly SemaphoreSlim _semaforo = new SemaphoreSlim(1, 1);

        public async Task<IDisposable> LockAsync()
        {
            // Not reentrant: awaiting LockAsync again while holding the lock never completes.
            await _semaforo.WaitAsync().ConfigureAwait(false);
            return new Liberador(_semaforo);
        }

        private sealed class Liberador : IDisposable
        {
            private SemaphoreSlim _semaforo;

            public Liberador(SemaphoreSlim semaforo) { _semaforo = semaforo; }

            public void Dispose()
            {
                // The field is nulled first, so disposing twice releases only once.
                Interlocked.Exchange(ref _semaforo, null)?.Release();
            }
        }
    }

    /// <summary>
    /// Base of the app's table creator. SqlCon is the connection the platform gives
    /// (ISqliteClientService in DependencyService); Mutex is the lock every database call of
    /// SqliteService waits on, so nothing reads the tables while they are being made.
    /// </summary>
    public abstract class SqliteDatabaseCreatorService : ISqliteDatabaseCreatorService
    {
        /// <summary>
        /// Static, so the creator and every SqliteService wait on this one lock.
        /// </summary>
        internal static readonly AsyncLock BloqueoBaseDatos = new AsyncLock();

        private SQLiteAsyncConnection _sqlCon;

        protected AsyncLock Mutex => BloqueoBaseDatos;

        /// <summary>
        /// Fetched on first use, so the ISqliteClientService must be registered before then.
        /// </summary>
        protected SQLiteAsyncConnection SqlCon => _sqlCon ?? (_sqlCon = SqliteService.Conectar());

        public abstract Task CreateDatabaseAsync();
    }

    /// <summary>
    /// The local database over sqlite-net, on the connection the platform gives. Every call runs
    /// in one transaction. The WithChildren calls follow the SQLiteNetExtensions attributes of the
    /// models: a OneToOne's key is a [ForeignKey] property of the record (named in the attribute,
    /// or the one whose type is the related one), a OneToMany's key is such a property of the
    /// children pointing at the record.
    /// Reading loads the record's relations, and with recursive those of the related records
    /// reached through a CascadeRead relation, each record once. Saving writes the record and the
    /// related records whose relation cascades inserts (with recursive, theirs too): a related
    /// record is saved before the key that points at it, the children after the record, with their
    /// key set to it. A key also takes the id of a related object that is set, even when the
    /// relation is only read. Children left out of a list are not touched. Deleting with recursive
    /// also deletes the related records whose relation cascades deletes.
    /// </summary>
    public class SqliteService : ISqliteService
    {
        private SQLiteAsyncConnection _sqlCon;

        protected SQLiteAsyncConnection SqlCon => _sqlCon ?? (_sqlCon = Conectar());

        internal static SQLiteAsyncConnection Conectar()
        {
            var cliente = DependencyService.Get<ISqliteClientService>()
                ?? throw new InvalidOperationException("No hay ningún ISqliteClientService registrado en DependencyService.");
            return cliente.GetConnection();
        }

        public Task<int> CountAllAsync<T>() where T : new()
        {
            return Ejecutar(c => c.Table<T>().Count());
        }

        public Task<List<T>> GetItemsAsync<T>(Expression<Func<T, bool>> predicado = null) where T : new()
        {
            return Ejecutar(c => Consultar(c, predicado));
        }

        public Task<List<T>> GetItemsWithChildrenAsync<T>(Expression<Func<T, bool>> predicado = null, bool recursive = false) where T : new()
        {
            return Ejecutar(c =>
            {
                // Objects read in this call, keyed by type and primary key. The same record
                // reached twice is one object, and cycles stop.
                var leidos = new Dictionary<Tuple<Type, object>, object>();
                var items = Consultar(c, predicado);
                foreach (var item in items)
                {
                    CargarRelaciones(c, item, recursive, leidos);
                }
                return items;
            });
        }

        public Task<T> GetItemWithChildrenAsync<T>(object primaryKey, bool recursive = false) where T : new()
        {
            return Ejecutar(c =>
            {
                // A null key returns default without querying.
                var item = primaryKey == null ? null : c.Find(primaryKey, c.GetMapping(typeof(T)));
                if (item != null)
                {
                    CargarRelaciones(c, item, recursive, new Dictionary<Tuple<Type, object>, object>());
                }
                return item == null ? default(T) : (T)item;
            });
        }

        public Task<int> SaveItemAsync<T>(T item)
        {
            return Ejecutar(c => GuardarFila(c, item));
        }

        public Task SaveItemsAsync<T>(IEnumerable<T> items)
        {
            return Ejecutar(c => (items ?? Enumerable.Empty<T>()).Sum(i => GuardarFila(c, i)));
        }

        public Task SaveItemWithChildrenAsync<T>(T item, bool recursive = false)
        {
            return SaveItemsWithChildrenAsync(new[] { item }, recursive);
        }

        public Task SaveItemsWithChildrenAsync<T>(IEnumerable<T> items, bool recursive = false)
        {
            return Ejecutar(c =>
            {
                // All items share one transaction, so a failure on any item rolls back the whole
                // batch.
                foreach (var item in items ?? Enumerable.Empty<T>())
                {
                    // The top item always writes its cascading relations; deeper levels only when
                    // recursive.
                    Guardar(c, item, true, recursive);
                }
                return 0;
            });
        }

        public Task DeleteItemAsync<T>(object primaryKey, bool recursive = false) where T : new()
        {
            return Ejecutar(c =>
            {
                var item = c.Find(primaryKey, c.GetMapping(typeof(T)));
                if (item != null)
                {
                    Borrar(c, item, recursive);
                }
                return 0;
            });
        }

        public Task DeleteItemsAsync<T>(IEnumerable<T> items, bool recursive = false)
        {
            return Ejecutar(c =>
            {
                // A snapshot, so deleting does not disturb the enumeration of the caller's
                // collection.
                foreach (var item in (items ?? Enumerable.Empty<T>()).ToList())
                {
                    Borrar(c, item, recursive);
                }
                return 0;
            });
        }

        public Task DeleteItemsAsync<T>(Expression<Func<T, bool>> predicado, bool recursive = false) where T : new()
        {
            return Ejecutar(c =>
            {
                foreach (var item in Consultar(c, predicado))
                {
                    Borrar(c, item, recursive);
                }
                return 0;
            });
        }

        public Task DeleteAllAsync<T>(bool recursive = false) where T : new()
        {
            return Ejecutar(c =>
            {
                // Without recursion this is one DELETE of every row and returns the count; with
                // it, each row is read so its cascades can run.
                if (!recursive)
                {
                    return c.DeleteAll(c.GetMapping(typeof(T)));
                }
                foreach (var item in Consultar<T>(c, null))
                {
                    Borrar(c, item, true);
                }
                return 0;
            });
        }

        private async Task<R> Ejecutar<R>(Func<SQLiteConnection, R> trabajo)
        {
            using (await SqliteDatabaseCreatorService.BloqueoBaseDatos.LockAsync().ConfigureAwait(false))
            {
                var resultado = default(R);
                // The result is captured in the closure. An exception rolls the transaction back
                // and propagates to the caller.
                await SqlCon.RunInTransactionAsync(c => resultado = trabajo(c)).ConfigureAwait(false);
                return resultado;
            }
        }

        private static List<T> Consultar<T>(SQLiteConnection c, Expression<Func<T, bool>> predicado) where T : new()
        {
            var consulta = c.Table<T>();
            if (predicado != null)
            {
                // IdQuatera has no column, so the predicate is rewritten before sqlite-net
                // translates it.
                consulta = consulta.Where((Expression<Func<T, bool>>)new IdQuateraComoIdNubbix().Visit(predicado));
            }
            return consulta.ToList();
        }

        private static int GuardarFila(SQLiteConnection c, object item)
        {
            var clave = c.GetMapping(item.GetType()).PK;
            // An auto-increment key of 0 or null is inserted, so SQLite assigns the id and
            // sqlite-net writes it back to the object. Any other key replaces the row: Id 7
            // overwrites row 7.
            return clave != null && clave.IsAutoInc && EsCero(clave.GetValue(item)) ? c.Insert(item) : c.InsertOrReplace(item);
        }

        private static void CargarRelaciones(SQLiteConnection c, object item, bool recursivo, Dictionary<Tuple<Type, object>, object> leidos)
        {
            var tipo = item.GetType();
            // Registered before its relations load, so a cycle back to this record returns this
            // object.
            leidos[Tuple.Create(tipo, Clave(c, item))] = item;
            foreach (var relacion in Relacion.De(tipo))
            {
                // Direct relations always load; going deeper needs recursive and CascadeRead on
                // that relation.
                var seguir = recursivo && relacion.Cascada.HasFlag(CascadeOperation.CascadeRead);
                var destino = c.GetMapping(relacion.TipoDestino);
                if (relacion.UnoAMuchos)
                {
                    // The mapped column name, which can differ from the property name.
                    var columna = c.GetMapping(relacion.TipoDestino).FindColumnWithPropertyName(relacion.ClaveExterna.Name).Name;
                    var hijos = c.Query(destino, $"select * from \"{destino.TableName}\" where \"{columna}\" = ?", Clave(c, item))
                        .Select(h => Leido(c, h, seguir, leidos));
                    // A property typed as an interface gets a List<T>. A concrete type needs a
                    // parameterless constructor and must implement IList.
                    var coleccion = (IList)Activator.CreateInstance(relacion.Propiedad.PropertyType.GetTypeInfo().IsInterface
                        ? typeof(List<>).MakeGenericType(relacion.TipoDestino) : relacion.Propiedad.PropertyType);
                    foreach (var hijo in hijos)
                    {
                        coleccion.Add(hijo);
                    }
                    relacion.Propiedad.SetValue(item, coleccion);
                }
                else
                {
                    var claveExterna = relacion.ClaveExterna.GetValue(item);
                    object relacionado = null;
                    // A null or zero key leaves the relation null without querying.
                    if (!EsCero(claveExterna))
                    {
                        leidos.TryGetValue(Tuple.Create(relacion.TipoDestino, claveExterna), out relacionado);
                        // A missing row makes Find return null, and Leido passes the null through.
                        relacionado = relacionado ?? Leido(c, c.Find(claveExterna, destino), seguir, leidos);
                    }
                    relacion.Propiedad.SetValue(item, relacionado);
                }
            }
        }

        /// <summary>The record read before with the same key, or this one with its relations.</summary>
        private static object Leido(SQLiteConnection c, object item, bool cargarRelaciones, Dictionary<Tuple<Type, object>, object> leidos)
        {
            if (item == null)
            {
                return null;
            }
            // The first object read wins; this freshly queried copy is discarded.
            if (leidos.TryGetValue(Tuple.Create(item.GetType(), Clave(c, item)), out var anterior))
            {
                return anterior;
            }
            if (cargarRelaciones)
            {
                CargarRelaciones(c, item, true, leidos);
            }
            else
            {
                leidos[Tuple.Create(item.GetType(), Clave(c, item))] = item;
            }
            return item;
        }

        private static void Guardar(SQLiteConnection c, object item, bool escribirRelaciones, bool recursivo)
        {
            var relaciones = Relacion.De(item.GetType());
            // OneToOne relations go first: the related record must be saved so its new id can be
            // copied into the key.
            foreach (var relacion in relaciones.Where(r => !r.UnoAMuchos))
            {
                var relacionado = relacion.Propiedad.GetValue(item);
                if (relacionado == null)
                {
                    continue;
                }
                if (escribirRelaciones && relacion.Cascada.HasFlag(CascadeOperation.CascadeInsert))
                {
                    Guardar(c, relacionado, recursivo, recursivo);
                }
                var clave = Clave(c, relacionado);
                // A related object with no id yet leaves the key as it was.
                if (!EsCero(clave))
                {
                    Asignar(relacion.ClaveExterna, item, clave);
                }
            }

            // Written after its keys are set and before its children, which need this record's id.
            GuardarFila(c, item);

            foreach (var relacion in relaciones.Where(r => r.UnoAMuchos && escribirRelaciones && r.Cascada.HasFlag(CascadeOperation.CascadeInsert)))
            {
                // Copied first; a null collection saves nothing.
                foreach (var hijo in (relacion.Propiedad.GetValue(item) as IEnumerable)?.Cast<object>().ToList() ?? new List<object>())
                {
                    // Overwrites whatever key the child had.
                    Asignar(relacion.ClaveExterna, hijo, Clave(c, item));
                    Guardar(c, hijo, recursivo, recursivo);
                }
            }
        }

        private static void Borrar(SQLiteConnection c, object item, bool recursivo)
        {
            var mapa = c.GetMapping(item.GetType());
            // Cascaded records are deleted before this one.
            if (recursivo)
            {
                foreach (var relacion in Relacion.De(item.GetType()).Where(r => r.Cascada.HasFlag(CascadeOperation.CascadeDelete)))
                {
                    var destino = c.GetMapping(relacion.TipoDestino);
                    if (relacion.UnoAMuchos)
                    {
                        var columna = destino.FindColumnWithPropertyName(relacion.ClaveExterna.Name).Name;
                        foreach (var hijo in c.Query(destino, $"select * from \"{destino.TableName}\" where \"{columna}\" = ?", Clave(c, item)))
                        {
                            Borrar(c, hijo, true);
                        }
                    }
                    else
                    {
                        var claveExterna = relacion.ClaveExterna.GetValue(item);
                        var relacionado = EsCero(claveExterna) ? null : c.Find(claveExterna, destino);
                        if (relacionado != null)
                        {
                            Borrar(c, relacionado, true);
                        }
                    }
                }
            }
            c.Delete(Clave(c, item), mapa);
        }

        private static object Clave(SQLiteConnection c, object item)
        {
            return c.GetMapping(item.GetType()).PK?.GetValue(item);
        }

        private static bool EsCero(object valor)
        {
            // Values that are not IConvertible, such as a Guid, never count as zero.
            return valor == null || (valor is IConvertible && Convert.ToInt64(valor) == 0);
        }

        private static void Asignar(PropertyInfo propiedad, object item, object valor)
        {
            // Convert.ChangeType cannot target Nullable<T>, so the underlying type is used: a long
            // 5 into an int? becomes int 5.
            var tipo = Nullable.GetUnderlyingType(propiedad.PropertyType) ?? propiedad.PropertyType;
            propiedad.SetValue(item, valor == null ? null : Convert.ChangeType(valor, tipo));
        }

        /// <summary>A relation of a model, from its SQLiteNetExtensions attribute.</summary>
        private sealed class Relacion
        {
            /// <summary>
            /// Built once per type and shared by all calls.
            /// </summary>
            private static readonly ConcurrentDictionary<Type, List<Relacion>> Relaciones = new ConcurrentDictionary<Type, List<Relacion>>();

            public PropertyInfo Propiedad;
            public bool UnoAMuchos;
            public Type TipoDestino;
            /// <summary>The key: on the record for a OneToOne, on the children for a OneToMany.</summary>
            public PropertyInfo ClaveExterna;
            public CascadeOperation Cascada;

            public static List<Relacion> De(Type tipo)
            {
                // Relations whose key cannot be found are dropped, so they are never read, saved
                // or deleted.
                return Relaciones.GetOrAdd(tipo, t => t.GetRuntimeProperties()
                    .Select(p => Crear(t, p, p.GetCustomAttribute<RelationshipAttribute>(true)))
                    .Where(r => r?.ClaveExterna != null)
                    .ToList());
            }

            private static Relacion Crear(Type tipo, PropertyInfo propiedad, RelationshipAttribute atributo)
            {
                if (atributo == null)
                {
                    return null;
                }
                var relacion = new Relacion { Propiedad = propiedad, Cascada = atributo.CascadeOperations, UnoAMuchos = atributo is OneToManyAttribute };
                // The element type comes from IEnumerable<T>. The property type is added because a
                // property declared as IEnumerable<T> does not list itself among its interfaces.
                relacion.TipoDestino = relacion.UnoAMuchos
                    ? propiedad.PropertyType.GetTypeInfo().ImplementedInterfaces.Concat(new[] { propiedad.PropertyType })
                        .First(i => i.IsConstructedGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>)).GenericTypeArguments[0]
                    : propiedad.PropertyType;
                var donde = relacion.UnoAMuchos ? relacion.TipoDestino : tipo;
                var apunta = relacion.UnoAMuchos ? tipo : relacion.TipoDestino;
                // A named key that does not exist on that type gives null. Otherwise the first
                // [ForeignKey] property accepting the target is used, preferring "Id" + property
                // name: Cliente prefers IdCliente.
                relacion.ClaveExterna = atributo.ForeignKey != null
                    ? donde.GetRuntimeProperty(atributo.ForeignKey)
                    : donde.GetRuntimeProperties()
                        .Where(p => p.GetCustomAttribute<ForeignKeyAttribute>(true)?.ForeignType.GetTypeInfo().IsAssignableFrom(apunta.GetTypeInfo()) == true)
                        .OrderBy(p => p.Name == "Id" + propiedad.Name ? 0 : 1)
                        .FirstOrDefault();
                return relacion;
            }
        }

        /// <summary>Reads a query on IdQuatera, which has no column, as the same query on IdNubbix.</summary>
        private sealed class IdQuateraComoIdNubbix : ExpressionVisitor
        {
            protected override Expression VisitMember(MemberExpression node)
            {
                // Only the member declared on BaseItemNubbix itself is rewritten.
                if (node.Member.Name == nameof(BaseItemNubbix.IdQuatera) && node.Member.DeclaringType == typeof(BaseItemNubbix))
                {
                    // The inner expression is visited too, so nested accesses are rewritten.
                    return Expression.Property(Visit(node.Expression), nameof(BaseItemNubbix.IdNubbix));
                }
                return base.VisitMember(node);
            }
        }
    }
}
