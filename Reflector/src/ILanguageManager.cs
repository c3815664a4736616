using System;
using Reflector.CodeModel;

namespace Reflector
{
    /// <summary>
    /// Represents a language manager.
    /// </summary>
    public interface ILanguageManager
    {
        /// <summary>
        /// Signals that the active language has changed.
        /// </summary>
        event EventHandler ActiveLanguageChanged;

        /// <summary>
        /// Gets or sets the active language.
        /// </summary>
        ILanguage ActiveLanguage { get; set; }

        /// <summary>
        /// Gets the available languages.
        /// </summary>
        ILanguageCollection Languages { get; }

        /// <summary>
        /// Registers a language for use.
        /// </summary>
        /// <param name="language">The language to be included in the list of available languages.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="language"/> is <b>null</b>.</exception>
        void RegisterLanguage(ILanguage language);

        /// <summary>
        /// Unregisters a language from the list of available languages.
        /// </summary>
        /// <param name="language">The language to be removed from the list of available languages.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="language"/> is <b>null</b>.</exception>
        void UnregisterLanguage(ILanguage language);
    }
}
