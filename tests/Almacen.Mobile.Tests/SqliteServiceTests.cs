using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Rendara.XamarinSqlite;
using Rendara.XamarinSqliteBase.Model;
using SQLiteNetExtensions.Attributes;
using Xunit;

namespace Almacen.Mobile.Tests
{
    /// <summary>
    /// SqliteService on a database file of its own, with a graph shaped as the app's purchase
    /// note: a header that only reads its supplier, lines that cascade, and per line the links to
    /// conversion values that cascade to the value itself.
    /// </summary>
    public class SqliteServiceTests : IDisposable
    {
        public class Cliente : BaseItemNubbix
        {
            public string Nombre { get; set; }
        }

        public class Pedido : BaseItemNubbix
        {
            public string Numero { get; set; }
            /// <summary>
            /// The foreign key is filled from Cliente.Id when the order is saved, even though
            /// Cliente itself is only read.
            /// </summary>
            [ForeignKey(typeof(Cliente))]
            public int IdCliente { get; set; }
            [OneToOne(CascadeOperations = CascadeOperation.CascadeRead)]
            public Cliente Cliente { get; set; }
            [OneToMany(CascadeOperations = CascadeOperation.All)]
            public List<Linea> Lineas { get; set; }
        }

        public class Linea : BaseItemNubbix
        {
            [ForeignKey(typeof(Pedido))]
            public int IdPedido { get; set; }
            public decimal Unidades { get; set; }
            /// <summary>
            /// The key column is named here because IdLinea carries no ForeignKey attribute.
            /// </summary>
            [OneToMany("IdLinea", CascadeOperations = CascadeOperation.All)]
            public ObservableCollection<LineaValor> Valores { get; set; }
        }

        public class LineaValor : BaseItemNubbix
        {
            public int IdLinea { get; set; }
            [ForeignKey(typeof(Valor))]
            public int IdValor { get; set; }
            /// <summary>
            /// Cascade All on this side means deleting the link also deletes the Valor it points
            /// to.
            /// </summary>
            [OneToOne("IdValor", CascadeOperations = CascadeOperation.All)]
            public Valor Valor { get; set; }
        }

        public class Valor : BaseItemNubbix
        {
            public string Texto { get; set; }
        }

        private readonly SqliteService _bd;

        public SqliteServiceTests()
        {
            PlataformaPrueba.NuevaBaseDatos(typeof(Cliente), typeof(Pedido), typeof(Linea), typeof(LineaValor), typeof(Valor)).Wait();
            _bd = new SqliteService();
        }

        public void Dispose() => PlataformaPrueba.Borrar();

        [Fact]
        public async Task UnPedidoSeGuardaYSeLeeConSusHijos_YSeBorraEnCascada()
        {
            var cliente = new Cliente { Nombre = "Ferretería Sur", IdNubbix = 40 };
            // The supplier must be saved first so it has an Id. CascadeRead alone never inserts it
            // with the order.
            await _bd.SaveItemAsync(cliente);
            var pedido = new Pedido
            {
                Numero = "P-1",
                Cliente = cliente,
                Lineas = new List<Linea>
                {
                    new Linea { Unidades = 3, Valores = new ObservableCollection<LineaValor> { new LineaValor { Valor = new Valor { Texto = "largo=2" } } } },
                    new Linea { Unidades = 5 }
                }
            };
            // The supplier is only read with the order: a change to it is not saved with it.
            cliente.Nombre = "cambiado en pantalla";

            // recursive carries the save past the lines to their LineaValor links and values.
            await _bd.SaveItemWithChildrenAsync(pedido, recursive: true);

            var leido = await _bd.GetItemWithChildrenAsync<Pedido>(pedido.Id, recursive: true);
            Assert.Equal(cliente.Id, leido.IdCliente);
            Assert.Equal("Ferretería Sur", leido.Cliente.Nombre);
            Assert.Equal(new decimal[] { 3, 5 }, leido.Lineas.OrderBy(l => l.Id).Select(l => l.Unidades));
            Assert.All(leido.Lineas, l => Assert.Equal(pedido.Id, l.IdPedido));
            Assert.Equal("largo=2", leido.Lineas.OrderBy(l => l.Id).First().Valores.Single().Valor.Texto);
            // A line saved with null Valores reads back as an empty collection, not null.
            Assert.Empty(leido.Lineas.OrderBy(l => l.Id).Last().Valores);
            // A query on the older name of the server id reads IdNubbix.
            Assert.Equal(cliente.Id, (await _bd.GetItemsAsync<Cliente>(c => c.IdQuatera == 40)).Single().Id);

            // The delete reaches lines, links and values through their cascades. The supplier is
            // only read, so it stays.
            await _bd.DeleteItemsAsync(new[] { leido }, recursive: true);

            Assert.Equal(0, await _bd.CountAllAsync<Pedido>());
            Assert.Equal(0, await _bd.CountAllAsync<Linea>());
            Assert.Equal(0, await _bd.CountAllAsync<LineaValor>());
            Assert.Equal(0, await _bd.CountAllAsync<Valor>());
            Assert.Equal(1, await _bd.CountAllAsync<Cliente>());
        }

        [Fact]
        public async Task SinRecursiveSeGuardanLosHijosPeroNoLosDeEllos_YGuardarDeNuevoActualiza()
        {
            var pedido = new Pedido
            {
                Numero = "P-2",
                Lineas = new List<Linea> { new Linea { Unidades = 1, Valores = new ObservableCollection<LineaValor> { new LineaValor { Valor = new Valor { Texto = "x" } } } } }
            };

            // Without recursive only the direct children are written. The lines are saved, their
            // links and values are not.
            await _bd.SaveItemWithChildrenAsync(pedido);

            Assert.Equal(1, await _bd.CountAllAsync<Linea>());
            Assert.Equal(0, await _bd.CountAllAsync<LineaValor>());

            pedido.Numero = "P-2b";
            // The order already has an Id, so this is an update of one row, not a second insert.
            Assert.Equal(1, await _bd.SaveItemAsync(pedido));
            var pedidos = await _bd.GetItemsWithChildrenAsync<Pedido>();
            Assert.Equal("P-2b", pedidos.Single().Numero);
            Assert.Single(pedidos.Single().Lineas);
            // With no supplier set, IdCliente stays 0 and reading gives a null Cliente.
            Assert.Null(pedidos.Single().Cliente);
        }
    }
}
