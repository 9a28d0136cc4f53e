/*
 * Declares the delegates, severity levels and small contracts a configuration page implements:
 * creating or loading its state from a LogicModel, writing it back, validating it to one severity
 * and clearing it.
 */
namespace Zalrator.ESWConfig.Controls
{
    using Zalrator.RBSW024;
    using System;
    using System.Windows.Forms;

    public delegate void ConfigurationChangedEventHandler(object sender, EventArgs e);

    public enum EErrorType
    {
        ok,
        warning,
        error
    }

    public delegate void LogEventHandler(object sender, string message);

    /// <summary>
    /// Adds a severity and the Navigation module the message came from.
    /// </summary>
    public delegate void LogThrowEventHandler(object sender, string message, EErrorType eLogType, Navigation source);

    public interface ILoadable
    {
        void NewConfiguration(LogicModel model);

        void LoadConfiguration(LogicModel model);
    }

    public interface ILogable
    {
        void Log(string message, EErrorType eLogType, TabPage tabPage);
    }

    public interface ISaveable
    {
        /// <summary>
        /// The model is passed by ref, so an implementation may replace the caller's LogicModel
        /// instance, not just change it.
        /// </summary>
        void SaveConfiguration(ref LogicModel model);
    }

    public interface IValidateable
    {
        /// <summary>
        /// Reports the result as one severity level, not a list of messages.
        /// </summary>
        EErrorType ValidateConfiguration();
    }

    public interface IClearable
    {
        void Clear();
    }

    /// <summary>
    /// A configuration page: loads, saves, validates and clears its part of the model.
    /// </summary>
    public interface IPanel : ILoadable, ISaveable, IValidateable, IClearable
    {
    }
}
