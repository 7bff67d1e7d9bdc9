/*
 * Implements IDialogo on top of Acr.UserDialogs, sending every call through UserDialogs.Instance:
 * red error toasts, green success toasts, a loading overlay, a text prompt and confirm dialogs.
 * The shorter overloads fill in the class constants and forward to the full overload, so default
 * texts and durations live in one place. ShowSplash and HideSplash work on the same loading
 * overlay, so each ShowSplash call needs a later HideSplash to remove it.
 */
using Almacen.Services.Dialogos;
using Acr.UserDialogs;
using System.Threading.Tasks;

namespace Almacen.Services.Dialogos
{
    public class DialogoAcr : IDialogo
    {
        // Timeouts para mensajes temporales
        private const int TIMEOUT_ERROR = 3000;
        private const int TIMEOUT_SUCCESS = 5000;

        // Constantes de textos y mensajes
        private const string MENSAJE_CARGANDO_POR_DEFECTO = "Cargando...";
        private const string TEXTO_ACEPTAR = "Aceptar";
        private const string TEXTO_CANCELAR = "Cancelar";

        // Esconde la ventana de carga
        public void HideSplash()
        {
            UserDialogs.Instance.HideLoading();
        }

        //
        // *************************** SHOW ERROR **************************
        public void ShowError(string mensaje)
        {
            // Uses the non-modal form, which leaves the toast at the library's default position.
            ShowError(mensaje, false);
        }

        public void ShowError(string mensaje, bool modal)
        {
            // Both branches show the same red toast for TIMEOUT_ERROR. Setting modal only moves
            // the toast to the top; it does not block or wait for the user.
            if (modal)
            {
                var toastConfig = new ToastConfig(mensaje);
                toastConfig.SetPosition(ToastPosition.Top);
                toastConfig.SetDuration(TIMEOUT_ERROR);
                toastConfig.SetBackgroundColor(System.Drawing.Color.Red);

                UserDialogs.Instance.Toast(toastConfig);
            }
            else
            {
                // TOAST
                var toastConfig = new ToastConfig(mensaje);
                toastConfig.SetDuration(TIMEOUT_ERROR);
                toastConfig.SetBackgroundColor(System.Drawing.Color.Red);

                UserDialogs.Instance.Toast(toastConfig);
            }
        }

        //
        // ************************* SHOW OPERACION OK *********************
        public void ShowOperacionCorrecta(string mensaje)
        {
            ToastConfig toastConfigSuccess = new ToastConfig(mensaje);
            toastConfigSuccess.SetDuration(TIMEOUT_SUCCESS);
            toastConfigSuccess.SetBackgroundColor(System.Drawing.Color.Green);

            UserDialogs.Instance.Toast(toastConfigSuccess);
        }

        //
        // ********************************* PROMPT CON INTRODUCCION DE NÚMEROS *********************************
        public Task<PromptResult> ShowPromptCancellableNumber(string titulo)
        {
            // Returns PromptAsync's task without awaiting it. The PromptResult tells whether the
            // user confirmed and gives the typed text, and passing true as cancellable lets the
            // user back out.
            var task = ShowPrompt(titulo, true, InputType.Number);
            return task;
        }

        public async Task<PromptResult> ShowPrompt(string titulo, bool cancellable, InputType inputMode)
        {
            PromptResult result = await UserDialogs.Instance.PromptAsync(new PromptConfig()
                .SetCancellable(cancellable)
                .SetTitle(titulo)
                .SetInputMode(inputMode));

            return result;
        }

        //
        // ********************************* ACCIÓN Y MOSTRAR RESULTADO *********************************
        //
        public async Task ShowResultadoConAceptar(string mensaje)
        {
            // Passes a null title and discards the confirm's bool result, so awaiting this only
            // waits until the user dismisses the dialog.
            await UserDialogs.Instance.ConfirmAsync(mensaje, null, TEXTO_ACEPTAR, string.Empty);
        }

        public void ShowSplash()
        {
            ShowSplash(MENSAJE_CARGANDO_POR_DEFECTO);
        }

        public void ShowSplash(string mensaje)
        {
            UserDialogs.Instance.ShowLoading(mensaje);
        }

        public Task<bool> AccionConConfirmacion(string mensaje, string titulo)
        {
            return AccionConConfirmacion(mensaje, titulo, TEXTO_ACEPTAR, TEXTO_CANCELAR);
        }

        public async Task<bool> AccionConConfirmacion(string mensaje, string titulo, string txtAceptar, string txtCancelar)
        {
            // Returns true when the user taps txtAceptar and false when the user taps txtCancelar.
            return await UserDialogs.Instance.ConfirmAsync(mensaje, titulo, txtAceptar, txtCancelar);
        }
    }
}
