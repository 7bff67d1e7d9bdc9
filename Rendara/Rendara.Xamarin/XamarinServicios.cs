using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Rendara.XamarinDialogServiceBase;

namespace Rendara.XamarinNavigationServiceBase
{
    /// <summary>
    /// Moves between the app's pages, named by their view models. parameter goes to the view
    /// model's InitAsync, nextParameter to its Parameter and userData (the message name a page
    /// answers on) to its Mensaje. With forceBack, a page of that view model already in the stack
    /// is gone back to (and started again with the new values) instead of opening another; with
    /// modal the page opens over the stack.
    /// </summary>
    public interface INavigationService
    {
        /// <summary>The page (a type of view) that shows each view model.</summary>
        void AddPageViewModelMapping(Type viewModelType, Type viewType);

        /// <summary>Leaves everything and shows the start page alone.</summary>
        Task NavigateToStart();

        Task NavigateToAsync<TViewModel>(object parameter = null, object nextParameter = null, string userData = null, bool forceBack = false, bool modal = false);

        Task NavigateToAsync(Type viewModelType, object parameter = null, object nextParameter = null, string userData = null, bool forceBack = false, bool modal = false);

        /// <summary>Opens the page of one record, given its key.</summary>
        Task NavigateToItemAsync<TViewModel>(object id);

        /// <summary>Opens the view model's page as a popup over the current one.</summary>
        Task NavigateToPopupAsync<TViewModel>(object parameter);

        Task NavigateBackAsync();

        /// <summary>Takes out of the stack the page under the current one.</summary>
        Task RemoveLastFromBackStackAsync();
    }

    /// <summary>A named value handed to a page.</summary>
    public class CustomParam
    {
        public CustomParam()
        {
        }

        public CustomParam(string paramName, object @params)
        {
            ParamName = paramName;
            Params = @params;
        }

        public string ParamName { get; set; }

        public object Params { get; set; }
    }
}

namespace Rendara.XamarinDialogServiceBase
{
    public interface IDialogService
    {
        /// <summary>The "please wait" layer, until HideSplash.</summary>
        void ShowSplash(string mensaje = null);

        void HideSplash();

        /// <summary>A short red notice; with modal it shows at the top of the screen.</summary>
        void ShowError(string mensaje, bool modal = false);

        /// <summary>A message with one button.</summary>
        Task ShowAlertAsync(string mensaje, string titulo, string textoBoton);

        /// <summary>True when the user takes the accept button.</summary>
        Task<bool> ShowConfirmAsync(string mensaje, string titulo, string textoAceptar, string textoCancelar);

        /// <summary>ShowConfirmAsync with the texts of ConfigValues.</summary>
        Task<bool> ConfirmationAction(string mensaje, string titulo);
    }
}

namespace Rendara.XamarinDialogService
{
    /// <summary>The texts the dialogs use when the caller gives none.</summary>
    public static class ConfigValues
    {
        public static string LoadingDefaultMessage { get; set; }

        public static string OkText { get; set; } = "OK";

        public static string CancelText { get; set; } = "Cancel";
    }

    /// <summary>The dialogs, shown through Acr.UserDialogs.</summary>
    public class DialogService : IDialogService
    {
        private const int DURACION_ERROR = 3000;

        public void ShowSplash(string mensaje = null)
        {
            UserDialogs.Instance.ShowLoading(mensaje ?? ConfigValues.LoadingDefaultMessage);
        }

        public void HideSplash()
        {
            UserDialogs.Instance.HideLoading();
        }

        public void ShowError(string mensaje, bool modal = false)
        {
            var aviso = new ToastConfig(mensaje).SetDuration(DURACION_ERROR).SetBackgroundColor(System.Drawing.Color.Red);
            if (modal)
            {
                aviso.SetPosition(ToastPosition.Top);
            }
            UserDialogs.Instance.Toast(aviso);
        }

        public Task ShowAlertAsync(string mensaje, string titulo, string textoBoton)
        {
            // A confirmation without cancel text shows only the one button.
            return UserDialogs.Instance.ConfirmAsync(mensaje, titulo, textoBoton ?? ConfigValues.OkText, string.Empty);
        }

        public Task<bool> ShowConfirmAsync(string mensaje, string titulo, string textoAceptar, string textoCancelar)
        {
            return UserDialogs.Instance.ConfirmAsync(mensaje, titulo, textoAceptar, textoCancelar);
        }

        public Task<bool> ConfirmationAction(string mensaje, string titulo)
        {
            return ShowConfirmAsync(mensaje, titulo, ConfigValues.OkText, ConfigValues.CancelText);
        }
    }
}

namespace Rendara.XamarinPermissionServiceBase
{
    /// <summary>The permissions of the user's group, kept on the device.</summary>
    public interface IPermissionSqliteService
    {
    }

    /// <summary>The names of the dialogs permissions are given for.</summary>
    public static class NombreDialogoPermiso
    {
        public const string DlgProducto = "DlgProducto";
    }
}

namespace Rendara.XamarinPermissionService
{
    using Rendara.XamarinPermissionServiceBase;

    public class PermissionSqliteService : IPermissionSqliteService
    {
    }
}

namespace Rendara.XamarinEncrypting
{
    using System.Security.Cryptography;
    using System.Text;

    public class MD5Encrypting
    {
        /// <summary>The MD5 of the text's UTF-8 bytes, in lower-case hex.</summary>
        public string Encrypt(string texto)
        {
            using (var md5 = MD5.Create())
            {
                var resumen = md5.ComputeHash(Encoding.UTF8.GetBytes(texto ?? string.Empty));
                var hex = new StringBuilder(resumen.Length * 2);
                foreach (var b in resumen)
                {
                    hex.Append(b.ToString("x2"));
                }
                return hex.ToString();
            }
        }
    }
}
