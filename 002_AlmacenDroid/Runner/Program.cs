// Plays Android's part, and no more: the app's files folder, the main looper, MainActivity created
// and taken through its life cycle on it; each line read from the input (Enter) is the back button;
// SIGINT or SIGTERM stops the activity and ends the loop.
using System;
using System.IO;
using System.Runtime.InteropServices;
using Almacen.Droid;
using Android.App;
using Android.OS;

// The app's data folder, as Android gives it: files/ is Environment.SpecialFolder.Personal.
var carpeta = Application.PrepararCarpetaDatos(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "com.almacen.stock"));

Looper.PrepareMainLooper();
var principal = new Handler(Looper.MainLooper);
var sistema = new Instrumentation();
var actividad = new MainActivity();

principal.Post(() =>
{
    sistema.CallActivityOnCreate(actividad, null);
    sistema.CallActivityOnStart(actividad);
    sistema.CallActivityOnResume(actividad);
    var pagina = (Xamarin.Forms.Application.Current?.MainPage as Xamarin.Forms.NavigationPage)?.CurrentPage ?? Xamarin.Forms.Application.Current?.MainPage;
    Console.WriteLine($"ActivityManager: Displayed {typeof(MainActivity).FullName}: {pagina?.GetType().Name} ({pagina?.BindingContext?.GetType().Name}), files {carpeta}");
});

void Parar(PosixSignalContext contexto)
{
    contexto.Cancel = true;
    principal.Post(() =>
    {
        // The signal may come twice (from the terminal and forwarded by dotnet run): the first one stops.
        if (Looper.MainLooper == null) return;
        sistema.CallActivityOnPause(actividad);
        sistema.CallActivityOnStop(actividad);
        Looper.MainLooper.Quit();
    });
}

// The device's back button: MainActivity.OnBackPressed on the main thread, once per line.
new System.Threading.Thread(() => { while (Console.ReadLine() != null) principal.Post(actividad.OnBackPressed); }) { IsBackground = true }.Start();

using var sigint = PosixSignalRegistration.Create(PosixSignal.SIGINT, Parar);
using var sigterm = PosixSignalRegistration.Create(PosixSignal.SIGTERM, Parar);
Looper.Loop();
