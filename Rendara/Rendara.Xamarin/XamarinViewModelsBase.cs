using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace Rendara.XamarinViewModelsBase
{
    /// <summary>
    /// What the pages and the navigation ask of a view model.
    /// </summary>
    public interface IViewModelBase
    {
        Task InitAsync(object navigationData);

        void OnAppearing();

        void OnDisappearing();

        /// <summary>True when the page may be left by the back button.</summary>
        Task<bool> ConfirmBackNavigation();
    }

    /// <summary>
    /// Service locator shared by the app and the libraries. Register gives a new instance on each
    /// Resolve, RegisterSingleton one instance for all, and registering a type again replaces it.
    /// Instances are built with the public constructor that takes most parameters, each one
    /// resolved here in turn. A concrete class never registered is built the same way (the app
    /// navigates to view models it does not register); an interface or abstract class never
    /// registered gives default (null).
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
            Guardar(typeof(TInterface), () => Crear(typeof(TImplementacion)));
        }

        public void RegisterSingleton<TInterface, TImplementacion>() where TImplementacion : class, TInterface
        {
            var unica = new Lazy<object>(() => Crear(typeof(TImplementacion)));
            Guardar(typeof(TInterface), () => unica.Value);
        }

        public T Resolve<T>()
        {
            return (T)Resolve(typeof(T));
        }

        public object Resolve(Type tipo)
        {
            Func<object> fabrica;
            lock (_fabricas)
            {
                _fabricas.TryGetValue(tipo, out fabrica);
            }
            if (fabrica != null)
            {
                return fabrica();
            }
            return SeConstruyeSinRegistro(tipo) ? Crear(tipo) : null;
        }

        private static bool SeConstruyeSinRegistro(Type tipo)
        {
            var info = tipo.GetTypeInfo();
            return info.IsClass && !info.IsAbstract && !info.ContainsGenericParameters && tipo != typeof(string)
                && info.DeclaredConstructors.Any(c => c.IsPublic && !c.IsStatic);
        }

        private object Crear(Type tipo)
        {
            var constructor = tipo.GetTypeInfo().DeclaredConstructors
                .Where(c => c.IsPublic && !c.IsStatic)
                .OrderByDescending(c => c.GetParameters().Length)
                .First();
            var argumentos = constructor.GetParameters()
                .Select(p => p.HasDefaultValue ? p.DefaultValue
                    : p.ParameterType.GetTypeInfo().IsValueType ? Activator.CreateInstance(p.ParameterType)
                    : Resolve(p.ParameterType))
                .ToArray();
            return constructor.Invoke(argumentos);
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
