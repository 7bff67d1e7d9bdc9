using System;

namespace Rendara.XamarinLogBase
{
    public enum LevelLog
    {
        TRACE,
        ERROR
    }

    /// <summary>
    /// Writes the trace and the errors of the libraries; the app registers its own writer in the
    /// Locator.
    /// </summary>
    public interface ILogManager
    {
        void WriteLog(LevelLog nivel, string clase, string metodo, string mensaje);

        void WriteLogErr(string clase, string metodo, Exception ex);
    }
}
