// Stand-in for Xam.Plugin.Media (not served here): the camera of a device that has none, so no
// photo can be taken (TakePhotoAsync gives null). A test sets another camera through
// CrossMedia.Current.
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media.Abstractions
{
    public enum PhotoSize
    {
        Custom
    }

    public enum CameraDevice
    {
        Rear
    }

    public class StoreCameraMediaOptions
    {
        public bool SaveToAlbum { get; set; }
        public int CompressionQuality { get; set; } = 100;
        public PhotoSize PhotoSize { get; set; }
        public int CustomPhotoSize { get; set; } = 100;
        public CameraDevice DefaultCamera { get; set; }
        public string Directory { get; set; }
        public string Name { get; set; }
    }

    public class MediaFile
    {
        private readonly Func<Stream> _flujo;

        public MediaFile(string path, Func<Stream> streamGetter) { Path = path; _flujo = streamGetter; }

        public string Path { get; }

        public Stream GetStream() => _flujo();
    }

    public interface IMedia
    {
        Task<bool> Initialize();
        bool IsCameraAvailable { get; }
        bool IsTakePhotoSupported { get; }
        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);
    }
}

namespace Plugin.Media
{
    public static class CrossMedia
    {
        /// <summary>
        /// Unlike the plugin, whose Current is read-only, this stub lets a test put another camera
        /// in place.
        /// </summary>
        public static IMedia Current { get; set; } = new SinCamara();

        private class SinCamara : IMedia
        {
            public Task<bool> Initialize() => Task.FromResult(true);
            public bool IsCameraAvailable => false;
            public bool IsTakePhotoSupported => false;
            public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options) => Task.FromResult<MediaFile>(null);
        }
    }
}
