/*
 * Overrides GetAssembly to give the base image resource extension the assembly that holds this
 * class.
 */
using System.Reflection;
using Rendara.XamarinResources.ImageResource;

namespace Almacen.Extensions
{
    public class ImageResourceExtension : BaseImageResourceExtension
    {
        public override Assembly GetAssembly()
        {
            return typeof(ImageResourceExtension).GetTypeInfo().Assembly;
        }
    }
}
