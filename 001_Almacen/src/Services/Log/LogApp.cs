/*
 * Stores log entries in SQLite by overriding LogManager.WriteLog. Each call becomes an
 * Almacen.Models.Log row, saved through the ISqliteService that the constructor resolves from
 * Locator.
 */
using Almacen.Models;
using Rendara.XamarinLog;
using Rendara.XamarinLogBase;
using Rendara.XamarinSqliteBase;
using Rendara.XamarinViewModelsBase;
using System;

namespace Almacen.Services.Log
{
    using Locator = Rendara.XamarinViewModelsBase.Locator;

    public class LogApp : LogManager, ILogManager
    {
        private ISqliteService _sqliteService;

        //
        // CONSTRUCTOR.
        //
        public LogApp()
        {
            _sqliteService = Locator.Instance.Resolve<ISqliteService>();
        }
        //
        // MÉTODOS PROPIOS.
        //
        public override void WriteLog(DateTime fecha, string level, string tag, string message)
        {
            try
            {
                Almacen.Models.Log logItem = new Almacen.Models.Log
                {
                    Date = fecha,
                    Level = level,
                    Tag = tag,
                    Message = message
                };
                // The save is not awaited, so WriteLog returns before the row is written. The
                // catch only sees exceptions raised before SaveItemAsync returns, and it drops
                // them.
                _sqliteService.SaveItemAsync(logItem);
            }
            catch (Exception)
            {
                // MÉTODO VACIO.
            }
        }
    }
}
