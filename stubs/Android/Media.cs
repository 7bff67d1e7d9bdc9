// Stand-in for Android.Media.MediaPlayer of Mono.Android: nothing sounds; each Start is recorded
// in Reproducidos (the raw resource id played), and the sound ends at once, its Completion posted
// on the main thread as on a device.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;

namespace Android.Media
{
    public class MediaPlayer : IDisposable
    {
        private static readonly List<int> _reproducidos = new List<int>();

        private readonly int _recurso;
        private bool _liberado;

        private MediaPlayer(int recurso) { _recurso = recurso; }

        /// <summary>The raw resource ids played, in order.</summary>
        public static IReadOnlyList<int> Reproducidos
        {
            get { lock (_reproducidos) return _reproducidos.ToArray(); }
        }

        public event EventHandler Completion;

        public static MediaPlayer Create(Context context, int resid) => new MediaPlayer(resid);

        public void Start()
        {
            if (_liberado)
                throw new InvalidOperationException("MediaPlayer released");
            lock (_reproducidos) _reproducidos.Add(_recurso);
            new Handler(Looper.MainLooper).Post(() => Completion?.Invoke(this, EventArgs.Empty));
        }

        public void Release() => _liberado = true;

        public void Dispose() => _liberado = true;
    }
}
