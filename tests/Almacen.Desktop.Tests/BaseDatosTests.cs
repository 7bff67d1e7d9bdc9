using Xunit;

namespace Almacen.Desktop.Tests
{
    public class BaseDatosTests
    {
        [Fact]
        public void ElMigradorLlevaLaBaseNuevaALaVersion109()
        {
            using (var db = new BaseDatosPrueba())
            {
                Assert.Equal(109, System.Convert.ToInt32(db.Valor("SELECT MAX(versiondb) FROM configuracion")));
            }
        }
    }
}
