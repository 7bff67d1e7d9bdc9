/*
 * Gives the base translation extension its three inputs: the resource name, the current culture
 * from the multilingual plugin, and this class's assembly.
 */
using System;
using System.Globalization;
using System.Reflection;
using Rendara.XamarinResources.Translate;
using Plugin.Multilingual;

namespace Almacen.Extensions
{
    public class TranslateExtension : BaseTranslateExtension
    {
        public override String GetResourceId()
        {
            return "Almacen.Resources.AppResource";
        }

        public override CultureInfo GetCultureInfo()
        {
            // The culture is read from the plugin on each call, not cached here.
            return  CrossMultilingual.Current.CurrentCultureInfo;
        }

        public override Assembly GetAssembly()
        {
            return typeof(TranslateExtension).GetTypeInfo().Assembly;
        }
    }
}
