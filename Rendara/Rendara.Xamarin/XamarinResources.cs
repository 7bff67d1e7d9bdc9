using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Rendara.XamarinResources.ImageResource
{
    /// <summary>
    /// {ImageResource Source=...}: the image embedded in the assembly GetAssembly gives, named by
    /// the File of Source (a FileImageSource such as "App.Resources.Images.x.png").
    /// </summary>
    [ContentProperty(nameof(Source))]
    public abstract class BaseImageResourceExtension : IMarkupExtension
    {
        public ImageSource Source { get; set; }

        public abstract Assembly GetAssembly();

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            return Source is FileImageSource archivo ? ImageSource.FromResource(archivo.File, GetAssembly()) : Source;
        }

        /// <summary>The embedded image a FileImageSource names, looked up in the app's assembly.</summary>
        public static ImageSource GetImage(FileImageSource source)
        {
            var ensamblado = Application.Current?.GetType().GetTypeInfo().Assembly;
            return source == null ? null : ImageSource.FromResource(source.File, ensamblado);
        }
    }
}

namespace Rendara.XamarinResources.Translate
{
    /// <summary>
    /// {Translate Text=Key}: the text of the key in the resources GetResourceId names (in
    /// GetAssembly), for the culture GetCultureInfo gives; the key itself when there is none.
    /// </summary>
    [ContentProperty(nameof(Text))]
    public abstract class BaseTranslateExtension : IMarkupExtension
    {
        public string Text { get; set; }

        public abstract string GetResourceId();

        public abstract CultureInfo GetCultureInfo();

        public abstract Assembly GetAssembly();

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null)
            {
                return string.Empty;
            }
            try
            {
                return new ResourceManager(GetResourceId(), GetAssembly()).GetString(Text, GetCultureInfo()) ?? Text;
            }
            catch (MissingManifestResourceException)
            {
                return Text;
            }
        }
    }
}
