/*
 * Supplies the app menu as an observable collection of CustomMenuItem entries.
 */
using Almacen.Models;
using System.Collections.ObjectModel;

namespace Almacen.Services.Menu
{
	public interface IMenuService
	{
		#region Events

		#endregion

		#region Methods

		ObservableCollection<CustomMenuItem> LoadMenu();

		#endregion
	}
}
