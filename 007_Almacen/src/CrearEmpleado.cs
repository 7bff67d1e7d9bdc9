/*
 * Creates and edits employee records in the MySQL `empleados` table from a Windows Forms screen,
 * and lists them in a searchable grid. A save starts in mantenimientoEmple, which checks required
 * fields and username uniqueness. It then calls AgregarUsuario, which inserts or updates depending
 * on `editar`, writes an audit entry through FuncionesPropias.InsertarRegistro, refreshes the grid
 * with cargar and resets the form with limpiar. Double-clicking a grid row copies that employee
 * into the fields and sets edit mode; `editar` and `UsuarioActual` are the shared state, set there
 * and cleared by limpiar. TextChanged handlers give live red or green feedback for username,
 * password confirmation and cédula.
 */
using Microsoft.VisualBasic;
using MySqlConnector;
using Almacen;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;

namespace Almacen
{
    public partial class CrearEmpleado : Form
    {
        /// <summary>
        /// False means the next save INSERTs a new employee. True means it UPDATEs the row matched
        /// by cédula. editarEmpl sets it to true and limpiar sets it back to false.
        /// </summary>
        private bool editar = false;
        /// <summary>
        /// Username of the employee loaded for editing, or empty when creating. UsuarioExiste
        /// excludes rows with this name, so an employee being edited is not reported as a duplicate
        /// of itself.
        /// </summary>
        private string UsuarioActual = "";  
        public CrearEmpleado()
        {
            InitializeComponent();
        }


        /// <summary>
        /// //////////////////////////////////////AGREGAR EMPLEADO
        /// </summary>
        /// <param name="usuario"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        private bool AgregarEmpleado(string usuario, string password)
        {
            // Inserts only a username and password. The connection and command live only for this
            // call, and the using block closes the connection even when ExecuteNonQuery throws.
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                string query = "INSERT INTO empleados (NombreUsuario, pass) VALUES (@usuario, @password)";
                MySqlCommand cmd = new MySqlCommand(query, conexion);
                cmd.Parameters.AddWithValue("@usuario", usuario);
                cmd.Parameters.AddWithValue("@password", password);
                conexion.Open();

                int filasAfectadas = cmd.ExecuteNonQuery();

                // Si se afectaron más de 0 filas, el registro se insertó correctamente
                return filasAfectadas > 0;
            }

        }

        /// <summary>
        /// VALIDAR LOS CAMPOS
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        /// 
        private static bool ValidarContraseña(string password)
        {
            return true;
        }
        private static bool ValidarUsuario(string usuario)
        {
            return true;
        }

        /// <summary>
        /// These trimmed copies are used only for the checks below. The values actually saved are
        /// read again, untrimmed, from the text boxes in AgregarParametrosEmpleado.
        /// </summary>
        private void mantenimientoEmple()
        {
            string usuario = textBoxUsuario.Text.Trim();
            string password = textBoxPassword.Text.Trim();

            // When the checkbox is checked the employee has no login;
            // checkBoxTipoUsuario_CheckedChanged has already emptied and locked the credential
            // boxes, so they are not required here.
            if (!checkBoxTipoUsuario.Checked)
            {
                if (string.IsNullOrWhiteSpace(usuario) || string.IsNullOrWhiteSpace(password))
                {
                    MessageBox.Show("Usuario y contraseña son obligatorios.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }


            // Runs in both create and edit mode. Example: editing "ana" and keeping the name gives
            // `NombreUsuario = 'ana' AND NombreUsuario <> 'ana'`, a count of 0, so the save goes
            // on. With UsuarioActual empty, an empty username is also excluded by `<> ''` and
            // never counts as taken.
            if (UsuarioExiste(usuario))
            {
                MessageBox.Show("El usuario ya existe. Elige otro.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {


               if(checkBoxTipoUsuario.Checked) //si se chequea
                {
                    // Employee without login: every personal and job field must be non-empty, but
                    // username and password are not checked.
                    if (textBoxNombre.Text == "" || textBoxApellido.Text == "" || maskedTextBoxCedula.Text == "" || textBoxDIreccion.Text == "" || maskedTextBoxTel.Text == "" || textBoxNombreContacto.Text == "" || maskedTextBoxTelContacto.Text == "" || textBoxSueldo.Text == "" || textBoxCargo.Text == "")
                    {
                        MessageBox.Show("Debe llenar los campos vacios");
                    }
                    else
                    {
                        AgregarUsuario();
                    }
                    
                }
               else //si no se chequea
                {
                   
                    // Employee with login: same list plus password and username. These compare the
                    // raw text, but whitespace-only credentials were already rejected above by
                    // IsNullOrWhiteSpace.
                    if (textBoxNombre.Text == "" || textBoxApellido.Text == "" || maskedTextBoxCedula.Text == "" || textBoxDIreccion.Text == "" || maskedTextBoxTel.Text == "" || textBoxNombreContacto.Text == "" || maskedTextBoxTelContacto.Text == "" || textBoxPassword.Text == "" || textBoxUsuario.Text == "" || textBoxSueldo.Text == ""|| textBoxCargo.Text == "")
                    {
                        MessageBox.Show("Debe llenar los campos vacios");
                    }
                    else
                    {
                        AgregarUsuario();
                    }
                  
                }




            }
           
        }

        /// <summary>
        /// ///////////////////////////////////EVENTOS
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonAgregar_Click(object sender, EventArgs e)
        {
            mantenimientoEmple();
        }

        private void labelNombre_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// //////////////////////////////// AGREGAR EMPLEADO
        /// </summary>
        private void AgregarUsuario()
        {
            // "Y"/"N" flags stored in the TieneUsuario and app columns. The grid double-click
            // handler reads them back as Cells[15] == "N" and Cells["app"] == "Y", so the letters
            // must stay in sync.
            string tieneU = "Y";
            string app = "N";
            if(checkBoxTipoUsuario.Checked)
            {
                tieneU = "N";
            }
            if(App.Checked)
            {
                app = "Y";
            }

            if (!editar)
            {
                using (MySqlConnection conexionEmpleado = new MySqlConnection(ConexionDB.obtenerConexion()))
                {
                    // The server fills FechaIngreso with NOW(). Descuento and Deuda start at 0 and
                    // Estado is fixed to 'Activo', which is why no @Estado parameter is added on
                    // this path.
                    MySqlCommand cmdEmpleado = new MySqlCommand("INSERT INTO empleados (Nombre,Apellido,Cedula,Direccion,Telefono,NombreContacto,TelContacto,pass,NombreUsuario,FechaIngreso,Sueldo,Cargo,Descuento,Deuda,TieneUsuario,Estado, app) VALUES " +
                               "(@Nombre, @Apellido, @Cedula, @Direccion, @Telefono, @NombreContacto, @TelContacto, @pass, @NombreUsuario, NOW(), @Sueldo, @Cargo, 0, 0, @TieneUsuario, 'Activo', @app)", conexionEmpleado);
                    AgregarParametrosEmpleado(cmdEmpleado, tieneU, app);
                    conexionEmpleado.Open();
                    cmdEmpleado.ExecuteNonQuery();
                }

                // Each related table gets a row keyed by the largest employee id, which a separate
                // query reads each time and which is taken to be the row just inserted.
                FuncionesPropias.MYSQLInsert(" INSERT INTO privilegios (idEmpleado) VALUES(" + FuncionesPropias.MYSQLObtenerValor("SELECT id FROM empleados ORDER BY id DESC LIMIT 1") + ")");
              
                FuncionesPropias.MYSQLInsert(" INSERT INTO ConfImpresora (IDEmpleados) VALUES(" + FuncionesPropias.MYSQLObtenerValor("SELECT id FROM empleados ORDER BY id DESC LIMIT 1") + ")");

            }
            else
            {
                // The update is matched by cédula. editarEmpl disables the cédula box, so this key
                // cannot change while editing. FechaIngreso, Descuento and Deuda are left
                // untouched.
                using (MySqlConnection conexionEmpleado = new MySqlConnection(ConexionDB.obtenerConexion()))
                {
                    MySqlCommand cmdEmpleado = new MySqlCommand("UPDATE empleados SET Nombre = @Nombre, " +
                      " Apellido = @Apellido, " +
                      "  Direccion = @Direccion, " +
                      " Telefono = @Telefono, " +
                      " NombreContacto = @NombreContacto, " +
                      " TelContacto = @TelContacto, " +
                      "  pass = @pass, " +
                      " NombreUsuario = @NombreUsuario, " +
                      " Sueldo = @Sueldo, " +
                       " Cargo = @Cargo, " +
                      " TieneUsuario = @TieneUsuario, " +
                       " Estado = @Estado, " +
                        " app = @app " +
                      "WHERE Cedula = @Cedula", conexionEmpleado);
                    AgregarParametrosEmpleado(cmdEmpleado, tieneU, app);
                    // Estado is set only on update, because the insert writes a fixed 'Activo'.
                    cmdEmpleado.Parameters.AddWithValue("@Estado", comboBoxEstado.Text);
                    conexionEmpleado.Open();
                    cmdEmpleado.ExecuteNonQuery();
                }
            }





            // Finds the employee's id by cédula, newest first, for the audit entry. If no row
            // matches, ExecuteScalar returns null and Convert.ToInt32(null) gives 0.
            MySqlConnection Cn= new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlCommand comando = new MySqlCommand(); //Creando comando
            comando.CommandType = CommandType.Text; //Tipo de Comando SQL
            comando.CommandText = "SELECT  id FROM empleados WHERE Cedula = @Cedula ORDER BY id DESC limit 1"; //texto del comando SQL
            comando.Parameters.AddWithValue("@Cedula", maskedTextBoxCedula.Text);
            comando.Connection = Cn; //Cadena de conexion
            DataSet datos = new DataSet();
            Cn.Open();
            int idE = Convert.ToInt32(comando.ExecuteScalar());
            Cn.Close();


            // Refreshes the grid before the form is cleared, so the new or changed row shows,
            // filtered by whatever is in the search box.
            cargar();

            // This must be read before limpiar runs below, because limpiar sets `editar` back to
            // false.
            if (!editar)
            {

                MessageBox.Show("Empleado Agregado");
                FuncionesPropias.InsertarRegistro(idE, "INSERT", "empleados");

            }
            else
            {   MessageBox.Show("Empleado Actualizado");

                FuncionesPropias.InsertarRegistro(idE, "UPDATE", "empleados");

            }

            limpiar();
            return;
          

        }

        /// <summary>
        /// Used by both the INSERT and the UPDATE; each statement uses every one of these 13 names.
        /// The Sueldo box is formatted by PonerComaTextBox as the user types, and its text goes
        /// through QuitaCaracter with ',' before being bound.
        /// </summary>
        private void AgregarParametrosEmpleado(MySqlCommand cmd, string tieneU, string app)
        {
            cmd.Parameters.AddWithValue("@Nombre", textBoxNombre.Text);
            cmd.Parameters.AddWithValue("@Apellido", textBoxApellido.Text);
            cmd.Parameters.AddWithValue("@Cedula", maskedTextBoxCedula.Text);
            cmd.Parameters.AddWithValue("@Direccion", textBoxDIreccion.Text);
            cmd.Parameters.AddWithValue("@Telefono", maskedTextBoxTel.Text);
            cmd.Parameters.AddWithValue("@NombreContacto", textBoxNombreContacto.Text);
            cmd.Parameters.AddWithValue("@TelContacto", maskedTextBoxTelContacto.Text);
            cmd.Parameters.AddWithValue("@pass", textBoxPassword.Text);
            cmd.Parameters.AddWithValue("@NombreUsuario", textBoxUsuario.Text);
            cmd.Parameters.AddWithValue("@Sueldo", FuncionesPropias.QuitaCaracter(textBoxSueldo.Text, ','));
            cmd.Parameters.AddWithValue("@Cargo", textBoxCargo.Text);
            cmd.Parameters.AddWithValue("@TieneUsuario", tieneU);
            cmd.Parameters.AddWithValue("@app", app);
        }

        private bool ExisteValor(string query, string valor)
        {
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlCommand cmd = new MySqlCommand(query, conexion);
                cmd.Parameters.AddWithValue("@valor", valor);
                conexion.Open();
                object resultado = cmd.ExecuteScalar();
                return resultado != null && resultado != DBNull.Value && resultado.ToString().Length > 0;
            }
        }

        private void buttonLimpiar_Click(object sender, EventArgs e)
        {

            mantenimientoEmple();



        }

        /// <summary>
        /// ///////////////////////////////LOAD
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CrearEmpleado_Load(object sender, EventArgs e)
        {
           // Fills the grid once when the form opens; later refreshes come from search typing and
           // saves.
           cargar();
            
        }
      
        public void setFecha(string Fech)
        { 
           
        }

        /// <summary>
        /// Runs only in create mode and queries the database on every keystroke. The label starts
        /// green and turns red for an empty name or one already in `empleados`; in edit mode the
        /// label is left unchanged.
        /// </summary>
        private void textBoxUsuario_TextChanged(object sender, EventArgs e)
        {
            if (!editar)
            {
                label5.ForeColor = Color.Green;
                label5.Text = "Usuario valido";
                if (!ValidarUsuario(textBoxUsuario.Text))
                {
                    label5.ForeColor = Color.Red;
                    label5.Text = "Usuario no valido";
                    return;
                }
                else if(textBoxUsuario.Text=="")
                {
                    label5.ForeColor = Color.Red;
                    label5.Text = "Usuario no valido";
                    return;
                }
                else
                {
                    if (ExisteValor("SELECT * FROM empleados WHERE nombreUsuario=@valor", textBoxUsuario.Text))
                    {
                        label5.ForeColor = Color.Red;
                        label5.Text = "Usuario no valido";
                        return;
                    }
                }

            }

        }

        /// <summary>
        /// The mismatch check comes first, so a confirmation that differs from the password always
        /// shows "no coincide" whatever the other validation says.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            label6.Text = "Contraseña valida";
            label6.ForeColor = Color.Green;
            if (textBoxCorfirmarContrasena.Text != textBoxPassword.Text)
            {
                label6.Text = "La contraseña no coincide";
                label6.ForeColor = Color.Red;
                return;
            }
            else if (!ValidarContraseña(textBoxCorfirmarContrasena.Text))
            {
                label6.Text = "Contraseña no valida";
                label6.ForeColor = Color.Red;
                return;
            }

        }

        ////////////////////////TEXTBOX SUELDO

        private void textBoxSueldo_TextChanged(object sender, EventArgs e)
        {
            // Replaces the text with the formatted version. The caret is moved to the end because
            // assigning Text puts it back at the start.
            textBoxSueldo.Text = FuncionesPropias.PonerComaTextBox(textBoxSueldo.Text);
            textBoxSueldo.SelectionStart = textBoxSueldo.Text.Length;
        }

        /// <summary>
        /// Checked means an employee without login: the credentials are emptied and locked.
        /// Unchecking only unlocks the boxes and does not restore the old values.
        /// </summary>
        private void checkBoxTipoUsuario_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxTipoUsuario.Checked)
            {
                textBoxUsuario.Text = "";
                textBoxPassword.Text = "";
                textBoxCorfirmarContrasena.Text = "";
                textBoxUsuario.ReadOnly = true;
                textBoxPassword.ReadOnly = true;
                textBoxCorfirmarContrasena.ReadOnly = true;
            }
            else
            {
                textBoxUsuario.ReadOnly = false;
                textBoxPassword.ReadOnly = false;
                textBoxCorfirmarContrasena.ReadOnly = false;
            }
        }

        /// <summary>
        /// Create mode only. A cédula already present in `empleados` is marked red; in edit mode
        /// the box is disabled and the label was already set by the double-click handler.
        /// </summary>
        private void maskedTextBoxCedula_TextChanged(object sender, EventArgs e)
        {
            if (!editar)
            {
                if (ExisteValor("SELECT * FROM empleados WHERE cedula =@valor", maskedTextBoxCedula.Text))
                {
                    labelCedu.ForeColor = Color.Red;
                    labelCedu.Text = "Cedula no valida";

                }
                else
                {
                    labelCedu.ForeColor = Color.Green;
                    labelCedu.Text = "Cedula  valida";
                }
            }
           
        }

        private void textBoxSueldo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key filtering is delegated to FuncionesPropias.SoloNumeros, which receives the box
            // and the event args by reference.
            FuncionesPropias.SoloNumeros(ref textBoxSueldo, ref e);
        }

        /// <summary>
        /// Masking is toggled only on the password box; the confirmation box keeps its own setting.
        /// </summary>
        private void ckVer_CheckedChanged(object sender, EventArgs e)
        {
            if(!ckVer.Checked)
            {
                textBoxPassword.PasswordChar = '*';
                textBoxPassword.UseSystemPasswordChar=true;
            }
            else
            {
                textBoxPassword.PasswordChar = '\0';
                textBoxPassword.UseSystemPasswordChar = false;
            }
        }

        /// <summary>
        /// `editar` is cleared first, so clearing the boxes below fires their TextChanged handlers
        /// in create mode. That includes the cédula and username database lookups on the now-empty
        /// values.
        /// </summary>
        private void limpiar()
        {
            editar = false;
            buttonAgregar.Enabled = true;
            maskedTextBoxCedula.Enabled = true;
            btnEditar.Enabled = true;
            comboBoxID.Enabled = false;
            textBoxNombre.Text = ""; maskedTextBoxCedula.Text = "";textBoxDIreccion.Text = "";maskedTextBoxTel.Text = "";textBoxNombreContacto.Text = "";maskedTextBoxTelContacto.Text = "";textBoxApellido.Text = ""; textBoxPassword.Text = ""; textBoxCorfirmarContrasena.Text ="";textBoxUsuario.Text = "";textBoxCargo.Text = "";textBoxSueldo.Text = "";
            
            textBoxApellido.Text = "";
            labelCedu.ForeColor = Color.Red;
            labelCedu.Text = "Cedula no valida";
            label5.ForeColor = Color.Red;
            label5.Text = "Usuario no valido";
            label6.Text = "Contraseña valida";
            label6.ForeColor = Color.Green;




            textBoxNombre.Text = ""; maskedTextBoxCedula.Text = ""; textBoxDIreccion.Text = ""; maskedTextBoxTel.Text = ""; textBoxNombreContacto.Text = ""; maskedTextBoxTelContacto.Text = ""; textBoxApellido.Text = ""; textBoxPassword.Text = ""; textBoxCorfirmarContrasena.Text = ""; textBoxUsuario.Text = ""; textBoxCargo.Text = ""; textBoxSueldo.Text = "";

            // These last assignments set the labels' final state, overriding whatever the
            // TextChanged handlers wrote while the boxes were being cleared.
            labelCedu.ForeColor = Color.Red;
            labelCedu.Text = "Cedula no valida";
            label5.ForeColor = Color.Red;
            label5.Text = "Usuario no valido";
            label6.Text = "La contraseña no valida";
            label6.ForeColor = Color.Red;
            // Cleared so that UsuarioExiste again counts every row with the typed name.
            UsuarioActual = "";



        }


        /// <summary>
        /// Switches the form to update mode. The cédula box is locked because the UPDATE in
        /// AgregarUsuario uses it as its WHERE key, and Agregar is disabled.
        /// </summary>
        private void editarEmpl()
        {

            editar=true;
            maskedTextBoxCedula.Enabled=false;buttonAgregar.Enabled=false;btnEditar.Enabled=true;comboBoxID.Enabled=false;
           
        }

        /// <summary>
        /// FUNCIONES
        /// </summary>
        private void cargar()
        {
            // The search matches employee names containing the typed text, and `id > 0` leaves out
            // rows with non-positive ids. An empty search box gives "%%", which matches every
            // non-null name. Fill creates Tables[0] even when no rows match.
            MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlDataAdapter MyData = new MySqlDataAdapter("SELECT * FROM empleados WHERE id > 0 and ( nombre LIKE @busqueda OR  Nombre LIKE @busqueda)", conexion);
            MyData.SelectCommand.Parameters.AddWithValue("@busqueda", "%" + textBoxBusqueda.Text + "%");

            DataSet items = new DataSet();
            MyData.Fill(items);

            dataGridViewArticulos.DataSource = items.Tables[0];
            // Columns are hidden by position: 0 and 4–16 are hidden, leaving 1–3 and anything past
            // 16 visible. This needs at least 17 columns, in the same order the double-click
            // handler reads.
            dataGridViewArticulos.Columns[0].Visible = false;
            dataGridViewArticulos.Columns[4].Visible = false;
            dataGridViewArticulos.Columns[5].Visible = false;
            dataGridViewArticulos.Columns[6].Visible = false;
            dataGridViewArticulos.Columns[7].Visible = false;
            dataGridViewArticulos.Columns[8].Visible = false;
            dataGridViewArticulos.Columns[9].Visible = false;
            dataGridViewArticulos.Columns[10].Visible = false;
            dataGridViewArticulos.Columns[11].Visible = false;
            dataGridViewArticulos.Columns[12].Visible = false;
            dataGridViewArticulos.Columns[13].Visible = false;
            dataGridViewArticulos.Columns[14].Visible = false;
            dataGridViewArticulos.Columns[15].Visible = false;
            dataGridViewArticulos.Columns[16].Visible = false;
        }

        /// <summary>
        /// Counts rows with this username, excluding rows whose name equals UsuarioActual; any
        /// count above 0 means the name is taken.
        /// </summary>
        private bool UsuarioExiste(string usuario)
        {
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                string query = "SELECT COUNT(*) FROM empleados WHERE NombreUsuario = @usuario  AND  NombreUsuario  <> @UsuarioActual ";
                MySqlCommand cmd = new MySqlCommand(query, conexion);
                cmd.Parameters.AddWithValue("@usuario", usuario);
                cmd.Parameters.AddWithValue("@UsuarioActual", UsuarioActual);
                conexion.Open();

                int count = Convert.ToInt32(cmd.ExecuteScalar());
                return count > 0;
            }
        }

        /// <summary>
        /// editarEmpl runs first, so the TextChanged handlers fired by filling the boxes below see
        /// `editar` true and skip the cédula and username lookups.
        /// </summary>
        private void dataGridViewArticulos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            editarEmpl();
            tabControl1.SelectedIndex = 0;
            labelCedu.ForeColor = Color.Green;
            labelCedu.Text = "Cedula  valida";

            // Shows the id with a prefix, for example id 12 becomes "E-12".
            comboBoxID.Text = "E-" + dataGridViewArticulos.CurrentRow.Cells[0].Value.ToString();
            textBoxUsuario.Text = dataGridViewArticulos.CurrentRow.Cells["NombreUsuario"].Value.ToString();
            // The loaded name is remembered before the checkbox changes below, because checking it
            // empties textBoxUsuario.
            UsuarioActual = textBoxUsuario.Text;

            textBoxNombre.Text = dataGridViewArticulos.CurrentRow.Cells[1].Value.ToString();
            textBoxApellido.Text = dataGridViewArticulos.CurrentRow.Cells[2].Value.ToString();
            maskedTextBoxCedula.Text = dataGridViewArticulos.CurrentRow.Cells[3].Value.ToString();
            textBoxDIreccion.Text = dataGridViewArticulos.CurrentRow.Cells[4].Value.ToString();
            maskedTextBoxTel.Text = dataGridViewArticulos.CurrentRow.Cells[5].Value.ToString();
            textBoxNombreContacto.Text = dataGridViewArticulos.CurrentRow.Cells[6].Value.ToString();
            maskedTextBoxTelContacto.Text = dataGridViewArticulos.CurrentRow.Cells[7].Value.ToString();

            // The stored pass value fills both boxes, so the confirmation matches and the password
            // label turns green.
            textBoxPassword.Text = dataGridViewArticulos.CurrentRow.Cells[8].Value.ToString();
            textBoxCorfirmarContrasena.Text = dataGridViewArticulos.CurrentRow.Cells[8].Value.ToString();
            textBoxFechIngreso.Text = dataGridViewArticulos.CurrentRow.Cells[10].Value.ToString();
            if (dataGridViewArticulos.CurrentRow.Cells["app"].Value.ToString() == "Y")
            {
                App.Checked = true;
            }
            else
            {
                App.Checked = false;
            }
            // The stored salary is shown with commas; textBoxSueldo_TextChanged also reformats it
            // as it is assigned.
            textBoxSueldo.Text = FuncionesPropias.PonerComaTextBox(dataGridViewArticulos.CurrentRow.Cells[11].Value.ToString());
            textBoxCargo.Text = dataGridViewArticulos.CurrentRow.Cells[12].Value.ToString();
            comboBoxEstado.Text = dataGridViewArticulos.CurrentRow.Cells[16].Value.ToString();

            // "N" marks an employee without login. Setting Checked to true raises CheckedChanged,
            // but only if the value actually changes, and that handler also clears and locks the
            // username box.
            if (dataGridViewArticulos.CurrentRow.Cells[15].Value.ToString() == "N")
            {
                textBoxPassword.ReadOnly = true;
                textBoxCorfirmarContrasena.ReadOnly = true;
                textBoxPassword.Text = "";
                textBoxCorfirmarContrasena.Text = "";
                checkBoxTipoUsuario.Checked = true;

            }
            else
            {
                // Unchecking fires CheckedChanged too, and that handler unlocks the username box
                // as well as these two.
                textBoxPassword.ReadOnly = false;
                textBoxCorfirmarContrasena.ReadOnly = false;
                checkBoxTipoUsuario.Checked = false;
            }
        }

        private void buttonCancelar_Click(object sender, EventArgs e)
        {
            // Drops any loaded employee and returns the form to create mode without saving.
            limpiar();
        }

        private void textBoxBusqueda_TextChanged(object sender, EventArgs e)
        {
            // Re-queries the whole list on every keystroke using the current search text.
            cargar();
        }

        private void maskedTextBoxCedula_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {

        }

        private void textBoxCargo_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
