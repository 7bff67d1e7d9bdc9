/*
 * Result returned by the camera helper: image and file path on success, otherwise error flag,
 * message and exception.
 */
using System;
using Xamarin.Forms;

namespace Almacen.Helpers
{
    public class ImageResult
    {
        public ImageSource Image { get; set; }
        public string ImagePath { get; set; }
        public bool HasError { get; set; }
        public string Message { get; set; }
        public Exception Ex { get; set; }
    }
}
