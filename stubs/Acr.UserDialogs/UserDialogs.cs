// Stand-in for Acr.UserDialogs (not served here), with only the members the app uses. It answers
// as a device with nobody at it: a prompt comes back cancelled and a confirmation declined, and
// loading and toasts show nothing. A test sets other answers with
// UserDialogs.Instance = new UserDialogsSinUsuario { RespuestaConfirmacion = true, ... }.
using System.Drawing;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
    public enum InputType
    {
        Number
    }

    public enum ToastPosition
    {
        Top
    }

    public class ToastConfig
    {
        public ToastConfig(string message) { Message = message; }

        public string Message { get; }

        public ToastConfig SetBackgroundColor(Color color) { return this; }
        public ToastConfig SetDuration(int millis) { return this; }
        public ToastConfig SetPosition(ToastPosition position) { return this; }
    }

    public class PromptConfig
    {
        public PromptConfig SetTitle(string title) { return this; }
        public PromptConfig SetCancellable(bool cancellable) { return this; }
        public PromptConfig SetInputMode(InputType inputType) { return this; }
    }

    public class PromptResult
    {
        public PromptResult(bool ok, string text) { Ok = ok; Text = text; }

        public bool Ok { get; }
        public string Text { get; }
    }

    public interface IUserDialogs
    {
        void ShowLoading(string title = null);
        void HideLoading();
        void Toast(ToastConfig config);
        Task<PromptResult> PromptAsync(PromptConfig config);
        Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null);
    }

    public static class UserDialogs
    {
        public static IUserDialogs Instance { get; set; } = new UserDialogsSinUsuario();
    }

    public class UserDialogsSinUsuario : IUserDialogs
    {
        public PromptResult RespuestaPrompt { get; set; } = new PromptResult(false, string.Empty);
        public bool RespuestaConfirmacion { get; set; }

        public void ShowLoading(string title = null) { }
        public void HideLoading() { }
        public void Toast(ToastConfig config) { }
        public Task<PromptResult> PromptAsync(PromptConfig config) => Task.FromResult(RespuestaPrompt);
        public Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null) => Task.FromResult(RespuestaConfirmacion);
    }
}
