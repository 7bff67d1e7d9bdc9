namespace Almacen.Helpers
{
	/// <summary>
	/// Server addresses are picked by environment, see EntornosEnum. VERSION_APP is compared with
	/// the server to check compatibility.
	/// </summary>
	public static class RestUtils
	{
		/// <summary>
		/// Ruta del servidor de nubbix
		/// </summary>
		public const string SERVER = "http://localhost/Servicios.Mobile";
		public const string SERVER_PRODUCCION = "https://host-one.example";
		public const string SERVER_BETA = "https://host-two.example";
		public const string SERVER_ENSAYO = "https://host-three.example/";
		public const string SERVER_DESARROLLO = "https://host-four.example/";

		/// <summary>
		/// Versión de la app.
		/// <para>Es para saber si el servidor es compatible con la app</para>
		/// </summary>
		public const string VERSION_APP = "4.4.9";
	}
}
