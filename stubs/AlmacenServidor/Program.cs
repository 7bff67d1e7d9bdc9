// Stands in for the warehouse app's REST back end (the ERP's mobile API: security, devices, master
// tables, products, stock, inventory sessions, purchase orders and purchase notes), which can't be
// had here. Every answer is computed from its own store (Datos), which starts from the data file
// given at start and keeps what the app sends. "V2" paths answer {success, message, response},
// "V3" paths the bare object. Sign-in is a plain stand-in: the users of the data file, and tokens
// it issues and then checks (Authorization: Bearer, or ?token=).
//
// Start: dotnet run --project stubs/AlmacenServidor -- <data file> [port]   (default port 5080)
using System.Text.Json;
using System.Text.Json.Nodes;
using static AlmacenServidor.Datos;

namespace AlmacenServidor
{
    public static class Servidor
    {
        public static async Task Main(string[] args)
        {
            var archivo = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "datos-ejemplo.json");
            var puerto = args.Length > 1 ? int.Parse(args[1]) : 5080;
            var app = Crear(Datos.DesdeArchivo(archivo), puerto);
            await app.RunAsync();
        }

        /// <summary>The server on 127.0.0.1:puerto over the store; start it with StartAsync/RunAsync.</summary>
        public static WebApplication Crear(Datos datos, int puerto)
        {
            var builder = WebApplication.CreateSlimBuilder();
            builder.WebHost.UseUrls($"http://127.0.0.1:{puerto}");
            builder.Logging.ClearProviders();
            var app = builder.Build();

            // Every path but the connection check, the login and the environment needs a token it issued.
            var libres = new[] { "/api/v3/conexion", "/api/v2/seguridadinternet/login", "/api/v2/seguridadinternet/getentornosuscripcion" };
            app.Use(async (ctx, siguiente) =>
            {
                var ruta = ctx.Request.Path.Value!.TrimEnd('/').ToLowerInvariant();
                if (!libres.Contains(ruta) && datos.UsuarioDeToken(Token(ctx)) == null)
                {
                    ctx.Response.StatusCode = 401;
                    return;
                }
                await siguiente();
            });

            app.MapGet("/api/v3/conexion", () => Results.Json(true));

            #region Security and devices (V2 but permisosUsuario)
            app.MapGet("/api/v2/seguridadinternet/login", (HttpContext ctx) =>
            {
                var q = ctx.Request.Query;
                var token = datos.Entrar(q["suscripcion"], q["usuario"], q["password"]);
                return token == null ? V2<string>(null, false, "Usuario o contraseña incorrectos") : V2(token);
            });
            app.MapGet("/api/v2/seguridadinternet/logout", (HttpContext ctx) => V2(datos.Salir(Token(ctx))));
            app.MapGet("/api/v2/seguridadinternet/tokenUsuarioTpv", (HttpContext ctx) =>
            {
                var u = datos.UsuarioDeToken(Token(ctx));
                return V2(new JsonObject { ["Grupo"] = Int(u, "Grupo"), ["Erp"] = new JsonObject { ["PersonaAsociada"] = Int(u, "PersonaAsociada") } });
            });
            app.MapGet("/api/v3/SeguridadInternet/permisosUsuario", (HttpContext ctx) =>
            {
                var q = ctx.Request.Query;
                var u = datos.Usuario(q["suscripcion"], q["usuario"]);
                if (u == null || Md5(Str(u, "Password")) != ((string)q["password"] ?? "").ToLowerInvariant()) return Json(null);
                return Json(new JsonObject { ["Suscripcion"] = Str(u, "Suscripcion"), ["Usuario"] = Str(u, "Usuario"), ["Password"] = (string)q["password"], ["EsAdministrador"] = (Prop(u, "EsAdministrador") as JsonValue)?.GetValue<bool>() ?? false });
            });
            app.MapGet("/api/v2/seguridadinternet/GetEntornoSuscripcion", (HttpContext ctx) =>
            {
                var s = datos.Tabla("Suscripciones").FirstOrDefault(o => Igual(Str(o, "Nombre"), ctx.Request.Query["nombreSuscripcion"]));
                return s == null ? V2(0, false, "Suscripción desconocida") : V2(Prop(s, "Entorno") == null ? 4 : Int(s, "Entorno"));
            });
            app.MapPost("/api/v2/dispositivos/saveDispositivoLocal", async (HttpRequest req) => V2(datos.GuardarDispositivo(await Cuerpo(req))));
            app.MapPost("/api/v2/dispositivos/borrarentidadcambios", async (HttpRequest req) =>
            {
                var b = await Cuerpo(req);
                if (Int(b, "tipoEntidad") != 1) return V2(false, false, "Tipo de entidad sin cambios");
                datos.ConfirmarCambios(Int(b, "idDispositivo"), Arr(b, "listaIds").Select(i => i!.GetValue<int>()));
                return V2(true);
            });
            #endregion

            #region Master tables
            void Tabla(WebApplication app, string ruta, string tabla, bool v2 = false) =>
                app.MapGet(ruta, () => v2 ? V2(datos.Lista(tabla)) : Json(datos.Lista(tabla)));
            Tabla(app, "/api/v3/almacen", "Almacen");
            Tabla(app, "/api/v3/unidadesmedida", "UnidadesMedida");
            Tabla(app, "/api/v3/unidadesmedida/getallunidadmedidaconversion", "UnidadMedidaConversion");
            Tabla(app, "/api/v3/unidadesmedida/getallvariablevalorconversion", "VariableValorConversion");
            Tabla(app, "/api/v3/tiposimpuesto", "TipoImpuesto");
            Tabla(app, "/api/v3/grupoproductos", "GrupoProducto");
            Tabla(app, "/api/v3/familiasproducto", "FamiliaProducto");
            Tabla(app, "/api/v3/productoServicioCodigoBarras", "CodigoBarras");
            Tabla(app, "/api/v3/personas", "Persona");
            Tabla(app, "/api/v2/compras/seriescompra", "Serie", true);
            Tabla(app, "/api/v2/compras/proveedores", "Proveedor", true);
            Tabla(app, "/api/v2/compras/estadosdocumento", "EstadoDocumento", true);
            #endregion

            #region Products, barcodes, variants, stock
            JsonArray Articulos(Func<JsonObject, bool> filtro = null) =>
                new JsonArray(datos.Lista("Articulo", filtro).Select(a => (JsonNode)datos.Articulo(Int(a!.AsObject(), "Id"))).ToArray());

            app.MapGet("/api/v2/almacen/articulos", () => V2(Articulos()));
            app.MapGet("/api/v3/productoServicio/productobasic", () => Json(Articulos()));
            app.MapPost("/api/v2/almacen/sincronizarproductoscambios", async (HttpRequest req) => V2(datos.CambiosProductos(Int(await Cuerpo(req), "idDispositivo"))));
            app.MapGet("/api/v3/productoServicio", (int id) => Json(datos.Articulo(id)));
            app.MapGet("/api/v3/productoServicio/checkexisteproducto", (HttpContext ctx) =>
            {
                string codigo = ctx.Request.Query["codigo"], barras = ctx.Request.Query["codigoBarras"];
                var a = !string.IsNullOrEmpty(codigo) ? datos.Tabla("Articulo").FirstOrDefault(o => Igual(Str(o, "Codigo"), codigo)) : null;
                var id = a != null ? Int(a, "Id")
                    : string.IsNullOrEmpty(barras) ? 0
                    : Int(datos.Tabla("CodigoBarras").FirstOrDefault(o => Str(o, "Codigo") == barras), "IdProductoServicio");
                return Json(id == 0 ? null : datos.Articulo(id));
            });
            app.MapPost("/api/v3/productoServicio/saveProductoWithCodigo", async (HttpRequest req) =>
            {
                var a = await Cuerpo(req);
                var barras = Arr(a, "ProductoServicioReferenciasAlternativasEntities").Concat(Arr(a, "CodigosBarras")).Select(o => o!.DeepClone().AsObject()).ToList();
                // The app sends its variants under both names (one list): they are taken once.
                var variantes = (Arr(a, "ProductoServicio2NEntities").Count > 0 ? Arr(a, "ProductoServicio2NEntities") : Arr(a, "Productos2N")).Select(o => o!.DeepClone().AsObject()).ToList();
                foreach (var n in new[] { "ProductoServicioReferenciasAlternativasEntities", "CodigosBarras", "ProductoServicio2NEntities", "Productos2N", "AlmacenesProducto", "TipoImpuesto", "UnidadesMedida", "TipoCambio" })
                    a.Remove(n);
                lock (datos.Bloqueo)
                {
                    if (Int(a, "Id") == 0)
                        a["Id"] = Int(datos.Tabla("Articulo").FirstOrDefault(o => Igual(Str(o, "Codigo"), Str(a, "Codigo"))), "Id");
                    var id = Int(datos.Guardar("Articulo", a), "Id");
                    // The product's barcodes and variants are the ones sent.
                    foreach (var viejo in datos.Tabla("CodigoBarras").Where(o => Int(o, "IdProductoServicio") == id && !barras.Any(b => Str(b, "Codigo") == Str(o, "Codigo"))).ToList())
                        datos.Borrar("CodigoBarras", Int(viejo, "Id"));
                    foreach (var b in barras)
                    {
                        b["Id"] = Int(datos.Tabla("CodigoBarras").FirstOrDefault(o => Int(o, "IdProductoServicio") == id && Str(o, "Codigo") == Str(b, "Codigo")), "Id");
                        b["IdProductoServicio"] = id;
                        datos.Guardar("CodigoBarras", b);
                    }
                    foreach (var v in variantes)
                    {
                        v["IdProductoServicio"] = id;
                        datos.Guardar("ProductoServicio2N", v);
                    }
                    return Json(datos.Articulo(id));
                }
            });
            app.MapPost("/api/v3/productoServicio/saveproducto2n", async (HttpRequest req) => Json(datos.Guardar("ProductoServicio2N", await Cuerpo(req))));
            app.MapPost("/api/v3/productoServicio/existecodigoproducto2N", async (HttpRequest req) =>
            {
                var codigos = (await JsonNode.ParseAsync(req.Body))!.AsArray().Select(c => c!.ToString()).ToList();
                return Json(datos.Tabla("ProductoServicio2N").Any(o => codigos.Contains(Str(o, "Codigo1_2N"))));
            });
            app.MapGet("/api/v3/productoServicio/stockproductoalmacen", (int idProductoServicio, int idAlmacen) =>
                Json(datos.Lista("AlmacenProducto", o => Int(o, "IdProducto") == idProductoServicio && Int(o, "IdAlmacen") == idAlmacen).Sum(o => Dec(o!.AsObject(), "Stock"))));
            app.MapGet("/api/v3/productoServicio/stockproductotodosalmacenes", (int idProductoServicio) =>
                Json(new JsonArray(datos.Lista("AlmacenProducto", o => Int(o, "IdProducto") == idProductoServicio).Select(o => (JsonNode)new JsonObject
                {
                    ["IdAlmacen"] = Int(o!.AsObject(), "IdAlmacen"),
                    ["NombreAlmacen"] = Str(datos.Buscar("Almacen", Int(o.AsObject(), "IdAlmacen")), "Descripcion"),
                    ["Stock"] = Dec(o.AsObject(), "Stock")
                }).ToArray())));
            app.MapGet("/api/v3/almacen/GetAlmacenesProductos", (int? idProducto) =>
                Json(datos.Lista("AlmacenProducto", o => idProducto == null || Int(o, "IdProducto") == idProducto)));
            app.MapGet("/api/v3/almacen/GetAlmacenesProductos2N", (int? idProducto2N) =>
                Json(datos.Lista("AlmacenProductoServicio2N", o => idProducto2N == null || Int(o, "IdProductoServicio2N") == idProducto2N)));
            app.MapPost("/api/v3/productoServicioCodigoBarras/setcodigobarrasproducto", async (HttpRequest req) =>
            {
                var b = await Cuerpo(req);
                var idProducto = Int(b, "idProducto");
                if (datos.Buscar("Articulo", idProducto) == null) return Json(null);
                return Json(datos.Guardar("CodigoBarras", new JsonObject { ["Codigo"] = Str(b, "codigoBarras"), ["IdProductoServicio"] = idProducto, ["UnidadesEmbalaje"] = 1 }));
            });
            app.MapDelete("/api/v3/productoServicioCodigoBarras", (int id) => Json(datos.Borrar("CodigoBarras", id)));
            #endregion

            #region Inventory sessions
            JsonObject GuardarSesion(JsonObject s)
            {
                lock (datos.Bloqueo)
                {
                    var previa = datos.Buscar("InventarioSesion", Int(s, "Id"));
                    var lineas = Arr(previa, "InventariosSesionDetalle").Select(l => l!.DeepClone().AsObject()).ToList();
                    if (Int(s, "IdInventario") == 0)
                    {
                        // Sessions of the same warehouse share the open inventory, or start a new one.
                        var abierta = datos.Tabla("InventarioSesion").FirstOrDefault(o => Int(o, "IdAlmacen") == Int(s, "IdAlmacen") && Int(o, "IdInventario") != 0 && Prop(o, "FechaFin") == null);
                        s["IdInventario"] = abierta != null ? Int(abierta, "IdInventario")
                            : datos.Tabla("InventarioSesion").Select(o => Int(o, "IdInventario")).DefaultIfEmpty(0).Max() + 1;
                    }
                    var siguiente = datos.Tabla("InventarioSesion").SelectMany(o => Arr(o, "InventariosSesionDetalle")).Select(l => Int(l!.AsObject(), "Id")).DefaultIfEmpty(0).Max() + 1;
                    foreach (var l in Arr(s, "InventariosSesionDetalle").Select(l => l!.DeepClone().AsObject()))
                    {
                        var i = lineas.FindIndex(o => Int(o, "Id") == Int(l, "Id") && Int(l, "Id") > 0);
                        if (i >= 0) lineas[i] = l;
                        else { l["Id"] = siguiente++; lineas.Add(l); }
                    }
                    s["InventariosSesionDetalle"] = new JsonArray(lineas.ToArray<JsonNode>());
                    var guardada = datos.Guardar("InventarioSesion", s);
                    foreach (var l in lineas) l["IdInventarioSesion"] = Int(guardada, "Id");
                    return guardada.DeepClone().AsObject();
                }
            }
            app.MapPost("/api/v3/inventariosesion/subircabecerasesion", async (HttpRequest req) => Json(GuardarSesion(await Cuerpo(req))));
            app.MapPost("/api/v3/inventariosesion/guardarsesion", async (HttpRequest req) => Json(GuardarSesion(await Cuerpo(req))));
            app.MapGet("/api/v3/inventariosesion", (int id) => Json(datos.Buscar("InventarioSesion", id)?.DeepClone()));
            app.MapPost("/api/v3/inventariosesion/consultarinventariosesiondetalle", async (HttpRequest req) =>
            {
                var l = await Cuerpo(req);
                var igual = Arr(datos.Buscar("InventarioSesion", Int(l, "IdInventarioSesion")), "InventariosSesionDetalle").Select(o => o!.AsObject())
                    .FirstOrDefault(o => Int(o, "IdProductoServicio") == Int(l, "IdProductoServicio") && Int(o, "IdProductoServicio2N") == Int(l, "IdProductoServicio2N") && Str(o, "Fecha") == Str(l, "Fecha"));
                return Json(Int(igual, "Id"));
            });
            app.MapGet("/api/v3/inventariosesion/consultarsesionabiertas", (int idInventario, int idInventarioSesion) =>
                Json(datos.Lista("InventarioSesion", o => Int(o, "IdInventario") == idInventario && Int(o, "Id") != idInventarioSesion && Prop(o, "FechaFin") == null)));
            app.MapGet("/api/v3/inventariosesion/cerrarinventario", (int idInventarioSesion) =>
            {
                lock (datos.Bloqueo)
                {
                    var sesion = datos.Buscar("InventarioSesion", idInventarioSesion);
                    if (sesion == null || Int(sesion, "IdInventario") == 0) return Json(null);
                    var sesiones = datos.Tabla("InventarioSesion").Where(o => Int(o, "IdInventario") == Int(sesion, "IdInventario")).ToList();
                    var ahora = DateTime.UtcNow;
                    foreach (var s in sesiones) s["FechaFin"] = ahora;
                    var idAlmacen = Int(sesion, "IdAlmacen");
                    var detalles = new JsonArray();
                    // The counted quantity of each product (and variant) becomes its stock in the warehouse.
                    foreach (var g in sesiones.SelectMany(s => Arr(s, "InventariosSesionDetalle")).Select(l => l!.AsObject())
                                 .GroupBy(l => (Int(l, "IdProductoServicio"), Int(l, "IdProductoServicio2N"))))
                    {
                        var cantidad = g.Sum(l => Dec(l, "Cantidad"));
                        var (producto, variante) = g.Key;
                        var (tabla, campo, id) = variante != 0 ? ("AlmacenProductoServicio2N", "IdProductoServicio2N", variante) : ("AlmacenProducto", "IdProducto", producto);
                        var fila = datos.Tabla(tabla).FirstOrDefault(o => Int(o, campo) == id && Int(o, "IdAlmacen") == idAlmacen)
                                   ?? new JsonObject { ["IdAlmacen"] = idAlmacen, [campo] = id };
                        fila["Stock"] = cantidad;
                        datos.Guardar(tabla, fila);
                        detalles.Add(new JsonObject { ["IdProductoServicio"] = producto, ["IdProductoServicio2N"] = variante, ["Cantidad"] = cantidad });
                    }
                    return Json(new JsonObject
                    {
                        ["Id"] = Int(sesion, "IdInventario"), ["FechaInicio"] = sesiones.Min(s => Str(s, "FechaInicio")), ["FechaFin"] = ahora,
                        ["IdPersona"] = Int(sesion, "IdPersona"), ["IdAlmacen"] = idAlmacen, ["NombreAlmacen"] = Str(datos.Buscar("Almacen", idAlmacen), "Descripcion"),
                        ["Detalles"] = detalles
                    });
                }
            });
            app.MapGet("/api/v3/inventariosesion/productosininventario", (long fecha, string idAlmacen, string idGrupo, string idFamilia) =>
            {
                var desde = fecha == 0 ? DateTime.MinValue : new DateTime(fecha);
                int.TryParse(idAlmacen, out var almacen); int.TryParse(idGrupo, out var grupo); int.TryParse(idFamilia, out var familia);
                var contados = datos.Tabla("InventarioSesion").Where(s => almacen == 0 || Int(s, "IdAlmacen") == almacen)
                    .SelectMany(s => Arr(s, "InventariosSesionDetalle")).Select(l => l!.AsObject())
                    .Where(l => DateTime.TryParse(Str(l, "Fecha"), out var f) && f >= desde).Select(l => Int(l, "IdProductoServicio")).ToHashSet();
                var grupos = datos.Tabla("GrupoProducto").Where(g => familia == 0 || Int(g, "FamiliaId") == familia).Select(g => Int(g, "Id")).ToHashSet();
                return Json(Articulos(a => !contados.Contains(Int(a, "Id")) && (grupo == 0 || Int(a, "IdGrupoProducto") == grupo) && (familia == 0 || grupos.Contains(Int(a, "IdGrupoProducto")))));
            });
            #endregion

            #region Purchases and suppliers
            app.MapGet("/api/v3/pedidoscompra/GetPedidoCompra", (int idProveedor, string numeroDocumento) =>
                Json(new JsonArray(datos.Lista("PedidoCompra", p => Int(p, "IdCuenta") == idProveedor
                        && (string.IsNullOrEmpty(numeroDocumento) || Str(p, "NumeroDocumento") == numeroDocumento)
                        // Ordered in the line's unit, delivered in base units (as the app counts: units x factor).
                        && Arr(p, "PedidosCompraDetalle").Any(l => Dec(l!.AsObject(), "Unidades") * (Dec(l.AsObject(), "FactorConversion") is var f && f != 0 ? f : 1) > Dec(l.AsObject(), "UnidadesEntregadas")))
                    .Select(p => (JsonNode)new JsonObject
                    {
                        ["Id"] = Int(p!.AsObject(), "Id"), ["Numero"] = Str(p.AsObject(), "NumeroDocumento"), ["Fecha"] = Prop(p.AsObject(), "Fecha")?.DeepClone(),
                        ["IdCuenta"] = Int(p.AsObject(), "IdCuenta"), ["IdSerie"] = Int(p.AsObject(), "IdCompraSerie"), ["IdResponsable"] = Int(p.AsObject(), "IdPersona"),
                        ["ImpuestosIncluidos"] = Prop(p.AsObject(), "ImpuestosIncluidos")?.DeepClone(), ["Notas"] = Str(p.AsObject(), "Notas"),
                        // Each line in the pending-order form: the product and discounts under their list names.
                        ["Detalles"] = new JsonArray(Arr(p.AsObject(), "PedidosCompraDetalle").Select(l => (JsonNode)new JsonObject
                        {
                            ["IdProducto"] = Int(l!.AsObject(), "IdProductoServicio"), ["Producto"] = Str(l.AsObject(), "DetalleLinea"),
                            ["Unidades"] = Dec(l.AsObject(), "Unidades"), ["UnidadesEntregadas"] = Dec(l.AsObject(), "UnidadesEntregadas"), ["PrecioUnidad"] = Dec(l.AsObject(), "PrecioUnidad"),
                            ["DtoPorUnidad"] = Dec(l.AsObject(), "DescuentoUnidad"), ["PorcDtoLinea"] = Dec(l.AsObject(), "DescuentoPorcentaje"),
                            ["IdTipoImpuesto"] = Int(l.AsObject(), "IdTipoImpuesto"), ["IdAlmacen"] = Int(l.AsObject(), "IdAlmacen"),
                            ["IdUnidadMedida"] = Prop(l.AsObject(), "IdUnidadMedida")?.DeepClone(), ["IdProductoServicio2N"] = Prop(l.AsObject(), "IdProductoServicio2N")?.DeepClone(),
                            ["IdUnidadMedidaConversion"] = Prop(l.AsObject(), "IdUnidadMedidaConversion")?.DeepClone(), ["FactorConversion"] = Prop(l.AsObject(), "FactorConversion")?.DeepClone(),
                            ["Formula"] = Str(l.AsObject(), "Formula"), ["FormulaInversa"] = Str(l.AsObject(), "FormulaInversa"),
                            ["VariablesConversion"] = new JsonArray(Arr(l.AsObject(), "PedidoCompraDetallesVariableValorConversiones")
                                .Select(v => Prop(v!.AsObject(), "VariableValorConversion")?.DeepClone()).ToArray())
                        }).ToArray())
                    }).ToArray())));
            app.MapPost("/api/v3/pedidoscompra/SavePedidoCompraMobile", async (HttpRequest req) =>
            {
                var p = await Cuerpo(req);
                var n = 1;
                foreach (var l in Arr(p, "PedidosCompraDetalle").Select(l => l!.AsObject()))
                {
                    l["Id"] = n++;
                    l["UnidadesEntregadas"] ??= 0;
                }
                p["Id"] = 0;
                return Json(datos.Guardar("PedidoCompra", p));
            });
            app.MapPost("/api/v3/compras/savecompraalmacen", async (HttpRequest req) =>
            {
                var c = await Cuerpo(req);
                var errores = new JsonArray();
                if (datos.Buscar("Proveedor", Int(c, "IdProveedor")) == null) errores.Add("Proveedor desconocido");
                if (errores.Count > 0) return Json(errores);
                lock (datos.Bloqueo)
                {
                    c["Id"] = 0;
                    datos.Guardar("CompraMaestro", c);
                    var pedido = datos.Buscar("PedidoCompra", Int(c, "IdPedidoCompra"));
                    foreach (var l in Arr(c, "ComprasDetalle").Select(l => l!.AsObject()))
                    {
                        // The app sends the units in the base unit, already converted.
                        var unidades = Dec(l, "Unidades");
                        var idAlmacen = Int(l, "IdAlmacen") != 0 ? Int(l, "IdAlmacen") : Int(c, "IdAlmacen");
                        // The received units go into the warehouse's stock (of the variant too).
                        var stock = datos.Tabla("AlmacenProducto").FirstOrDefault(o => Int(o, "IdProducto") == Int(l, "IdProductoServicio") && Int(o, "IdAlmacen") == idAlmacen)
                                    ?? new JsonObject { ["IdAlmacen"] = idAlmacen, ["IdProducto"] = Int(l, "IdProductoServicio") };
                        stock["Stock"] = Dec(stock, "Stock") + unidades;
                        datos.Guardar("AlmacenProducto", stock);
                        if (Int(l, "IdProductoServicio2N") != 0)
                        {
                            var stock2N = datos.Tabla("AlmacenProductoServicio2N").FirstOrDefault(o => Int(o, "IdProductoServicio2N") == Int(l, "IdProductoServicio2N") && Int(o, "IdAlmacen") == idAlmacen)
                                          ?? new JsonObject { ["IdAlmacen"] = idAlmacen, ["IdProductoServicio2N"] = Int(l, "IdProductoServicio2N") };
                            stock2N["Stock"] = Dec(stock2N, "Stock") + unidades;
                            datos.Guardar("AlmacenProductoServicio2N", stock2N);
                        }
                        // The order's pending line of that product gets the units delivered.
                        var linea = Arr(pedido, "PedidosCompraDetalle").Select(o => o!.AsObject())
                            .FirstOrDefault(o => Int(o, "IdProductoServicio") == Int(l, "IdProductoServicio") && Int(o, "IdProductoServicio2N") == Int(l, "IdProductoServicio2N"));
                        if (linea != null) linea["UnidadesEntregadas"] = Dec(linea, "UnidadesEntregadas") + Dec(l, "Unidades");
                    }
                }
                return Json(errores);
            });
            app.MapPost("/api/v3/cuentas/cuentasproveedores", async (HttpRequest req) =>
            {
                var p = await Cuerpo(req);
                p["Id"] = 0;
                return Json(datos.Guardar("Proveedor", p));
            });
            #endregion

            return app;
        }

        static string Token(HttpContext ctx)
        {
            var cabecera = (string)ctx.Request.Headers.Authorization;
            if (cabecera != null && cabecera.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase)) return cabecera.Substring(7);
            return ctx.Request.Query["token"];
        }

        // Handlers take HttpRequest: an async one taking only HttpContext is a RequestDelegate, whose result is dropped.
        static async Task<JsonObject> Cuerpo(HttpRequest req) => (await JsonNode.ParseAsync(req.Body))?.AsObject() ?? new JsonObject();

        static IResult Json(object valor) => Results.Text(valor switch
        {
            null => "null",
            JsonNode n => n.ToJsonString(),
            _ => JsonSerializer.Serialize(valor)
        }, "application/json");

        static IResult V2<T>(T valor, bool exito = true, string mensaje = null) =>
            Json(new JsonObject { ["success"] = exito, ["message"] = mensaje, ["response"] = valor is JsonNode n ? n : JsonSerializer.SerializeToNode(valor) });
    }
}
