/*
 * Plays the error sound through one MediaPlayer that is created on first use and released when
 * playback completes.
 */
using Almacen.Services.Audio;
using Almacen.Droid.Services.Sqlite;
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Almacen.Droid.Services.Audio
{
	public class AudioService : IAudio
	{
		private MediaPlayer _mediaPlayer;

		public void PlayError()
		{
			// A player kept from an earlier call is started again rather than creating another.
			if (_mediaPlayer != null)
			{
				_mediaPlayer.Start();
				return;
			}

			_mediaPlayer = MediaPlayer.Create(Application.Context, Resource.Raw.error);

			_mediaPlayer.Completion += (e, @as) =>
			{
				// Clearing the field makes the next call create a fresh player.
				_mediaPlayer.Release();
				_mediaPlayer.Dispose();
				_mediaPlayer = null;
			};

			_mediaPlayer.Start();
		}
	}
}
