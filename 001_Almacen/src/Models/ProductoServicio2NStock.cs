/*
 * Adds a non-null Stock amount to the product variant, separate from the inherited nullable
 * ExistenciaActual.
 */
namespace Almacen.Models
{
    public class ProductoServicio2NStock: ProductoServicio2N
    {
        private decimal _stock;
        public decimal Stock
        {
            get => _stock;
            set
            {
                _stock = value;
                OnPropertyChanged("Stock");
            }
        }

        
    }
}
