/*
 * Hands out connections to the AlmacenDatabase.db file in the Personal special folder.
 */
using System;
using System.IO;
using Almacen.Droid.Services.Sqlite;
using Rendara.XamarinSqliteBase;
using SQLite;

namespace Almacen.Droid.Services.Sqlite
{
    public class SQLiteClient : ISqliteClientService
    {
        public SQLiteAsyncConnection GetConnection()
        {
            // Each call opens a new async connection; true asks sqlite-net to store DateTime
            // values as ticks.
            return new SQLiteAsyncConnection(this.GetPath(), true);
        }

		public string GetPath()
		{
			var sqliteFilename = "AlmacenDatabase.db";
			string documentsPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			var path = Path.Combine(documentsPath, sqliteFilename);

			return (path);
		}
	}
}
