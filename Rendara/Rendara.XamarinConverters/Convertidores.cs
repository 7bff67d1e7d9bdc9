using System;
using System.Collections;
using System.Globalization;
using Xamarin.Forms;

namespace Rendara.XamarinConverters
{
    /// <summary>True for a collection with some element.</summary>
    public class CollectionToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is IEnumerable coleccion && coleccion.GetEnumerator().MoveNext();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>True for no collection or an empty one.</summary>
    public class InverseCollectionToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(bool)new CollectionToBoolConverter().Convert(value, targetType, parameter, culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class InverseBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool valor && valor);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool valor && valor);
        }
    }

    /// <summary>Half-faded while the value is true (the page is busy), whole otherwise.</summary>
    public class InverseBoolToOpacityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool valor && valor ? 0.5 : 1.0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>True when something is chosen (the value is not null).</summary>
    public class EntitySelectedConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>A date for a control that takes a DateTimeOffset, and back.</summary>
    public class DateTimeToDateTimeOffsetConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is DateTime fecha ? new DateTimeOffset(fecha) : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is DateTimeOffset fecha ? fecha.DateTime : value;
        }
    }

    /// <summary>
    /// The time of a date for a TimePicker; back, that time on today's date (the bound property
    /// takes only the time from it), or the time itself when the property is a TimeSpan.
    /// </summary>
    public class DateTimeToTimeSpanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is DateTime fecha ? fecha.TimeOfDay : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is TimeSpan hora && (targetType == typeof(DateTime) || targetType == typeof(DateTime?)))
            {
                return DateTime.Today.Add(hora);
            }
            return value;
        }
    }

    /// <summary>
    /// A decimal as the text of an Entry, and back: an emptied Entry is 0, and text that is no
    /// number yet (a lone sign, a number ending in the decimal separator) leaves the value as it
    /// was, so the typing is not overwritten.
    /// </summary>
    public class DecimalConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is decimal numero ? numero.ToString(culture) : value?.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var texto = (value as string)?.Trim();
            var separador = culture.NumberFormat.NumberDecimalSeparator;
            if (string.IsNullOrEmpty(texto))
            {
                return 0m;
            }
            if (texto == "-" || texto.EndsWith(separador)
                || !decimal.TryParse(texto, NumberStyles.Number, culture, out var numero))
            {
                return Binding.DoNothing;
            }
            return numero;
        }
    }
}
