/*
 * Drives the employee window, the privileges window, the payroll window and the start-up screen
 * against a fresh test database, reaching their private controls and handlers through reflection
 * and checking results with SQL read back through BaseDatosPrueba. The first test creates, edits
 * and renames an employee, then saves privileges in one PermisoEmpleados and reads them in a
 * second one. The second test enters a payroll discount through the DescuentoNomina dialog,
 * answered by AnularTests.ConDialogo, and checks that the report turns it into lower debt. The
 * third writes inventario3.csv in the working directory and lets the start-up screen import it.
 * Static settings and files each test changes are put back in finally blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Almacen.Desktop.Tests
{
    /// <summary>
    /// Empleados: el empleado con usuario (CrearEmpleado) y sus privilegios (PermisoEmpleados), la
    /// nomina con su descuento (Nomina, DescuentoNomina) y, en el inicio de sesion, la importacion de
    /// articulos desde inventario3.csv.
    /// </summary>
    public class EmpleadosTests
    {
        /// <summary>
        /// Reads an instance field of any visibility declared on the object's runtime type and
        /// casts it to T, so tests can reach designer controls; a wrong name or type ends the test
        /// with an exception, not an assertion failure.
        /// </summary>
        private static T Campo<T>(object o, string nombre) =>
            (T)o.GetType().GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        /// <summary>
        /// Calls an instance method by name, used to fire private event handlers directly; the
        /// arguments must match the handler's parameters, for example a sender and its event args.
        /// </summary>
        private static void Invocar(object o, string metodo, params object[] argumentos) =>
            o.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, argumentos);

        // PermisoEmpleados como lo abre Principal2, con el usuario escogido en la lista.
        private static PermisoEmpleados AbrirPermisos(string usuario)
        {
            var permisos = new PermisoEmpleados();
            permisos.Show();
            permisos.CargarEmpleados();
            // The user is chosen only after CargarEmpleados filled the list; the asserts after
            // reopening rely on this selection putting that user's saved marks into the check
            // boxes.
            Campo<ComboBox>(permisos, "comboBoxEmpleados").SelectedItem = usuario;
            return permisos;
        }

        [Fact]
        public void LosPrivilegiosDeUnEmpleadoNuevoSeGuardanYSeLeenIgual()
        {
            using (var db = new BaseDatosPrueba())
            {
                FuncionesPropias.IDusuaruio = "1";
                using (var crear = new CrearEmpleado())
                using (var mensajes = new Mensajes())
                {
                    crear.Show();
                    Campo<TextBox>(crear, "textBoxNombre").Text = "Maria";
                    Campo<TextBox>(crear, "textBoxApellido").Text = "Lopez";
                    Campo<MaskedTextBox>(crear, "maskedTextBoxCedula").Text = "00212345678";
                    Campo<TextBox>(crear, "textBoxDIreccion").Text = "Calle 5";
                    Campo<MaskedTextBox>(crear, "maskedTextBoxTel").Text = "8095552222";
                    Campo<TextBox>(crear, "textBoxNombreContacto").Text = "Pedro";
                    Campo<MaskedTextBox>(crear, "maskedTextBoxTelContacto").Text = "8095553333";
                    Campo<TextBox>(crear, "textBoxSueldo").Text = "30000";
                    Campo<ComboBox>(crear, "textBoxCargo").Text = "Vendedor";
                    Campo<TextBox>(crear, "textBoxUsuario").Text = "maria";
                    crear.textBoxPassword.Text = "m123";
                    Campo<TextBox>(crear, "textBoxCorfirmarContrasena").Text = "m123";
                    Campo<Button>(crear, "buttonAgregar").PerformClick();
                    // Mensajes gathers every message box text shown while it lives, so later
                    // asserts look at the last one or search the whole list.
                    Assert.Contains("Empleado Agregado", mensajes.Textos);

                    // Jose entra despues; editar a maria deja su id, no el mas nuevo, en el registro.
                    BaseDatosPrueba.Ejecutar(db.Conexion,
                        "INSERT INTO empleados (id, Nombre, Apellido, Cedula, NombreUsuario, pass, TieneUsuario, Estado) VALUES (50, 'Jose', 'Diaz', '00299999999', 'jose', 'j1', 'Y', 'Activo');" +
                        "INSERT INTO privilegios (idEmpleado, preventas) VALUES (50, 'Y');");
                    // Jose was inserted behind the window's back, so the grid is reloaded, and
                    // maria's row is then found by user name instead of by position.
                    Invocar(crear, "cargar");
                    var lista = Campo<DataGridView>(crear, "dataGridViewArticulos");
                    int fila = lista.Rows.Cast<DataGridViewRow>().First(f => f.Cells["NombreUsuario"].Value.ToString() == "maria").Index;
                    lista.CurrentCell = lista.Rows[fila].Cells[1];
                    // Current cell and event args both point at maria's row, column 1, so the
                    // handler gets the same row from either.
                    Invocar(crear, "dataGridViewArticulos_CellDoubleClick", lista, new DataGridViewCellEventArgs(1, fila));
                    Campo<Button>(crear, "btnEditar").PerformClick();
                    Assert.Contains("Empleado Actualizado", mensajes.Textos);

                    // El usuario de jose no se le puede dar a maria.
                    lista.CurrentCell = lista.Rows[fila].Cells[1];
                    // Maria is loaded again before the rename, because the first edit already went
                    // through.
                    Invocar(crear, "dataGridViewArticulos_CellDoubleClick", lista, new DataGridViewCellEventArgs(1, fila));
                    Campo<TextBox>(crear, "textBoxUsuario").Text = "jose";
                    Campo<Button>(crear, "btnEditar").PerformClick();
                    // Last is used because the earlier success messages are still in the list.
                    Assert.Equal("El usuario ya existe. Elige otro.", mensajes.Textos.Last());
                }
                // Exactly one INSERT and one UPDATE must be logged for maria: the refused rename
                // logs nothing, and the join on IDtabla proves the logged id is hers and not
                // jose's newer id 50.
                Assert.Equal("INSERT maria,UPDATE maria", db.Valor("SELECT GROUP_CONCAT(CONCAT(r.Accion, ' ', e.NombreUsuario) ORDER BY r.IDRegistro) FROM registroActividades r JOIN empleados e ON e.id = r.IDtabla WHERE r.nombreTabla = 'empleados'"));
                // With no WHERE or ORDER BY, ExecuteScalar keeps the first row returned; the
                // expected value is maria's, showing the refused rename left her user name and
                // password unchanged.
                Assert.Equal("maria|m123|Y|30000", db.Valor("SELECT CONCAT(NombreUsuario, '|', pass, '|', TieneUsuario, '|', Sueldo) FROM empleados"));

                // La pestana Facturar con su boton Facturar y, de Empleados, solo el boton "Ver
                // Empleados" (no la pestana); preventas se guarda en cuanto se marca.
                using (var mensajes = new Mensajes())
                using (PermisoEmpleados permisos = AbrirPermisos("maria"))
                {
                    Campo<CheckBox>(permisos, "checkBoxVerCaja").Checked = true;
                    Campo<CheckBox>(permisos, "checkBox1Vender").Checked = true;
                    Campo<CheckBox>(permisos, "checkBoxVerTodosEmpleado").Checked = true;
                    Campo<CheckBox>(permisos, "preventas").Checked = true;
                    Campo<Button>(permisos, "buttonAcualizar").PerformClick();
                    Assert.Contains("Privilegios Actualizados", mensajes.Textos);
                }
                // The expected columns map the boxes: checkBoxVerCaja to VerCaja, checkBox1Vender
                // to PrivilegiosVenderCaja, checkBoxVerTodosEmpleado to PrivilegiosVerEmpleado;
                // VerEmpleado and VerFactura were never checked, so they stay N.
                Assert.Equal("Y|Y|Y|N|Y|N", db.Valor("SELECT CONCAT(VerCaja, '|', PrivilegiosVenderCaja, '|', PrivilegiosVerEmpleado, '|', VerEmpleado, '|', preventas, '|', VerFactura) FROM privilegios p JOIN empleados e ON e.id = p.idEmpleado WHERE e.NombreUsuario = 'maria'"));

                // A new window proves the marks come back from the database and not from the first
                // form's state.
                using (PermisoEmpleados permisos = AbrirPermisos("maria"))
                {
                    Assert.True(Campo<CheckBox>(permisos, "checkBoxVerCaja").Checked);
                    Assert.True(Campo<CheckBox>(permisos, "checkBox1Vender").Checked);
                    Assert.True(Campo<CheckBox>(permisos, "checkBoxVerTodosEmpleado").Checked);
                    Assert.True(Campo<CheckBox>(permisos, "preventas").Checked);
                    Assert.False(Campo<CheckBox>(permisos, "checkBoxVerEmpleado").Checked);
                    Assert.False(Campo<CheckBox>(permisos, "checkBoxverFactura").Checked);

                    // Pasar a jose quita las marcas de maria sin escribirlas en los permisos de jose.
                    Campo<ComboBox>(permisos, "comboBoxEmpleados").SelectedItem = "jose";
                    // Preventas stays checked because jose's own seeded row has it set to Y.
                    Assert.True(Campo<CheckBox>(permisos, "preventas").Checked);
                }
                // Jose's row must still hold only what the SQL seeded, so switching users wrote
                // nothing into it.
                Assert.Equal("Y", db.Valor("SELECT preventas FROM privilegios WHERE idEmpleado = 50"));
            }
        }

        [Fact]
        public void ElDescuentoDeNominaBajaLaDeudaAlHacerReporte()
        {
            string matricial = ConfigurarImpresora.Matricial;
            // Matricial is static for the whole program, so the printer setting is switched to
            // Virtual for this test and restored in finally.
            ConfigurarImpresora.Matricial = "Virtual";
            try
            {
                using (var db = new BaseDatosPrueba())
                {
                    BaseDatosPrueba.Ejecutar(db.Conexion,
                        "INSERT INTO datosempresa (Nombre, Direccion, Telefono, RNC) VALUES ('Tienda', 'Calle 1', '809-000-0000', '101');" +
                        "INSERT INTO empleados (id, Nombre, Apellido, Sueldo, Cargo, Descuento, Deuda, Estado) VALUES " +
                        "(1, 'Admin', 'Sistema', 0, 'Administrador', 0, 0, 'Activo'), (2, 'Maria', 'Lopez', 32000, 'Vendedor', 0, 1000, 'Activo'), (3, 'Jose', 'Diaz', 20000, 'Chofer', 0, 250, 'Activo');");
                    using (var nomina = new Nomina())
                    {
                        nomina.Show();
                        nomina.Cargar();
                        DataGridView grid = Campo<DataGridView>(nomina, "dataGridView1");
                        // Row 0 is expected to be maria (id 2): the later asserts show that only
                        // her row changed.
                        grid.CurrentCell = grid.Rows[0].Cells[6];
                        // Mas que la deuda no se acepta; el dialogo sigue abierto hasta un monto valido.
                        var textos = AnularTests.ConDialogo<DescuentoNomina>(d =>
                        {
                            // Both attempts run in one callback: 1500 exceeds her debt of 1000 and
                            // is refused with the dialog still open, then 300 is accepted and
                            // closes it.
                            d.textBoxCantidad.Text = "1500";
                            d.AcceptButton.PerformClick();
                            d.textBoxCantidad.Text = "300";
                            d.AcceptButton.PerformClick();
                        }, () => Invocar(nomina, "dataGridView1_CellClick", grid, new DataGridViewCellEventArgs(6, 0)));
                        Assert.Contains("Cantidad no valida", textos);
                        // Entering the discount stores only Descuento = 300; Deuda stays 1000
                        // until the report runs.
                        Assert.Equal("1000|300", db.Valor("SELECT CONCAT(Deuda, '|', Descuento) FROM empleados WHERE id = 2"));

                        using (new Mensajes())
                        {
                            // Running the report applies the discount: 1000 - 300 = 700 of debt
                            // and Descuento back to 0.
                            Campo<Button>(nomina, "buttonReporte").PerformClick();
                        }
                        Assert.Equal("700.00", grid.Rows[0].Cells[4].Value);
                    }
                    // Jose keeps 250 because his Descuento was 0, and the admin row stays at zero.
                    Assert.Equal("1:0:0,2:700:0,3:250:0", db.Valor("SELECT GROUP_CONCAT(CONCAT(id, ':', Deuda, ':', Descuento) ORDER BY id) FROM empleados"));
                }
            }
            finally
            {
                ConfigurarImpresora.Matricial = matricial;
            }
        }

        [Fact]
        public void ElCsvDelInicioAgregaSusArticulos()
        {
            string archivo = Path.Combine(Environment.CurrentDirectory, "inventario3.csv");
            // Fields are separated by semicolons as code;name;price;quantity; the second line has
            // an empty code to check the generated one.
            File.WriteAllText(archivo, "C100;Aceite 1L;150;24\n;Sal 1lb;20;10\n");
            try
            {
                using (var db = new BaseDatosPrueba())
                using (var inicio = new InicioSecc())
                using (var mensajes = new Mensajes())
                {
                    // The click handler is called directly with a null sender, which it is
                    // expected not to use.
                    Invocar(inicio, "btnConsultas_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "termino" }, mensajes.Textos);
                    // The single price column fills both PrecioCompra and PrecioDetalle, and the
                    // last field becomes Disponibles.
                    Assert.Equal("C100|Aceite 1L|150|150|24", db.Valor("SELECT CONCAT(Codigo, '|', Nombre, '|', PrecioCompra, '|', PrecioDetalle, '|', Disponibles) FROM articulo WHERE Nombre = 'Aceite 1L'"));
                    // Sin codigo se le da uno "sn-" al azar.
                    Assert.StartsWith("sn-", (string)db.Valor("SELECT Codigo FROM articulo WHERE Nombre = 'Sal 1lb'"));
                }
            }
            finally
            {
                // Deleted in finally so the file is removed even when an assertion fails.
                File.Delete(archivo);
            }
        }
    }
}
