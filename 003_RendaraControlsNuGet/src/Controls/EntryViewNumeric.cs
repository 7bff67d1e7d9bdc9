using System.Linq;
using Xamarin.Forms;

namespace Rendara.ControlsNuGet.Controls
{
    /// <summary>
    /// Entry for numbers: any character other than a digit, a '.' or ',' separator, or a '-' at the
    /// start is taken out of the text as it changes. The keyboard is numeric.
    /// </summary>
    public class EntryViewNumeric : Entry
    {
        public EntryViewNumeric()
        {
            Keyboard = Keyboard.Numeric;
            TextChanged += (sender, args) =>
            {
                var texto = args.NewTextValue;
                if (string.IsNullOrEmpty(texto))
                    return;

                var filtrado = new string(texto.Where((c, i) => char.IsDigit(c) || c == '.' || c == ',' || (c == '-' && i == 0)).ToArray());
                if (filtrado != texto)
                    Text = filtrado;
            };
        }
    }
}
