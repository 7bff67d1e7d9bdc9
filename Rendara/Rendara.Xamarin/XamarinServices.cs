using System.Threading.Tasks;

namespace Rendara.XamarinDialogServiceBase
{
    public interface IDialogService
    {
        void ShowSplash();

        void HideSplash();
    }
}

namespace Rendara.XamarinNavigationServiceBase
{
    public interface INavigationService
    {
        /// <summary>
        /// Opens the page of view model T; userData carries the message name a finder answers on.
        /// </summary>
        Task NavigateToAsync<T>(object parameter = null, object nextParameter = null, string userData = null, bool forceBack = false, bool modal = false);
    }
}

namespace Rendara.XamarinViewModels
{
    /// <summary>
    /// Base of the app's view models; the libraries name it only as a generic constraint.
    /// </summary>
    public abstract class ViewModelBase
    {
    }
}

namespace Rendara.XamarinViewModelsExtendido
{
    using Rendara.XamarinViewModels;

    /// <summary>
    /// Finder of T records for the VM form; it sends the chosen record on the message name it was
    /// opened with.
    /// </summary>
    public class BuscadorBaseViewModel<T, VM> : ViewModelBase
    {
    }
}
