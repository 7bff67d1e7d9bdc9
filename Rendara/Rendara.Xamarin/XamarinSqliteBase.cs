using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Rendara.StandardEntitiesBase;
using SQLite;

namespace Rendara.XamarinSqliteBase.Model
{
    /// <summary>
    /// A row of the local database: Id is its own key, given by the database when first saved.
    /// </summary>
    public class SqliteBaseItem : IEntidadDominioBaseConId, INotifyPropertyChanged
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        /// <summary>The text that shows the record in a field or a list; none unless the model says.</summary>
        [JsonIgnore]
        public virtual string DisplayValue => string.Empty;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>A copy of the row's fields; related records are shared, not copied.</summary>
        public object Clone()
        {
            var copia = (SqliteBaseItem)MemberwiseClone();
            copia.PropertyChanged = null;
            return copia;
        }
    }

    /// <summary>
    /// A local row that mirrors a server record; IdNubbix is the server's id, null until the
    /// record has been on the server. IdQuatera is the older name of the same id (no column of its
    /// own; queries on it are read as queries on IdNubbix).
    /// </summary>
    public class BaseItemNubbix : SqliteBaseItem
    {
        [Indexed]
        public int? IdNubbix { get; set; }

        [Ignore]
        public int? IdQuatera { get => IdNubbix; set => IdNubbix = value; }
    }
}

namespace Rendara.XamarinSqliteBase
{
    /// <summary>
    /// The local database. A record is saved as new when its key is 0 and over the stored one
    /// otherwise. The WithChildren forms also read or write the related records that the
    /// SQLiteNetExtensions attributes of the model name: the record's own relations, and with
    /// recursive those of the related records too, as far as the cascades allow.
    /// </summary>
    public interface ISqliteService
    {
        Task<int> CountAllAsync<T>() where T : new();

        /// <summary>All the records of the type, or those the predicate picks.</summary>
        Task<List<T>> GetItemsAsync<T>(Expression<Func<T, bool>> predicado = null) where T : new();

        Task<List<T>> GetItemsWithChildrenAsync<T>(Expression<Func<T, bool>> predicado = null, bool recursive = false) where T : new();

        /// <summary>The record with that key, or null.</summary>
        Task<T> GetItemWithChildrenAsync<T>(object primaryKey, bool recursive = false) where T : new();

        /// <summary>The number of rows written: 0 when nothing was saved.</summary>
        Task<int> SaveItemAsync<T>(T item);

        Task SaveItemsAsync<T>(IEnumerable<T> items);

        Task SaveItemWithChildrenAsync<T>(T item, bool recursive = false);

        Task SaveItemsWithChildrenAsync<T>(IEnumerable<T> items, bool recursive = false);

        Task DeleteItemAsync<T>(object primaryKey, bool recursive = false) where T : new();

        Task DeleteItemsAsync<T>(IEnumerable<T> items, bool recursive = false);

        Task DeleteItemsAsync<T>(Expression<Func<T, bool>> predicado, bool recursive = false) where T : new();

        Task DeleteAllAsync<T>(bool recursive = false) where T : new();
    }

    /// <summary>
    /// The platform's side of the database: where the file is and a connection to it.
    /// </summary>
    public interface ISqliteClientService
    {
        SQLiteAsyncConnection GetConnection();

        string GetPath();
    }

    /// <summary>Creates the app's tables.</summary>
    public interface ISqliteDatabaseCreatorService
    {
        Task CreateDatabaseAsync();
    }

    /// <summary>Keeps the photos of the documents.</summary>
    public interface IStoreFileService
    {
        /// <summary>
        /// Uploads the image at ruta as "{aplicacion}/{dispositivo}/{numeroDocumento}.png" in the
        /// subscription's store; true when it is there.
        /// </summary>
        Task<bool> UploadImageToAzure(string aplicacion, string suscripcion, int dispositivo, string numeroDocumento, string ruta);
    }
}
