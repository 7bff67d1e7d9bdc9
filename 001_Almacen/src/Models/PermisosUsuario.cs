/*
 * Holds one user's access data: subscription, user name, password and whether the user is an
 * administrator. It derives from EntidadDominioBaseConId rather than BaseItemNubbix like the other
 * models, and each setter stores the value and then raises a change notification under the
 * property's name.
 */
using Rendara.StandardEntities;

namespace Almacen.Models
{
    public class PermisosUsuario : EntidadDominioBaseConId
    {
        private string suscripcion;
        private string usuario;
        private string password;
        /// <summary>
        /// Defaults to false, so a new instance has no administrator rights until set.
        /// </summary>
        private bool esAdministrador;

        public string Suscripcion
        {
            get { return suscripcion; }
            set
            {

                suscripcion = value;
                OnPropertyChanged("Suscripcion");

            }
        }

        public string Usuario
        {
            get { return usuario; }
            set
            {

                usuario = value;
                OnPropertyChanged("Usuario");

            }
        }

        public string Password
        {
            get { return password; }
            set
            {

                password = value;
                OnPropertyChanged("Password");

            }
        }


        public bool EsAdministrador
        {
            get { return esAdministrador; }
            set
            {

                esAdministrador = value;
                OnPropertyChanged("EsAdministrador");

            }
        }
    }
}
