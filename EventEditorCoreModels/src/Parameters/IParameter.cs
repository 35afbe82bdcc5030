namespace EventEditor.Core.Models.Parameters
{
    using System.Collections.Generic;

    /// <summary>
    /// Common parameter interface
    /// </summary>
    public interface IParameter
    {
        /// <summary>
        /// Gets the exist version.
        /// All versions can be registered in the event or editor.
        /// For example:
        /// If a device that supports a new version parameter (later than the version) is registered,
        /// Disable scripts for devices that do not support it.
        /// or write you something warning.
        /// </summary>
        /// <value>The exist versions.</value>
        IReadOnlyList<CommandVersion> ExistVersion { get; }

        /// <summary>
        /// Gets the tags.
        /// </summary>
        /// <value>
        /// The tags.
        /// </value>
        IReadOnlyList<string> Tags { get; }

        /// <summary>
        /// Gets the diagnostic informations.
        /// </summary>
        /// <value>
        /// The diagnostic informations.
        /// </value>
        IReadOnlyList<Information> InformationList { get; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is enabled.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is enabled; otherwise, <c>false</c>.
        /// </value>
        bool IsEnabled { get; set; }

        /// <summary>
        /// Gets a value indicating whether the value equals its initial value.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the value equals its initial value; otherwise, <c>false</c>.
        /// </value>
        bool IsInitial { get; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is writable.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is writable; otherwise, <c>false</c>.
        /// </value>
        bool IsWritable { get; set; }

        /// <summary>
        /// Serialize format to service.
        /// </summary>
        /// <returns>Return service format string.</returns>
        string Serialize();

        /// <summary>
        /// Serialize format to service without parameter.
        /// </summary>
        /// <returns>Return service format string.</returns>
        string SerializeWithoutParameter();

        /// <summary>
        /// Deserializes the specified data.
        /// </summary>
        /// <param name="data">The data.</param>
        void Deserialize(IList<CsvData> data);

        /// <summary>
        /// Clears the diagnostic informations.
        /// </summary>
        void InformationClear();

        /// <summary>
        /// Resets this instance.
        /// </summary>
        void Reset();
    }

    /// <summary>
    /// Type of information
    /// </summary>
    public enum InfoType
    {
        /// <summary>
        /// Information only
        /// </summary>
        Information,

        /// <summary>
        /// Warning
        /// </summary>
        Warning,

        /// <summary>
        /// Error
        /// </summary>
        Error,
    }
}
