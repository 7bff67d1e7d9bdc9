// Stand-in for Plugin.Multilingual (not served here): the culture the app translates to, the
// machine's UI culture unless set.
using System.Globalization;

namespace Plugin.Multilingual
{
    public interface IMultilingual
    {
        CultureInfo CurrentCultureInfo { get; set; }
    }

    public static class CrossMultilingual
    {
        public static IMultilingual Current { get; set; } = new Multilingual();

        private class Multilingual : IMultilingual
        {
            public CultureInfo CurrentCultureInfo { get; set; } = CultureInfo.CurrentUICulture;
        }
    }
}
