using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Rendara.XamarinSqliteBase.Model
{
    /// <summary>
    /// A row of the local database.
    /// </summary>
    public class SqliteBaseItem
    {
        public int Id { get; set; }
    }

    /// <summary>
    /// A local row that mirrors a server record; IdNubbix is the server's id, null until the
    /// record has been on the server.
    /// </summary>
    public class BaseItemNubbix : SqliteBaseItem
    {
        public int? IdNubbix { get; set; }
    }
}

namespace Rendara.XamarinSqliteBase
{
    /// <summary>
    /// The local database. The WithChildren forms also read or write the related rows.
    /// </summary>
    public interface ISqliteService
    {
        Task<List<T>> GetItemsAsync<T>(Expression<Func<T, bool>> predicado) where T : new();

        Task<List<T>> GetItemsWithChildrenAsync<T>(Expression<Func<T, bool>> predicado, bool recursive = false) where T : new();

        Task SaveItemsAsync<T>(IEnumerable<T> items);

        Task SaveItemsWithChildrenAsync<T>(IEnumerable<T> items, bool recursive = false);

        Task SaveItemWithChildrenAsync<T>(T item, bool recursive = false);

        Task DeleteItemsAsync<T>(IEnumerable<T> items);
    }
}

namespace Rendara.XamarinSqliteBase.Extensions
{
    // Named only in usings so far.
    internal static class EspacioNombres
    {
    }
}
