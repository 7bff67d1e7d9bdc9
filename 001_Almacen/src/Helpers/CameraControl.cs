/*
 * Takes one photo with the rear camera through the media plugin and reports the outcome as an
 * ImageResult instead of throwing. The plugin is initialized and checked for camera support first;
 * then the requested size is clamped and the photo is stored under the given directory and file
 * name. Every path, an exception included, returns a result whose HasError and Message tell the
 * caller what happened, so callers must check HasError rather than catch.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Xamarin.Forms;

namespace Almacen.Helpers
{
    public class CameraControl
    {
        public async Task<ImageResult> TakePhoto(int compQuality, int photoSize, string dir, string fileName)
        {
            try
            {
                // Initialization has to finish before the camera flags below are read.
                await CrossMedia.Current.Initialize();

                // Without a camera or photo support, an error result returns before the camera is
                // opened.
                if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
                {
                    return new ImageResult
                    {
                        Image = null,
                        ImagePath = null,
                        HasError = true,
                        Message = "El dispositivo no dispone de Cámara.",
                        Ex = null
                    };
                }

                // Clamps photoSize into 1 to 100, so for example 150 becomes 100 and 0 becomes 1.
                int customSize = 0;
                if (photoSize > 100)
                {
                    customSize = 100;
                }
                else if (photoSize < 1)
                {
                    customSize = 1;
                }
                else
                {
                    customSize = photoSize;
                }

                // compQuality is passed on unclamped, and the photo is not saved to the album.
                var photo = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
                {
                    SaveToAlbum = false,
                    CompressionQuality = compQuality,
                    PhotoSize = PhotoSize.Custom,
                    CustomPhotoSize = customSize,
                    DefaultCamera = CameraDevice.Rear,
                    Directory = dir,
                    Name = fileName
                });

                // A null photo falls through to the NULL Image error result below.
                if (photo != null)
                {
                    // FromStream takes a factory, so the file stream is opened each time the
                    // ImageSource needs it.
                    return new ImageResult
                    {
                        Image = ImageSource.FromStream(() => photo.GetStream()),
                        ImagePath = photo.Path,
                        HasError = false,
                        Message = "Imagen capturada correctamente.",
                        Ex = null
                    };
                }

                return new ImageResult
                {
                    Image = null,
                    ImagePath = null,
                    HasError = true,
                    Message = "Error inesperado - NULL Image",
                    Ex = null
                };

            }
            catch (Exception ex)
            {
                // The exception is handed back in Ex rather than rethrown.
                return new ImageResult
                {
                    Image = null,
                    ImagePath = null,
                    HasError = true,
                    Message = "Excepción al capturar la imagen.",
                    Ex = ex
                };
            }
        }
    }
}
