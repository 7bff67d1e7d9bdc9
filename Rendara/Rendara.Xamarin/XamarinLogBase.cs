using System;
using Rendara.XamarinViewModelsBase;

namespace Rendara.XamarinLogBase
{
    public enum LevelLog
    {
        TRACE,
        ERROR
    }

    /// <summary>
    /// Writes the trace and the errors of the app and the libraries; the app registers its own
    /// writer in the Locator.
    /// </summary>
    public interface ILogManager
    {
        void WriteLog(LevelLog nivel, string mensaje);

        void WriteLog(LevelLog nivel, string clase, string metodo, string mensaje);

        /// <summary>A trace entry.</summary>
        void WriteLog(string clase, string metodo, string mensaje);

        /// <summary>An entry as the log keeps it: its moment, level, tag and text.</summary>
        void WriteLog(DateTime fecha, string level, string tag, string message);

        void WriteLogErr(string clase, string metodo, Exception ex);
    }

    public static class GlobalValues
    {
        /// <summary>The log the libraries write to: the writer registered in the Locator.</summary>
        public static ILogManager LOG
        {
            get { return Locator.Instance.Resolve<ILogManager>(); }
        }
    }
}

namespace Rendara.XamarinLog
{
    using Rendara.XamarinLogBase;

    /// <summary>
    /// Base of the app's log: every entry comes down to one WriteLog(fecha, nivel, etiqueta,
    /// mensaje), which the app writes where it keeps its log. The tag is "clase.metodo".
    /// </summary>
    public abstract class LogManager : ILogManager
    {
        public abstract void WriteLog(DateTime fecha, string level, string tag, string message);

        void ILogManager.WriteLog(LevelLog nivel, string mensaje)
        {
            WriteLog(DateTime.Now, nivel.ToString(), string.Empty, mensaje);
        }

        void ILogManager.WriteLog(LevelLog nivel, string clase, string metodo, string mensaje)
        {
            WriteLog(DateTime.Now, nivel.ToString(), $"{clase}.{metodo}", mensaje);
        }

        void ILogManager.WriteLog(string clase, string metodo, string mensaje)
        {
            WriteLog(DateTime.Now, LevelLog.TRACE.ToString(), $"{clase}.{metodo}", mensaje);
        }

        void ILogManager.WriteLogErr(string clase, string metodo, Exception ex)
        {
            WriteLog(DateTime.Now, LevelLog.ERROR.ToString(), $"{clase}.{metodo}", ex?.ToString());
        }

        /// <summary>
        /// An error written to the log in GlobalValues.LOG, for code that holds no log of its own.
        /// </summary>
        public static void WriteLogErr(string clase, string metodo, Exception ex)
        {
            GlobalValues.LOG?.WriteLogErr(clase, metodo, ex);
        }
    }
}
