/*
 * Stores a person with only a name, raising a change notification whenever the name is set.
 */
using Rendara.XamarinSqliteBase.Model;

namespace Almacen.Models
{
    public class Persona : BaseItemNubbix
    {
        string _nombre;
        public string Nombre
        {
            get => _nombre;
            set
            {
                _nombre = value;
                OnPropertyChanged("Nombre");
            }
        }
    }
}
