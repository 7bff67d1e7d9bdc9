/*
 * Edits an existing warehouse article in the `articulo` table through a WinForms form with a
 * purchase price, margin, wholesale price, units per package and retail price. On load, the ITBIS
 * groups and format names are read from MySQL into their combo boxes. TextChanged handlers chain
 * price recalculations, and KeyPress handlers restrict numeric boxes to digits and one dot. The
 * code box checks the database for duplicate codes and colours a status label. The Actualizar
 * button only proceeds when that label is not red and all required fields are filled, then runs
 * the UPDATE keyed on the previous code, looks up the row id and passes it to
 * `FuncionesPropias.InsertarRegistro`.
 */
using MySqlConnector;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Callers fill the public controls and the `Codigo` and `itbis` fields before showing the
    /// form, because the load and update logic read them as the current values.
    /// </summary>
    public class ModificarArticuloDuo : Form
    {
        private GroupBox groupBox2;
        private Button Actualizar;
        private Label label11;
        private Label label7;
        private Label label14;
        private Label label13;
        private Label label18;
        private Label label17;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label16;
        private Label label10;
        public ComboBox comboBoxFormatDetalleDuo;
        public ComboBox comboBoxFormatoCompDuo;
        public TextBox textBoxExitextenMinDuo;
        public TextBox textBoxDisponiblDuo;
        public TextBox textBoxPrecioDetallDuo;
        public TextBox textBoxUnidadesDuo;
        public TextBox textBoxPrecPorMayorDuo;
        public TextBox textBoxMargenDuo;
        public TextBox textBoxPrecCompraDuo;
        public TextBox textBoxNombreDuo;
        public TextBox textBoxCodigoDuo;
        /// <summary>
        /// Shows the retail markup over purchase cost as a percentage, recomputed whenever the
        /// retail price text changes.
        /// </summary>
        private Label labelPDetalle;
        /// <summary>
        /// Shows the wholesale markup over purchase cost as a percentage, recomputed whenever the
        /// wholesale price text changes.
        /// </summary>
        private Label labelPPormayor;
        public CheckBox checkBoxGravadoItbisSimple;
        private Panel panel1;
        private Label label1;
        /// <summary>
        /// Code of the article being edited: the UPDATE's WHERE clause matches on it, and the
        /// duplicate check excludes it, so the article's own code is not reported as taken. After a
        /// successful update it holds the new code.
        /// </summary>
        public string Codigo = "";
        private Label label26;
        public ComboBox comboBoxItbisDuo;
        /// <summary>
        /// Its ForeColor is the validity flag: `Actualizar_Click` refuses to save while it is red.
        /// The designer starts it green, so an untouched code passes.
        /// </summary>
        private Label labelCodigoValidoSimplre;
        /// <summary>
        /// ITBIS group text selected in `comboBoxItbisDuo` once `CargarITBIS` has refilled the
        /// list; it must be set before the form loads to take effect.
        /// </summary>
        public string itbis = "";
        /// <summary>
        /// Stored inverted into the ModoDual column: checked writes "N", unchecked writes "Y".
        /// </summary>
        public CheckBox cbDuo;
        /// <summary>
        /// Holds "Activo" or "Inactivo" from the designer and is written to the Categoria column;
        /// it is not part of the empty-field check.
        /// </summary>
        public ComboBox comboBoxCategoria;
        private Label label8;
        private IContainer components = null;
        public ModificarArticuloDuo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ITBIS groups load before formats; the order matters only in that both must finish before
        /// the user edits.
        /// </summary>
        private void ModificarArticuloDuo_Load(object sender, EventArgs e)
        {
            CargarITBIS();
            CargarFormato();
        }

        /// <summary>
        /// Fills both format combo boxes from the same `formato` query, so purchase and retail
        /// formats offer the same names.
        /// </summary>
        public void CargarFormato()
        {
            FuncionesPropias.MYSqlSetCombobox(ref comboBoxFormatoCompDuo, "SELECT Nombre FROM formato", "");
            FuncionesPropias.MYSqlSetCombobox(ref comboBoxFormatDetalleDuo, "SELECT Nombre FROM formato", "");
        }

        /// <summary>
        /// Saving is gated on the code label not being red, then on twelve required fields being
        /// non-empty; only when both pass does the database get touched.
        /// </summary>
        private void Actualizar_Click(object sender, EventArgs e)
        {
            if (labelCodigoValidoSimplre.ForeColor != Color.Red)
            {
                // A fresh connection is built from `ConexionDB.obtenerConexion()`; it is opened
                // and closed around each of the two commands below.
                MySqlConnection conDuo = new MySqlConnection(ConexionDB.obtenerConexion());
                conDuo.Close();
                char Gravado_itbis = 'N';
                if (checkBoxGravadoItbisSimple.Checked == true)
                {
                    Gravado_itbis = 'Y';
                }
                else
                {
                    Gravado_itbis = 'N';
                }

                // Every field except Categoria is required; an empty string in any of them blocks
                // the save.
                if (
                (textBoxCodigoDuo.Text == "")
                || (textBoxNombreDuo.Text == "")
                || (textBoxPrecCompraDuo.Text == "")
                || (textBoxMargenDuo.Text == "")
                || (comboBoxFormatoCompDuo.Text == "")
                || (textBoxPrecPorMayorDuo.Text == "")
                || (textBoxUnidadesDuo.Text == "")
                || (comboBoxFormatDetalleDuo.Text == "")
                || (textBoxPrecioDetallDuo.Text == "")
                || (textBoxDisponiblDuo.Text == "")
                || (textBoxExitextenMinDuo.Text == "")
                || (comboBoxItbisDuo.Text == ""))
                {
                    // Each required field's label turns red when its box is empty and black
                    // otherwise, so after a failed attempt only the still-missing fields stay
                    // highlighted.
                    MessageBox.Show("Debe llenar los campos vacios");
                    if(textBoxCodigoDuo.Text == "")
                    {
                        label7.ForeColor = Color.Red;
                    }
                    else
                    {
                        label7.ForeColor = Color.Black;
                    }

                    if (textBoxNombreDuo.Text == "")
                    {
                        label10.ForeColor = Color.Red;
                    }
                    else
                    {
                        label10.ForeColor = Color.Black;
                    }

                    if (textBoxPrecCompraDuo.Text == "")
                    {
                        label13.ForeColor = Color.Red;
                    }
                    else
                    {
                        label13.ForeColor = Color.Black;
                    }

                    if (textBoxMargenDuo.Text == "")
                    {
                        label11.ForeColor = Color.Red;
                    }
                    else
                    {
                        label11.ForeColor = Color.Black;
                    }

                    if (comboBoxFormatoCompDuo.Text == "")
                    {
                        label17.ForeColor = Color.Red;
                    }
                    else
                    {
                        label17.ForeColor = Color.Black;
                    }

                    if (textBoxPrecPorMayorDuo.Text == "")
                    {
                        label18.ForeColor = Color.Red;
                    }
                    else
                    {
                        label18.ForeColor = Color.Black;
                    }

                    if (textBoxUnidadesDuo.Text == "")
                    {
                        label19.ForeColor = Color.Red;
                    }
                    else
                    {
                        label19.ForeColor = Color.Black;
                    }

                    if (comboBoxFormatDetalleDuo.Text == "")
                    {
                        label20.ForeColor = Color.Red;
                    }
                    else
                    {
                        label20.ForeColor = Color.Black;
                    }

                    if (textBoxPrecioDetallDuo.Text == "")
                    {
                        label21.ForeColor = Color.Red;
                    }
                    else
                    {
                        label21.ForeColor = Color.Black;
                    }

                    if (textBoxDisponiblDuo.Text == "")
                    {
                        label14.ForeColor = Color.Red;
                    }
                    else
                    {
                        label14.ForeColor = Color.Black;
                    }


                    if (comboBoxItbisDuo .Text == "")
                    {
                        label26.ForeColor = Color.Red;
                    }
                    else
                    {
                        label26.ForeColor = Color.Black;
                    }


                    if (textBoxExitextenMinDuo.Text == "")
                    {
                        label16.ForeColor = Color.Red;
                    }
                    else
                    {
                        label16.ForeColor = Color.Black;
                    }
                }
                else
                {
                    // The checkbox is read inverted: checked means "N", unchecked means "Y".
                    string modoDual_duo = "Y";
                    if(cbDuo.Checked == true)
                    {
                        modoDual_duo = "N";
                    }
                    MySqlCommand ComandoUPDATEduo = new MySqlCommand();
                    // The WHERE clause uses `@CodigoActual` (the old code) while SET writes
                    // `@Codigo` (the box text), so the code itself can be renamed in the same
                    // statement.
                    ComandoUPDATEduo.CommandText = "UPDATE articulo SET codigo = @Codigo, Nombre = @Nombre, precioCompra = @PrecioCompra, margen = @Margen, FormatoCompra = @FormatoCompra, PrecioPormayor = @PrecioPorMayor, Unidades = @Unidades, FormatoDetalle = @FormatoDetalle, precioDetalle = @PrecioDetalle, disponibles = @Disponibles, ExistMin = @ExistenciaMinima, GravadoITBIS = @GravadoITBIS, GrupoITBIS = @GrupoITBIS, ModoDual = @ModoDual, Categoria = @Categoria WHERE codigo = @CodigoActual";
                    ComandoUPDATEduo.CommandType = System.Data.CommandType.Text;
                    ComandoUPDATEduo.Connection = conDuo;
                    ComandoUPDATEduo.Parameters.AddWithValue("@Nombre", textBoxNombreDuo.Text);
                    // The three price fields pass through `FuncionesPropias.QuitaCaracter` with
                    // ',' before being bound; margin, units and stock values go in as raw text.
                    ComandoUPDATEduo.Parameters.AddWithValue("@PrecioCompra", FuncionesPropias.QuitaCaracter(textBoxPrecCompraDuo.Text, ','));
                    ComandoUPDATEduo.Parameters.AddWithValue("@Margen", textBoxMargenDuo.Text);
                    ComandoUPDATEduo.Parameters.AddWithValue("@FormatoCompra", comboBoxFormatoCompDuo.Text);
                    ComandoUPDATEduo.Parameters.AddWithValue("@PrecioPorMayor", FuncionesPropias.QuitaCaracter(textBoxPrecPorMayorDuo.Text, ','));
                    ComandoUPDATEduo.Parameters.AddWithValue("@Unidades", textBoxUnidadesDuo.Text);
                    ComandoUPDATEduo.Parameters.AddWithValue("@FormatoDetalle", comboBoxFormatDetalleDuo.Text);
                    ComandoUPDATEduo.Parameters.AddWithValue("@PrecioDetalle", FuncionesPropias.QuitaCaracter(textBoxPrecioDetallDuo.Text, ','));
                    ComandoUPDATEduo.Parameters.AddWithValue("@Disponibles", textBoxDisponiblDuo.Text);
                    ComandoUPDATEduo.Parameters.AddWithValue("@ExistenciaMinima", textBoxExitextenMinDuo.Text);
                    ComandoUPDATEduo.Parameters.AddWithValue("@GravadoITBIS", Gravado_itbis);
                    ComandoUPDATEduo.Parameters.AddWithValue("@GrupoITBIS", comboBoxItbisDuo.Text);
                    ComandoUPDATEduo.Parameters.AddWithValue("@ModoDual", modoDual_duo);
                    ComandoUPDATEduo.Parameters.AddWithValue("@Categoria", comboBoxCategoria.Text);
                    ComandoUPDATEduo.Parameters.AddWithValue("@Codigo", textBoxCodigoDuo.Text);
                    ComandoUPDATEduo.Parameters.AddWithValue("@CodigoActual", Codigo);
                    conDuo.Open();
                    ComandoUPDATEduo.ExecuteNonQuery();
                    conDuo.Close();
                    // `Codigo` advances to the new code so a second save from the same form
                    // targets the renamed row and the duplicate check excludes it.
                    Codigo = textBoxCodigoDuo.Text;
                    // OK is set before the id lookup, so a caller inspecting DialogResult sees
                    // success even though the audit step below still runs.
                    this.DialogResult = DialogResult.OK;
                    MySqlCommand cmd = new MySqlCommand();
                    cmd.CommandType = CommandType.Text;
                    // The id is looked up by the new code because the UPDATE may have changed it.
                    // If no row matches, `ExecuteScalar` returns null and `Convert.ToInt32` yields
                    // 0.
                    cmd.CommandText = "SELECT id FROM articulo WHERE codigo = @Codigo";
                    cmd.Parameters.AddWithValue("@Codigo", textBoxCodigoDuo.Text);
                    cmd.Connection = conDuo;
                    conDuo.Open();
                    int id = Convert.ToInt32(cmd.ExecuteScalar());
                    conDuo.Close();
                    // Records the change by row id with the action "UPDATE" and table "articulo".
                    FuncionesPropias.InsertarRegistro(id, "UPDATE", "articulo");
                    MessageBox.Show("Articulo actualizado");
                    // Clears any red highlighting left from an earlier failed attempt.
                    label7.ForeColor = Color.Black;
                    label10.ForeColor = Color.Black;
                    label13.ForeColor = Color.Black;
                    label11.ForeColor = Color.Black;
                    label17.ForeColor = Color.Black;
                    label18.ForeColor = Color.Black;
                    label19.ForeColor = Color.Black;
                    label20.ForeColor = Color.Black;
                    label21.ForeColor = Color.Black;
                    label14.ForeColor = Color.Black;
                    label26.ForeColor = Color.Black;
                    label16.ForeColor = Color.Black;
                }
            }
            else
            {
                // Reached when the code label is red, that is, the code is empty or belongs to
                // another article.
                MessageBox.Show("Codigo no Valido");
            }
        }
        /// <summary>
        /// Reformats the purchase price via `PonerComaTextBox`, puts the caret at the end, then
        /// recomputes wholesale as compra + compra × margen / 100 and retail as wholesale / units.
        /// For example, 100 with margin 25 gives 125, and 5 units gives 25.
        /// </summary>
        private void textBoxPrecCompraDuo_TextChanged(object sender, EventArgs e)
        {
            textBoxPrecCompraDuo.Text = FuncionesPropias.PonerComaTextBox(textBoxPrecCompraDuo.Text);
            // Reassigning Text resets the caret, so it is moved to the end to let typing continue
            // naturally.
            textBoxPrecCompraDuo.SelectionStart = textBoxPrecCompraDuo.Text.Length;
            try
            {
                // Setting this box's Text raises its own TextChanged, which refreshes
                // `labelPPormayor`. Any parse failure, such as an empty margin, writes "0"
                // instead.
                textBoxPrecPorMayorDuo.Text = ((float.Parse(textBoxPrecCompraDuo.Text) * float.Parse(textBoxMargenDuo.Text) / 100) + float.Parse(textBoxPrecCompraDuo.Text)).ToString();
            }
            catch
            {
                textBoxPrecPorMayorDuo.Text = "0";
            }
            try
            {
                // Units of 0 do not throw for float division; the result is Infinity text, or NaN
                // for 0/0, rather than the "0" fallback.
                textBoxPrecioDetallDuo.Text = (float.Parse(textBoxPrecPorMayorDuo.Text) / float.Parse(textBoxUnidadesDuo.Text)).ToString();
            }
            catch
            {
                textBoxPrecioDetallDuo.Text = "0";
            }
        }

        /// <summary>
        /// A margin change recomputes only the wholesale price by the same formula. The new
        /// wholesale text then fires its handler, which refreshes the wholesale percentage label.
        /// </summary>
        private void textBoxMargenDuo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                textBoxPrecPorMayorDuo.Text = ((float.Parse(textBoxPrecCompraDuo.Text) * float.Parse(textBoxMargenDuo.Text) / 100) + float.Parse(textBoxPrecCompraDuo.Text)).ToString();
            }
            catch
            {
                textBoxPrecPorMayorDuo.Text = "0";
            }
        }

        /// <summary>
        /// Reformats the wholesale price and derives its markup as (pormayor / compra − 1) × 100.
        /// For example, 125 over 100 gives "25%". Parse failures show "0" without the percent sign.
        /// </summary>
        private void textBoxPrecPorMayorDuo_TextChanged(object sender, EventArgs e)
        {
            textBoxPrecPorMayorDuo.Text = FuncionesPropias.PonerComaTextBox(textBoxPrecPorMayorDuo.Text);
            textBoxPrecPorMayorDuo.SelectionStart = textBoxPrecPorMayorDuo.Text.Length;
            try
            {
                labelPPormayor.Text = (((float.Parse(textBoxPrecPorMayorDuo.Text) / float.Parse(textBoxPrecCompraDuo.Text)) - 1) * 100).ToString() + "%";
            }
            catch
            {
                labelPPormayor.Text = "0";
            }
        }

        /// <summary>
        /// Changing units re-derives the retail price as wholesale / units. For example, 125 / 5
        /// gives "25", which in turn fires the retail handler.
        /// </summary>
        private void textBoxUnidadesDuo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                textBoxPrecioDetallDuo.Text = (float.Parse(textBoxPrecPorMayorDuo.Text) / float.Parse(textBoxUnidadesDuo.Text)).ToString();
            }
            catch
            {
                textBoxPrecioDetallDuo.Text = "0";
            }
        }

        /// <summary>
        /// Reformats the retail price and derives the markup of a full package at retail over cost:
        /// (detalle × unidades / compra − 1) × 100. For example, 25 × 5 / 100 gives "25%".
        /// </summary>
        private void textBoxPrecioDetallDuo_TextChanged(object sender, EventArgs e)
        {
            textBoxPrecioDetallDuo.Text = FuncionesPropias.PonerComaTextBox(textBoxPrecioDetallDuo.Text);
            textBoxPrecioDetallDuo.SelectionStart = textBoxPrecioDetallDuo.Text.Length;
            try
            {
                labelPDetalle.Text = (((float.Parse(textBoxPrecioDetallDuo.Text) * float.Parse(textBoxUnidadesDuo.Text) / float.Parse(textBoxPrecCompraDuo.Text)) - 1) * 100).ToString() + "%";
            }
            catch
            {
                labelPDetalle.Text = "0";
            }
        }
        /// <summary>
        /// Allows digits, control keys (such as Backspace) and separator characters. A '.' is
        /// allowed only while the text has none, which keeps at most one decimal point. With "12" a
        /// '.' passes; with "12.5" it is rejected.
        /// </summary>
        private void textBoxPrecCompraDuo_KeyPress(object sender, KeyPressEventArgs e)
        {
            int c = 0;
            for (int i = 0; i < textBoxPrecCompraDuo.Text.Length; i++)
            {
                if (textBoxPrecCompraDuo.Text[i] == '.')
                {
                    c = c + 1;
                }
            }
            if (c == 0)
            {
                // No branch sets Handled here, so the key keeps its default of not handled and the
                // first dot is accepted.
                if (e.KeyChar == '.')
                {

                }
                else
                {
                    if (char.IsDigit(e.KeyChar))
                    {
                        e.Handled = false;
                    }
                    else if (char.IsControl(e.KeyChar))
                    {
                        e.Handled = false;
                    }
                    else if (char.IsSeparator(e.KeyChar))
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            else
            {
                // Once a dot exists, '.' is not a digit, control or separator, so it falls through
                // to Handled = true and is dropped.
                if (char.IsDigit(e.KeyChar))
                {
                    e.Handled = false;
                }
                else if (char.IsControl(e.KeyChar))
                {
                    e.Handled = false;
                }
                else if (char.IsSeparator(e.KeyChar))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same one-dot numeric filter as the purchase price box, applied to the margin.
        /// </summary>
        private void textBoxMargenDuo_KeyPress(object sender, KeyPressEventArgs e)
        {
            int c = 0;
            for (int i = 0; i < textBoxMargenDuo.Text.Length; i++)
            {
                if (textBoxMargenDuo.Text[i] == '.')
                {
                    c = c + 1;
                }
            }
            if (c == 0)
            {
                if (e.KeyChar == '.')
                {

                }
                else
                {
                    if (char.IsDigit(e.KeyChar))
                    {
                        e.Handled = false;
                    }
                    else if (char.IsControl(e.KeyChar))
                    {
                        e.Handled = false;
                    }
                    else if (char.IsSeparator(e.KeyChar))
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            else
            {
                if (char.IsDigit(e.KeyChar))
                {
                    e.Handled = false;
                }
                else if (char.IsControl(e.KeyChar))
                {
                    e.Handled = false;
                }
                else if (char.IsSeparator(e.KeyChar))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same one-dot numeric filter, applied to the wholesale price.
        /// </summary>
        private void textBoxPrecPorMayorDuo_KeyPress(object sender, KeyPressEventArgs e)
        {
            int c = 0;
            for (int i = 0; i < textBoxPrecPorMayorDuo.Text.Length; i++)
            {
                if (textBoxPrecPorMayorDuo.Text[i] == '.')
                {
                    c = c + 1;
                }
            }
            if (c == 0)
            {
                if (e.KeyChar == '.')
                {

                }
                else
                {
                    if (char.IsDigit(e.KeyChar))
                    {
                        e.Handled = false;
                    }
                    else if (char.IsControl(e.KeyChar))
                    {
                        e.Handled = false;
                    }
                    else if (char.IsSeparator(e.KeyChar))
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            else
            {
                if (char.IsDigit(e.KeyChar))
                {
                    e.Handled = false;
                }
                else if (char.IsControl(e.KeyChar))
                {
                    e.Handled = false;
                }
                else if (char.IsSeparator(e.KeyChar))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same one-dot numeric filter, applied to units per package, so fractional units can be
        /// typed.
        /// </summary>
        private void textBoxUnidadesDuo_KeyPress(object sender, KeyPressEventArgs e)
        {
            int c = 0;
            for (int i = 0; i < textBoxUnidadesDuo.Text.Length; i++)
            {
                if (textBoxUnidadesDuo.Text[i] == '.')
                {
                    c = c + 1;
                }
            }
            if (c == 0)
            {
                if (e.KeyChar == '.')
                {

                }
                else
                {
                    if (char.IsDigit(e.KeyChar))
                    {
                        e.Handled = false;
                    }
                    else if (char.IsControl(e.KeyChar))
                    {
                        e.Handled = false;
                    }
                    else if (char.IsSeparator(e.KeyChar))
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            else
            {
                if (char.IsDigit(e.KeyChar))
                {
                    e.Handled = false;
                }
                else if (char.IsControl(e.KeyChar))
                {
                    e.Handled = false;
                }
                else if (char.IsSeparator(e.KeyChar))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same one-dot numeric filter, applied to the retail price.
        /// </summary>
        private void textBoxPrecioDetallDuo_KeyPress(object sender, KeyPressEventArgs e)
        {
            int c = 0;
            for (int i = 0; i < textBoxPrecioDetallDuo.Text.Length; i++)
            {
                if (textBoxPrecioDetallDuo.Text[i] == '.')
                {
                    c = c + 1;
                }
            }
            if (c == 0)
            {
                if (e.KeyChar == '.')
                {

                }
                else
                {
                    if (char.IsDigit(e.KeyChar))
                    {
                        e.Handled = false;
                    }
                    else if (char.IsControl(e.KeyChar))
                    {
                        e.Handled = false;
                    }
                    else if (char.IsSeparator(e.KeyChar))
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            else
            {
                if (char.IsDigit(e.KeyChar))
                {
                    e.Handled = false;
                }
                else if (char.IsControl(e.KeyChar))
                {
                    e.Handled = false;
                }
                else if (char.IsSeparator(e.KeyChar))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same one-dot numeric filter, applied to the available stock box.
        /// </summary>
        private void textBoxDisponiblDuo_KeyPress(object sender, KeyPressEventArgs e)
        {
            int c = 0;
            for (int i = 0; i < textBoxDisponiblDuo.Text.Length; i++)
            {
                if (textBoxDisponiblDuo.Text[i] == '.')
                {
                    c = c + 1;
                }
            }
            if (c == 0)
            {
                if (e.KeyChar == '.')
                {

                }
                else
                {
                    if (char.IsDigit(e.KeyChar))
                    {
                        e.Handled = false;
                    }
                    else if (char.IsControl(e.KeyChar))
                    {
                        e.Handled = false;
                    }
                    else if (char.IsSeparator(e.KeyChar))
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            else
            {
                if (char.IsDigit(e.KeyChar))
                {
                    e.Handled = false;
                }
                else if (char.IsControl(e.KeyChar))
                {
                    e.Handled = false;
                }
                else if (char.IsSeparator(e.KeyChar))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same one-dot numeric filter, applied to the minimum stock box.
        /// </summary>
        private void textBoxExitextenMinDuo_KeyPress(object sender, KeyPressEventArgs e)
        {
            int c = 0;
            for (int i = 0; i < textBoxExitextenMinDuo.Text.Length; i++)
            {
                if (textBoxExitextenMinDuo.Text[i] == '.')
                {
                    c = c + 1;
                }
            }
            if (c == 0)
            {
                if (e.KeyChar == '.')
                {

                }
                else
                {
                    if (char.IsDigit(e.KeyChar))
                    {
                        e.Handled = false;
                    }
                    else if (char.IsControl(e.KeyChar))
                    {
                        e.Handled = false;
                    }
                    else if (char.IsSeparator(e.KeyChar))
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            else
            {
                if (char.IsDigit(e.KeyChar))
                {
                    e.Handled = false;
                }
                else if (char.IsControl(e.KeyChar))
                {
                    e.Handled = false;
                }
                else if (char.IsSeparator(e.KeyChar))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Replaces the ITBIS combo's items with every `grupo` row from the `itbis` table, then
        /// selects the `itbis` field's text. The combo is a DropDownList, so that text only takes
        /// effect when it matches a loaded group.
        /// </summary>
        public void CargarITBIS()
        {
            MySqlConnection conDuo = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlCommand cmdDuo = new MySqlCommand();
            cmdDuo.CommandType = CommandType.Text;
            cmdDuo.CommandText = "SELECT grupo FROM itbis";
            cmdDuo.Connection = conDuo;
            conDuo.Open();
            MySqlDataReader dr = cmdDuo.ExecuteReader();
            // Clearing first means repeated calls do not duplicate the list.
            comboBoxItbisDuo.Items.Clear();
            while (dr.Read())
            {
                comboBoxItbisDuo.Items.Add(dr[0]);
            }
            dr.Close();
            conDuo.Close();
            comboBoxItbisDuo.Text = itbis;

        }

        /// <summary>
        /// On every keystroke, looks for another article with the typed code, ignoring the row
        /// whose code equals `Codigo`. A match or an empty box turns the label red; otherwise it
        /// turns lime.
        /// </summary>
        private void textBoxCodigoDuo_TextChanged(object sender, EventArgs e)
        {
            MySqlConnection cn = new MySqlConnection(ConexionDB.obtenerConexion());
            try
            {
                MySqlDataAdapter da = new MySqlDataAdapter("SELECT *  FROM articulo WHERE codigo = @Codigo AND codigo <> @CodigoActual", cn);
                da.SelectCommand.Parameters.AddWithValue("@Codigo", textBoxCodigoDuo.Text);
                da.SelectCommand.Parameters.AddWithValue("@CodigoActual", Codigo);
                DataSet ds = new DataSet();
                da.Fill(ds);
                // Any row means a different article already owns this code.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    labelCodigoValidoSimplre.Text = "cod no valido";
                    labelCodigoValidoSimplre.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    labelCodigoValidoSimplre.Text = "Cod valido";
                    labelCodigoValidoSimplre.ForeColor = System.Drawing.Color.Lime;
                }
                // Checked after the query so an empty code is always marked invalid, even though
                // no row matches it.
                if (textBoxCodigoDuo.Text == "")
                {
                    labelCodigoValidoSimplre.Text = "cod no valido";
                    labelCodigoValidoSimplre.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch { }
        }

        /// <summary>
        /// Unchecking selects "Exento", whose SelectedIndexChanged handler sets Checked to false
        /// again; since it is already false, the pair does not loop. Checking the box leaves the
        /// group unchanged.
        /// </summary>
        private void checkBoxGravadoItbisSimple_CheckedChanged(object sender, EventArgs e)
        {
            if(checkBoxGravadoItbisSimple.Checked == false)
            {
                comboBoxItbisDuo.Text = "Exento";
            }
        }

        /// <summary>
        /// Choosing "Exento" forces the taxed checkbox off, so Gravado_itbis is saved as 'N'.
        /// Picking another group does not re-check it.
        /// </summary>
        private void comboBoxItbisDuo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(comboBoxItbisDuo.Text == "Exento")
            {
                checkBoxGravadoItbisSimple.Checked = false;
            }
        }

        /// <summary>
        /// The available-stock box is editable only while `FuncionesPropias.existenciaInventario`
        /// is true. This is re-evaluated each time the form gains focus, not just at load.
        /// </summary>
        private void ModificarArticuloDuo_Enter(object sender, EventArgs e)
        {
            if (!FuncionesPropias.existenciaInventario)
            {
                textBoxDisponiblDuo.Enabled = false;
            }
            else
            {
                textBoxDisponiblDuo.Enabled = true;
            }
        }

        /// <summary>
        /// Disposes the designer container, which holds no components here since `components` stays
        /// null, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires events. Code, purchase price, margin, wholesale, units and
        /// retail boxes have TextChanged handlers, and six numeric boxes have KeyPress filters. The
        /// name box has neither, and the stock boxes have only KeyPress. The format combos start
        /// with fixed items before `CargarFormato` runs, and the taxed checkbox starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox2 = new GroupBox();
            comboBoxCategoria = new ComboBox();
            label8 = new Label();
            cbDuo = new CheckBox();
            labelCodigoValidoSimplre = new Label();
            comboBoxItbisDuo = new ComboBox();
            label26 = new Label();
            checkBoxGravadoItbisSimple = new CheckBox();
            labelPDetalle = new Label();
            labelPPormayor = new Label();
            Actualizar = new Button();
            comboBoxFormatDetalleDuo = new ComboBox();
            comboBoxFormatoCompDuo = new ComboBox();
            label11 = new Label();
            label7 = new Label();
            textBoxExitextenMinDuo = new TextBox();
            textBoxDisponiblDuo = new TextBox();
            textBoxPrecioDetallDuo = new TextBox();
            textBoxUnidadesDuo = new TextBox();
            label14 = new Label();
            textBoxPrecPorMayorDuo = new TextBox();
            label13 = new Label();
            textBoxMargenDuo = new TextBox();
            label18 = new Label();
            label17 = new Label();
            label19 = new Label();
            label20 = new Label();
            label21 = new Label();
            textBoxPrecCompraDuo = new TextBox();
            label16 = new Label();
            textBoxNombreDuo = new TextBox();
            textBoxCodigoDuo = new TextBox();
            label10 = new Label();
            panel1 = new Panel();
            label1 = new Label();
            groupBox2.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(comboBoxCategoria);
            groupBox2.Controls.Add(label8);
            groupBox2.Controls.Add(cbDuo);
            groupBox2.Controls.Add(labelCodigoValidoSimplre);
            groupBox2.Controls.Add(comboBoxItbisDuo);
            groupBox2.Controls.Add(label26);
            groupBox2.Controls.Add(checkBoxGravadoItbisSimple);
            groupBox2.Controls.Add(labelPDetalle);
            groupBox2.Controls.Add(labelPPormayor);
            groupBox2.Controls.Add(Actualizar);
            groupBox2.Controls.Add(comboBoxFormatDetalleDuo);
            groupBox2.Controls.Add(comboBoxFormatoCompDuo);
            groupBox2.Controls.Add(label11);
            groupBox2.Controls.Add(label7);
            groupBox2.Controls.Add(textBoxExitextenMinDuo);
            groupBox2.Controls.Add(textBoxDisponiblDuo);
            groupBox2.Controls.Add(textBoxPrecioDetallDuo);
            groupBox2.Controls.Add(textBoxUnidadesDuo);
            groupBox2.Controls.Add(label14);
            groupBox2.Controls.Add(textBoxPrecPorMayorDuo);
            groupBox2.Controls.Add(label13);
            groupBox2.Controls.Add(textBoxMargenDuo);
            groupBox2.Controls.Add(label18);
            groupBox2.Controls.Add(label17);
            groupBox2.Controls.Add(label19);
            groupBox2.Controls.Add(label20);
            groupBox2.Controls.Add(label21);
            groupBox2.Controls.Add(textBoxPrecCompraDuo);
            groupBox2.Controls.Add(label16);
            groupBox2.Controls.Add(textBoxNombreDuo);
            groupBox2.Controls.Add(textBoxCodigoDuo);
            groupBox2.Controls.Add(label10);
            groupBox2.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            groupBox2.ForeColor = Color.Black;
            groupBox2.Location = new Point(14, 80);
            groupBox2.Margin = new Padding(4, 3, 4, 3);
            groupBox2.Name = "groupBox2";
            groupBox2.Padding = new Padding(4, 3, 4, 3);
            groupBox2.Size = new Size(774, 678);
            groupBox2.TabIndex = 5;
            groupBox2.TabStop = false;
            groupBox2.Text = "MODO DUO";
            // 
            // comboBoxCategoria
            // 
            comboBoxCategoria.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxCategoria.FormattingEnabled = true;
            comboBoxCategoria.Items.AddRange(new object[] { "Activo", "Inactivo" });
            comboBoxCategoria.Location = new Point(307, 602);
            comboBoxCategoria.Margin = new Padding(4, 3, 4, 3);
            comboBoxCategoria.Name = "comboBoxCategoria";
            comboBoxCategoria.Size = new Size(191, 32);
            comboBoxCategoria.TabIndex = 48;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(200, 606);
            label8.Margin = new Padding(4, 0, 4, 0);
            label8.Name = "label8";
            label8.Size = new Size(86, 24);
            label8.TabIndex = 47;
            label8.Text = "Estado :";
            // 
            // cbDuo
            // 
            cbDuo.AutoSize = true;
            cbDuo.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            cbDuo.ForeColor = Color.Black;
            cbDuo.Location = new Point(307, 563);
            cbDuo.Margin = new Padding(4, 3, 4, 3);
            cbDuo.Name = "cbDuo";
            cbDuo.Size = new Size(93, 28);
            cbDuo.TabIndex = 46;
            cbDuo.Text = "Simple";
            cbDuo.UseVisualStyleBackColor = true;
            // 
            // labelCodigoValidoSimplre
            // 
            labelCodigoValidoSimplre.AutoSize = true;
            labelCodigoValidoSimplre.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            labelCodigoValidoSimplre.ForeColor = Color.Green;
            labelCodigoValidoSimplre.Location = new Point(626, 33);
            labelCodigoValidoSimplre.Margin = new Padding(4, 0, 4, 0);
            labelCodigoValidoSimplre.Name = "labelCodigoValidoSimplre";
            labelCodigoValidoSimplre.Size = new Size(59, 20);
            labelCodigoValidoSimplre.TabIndex = 19;
            labelCodigoValidoSimplre.Text = "Valido";
            // 
            // comboBoxItbisDuo
            // 
            comboBoxItbisDuo.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxItbisDuo.FormattingEnabled = true;
            comboBoxItbisDuo.Location = new Point(307, 440);
            comboBoxItbisDuo.Margin = new Padding(4, 3, 4, 3);
            comboBoxItbisDuo.Name = "comboBoxItbisDuo";
            comboBoxItbisDuo.Size = new Size(191, 32);
            comboBoxItbisDuo.TabIndex = 11;
            comboBoxItbisDuo.SelectedIndexChanged += comboBoxItbisDuo_SelectedIndexChanged;
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label26.ForeColor = Color.Black;
            label26.Location = new Point(231, 440);
            label26.Margin = new Padding(4, 0, 4, 0);
            label26.Name = "label26";
            label26.Size = new Size(59, 24);
            label26.TabIndex = 15;
            label26.Text = "Itbis :";
            // 
            // checkBoxGravadoItbisSimple
            // 
            checkBoxGravadoItbisSimple.AutoSize = true;
            checkBoxGravadoItbisSimple.Checked = true;
            checkBoxGravadoItbisSimple.CheckState = CheckState.Checked;
            checkBoxGravadoItbisSimple.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxGravadoItbisSimple.ForeColor = Color.Black;
            checkBoxGravadoItbisSimple.Location = new Point(307, 524);
            checkBoxGravadoItbisSimple.Margin = new Padding(4, 3, 4, 3);
            checkBoxGravadoItbisSimple.Name = "checkBoxGravadoItbisSimple";
            checkBoxGravadoItbisSimple.Size = new Size(191, 28);
            checkBoxGravadoItbisSimple.TabIndex = 13;
            checkBoxGravadoItbisSimple.Text = "Gravado con Itbis";
            checkBoxGravadoItbisSimple.UseVisualStyleBackColor = true;
            checkBoxGravadoItbisSimple.CheckedChanged += checkBoxGravadoItbisSimple_CheckedChanged;
            // 
            // labelPDetalle
            // 
            labelPDetalle.AutoSize = true;
            labelPDetalle.ForeColor = Color.Red;
            labelPDetalle.Location = new Point(625, 366);
            labelPDetalle.Margin = new Padding(4, 0, 4, 0);
            labelPDetalle.Name = "labelPDetalle";
            labelPDetalle.Size = new Size(37, 24);
            labelPDetalle.TabIndex = 6;
            labelPDetalle.Text = "0%";
            // 
            // labelPPormayor
            // 
            labelPPormayor.AutoSize = true;
            labelPPormayor.ForeColor = Color.Red;
            labelPPormayor.Location = new Point(625, 238);
            labelPPormayor.Margin = new Padding(4, 0, 4, 0);
            labelPPormayor.Name = "labelPPormayor";
            labelPPormayor.Size = new Size(37, 24);
            labelPPormayor.TabIndex = 7;
            labelPPormayor.Text = "0%";
            // 
            // Actualizar
            // 
            Actualizar.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            Actualizar.ForeColor = Color.Black;
            Actualizar.Location = new Point(630, 633);
            Actualizar.Margin = new Padding(4, 3, 4, 3);
            Actualizar.Name = "Actualizar";
            Actualizar.Size = new Size(132, 38);
            Actualizar.TabIndex = 14;
            Actualizar.Text = "Actualizar";
            Actualizar.UseVisualStyleBackColor = true;
            Actualizar.Click += Actualizar_Click;
            // 
            // comboBoxFormatDetalleDuo
            // 
            comboBoxFormatDetalleDuo.FormattingEnabled = true;
            comboBoxFormatDetalleDuo.Items.AddRange(new object[] { "Botella", "Libra" });
            comboBoxFormatDetalleDuo.Location = new Point(307, 315);
            comboBoxFormatDetalleDuo.Margin = new Padding(4, 3, 4, 3);
            comboBoxFormatDetalleDuo.Name = "comboBoxFormatDetalleDuo";
            comboBoxFormatDetalleDuo.Size = new Size(311, 32);
            comboBoxFormatDetalleDuo.TabIndex = 7;
            // 
            // comboBoxFormatoCompDuo
            // 
            comboBoxFormatoCompDuo.FormattingEnabled = true;
            comboBoxFormatoCompDuo.Items.AddRange(new object[] { "Caja", "Saco", "" });
            comboBoxFormatoCompDuo.Location = new Point(307, 190);
            comboBoxFormatoCompDuo.Margin = new Padding(4, 3, 4, 3);
            comboBoxFormatoCompDuo.Name = "comboBoxFormatoCompDuo";
            comboBoxFormatoCompDuo.Size = new Size(311, 32);
            comboBoxFormatoCompDuo.TabIndex = 4;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label11.ForeColor = Color.Black;
            label11.Location = new Point(191, 150);
            label11.Margin = new Padding(4, 0, 4, 0);
            label11.Name = "label11";
            label11.Size = new Size(93, 24);
            label11.TabIndex = 1;
            label11.Text = "Margen :";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label7.ForeColor = Color.Black;
            label7.Location = new Point(196, 29);
            label7.Margin = new Padding(4, 0, 4, 0);
            label7.Name = "label7";
            label7.Size = new Size(89, 24);
            label7.TabIndex = 1;
            label7.Text = "Codigo :";
            // 
            // textBoxExitextenMinDuo
            // 
            textBoxExitextenMinDuo.Location = new Point(307, 483);
            textBoxExitextenMinDuo.Margin = new Padding(4, 3, 4, 3);
            textBoxExitextenMinDuo.Name = "textBoxExitextenMinDuo";
            textBoxExitextenMinDuo.Size = new Size(311, 29);
            textBoxExitextenMinDuo.TabIndex = 12;
            textBoxExitextenMinDuo.KeyPress += textBoxExitextenMinDuo_KeyPress;
            // 
            // textBoxDisponiblDuo
            // 
            textBoxDisponiblDuo.Location = new Point(307, 399);
            textBoxDisponiblDuo.Margin = new Padding(4, 3, 4, 3);
            textBoxDisponiblDuo.Name = "textBoxDisponiblDuo";
            textBoxDisponiblDuo.Size = new Size(311, 29);
            textBoxDisponiblDuo.TabIndex = 10;
            textBoxDisponiblDuo.KeyPress += textBoxDisponiblDuo_KeyPress;
            // 
            // textBoxPrecioDetallDuo
            // 
            textBoxPrecioDetallDuo.Location = new Point(307, 359);
            textBoxPrecioDetallDuo.Margin = new Padding(4, 3, 4, 3);
            textBoxPrecioDetallDuo.Name = "textBoxPrecioDetallDuo";
            textBoxPrecioDetallDuo.Size = new Size(311, 29);
            textBoxPrecioDetallDuo.TabIndex = 8;
            textBoxPrecioDetallDuo.TextChanged += textBoxPrecioDetallDuo_TextChanged;
            textBoxPrecioDetallDuo.KeyPress += textBoxPrecioDetallDuo_KeyPress;
            // 
            // textBoxUnidadesDuo
            // 
            textBoxUnidadesDuo.Location = new Point(307, 275);
            textBoxUnidadesDuo.Margin = new Padding(4, 3, 4, 3);
            textBoxUnidadesDuo.Name = "textBoxUnidadesDuo";
            textBoxUnidadesDuo.Size = new Size(311, 29);
            textBoxUnidadesDuo.TabIndex = 6;
            textBoxUnidadesDuo.TextChanged += textBoxUnidadesDuo_TextChanged;
            textBoxUnidadesDuo.KeyPress += textBoxUnidadesDuo_KeyPress;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label14.ForeColor = Color.Black;
            label14.Location = new Point(139, 399);
            label14.Margin = new Padding(4, 0, 4, 0);
            label14.Name = "label14";
            label14.Size = new Size(138, 24);
            label14.TabIndex = 1;
            label14.Text = "Desponibles :";
            // 
            // textBoxPrecPorMayorDuo
            // 
            textBoxPrecPorMayorDuo.Location = new Point(307, 234);
            textBoxPrecPorMayorDuo.Margin = new Padding(4, 3, 4, 3);
            textBoxPrecPorMayorDuo.Name = "textBoxPrecPorMayorDuo";
            textBoxPrecPorMayorDuo.Size = new Size(311, 29);
            textBoxPrecPorMayorDuo.TabIndex = 5;
            textBoxPrecPorMayorDuo.TextChanged += textBoxPrecPorMayorDuo_TextChanged;
            textBoxPrecPorMayorDuo.KeyPress += textBoxPrecPorMayorDuo_KeyPress;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label13.ForeColor = Color.Black;
            label13.Location = new Point(83, 110);
            label13.Margin = new Padding(4, 0, 4, 0);
            label13.Name = "label13";
            label13.Size = new Size(188, 24);
            label13.TabIndex = 1;
            label13.Text = "Precio de compra :";
            // 
            // textBoxMargenDuo
            // 
            textBoxMargenDuo.Location = new Point(307, 150);
            textBoxMargenDuo.Margin = new Padding(4, 3, 4, 3);
            textBoxMargenDuo.Name = "textBoxMargenDuo";
            textBoxMargenDuo.Size = new Size(311, 29);
            textBoxMargenDuo.TabIndex = 3;
            textBoxMargenDuo.TextChanged += textBoxMargenDuo_TextChanged;
            textBoxMargenDuo.KeyPress += textBoxMargenDuo_KeyPress;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label18.ForeColor = Color.Black;
            label18.Location = new Point(69, 233);
            label18.Margin = new Padding(4, 0, 4, 0);
            label18.Name = "label18";
            label18.Size = new Size(198, 24);
            label18.TabIndex = 1;
            label18.Text = "Precio al pormayor :";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label17.ForeColor = Color.Black;
            label17.Location = new Point(63, 190);
            label17.Margin = new Padding(4, 0, 4, 0);
            label17.Name = "label17";
            label17.Size = new Size(205, 24);
            label17.TabIndex = 1;
            label17.Text = "Formato de compra :";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label19.ForeColor = Color.Black;
            label19.Location = new Point(172, 275);
            label19.Margin = new Padding(4, 0, 4, 0);
            label19.Name = "label19";
            label19.Size = new Size(110, 24);
            label19.TabIndex = 1;
            label19.Text = "Unidades :";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label20.ForeColor = Color.Black;
            label20.Location = new Point(58, 315);
            label20.Margin = new Padding(4, 0, 4, 0);
            label20.Name = "label20";
            label20.Size = new Size(207, 24);
            label20.TabIndex = 1;
            label20.Text = "Formato de detalles :";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label21.ForeColor = Color.Black;
            label21.Location = new Point(90, 359);
            label21.Margin = new Padding(4, 0, 4, 0);
            label21.Name = "label21";
            label21.Size = new Size(180, 24);
            label21.TabIndex = 1;
            label21.Text = "Precio de detalle :";
            // 
            // textBoxPrecCompraDuo
            // 
            textBoxPrecCompraDuo.Location = new Point(307, 110);
            textBoxPrecCompraDuo.Margin = new Padding(4, 3, 4, 3);
            textBoxPrecCompraDuo.Name = "textBoxPrecCompraDuo";
            textBoxPrecCompraDuo.Size = new Size(311, 29);
            textBoxPrecCompraDuo.TabIndex = 2;
            textBoxPrecCompraDuo.TextChanged += textBoxPrecCompraDuo_TextChanged;
            textBoxPrecCompraDuo.KeyPress += textBoxPrecCompraDuo_KeyPress;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label16.ForeColor = Color.Black;
            label16.Location = new Point(77, 489);
            label16.Margin = new Padding(4, 0, 4, 0);
            label16.Name = "label16";
            label16.Size = new Size(191, 24);
            label16.TabIndex = 1;
            label16.Text = "Existencia minima :";
            // 
            // textBoxNombreDuo
            // 
            textBoxNombreDuo.Location = new Point(307, 69);
            textBoxNombreDuo.Margin = new Padding(4, 3, 4, 3);
            textBoxNombreDuo.Name = "textBoxNombreDuo";
            textBoxNombreDuo.Size = new Size(311, 29);
            textBoxNombreDuo.TabIndex = 1;
            // 
            // textBoxCodigoDuo
            // 
            textBoxCodigoDuo.Location = new Point(307, 29);
            textBoxCodigoDuo.Margin = new Padding(4, 3, 4, 3);
            textBoxCodigoDuo.Name = "textBoxCodigoDuo";
            textBoxCodigoDuo.Size = new Size(311, 29);
            textBoxCodigoDuo.TabIndex = 0;
            textBoxCodigoDuo.TextChanged += textBoxCodigoDuo_TextChanged;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label10.ForeColor = Color.Black;
            label10.Location = new Point(187, 69);
            label10.Margin = new Padding(4, 0, 4, 0);
            label10.Name = "label10";
            label10.Size = new Size(97, 24);
            label10.TabIndex = 1;
            label10.Text = "Nombre :";
            // 
            // panel1
            // 
            panel1.BackColor = SystemColors.ControlDarkDark;
            panel1.Controls.Add(label1);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Margin = new Padding(4, 3, 4, 3);
            panel1.Name = "panel1";
            panel1.Size = new Size(859, 73);
            panel1.TabIndex = 6;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI", 21.75F, FontStyle.Bold, GraphicsUnit.Point);
            label1.ForeColor = Color.White;
            label1.Location = new Point(4, 10);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(268, 40);
            label1.TabIndex = 13;
            label1.Text = "Modificar Articulo";
            // 
            // ModificarArticuloDuo
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            BackColor = Color.WhiteSmoke;
            ClientSize = new Size(859, 804);
            Controls.Add(panel1);
            Controls.Add(groupBox2);
            FormBorderStyle = FormBorderStyle.None;
            Margin = new Padding(4, 3, 4, 3);
            Name = "ModificarArticuloDuo";
            Text = "ModificarArticuloDuo";
            WindowState = FormWindowState.Maximized;
            Load += ModificarArticuloDuo_Load;
            Enter += ModificarArticuloDuo_Enter;
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
