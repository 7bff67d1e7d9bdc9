/*
 * Links one CompraDetalle to one VariableValorConversion as a child row of
 * CompraDetalle.CompraDetallesVariableValorConversiones.
 */
using Almacen.Models.Interface;
using SQLiteNetExtensions.Attributes;

namespace Almacen.Models
{
    public class CompraDetalleVariableValorConversion : Rendara.XamarinSqliteBase.Model.BaseItemNubbix, IDetalleVariableValorConversion
    {
        #region Atributos
        private int _idCompraDetalle;
        private int _idVariableValorConversion;
        private VariableValorConversion _variableValorConversion;
        #endregion Atributos
        #region Propiedades
        /// <summary>
        /// The property must stay named IdCompraDetalle, because the parent's one-to-many names it
        /// as a string to find its children.
        /// </summary>
        [ForeignKey(typeof(CompraDetalle))]
        public int IdCompraDetalle
        {
            get { return _idCompraDetalle; }
            set
            {
                _idCompraDetalle = value;
                OnPropertyChanged("IdCompraDetalle");
            }
        }
        [ForeignKey(typeof(VariableValorConversion))]
        public int IdVariableValorConversion
        {
            get { return _idVariableValorConversion; }
            set
            {
                _idVariableValorConversion = value;
                OnPropertyChanged("IdVariableValorConversion");
            }
        }
        /// <summary>
        /// Unlike the CascadeRead relations elsewhere, CascadeOperation.All here means recursive
        /// inserts and deletes of this row also insert or delete the linked
        /// VariableValorConversion. Deleting a line recursively can therefore remove that value
        /// too.
        /// </summary>
        [OneToOne("IdVariableValorConversion", CascadeOperations = CascadeOperation.All)]
        public VariableValorConversion VariableValorConversion
        {
            get { return _variableValorConversion; }
            set
            {
                _variableValorConversion = value;
                OnPropertyChanged("VariableValorConversion");
            }
        }

        #endregion
    }
}
