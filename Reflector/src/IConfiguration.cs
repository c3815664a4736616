using System;
using System.ComponentModel;

namespace Reflector
{
    /// <summary>
    /// Represents a set of configuration properties.
    /// </summary>
    public interface IConfiguration : INotifyPropertyChanged
    {
        /// <summary>
        /// Clears all configuration properties.
        /// </summary>
        void Clear();

        /// <summary>
        /// Returns a value that indicates whether the configuration has a property.
        /// </summary>
        /// <param name="name">The property name.</param>
        /// <returns>true, if the configuration has a property named <paramref name="name"/>; otherwise, false.</returns>
        bool HasProperty(string name);

        /// <summary>
        /// Returns the value of the configuration property.
        /// </summary>
        /// <param name="name">The property name.</param>
        /// <returns>The property value.</returns>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="name"/> is <b>null</b>.</exception>
        string GetProperty(string name);

        /// <summary>
        /// Returns the value of the configuration property, or the supplied default value if the property does not exist.
        /// </summary>
        /// <param name="name">The property name.</param>
        /// <param name="defaultValue">The default value to use if the property does not exist.</param>
        /// <returns>The value of the property, or the default value.</returns>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="name"/> is <b>null</b>.</exception>
        string GetProperty(string name, string defaultValue);

        /// <summary>
        /// Clears the value of the configuration property.
        /// </summary>
        /// <param name="name">The property name.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="name"/> is <b>null</b>.</exception>
        void ClearProperty(string name);

        /// <summary>
        /// Sets the value of the configuration property.
        /// </summary>
        /// <param name="name">The property name.</param>
        /// <param name="value">The property value.</param>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="name"/> is <b>null</b>.</exception>
        void SetProperty(string name, string value);

        /// <summary>
        /// Sets the value of the configuration property, taking a default value into account.
        /// </summary>
        /// <param name="name">The name of the property.</param>
        /// <param name="value">The property value.</param>
        /// <param name="defaultValue">The default property value.</param>
        /// <remarks>
        /// When <paramref name="value"/> is equal to <paramref name="defaultValue"/> the property is cleared.
        /// </remarks>
        /// <exception cref="ArgumentNullException">Exception is thrown when <paramref name="name"/> is <b>null</b>.</exception>
        void SetProperty(string name, string value, string defaultValue);
    }
}
