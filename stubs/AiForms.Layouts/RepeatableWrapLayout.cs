// Stand-in for AiForms.Layouts' RepeatableWrapLayout (the package is not served here): one view per
// item of ItemsSource, made from ItemTemplate, laid out in rows. With UniformColumns the row has
// that many equal columns, otherwise the views wrap by their own width; IsSquare makes each view
// as high as it is wide. A tap on a view runs ItemTapCommand with its item.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Input;
using Xamarin.Forms;

namespace AiForms.Layouts
{
    public class RepeatableWrapLayout : Layout<View>
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RepeatableWrapLayout), null,
            propertyChanged: (b, o, n) => ((RepeatableWrapLayout)b).CambiarOrigen((IEnumerable)o, (IEnumerable)n));
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(RepeatableWrapLayout), null,
            propertyChanged: (b, o, n) => ((RepeatableWrapLayout)b).Regenerar());
        public static readonly BindableProperty ItemTapCommandProperty = BindableProperty.Create(nameof(ItemTapCommand), typeof(ICommand), typeof(RepeatableWrapLayout), null);
        public static readonly BindableProperty SpacingProperty = BindableProperty.Create(nameof(Spacing), typeof(double), typeof(RepeatableWrapLayout), 0d,
            propertyChanged: (b, o, n) => ((RepeatableWrapLayout)b).InvalidateLayout());
        public static readonly BindableProperty UniformColumnsProperty = BindableProperty.Create(nameof(UniformColumns), typeof(int), typeof(RepeatableWrapLayout), 0,
            propertyChanged: (b, o, n) => ((RepeatableWrapLayout)b).InvalidateLayout());
        public static readonly BindableProperty IsSquareProperty = BindableProperty.Create(nameof(IsSquare), typeof(bool), typeof(RepeatableWrapLayout), false,
            propertyChanged: (b, o, n) => ((RepeatableWrapLayout)b).InvalidateLayout());

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public ICommand ItemTapCommand { get => (ICommand)GetValue(ItemTapCommandProperty); set => SetValue(ItemTapCommandProperty, value); }
        public double Spacing { get => (double)GetValue(SpacingProperty); set => SetValue(SpacingProperty, value); }
        public int UniformColumns { get => (int)GetValue(UniformColumnsProperty); set => SetValue(UniformColumnsProperty, value); }
        public bool IsSquare { get => (bool)GetValue(IsSquareProperty); set => SetValue(IsSquareProperty, value); }

        private void CambiarOrigen(IEnumerable anterior, IEnumerable nuevo)
        {
            if (anterior is INotifyCollectionChanged a) a.CollectionChanged -= OnCollectionChanged;
            if (nuevo is INotifyCollectionChanged n) n.CollectionChanged += OnCollectionChanged;
            Regenerar();
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => Regenerar();

        private void Regenerar()
        {
            Children.Clear();
            if (ItemsSource == null || ItemTemplate == null) return;
            foreach (var item in ItemsSource)
            {
                var plantilla = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : ItemTemplate;
                var contenido = plantilla.CreateContent();
                var vista = contenido as View ?? (contenido as ViewCell)?.View;
                if (vista == null) continue;
                vista.BindingContext = item;
                var toque = new TapGestureRecognizer();
                toque.Tapped += (s, e) => { if (ItemTapCommand?.CanExecute(item) == true) ItemTapCommand.Execute(item); };
                vista.GestureRecognizers.Add(toque);
                Children.Add(vista);
            }
        }

        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            var ancho = widthConstraint - Padding.HorizontalThickness;
            var alto = Colocar(ancho, null) + Padding.VerticalThickness;
            return new SizeRequest(new Size(widthConstraint, alto));
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            Colocar(width, (vista, rect) => LayoutChildIntoBoundingRegion(vista, new Rectangle(x + rect.X, y + rect.Y, rect.Width, rect.Height)));
        }

        /// <summary>Places the visible views in rows within the width; gives the height used.</summary>
        private double Colocar(double ancho, Action<View, Rectangle> colocar)
        {
            double columnas = UniformColumns, px = 0, py = 0, altoFila = 0;
            foreach (var vista in Children)
            {
                if (!vista.IsVisible) continue;
                double w, h;
                if (columnas > 0)
                {
                    w = (ancho - Spacing * (columnas - 1)) / columnas;
                    h = IsSquare ? w : vista.Measure(w, double.PositiveInfinity, MeasureFlags.IncludeMargins).Request.Height;
                }
                else
                {
                    var medida = vista.Measure(ancho, double.PositiveInfinity, MeasureFlags.IncludeMargins).Request;
                    w = Math.Min(medida.Width, ancho);
                    h = IsSquare ? w : medida.Height;
                }
                if (px > 0 && px + w > ancho + 0.5)
                {
                    py += altoFila + Spacing;
                    px = 0;
                    altoFila = 0;
                }
                colocar?.Invoke(vista, new Rectangle(px, py, w, h));
                px += w + Spacing;
                altoFila = Math.Max(altoFila, h);
            }
            return py + altoFila;
        }
    }
}
