/*
 * Abstracts user dialogs: a splash shown and hidden around work, error and success messages, an
 * acknowledgement to await, yes/no confirmations returning a bool, and text prompts returning an
 * Acr.UserDialogs PromptResult.
 */
using Acr.UserDialogs;
using System.Threading.Tasks;

namespace Almacen.Services.Dialogos
{
	public interface IDialogo
	{
		void ShowSplash();
		void ShowSplash(string mensaje);
		void HideSplash();
		void ShowError(string mensaje);
		void ShowError(string mensaje, bool modal);
		void ShowOperacionCorrecta(string mensaje);
		Task ShowResultadoConAceptar(string mensaje);
		Task<bool> AccionConConfirmacion(string mensaje, string titulo);
		Task<bool> AccionConConfirmacion(string mensaje, string titulo, string txtAceptar, string txtCancelar);
		Task<PromptResult> ShowPrompt(string titulo, bool cancellable, InputType inputMode);
		Task<PromptResult> ShowPromptCancellableNumber(string titulo);
	}
}
