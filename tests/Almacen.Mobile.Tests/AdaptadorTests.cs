using System.Threading.Tasks;
using Rendara.XamarinAdapter;
using Rendara.XamarinSqliteBase.Model;
using Xunit;

namespace Almacen.Mobile.Tests
{
    public class AdaptadorTests
    {
        public class Articulo : BaseItemNubbix
        {
            public string Nombre { get; set; }
            public decimal Tarifa1 { get; set; }
            public int? IdGrupoProducto { get; set; }
        }

        [Fact]
        public async Task BaseAdapter_CopiaLosCamposYTraduceLaClave()
        {
            var adaptador = new BaseAdapter<Articulo>();
            var delServidor = new Articulo { Id = 70, Nombre = "Tornillo", Tarifa1 = 0.25m, IdGrupoProducto = 9 };
            var local = new Articulo { Id = 3, IdNubbix = 70, Nombre = "viejo" };

            // Fields come from the server record. The local Id 3 is kept, and the server Id 70
            // goes into IdNubbix.
            await adaptador.FillEntidadToBBDD(delServidor, local);

            Assert.Equal((3, (int?)70, "Tornillo", 0.25m, (int?)9), (local.Id, local.IdNubbix, local.Nombre, local.Tarifa1, local.IdGrupoProducto));

            var alServidor = new Articulo();
            // Going the other way, IdNubbix becomes the server Id.
            await adaptador.FillEntidadToNubbix(local, alServidor);
            Assert.Equal((70, "Tornillo", 0.25m), (alServidor.Id, alServidor.Nombre, alServidor.Tarifa1));

            // A record that was never on the server goes with Id 0, so the server makes it.
            await adaptador.FillEntidadToNubbix(new Articulo { Id = 4, Nombre = "nuevo" }, alServidor);
            // The same target object is reused, so Id and Nombre are overwritten here.
            Assert.Equal((0, "nuevo"), (alServidor.Id, alServidor.Nombre));
        }
    }
}
