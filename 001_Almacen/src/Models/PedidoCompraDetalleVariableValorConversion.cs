/*
 * Links one purchase-order line to one VariableValorConversion by their ids, and holds that
 * conversion value as a navigation object. The parent line's collection names
 * IdPedidoCompraDetalle explicitly as its key, so this property's name has to stay in step with
 * that string.
 */
using Almacen.Models.Interface;
using Rendara.StandardEntitiesBase;
using Rendara.XamarinSqliteBase.Model;
using SQLiteNetExtensions.Attributes;

namespace Almacen.Models
{
    public class PedidoCompraDetalleVariableValorConversion : BaseItemNubbix, IDetalleVariableValorConversion
    {
        #region Propiedades
        int _idPedidoCompraDetalle;
        [ForeignKey(typeof(CompraDetalle))]
        public int IdPedidoCompraDetalle
        {
            get => _idPedidoCompraDetalle;
            set
            {
                _idPedidoCompraDetalle = value;
                OnPropertyChanged("IdPedidoCompraDetalle");
            }
        }

        int _idVariableValorConversion;
        [ForeignKey(typeof(VariableValorConversion))]
        public int IdVariableValorConversion
        {
            get => _idVariableValorConversion;
            set
            {
                _idVariableValorConversion = value;
                OnPropertyChanged("IdVariableValorConversion");
            }
        }

        VariableValorConversion _variableValorConversion;
        /// <summary>
        /// CascadeOperation.All, unlike the read-only cascades elsewhere, so saving or deleting
        /// this row with children also writes or deletes the linked VariableValorConversion.
        /// </summary>
        [OneToOne("IdVariableValorConversion", CascadeOperations = CascadeOperation.All)]
        public VariableValorConversion VariableValorConversion
        {
            get => _variableValorConversion;
            set
            {
                _variableValorConversion = value;
                OnPropertyChanged("VariableValorConversion");
            }
        }

        #endregion
    }
}
