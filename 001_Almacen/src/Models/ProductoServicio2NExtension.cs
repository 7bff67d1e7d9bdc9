/*
 * Extends the product variant with three text fields, Concepto, Concepto2 and ConceptoFecha, each
 * raising a change notification when set.
 */
namespace Almacen.Models
{
    public class ProductoServicio2NExtension: ProductoServicio2N
    {
        private string _concepto;
        public string Concepto
        {
            get => _concepto;
            set
            {
                _concepto = value;
                OnPropertyChanged("Concepto");
            }
        }

        private string _concepto2;
        public string Concepto2
        {
            get => _concepto2;
            set
            {
                _concepto2 = value;
                OnPropertyChanged("Concepto2");
            }
        }

        /// <summary>
        /// ConceptoFecha is a string, not a DateTime, so no parsing or time-zone conversion happens
        /// here.
        /// </summary>
        private string _conceptoFecha;
        public string ConceptoFecha
        {
            get => _conceptoFecha;
            set
            {
                _conceptoFecha = value;
                OnPropertyChanged("ConceptoFecha");
            }
        }

        
    }
}
