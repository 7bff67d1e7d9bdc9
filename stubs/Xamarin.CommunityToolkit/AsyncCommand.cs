// Stand-in for Xamarin.CommunityToolkit's AsyncCommand (the package is not served here): a command
// that runs an asynchronous action; it can always execute.
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Xamarin.CommunityToolkit.ObjectModel
{
    public interface IAsyncCommand : ICommand
    {
        Task ExecuteAsync();
    }

    public class AsyncCommand : IAsyncCommand
    {
        private readonly Func<Task> _accion;

        public AsyncCommand(Func<Task> execute)
        {
            _accion = execute ?? throw new ArgumentNullException(nameof(execute));
        }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public Task ExecuteAsync() => _accion();

        public bool CanExecute(object parameter) => true;

        public async void Execute(object parameter) => await ExecuteAsync();
    }
}
