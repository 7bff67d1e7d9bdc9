using Almacen.Controls;
using Almacen.Droid.Renderers;
using Almacen.Droid.Services.Audio;
using Almacen.Droid.Services.Sqlite;
using Almacen.Services.Audio;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Rendara.XamarinSqliteBase;
using Xamarin.Forms;

[assembly: ExportRenderer(typeof(ExtendedDatePicker), typeof(ExtendedDatePickerRenderer))]

namespace Almacen.Droid
{
	/// <summary>
	/// Rotation and size changes are handled here instead of recreating the activity, so the Forms
	/// app is not reloaded.
	/// </summary>
	[Activity(Label = "Almacen", Theme = "@style/MainTheme", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize)]
	public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
	{
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			// Essentials and the plugins are initialized before LoadApplication so the App can use
			// them from its first page.
			Xamarin.Essentials.Platform.Init(this, savedInstanceState);
			global::Xamarin.Forms.Forms.Init(this, savedInstanceState);
			Rg.Plugins.Popup.Popup.Init(this);
			ZXing.Net.Mobile.Forms.Android.Platform.Init();
			Plugin.CurrentActivity.CrossCurrentActivity.Current.Init(this, savedInstanceState);

			// The platform services the shared code asks DependencyService for.
			DependencyService.Register<IAudio, AudioService>();
			// Registered before LoadApplication so the shared code can resolve them from its first
			// page.
			DependencyService.Register<ISqliteClientService, SQLiteClient>();

			LoadApplication(new App());
		}

		public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
		{
			// Forwards permission results to Essentials, so its pending permission requests can
			// complete.
			Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);

			base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
		}

		public override void OnBackPressed()
		{
			// An open popup (the scanner's) is closed first.
			Rg.Plugins.Popup.Popup.SendBackPressed(base.OnBackPressed);
		}
	}
}
