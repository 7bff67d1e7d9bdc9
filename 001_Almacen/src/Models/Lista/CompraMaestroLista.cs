using Newtonsoft.Json;

namespace Almacen.Models.Lista
{
    /// <summary>
    /// A delivery note as the list of notes shows it, with the names of its warehouse and
    /// supplier; the search looks in DisplayValue.
    /// </summary>
    public class CompraMaestroLista : CompraMaestro
    {
        public string NombreAlmacen { get; set; }

        public string NombreProveedor { get; set; }

        [JsonIgnore]
        public override string DisplayValue => $"{NumeroDocumento} {NombreProveedor}";
    }
}
