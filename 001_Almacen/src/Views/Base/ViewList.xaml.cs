using System.Runtime.CompilerServices;
using Almacen.Extensions;
using Almacen.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Base
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public abstract partial class ViewList : Rendara.XamarinViews.ViewBase
	{
		private DataTemplate _itemTemplate;
		// Por momentos no está funcionando el binding de ItemsSource.
		// Mostramos los datos de otra forma para ver si funciona.
		public DataTemplate ItemTemplate
		{
			get => _itemTemplate;
			set
			{
				_itemTemplate = value;
				// The list binds its ItemTemplate to this property by reference, so without this
				// notification it never gets the template.
				OnPropertyChanged();
			}
		}

		protected abstract DataTemplate GetItemTemplate();

		public ViewList()
		{
			InitializeComponent();
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			ItemTemplate = GetItemTemplate();
			animation.Focus();
			animation.StartAnimation();
		}

		protected override void OnDisappearing()
		{
			// The magnifier loops, so it must be stopped whenever the screen leaves.
			animation.StopAnimation();
			base.OnDisappearing();
		}
	}
}
