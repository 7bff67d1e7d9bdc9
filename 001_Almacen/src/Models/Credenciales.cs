/*
 * Holds one set of saved login and session values as a SQLite row, and every setter calls
 * OnPropertyChanged so bound views see updates. The backing fields spell out their defaults: the
 * strings and the two device numbers start as null, the flags as false and the two ids as 0.
 */
using Rendara.StandardLoginServiceBase;
using Rendara.XamarinSqliteBase.Model;
using SQLite;


namespace Almacen.Models
{
    /// <summary>
    /// Saved login details. Derives from SqliteBaseItem, unlike the other models, which use
    /// BaseItemQuatera.
    /// </summary>
    public class Credenciales : SqliteBaseItem, ICredenciales
    {
        public string Suscripcion { get => _suscripcion; set { _suscripcion = value; OnPropertyChanged(); } }
        public string Usuario { get => _usuario; set { _usuario = value; OnPropertyChanged(); } }
        public string Password { get => _password; set { _password = value; OnPropertyChanged(); } }
        public string Token { get => _token; set { _token = value; OnPropertyChanged(); } }
        public bool EsAdministrador { get => _esAdministrador; set { _esAdministrador = value; OnPropertyChanged(); } }
        public bool RecordarPassword { get => _recordarPassword; set { _recordarPassword = value; OnPropertyChanged(); } }
        /// <summary>
        /// Nullable, so an unassigned device number stays null and can be told apart from a device
        /// numbered 0. IdGrupoPermisos and IdEntorno have no such state and read 0 until set.
        /// </summary>
        public int? NumeroDispositivoLocal { get => _numeroDispositivoLocal; set { _numeroDispositivoLocal = value; OnPropertyChanged(); } }
        public int? NumeroDispositivoFrontal { get => _numeroDispositivoFrontal; set { _numeroDispositivoFrontal = value; OnPropertyChanged(); } }
        public int IdGrupoPermisos { get => _idGrupoPermisos; set { _idGrupoPermisos = value; OnPropertyChanged(); } }
        public int IdEntorno { get => _idEntorno; set { _idEntorno = value; OnPropertyChanged(); } }

        private string _suscripcion = null;
        private string _usuario = null;
        private string _password = null;
        private string _token = null;
        private bool _esAdministrador = false;
        private bool _recordarPassword = false;
        private int? _numeroDispositivoLocal = null;
        private int? _numeroDispositivoFrontal = null;
        private int _idGrupoPermisos = 0;
        private int _idEntorno = 0;


    }
}
