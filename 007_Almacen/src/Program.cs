namespace Almacen
{
    internal static class Program
    {
        /// <summary>
        /// Punto de entrada: el modo de venta especial se lee antes de abrir la ventana de inicio de sesión.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            InicioSecc.ModoSelecionado = ConfiguracionEspecial.CargarModoEspecial();
            Application.Run(new InicioSecc());
        }
    }
}
