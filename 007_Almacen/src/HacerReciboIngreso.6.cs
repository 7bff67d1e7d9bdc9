#pragma warning disable CS0168
#pragma warning disable CS8632
#pragma warning disable IDE1006

using Almacen.Productos;
using Almacen.Presupuestos;
using System.Net.NetworkInformation;
using Almacen.Administración;
using MySqlConnector;
using System.Data;
using System.Data.Common;
using System.Text.Json;
using MdiTabControlDemo;
using System.Windows.Forms;

namespace Almacen {
    public partial class HacerReciboIngreso : Form {
        /// <summary>
        /// Static, so one table is shared by every open receipt form; rows added while preparing
        /// one receipt stay visible to others until removed.
        /// </summary>
        public static DataTable DTPagoOnline = new DataTable();
    }
}
#pragma warning restore CS0168
#pragma warning restore CS8632
#pragma warning restore IDE1006
