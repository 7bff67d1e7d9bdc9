// Stand-in for Xamarin.CommunityToolkit's IsNotNullOrEmptyConverter (the package is not served
// here): true when the value is neither null nor an empty string.
using System;
using System.Globalization;
using Xamarin.Forms;

[assembly: XmlnsDefinition("http://xamarin.com/schemas/2020/toolkit", "Xamarin.CommunityToolkit.Converters")]
[assembly: XmlnsDefinition("http://xamarin.com/schemas/2020/toolkit", "Xamarin.CommunityToolkit.UI.Views")]

namespace Xamarin.CommunityToolkit.Converters
{
    public class IsNotNullOrEmptyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is string texto ? !string.IsNullOrEmpty(texto) : value != null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}

// Namespaces the app names only in usings.
namespace Xamarin.CommunityToolkit.Extensions
{
    internal static class EspacioNombres { }
}

namespace Xamarin.CommunityToolkit.UI.Views.Options
{
    internal static class EspacioNombres { }
}
