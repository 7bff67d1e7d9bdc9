using System;
using System.Runtime;
using Xamarin.Forms;

namespace Almacen.Controls
{
    /// <summary>
    /// Adds a nullable date on top of DatePicker, whose Date can never be empty; NullableDate and
    /// Date are kept in step both ways.
    /// </summary>
    public class ExtendedDatePicker : DatePicker
    {
        public DateTime? NullableDate
        {
            get { return (DateTime?)GetValue(NullableDateProperty); }
            set
            {
                // Skipping equal values stops the Date and NullableDate handlers from feeding each
                // other in an endless loop.
                if (value != NullableDate)
                {
                    SetValue(NullableDateProperty, value);
                    UpdateDate();
                }
            }
        }
        public static readonly BindableProperty NullableDateProperty = BindableProperty.Create(nameof(NullableDate), typeof(DateTime?), typeof(ExtendedDatePicker), null, BindingMode.TwoWay, propertyChanged: null);

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == IsFocusedProperty.PropertyName)
            {
                if (IsFocused)
                {
                    if (NullableDate == null)
                    {
                        // On focus with no date, the picker opens on today instead of the default
                        // value.
                        Date = DateTime.Now;
                    }
                }
                else
                {
                    // Si he llegado hasta aquí con la ñapa es porque la fecha
                    // sigue siendo nula, y no se ha llamdado al evento update 
                    // de la fecha
                    OnPropertyChanged(DateProperty.PropertyName);
                }
            }
            // Actualizamos la fecha nullable cuando se cambia con el date
            if (propertyName == DateProperty.PropertyName)
            {
                // Any change of Date, including the one raised by hand when focus is lost, fills
                // NullableDate, so an empty picker gets a value once the user leaves it.
                NullableDate = Date;
            }
            // Actualizamos el date cuando se cambia con el nullable
            if (propertyName == NullableDateProperty.PropertyName)
            {
                // A null NullableDate leaves Date untouched here; only UpdateDate resets Date to
                // the default.
                if (NullableDate != null)
                {
                    Date = NullableDate.Value;
                }
            }

        }
        private void UpdateDate()
        {
            if (NullableDate != null)
            {
                Date = NullableDate.Value;
            }
            else
            {
                // Date cannot hold null, so clearing NullableDate shows the property's default
                // date.
                Date = (DateTime)DateProperty.DefaultValue;
            }
        }
    }
}
