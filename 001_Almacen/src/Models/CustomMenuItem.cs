using System;
using Xamarin.Forms;

namespace Almacen.Models
{
    /// <summary>
    /// An entry of the main menu: its text, the view model of the page it opens (none for an entry
    /// the menu handles itself, such as closing the session) and its icon.
    /// </summary>
    public class CustomMenuItem
    {
        public CustomMenuItem(string name, Type pageType, ImageSource icon)
        {
            Name = name;
            PageType = pageType;
            Icon = icon;
        }

        public string Name { get; }

        public Type PageType { get; }

        public ImageSource Icon { get; }
    }
}
