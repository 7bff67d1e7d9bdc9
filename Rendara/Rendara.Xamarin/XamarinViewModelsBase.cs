using System;
using System.Collections.Generic;

namespace Rendara.XamarinViewModelsBase
{
    /// <summary>
    /// Service locator shared by the app and the libraries. Register gives a new instance on each
    /// Resolve, RegisterSingleton one instance for all, and registering a type again replaces it.
    /// Resolve of a type never registered gives default (null).
    /// </summary>
    public class Locator
    {
        public static Locator Instance { get; } = new Locator();

        private readonly Dictionary<Type, Func<object>> _fabricas = new Dictionary<Type, Func<object>>();

        public void Register<T>() where T : class
        {
            Register<T, T>();
        }

        public void Register<TInterface, TImplementacion>() where TImplementacion : class, TInterface
        {
            Guardar(typeof(TInterface), () => Activator.CreateInstance(typeof(TImplementacion)));
        }

        public void RegisterSingleton<TInterface, TImplementacion>() where TImplementacion : class, TInterface
        {
            var unica = new Lazy<object>(() => Activator.CreateInstance(typeof(TImplementacion)));
            Guardar(typeof(TInterface), () => unica.Value);
        }

        public T Resolve<T>()
        {
            Func<object> fabrica;
            lock (_fabricas)
            {
                _fabricas.TryGetValue(typeof(T), out fabrica);
            }
            return fabrica == null ? default(T) : (T)fabrica();
        }

        private void Guardar(Type tipo, Func<object> fabrica)
        {
            lock (_fabricas)
            {
                _fabricas[tipo] = fabrica;
            }
        }
    }
}
