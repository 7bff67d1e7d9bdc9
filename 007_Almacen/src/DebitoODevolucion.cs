using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    public partial class DebitoODevolucion : Form
    {
        // The purchase document the debit note or return is made from, set by Principal2 from
        // facturacompra: the typed document code, the purchase id, its articles and its totals.
        public string NODocumento = "";
        public string NOFactura = "";
        public DataSet dsArticulosComprados = new DataSet();
        public float VentaTotalGlobal = 0;
        public float VentaGrabadaGlobal = 0;
        public float VentaExentaGlobal = 0;
        public float VentaBrutaGlobal = 0;
        public float itbisGlobal = 0;

        public DebitoODevolucion()
        {
            InitializeComponent();
        }
    }
}
