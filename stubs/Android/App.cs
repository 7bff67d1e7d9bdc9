// Stand-in for Android.App, Android.Content and Android.OS of Mono.Android: an activity and its
// life cycle (started by Instrumentation, as the system does), the application context, a bundle
// and the main looper that runs what is posted to the main thread.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace Android.Content
{
    public class Context
    {
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
    }

    [Flags]
    public enum ConfigChanges
    {
        Orientation = 128,
        ScreenSize = 1024,
        UiMode = 512,
        ScreenLayout = 256,
        SmallestScreenSize = 2048
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }

    /// <summary>
    /// The main thread's message loop: Handler.Post queues on it, Loop runs it on the thread
    /// that prepared it until Quit. While none is prepared (tests) what is posted runs at once.
    /// </summary>
    public sealed class Looper
    {
        private readonly BlockingCollection<Action> _cola = new BlockingCollection<Action>();

        public static Looper MainLooper { get; private set; }

        public Thread Thread { get; private set; }

        private class Contexto : SynchronizationContext
        {
            private readonly Looper _looper;

            public Contexto(Looper looper) { _looper = looper; }

            public override void Post(SendOrPostCallback d, object state) => _looper.Post(() => d(state));

            public override SynchronizationContext CreateCopy() => this;
        }

        public static void PrepareMainLooper()
        {
            MainLooper = new Looper { Thread = Thread.CurrentThread };
            SynchronizationContext.SetSynchronizationContext(new Contexto(MainLooper));
        }

        public static Looper MyLooper() => MainLooper != null && MainLooper.Thread == Thread.CurrentThread ? MainLooper : null;

        /// <summary>Runs the main looper's messages until Quit.</summary>
        public static void Loop()
        {
            foreach (var mensaje in MainLooper._cola.GetConsumingEnumerable())
            {
                mensaje();
            }
        }

        public void Quit()
        {
            _cola.CompleteAdding();
            if (MainLooper == this)
            {
                MainLooper = null;
            }
        }

        /// <summary>Queues a message; once the looper has quit it is dropped, as on a device.</summary>
        internal void Post(Action accion)
        {
            try
            {
                _cola.Add(accion);
            }
            catch (InvalidOperationException)
            {
            }
        }
    }

    public class Handler
    {
        private readonly Looper _looper;

        public Handler(Looper looper) { _looper = looper; }

        public bool Post(Action accion)
        {
            if (_looper == null)
            {
                accion();
                return true;
            }
            _looper.Post(accion);
            return true;
        }
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    public class Activity : Context
    {
        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        public virtual void OnBackPressed() { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }

        internal void Crear(Bundle estado) => OnCreate(estado);
        internal void Iniciar() => OnStart();
        internal void Reanudar() => OnResume();
        internal void Pausar() => OnPause();
        internal void Parar() => OnStop();
    }

    /// <summary>The application; Context is the application context.</summary>
    public class Application : Context
    {
        public static Context Context { get; } = new Application();

        /// <summary>
        /// What installing the app does: gives it the data folder carpeta, whose files/ is its
        /// FilesDir and Environment.SpecialFolder.Personal (through HOME and the XDG documents
        /// folder) from here on. Gives the files folder.
        /// </summary>
        public static string PrepararCarpetaDatos(string carpeta)
        {
            var archivos = Path.Combine(carpeta, "files");
            Directory.CreateDirectory(archivos);
            File.WriteAllText(Path.Combine(carpeta, "user-dirs.dirs"), "XDG_DOCUMENTS_DIR=\"$HOME/files\"\n");
            Environment.SetEnvironmentVariable("HOME", carpeta);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", carpeta);
            return archivos;
        }
    }

    /// <summary>What the system calls on an activity through its life cycle.</summary>
    public class Instrumentation
    {
        public void CallActivityOnCreate(Activity activity, Bundle icicle) => activity.Crear(icicle);
        public void CallActivityOnStart(Activity activity) => activity.Iniciar();
        public void CallActivityOnResume(Activity activity) => activity.Reanudar();
        public void CallActivityOnPause(Activity activity) => activity.Pausar();
        public void CallActivityOnStop(Activity activity) => activity.Parar();
    }
}
