/*
 * Extends the toolkit Expander with a bindable header text and left icon, and flips the
 * expanderImg element from the XAML markup on each tap. The property wrappers read and write
 * through the static BindableProperty fields at the bottom.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.CommunityToolkit.UI.Views;

namespace Almacen.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomExpander : Expander
    {
        public CustomExpander()
        {
            InitializeComponent();
        }

        public string HeaderText
        {
            get
            {
                return GetValue(HeaderTextProperty).ToString();
            }
            set
            {
                SetValue(HeaderTextProperty, value);
                OnPropertyChanged("HeaderText");
            }
        }

        public ImageSource LeftIcon
        {
            get
            {
                return (ImageSource)GetValue(LeftIconProperty);
            }
            set
            {
                SetValue(LeftIconProperty, value);
                OnPropertyChanged("LeftIcon");
            }
        }

        private void Expander_Tapped(object sender, EventArgs e)
        {
            // A tap during a running animation sees a RotationX between 0 and 180, so it takes the
            // else branch and rotates back to 0; the 400 is milliseconds.
            if (expanderImg.RotationX == 0)
            {
                expanderImg.RotateXTo(180, 400);
            }
            else
            {
                expanderImg.RotateXTo(0, 400);
            }
        }

        /// <summary>
        /// TwoWay is the default mode, so a binding that names no mode also writes header changes
        /// back to its source.
        /// </summary>
        public static readonly BindableProperty HeaderTextProperty =
            BindableProperty.Create("HeaderText", typeof(string), typeof(CustomExpander),string.Empty,BindingMode.TwoWay);

        public static readonly BindableProperty LeftIconProperty =
            BindableProperty.Create("LeftIcon", typeof(ImageSource), typeof(CustomExpander), default(ImageSource), BindingMode.OneWay);
    }
}
