/*
 * Case-insensitive substring test: a null source never matches and a null target always matches.
 */
using System;
namespace Almacen.Helpers
{
    public abstract class SearchUtils
    {
        public static bool ContainText(string source, string target)
        {
            if (source == null)
            {
                return false;
            }
            if (target == null)
            {
                return true;
            }

            // ToUpper follows the current culture.
            return source.ToUpper().Contains(target.ToUpper());
        }
    }
}
