// Stands in for the data of the ERP behind the warehouse app's REST back end: its tables, users,
// devices and their per-device product change lists, held in memory. It starts from a JSON data
// file and keeps what the app sends until the server stops.
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

namespace AlmacenServidor
{
    /// <summary>
    /// The server's store. Every table is a list of JSON objects with a server "Id"; the data file
    /// is an object with one array per table (names as the app's models: Almacen, UnidadesMedida,
    /// UnidadMedidaConversion, VariableValorConversion, Serie, Proveedor, EstadoDocumento,
    /// TipoImpuesto, GrupoProducto, FamiliaProducto, CodigoBarras, Persona, Articulo,
    /// ProductoServicio2N, AlmacenProducto, AlmacenProductoServicio2N, InventarioSesion,
    /// PedidoCompra, CompraMaestro) plus Suscripciones {Nombre, Entorno} and Usuarios {Suscripcion,
    /// Usuario, Password, EsAdministrador, Grupo, PersonaAsociada}.
    /// </summary>
    public class Datos
    {
        public const short NUEVO = 0, BORRAR = 1, ACTUALIZAR = 2;

        readonly object _bloqueo = new object();
        readonly Dictionary<string, List<JsonObject>> _tablas = new(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, JsonObject> _tokens = new();
        // Device number -> product id -> kind of change not yet confirmed by that device.
        readonly Dictionary<int, Dictionary<int, short>> _cambios = new();

        public Datos(string json)
        {
            var raiz = JsonNode.Parse(json)!.AsObject();
            foreach (var tabla in raiz)
                _tablas[tabla.Key] = tabla.Value!.AsArray().Select(o => o!.AsObject()).ToList();
        }

        public static Datos DesdeArchivo(string ruta) => new Datos(File.ReadAllText(ruta));

        public object Bloqueo => _bloqueo;

        public List<JsonObject> Tabla(string nombre)
        {
            lock (_bloqueo)
            {
                if (!_tablas.TryGetValue(nombre, out var lista))
                    _tablas[nombre] = lista = new List<JsonObject>();
                return lista;
            }
        }

        /// <summary>A copy of the rows, to answer with.</summary>
        public JsonArray Lista(string tabla, Func<JsonObject, bool> filtro = null)
        {
            lock (_bloqueo)
                return new JsonArray(Tabla(tabla).Where(filtro ?? (_ => true)).Select(o => (JsonNode)o.DeepClone()).ToArray());
        }

        public JsonObject Buscar(string tabla, int id)
        {
            lock (_bloqueo)
                return Tabla(tabla).FirstOrDefault(o => Int(o, "Id") == id);
        }

        /// <summary>
        /// Stores the row: one with an Id of a stored row replaces it, any other gets the next Id.
        /// A product (or its barcode, variant or stock) changed is put on every device's change list.
        /// </summary>
        public JsonObject Guardar(string tabla, JsonObject fila)
        {
            lock (_bloqueo)
            {
                var lista = Tabla(tabla);
                var id = Int(fila, "Id");
                var indice = id == 0 ? -1 : lista.FindIndex(o => Int(o, "Id") == id);
                if (indice >= 0)
                    lista[indice] = fila;
                else
                {
                    if (id == 0 || lista.Any(o => Int(o, "Id") == id))
                        id = lista.Select(o => Int(o, "Id")).DefaultIfEmpty(0).Max() + 1;
                    fila["Id"] = id;
                    lista.Add(fila);
                }
                var producto = ProductoDe(tabla, fila);
                if (producto != 0)
                    MarcarCambio(producto, indice >= 0 || !tabla.Equals("Articulo", StringComparison.OrdinalIgnoreCase) ? ACTUALIZAR : NUEVO);
                return fila;
            }
        }

        public bool Borrar(string tabla, int id)
        {
            lock (_bloqueo)
            {
                var fila = Buscar(tabla, id);
                if (fila == null) return false;
                Tabla(tabla).Remove(fila);
                var producto = ProductoDe(tabla, fila);
                if (tabla.Equals("Articulo", StringComparison.OrdinalIgnoreCase))
                {
                    Tabla("CodigoBarras").RemoveAll(o => Int(o, "IdProductoServicio") == id);
                    Tabla("ProductoServicio2N").RemoveAll(o => Int(o, "IdProductoServicio") == id);
                    Tabla("AlmacenProducto").RemoveAll(o => Int(o, "IdProducto") == id);
                    MarcarCambio(id, BORRAR);
                }
                else if (producto != 0)
                    MarcarCambio(producto, ACTUALIZAR);
                return true;
            }
        }

        int ProductoDe(string tabla, JsonObject fila) => tabla.ToLowerInvariant() switch
        {
            "articulo" => Int(fila, "Id"),
            "codigobarras" or "productoservicio2n" => Int(fila, "IdProductoServicio"),
            "almacenproducto" => Int(fila, "IdProducto"),
            _ => 0
        };

        void MarcarCambio(int producto, short tipo)
        {
            foreach (var lista in _cambios.Values)
                lista[producto] = lista.TryGetValue(producto, out var previo) && previo == NUEVO && tipo == ACTUALIZAR ? NUEVO : tipo;
        }

        /// <summary>The product with its barcodes and variants, as the app reads an Articulo.</summary>
        public JsonObject Articulo(int id)
        {
            lock (_bloqueo)
            {
                var articulo = Buscar("Articulo", id)?.DeepClone().AsObject();
                if (articulo == null) return null;
                articulo["ProductoServicioReferenciasAlternativasEntities"] = Lista("CodigoBarras", o => Int(o, "IdProductoServicio") == id);
                articulo["ProductoServicio2NEntities"] = Lista("ProductoServicio2N", o => Int(o, "IdProductoServicio") == id);
                return articulo;
            }
        }

        #region Users, tokens, devices
        public JsonObject Usuario(string suscripcion, string usuario) =>
            Tabla("Usuarios").FirstOrDefault(u => Igual(Str(u, "Suscripcion"), suscripcion) && Igual(Str(u, "Usuario"), usuario));

        /// <summary>A new token for the user of the data file with that password, or null.</summary>
        public string Entrar(string suscripcion, string usuario, string password)
        {
            lock (_bloqueo)
            {
                var u = Usuario(suscripcion, usuario);
                if (u == null || Str(u, "Password") != password) return null;
                var token = Guid.NewGuid().ToString("N");
                _tokens[token] = u;
                return token;
            }
        }

        public JsonObject UsuarioDeToken(string token)
        {
            lock (_bloqueo)
                return token != null && _tokens.TryGetValue(token, out var u) ? u : null;
        }

        public bool Salir(string token)
        {
            lock (_bloqueo)
                return token != null && _tokens.Remove(token);
        }

        public static string Md5(string texto) =>
            Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(texto ?? string.Empty))).ToLowerInvariant();

        /// <summary>
        /// Registers the device by its Identificador (a known one keeps its number). A device first
        /// seen starts with an empty change list: it loads the whole catalogue first.
        /// </summary>
        public JsonObject GuardarDispositivo(JsonObject dispositivo)
        {
            lock (_bloqueo)
            {
                var previo = Tabla("Dispositivos").FirstOrDefault(d => Igual(Str(d, "Identificador"), Str(dispositivo, "Identificador")));
                dispositivo["Id"] = previo != null ? Int(previo, "Id") : 0;
                var guardado = Guardar("Dispositivos", dispositivo);
                var numero = Int(guardado, "Id");
                if (Int(guardado, "NumeroDispositivoFrontal") == 0)
                    guardado["NumeroDispositivoFrontal"] = previo != null && Int(previo, "NumeroDispositivoFrontal") != 0 ? Int(previo, "NumeroDispositivoFrontal") : numero;
                if (!_cambios.ContainsKey(numero))
                    _cambios[numero] = new Dictionary<int, short>();
                return guardado;
            }
        }

        /// <summary>The products changed for the device since it confirmed them, each with its TipoCambio.</summary>
        public JsonArray CambiosProductos(int dispositivo)
        {
            lock (_bloqueo)
            {
                var resultado = new JsonArray();
                if (!_cambios.TryGetValue(dispositivo, out var lista)) return resultado;
                foreach (var (id, tipo) in lista)
                {
                    var articulo = tipo == BORRAR ? null : Articulo(id);
                    articulo ??= new JsonObject { ["Id"] = id };
                    articulo["TipoCambio"] = articulo.Count == 1 ? BORRAR : tipo;
                    resultado.Add(articulo);
                }
                return resultado;
            }
        }

        public void ConfirmarCambios(int dispositivo, IEnumerable<int> ids)
        {
            lock (_bloqueo)
                if (_cambios.TryGetValue(dispositivo, out var lista))
                    foreach (var id in ids) lista.Remove(id);
        }
        #endregion

        #region JSON helpers (property names in any letter case, as the app's JSON reader takes them)
        public static JsonNode Prop(JsonObject o, string nombre)
        {
            if (o == null) return null;
            if (o.TryGetPropertyValue(nombre, out var v)) return v;
            return o.FirstOrDefault(p => p.Key.Equals(nombre, StringComparison.OrdinalIgnoreCase)).Value;
        }

        public static int Int(JsonObject o, string nombre) => (int)Dec(o, nombre);

        public static decimal Dec(JsonObject o, string nombre)
        {
            var v = Prop(o, nombre) as JsonValue;
            if (v == null) return 0;
            // A value set here (an int, a decimal) and one read from JSON text are both taken.
            var texto = v.GetValueKind() == System.Text.Json.JsonValueKind.String ? v.GetValue<string>() : v.ToJsonString();
            return decimal.TryParse(texto, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var d) ? d : 0;
        }

        public static string Str(JsonObject o, string nombre) => (Prop(o, nombre) as JsonValue)?.ToString();

        public static bool Igual(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

        public static JsonArray Arr(JsonObject o, string nombre) => Prop(o, nombre) as JsonArray ?? new JsonArray();
        #endregion
    }
}
