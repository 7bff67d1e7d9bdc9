/*
 * Makes the Android date picker show an empty field when its ExtendedDatePicker has no nullable
 * date. It clears the text once when the element is attached, and again each time the NullableDate
 * property changes.
 */
using Android.Content;
using Almacen.Controls;
using Almacen.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Almacen.Droid.Renderers
{
	public class ExtendedDatePickerRenderer : DatePickerRenderer
	{
		public ExtendedDatePickerRenderer(Context context) : base(context)
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<DatePicker> e)
		{
			base.OnElementChanged(e);

			if (Element is ExtendedDatePicker view)
			{
				SetNullableText(view);
			}
		}

		protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);

			var view = (ExtendedDatePicker)Element;

			if (e.PropertyName == ExtendedDatePicker.NullableDateProperty.PropertyName)
			{
				SetNullableText(view);
			}
		}

		private void SetNullableText(ExtendedDatePicker view)
		{
			// When a date is present nothing is changed, so the text formatted by the base
			// renderer stays.
			if (!view.NullableDate.HasValue)
			{
				Control.Text = string.Empty;
			}
		}
	}
}
