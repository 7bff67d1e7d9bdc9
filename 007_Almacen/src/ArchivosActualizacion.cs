/*
 * Holds a name and URL pair as nullable strings, null until set.
 */
using System.Text.Json;
using System.Windows.Forms;

namespace Almacen
{
    internal class ArchivosActualizacion
    {
        public string? nombre { get; set; }
        public string? url { get; set; }
    }
}
