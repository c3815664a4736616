namespace Reflector.CodeModel
{
    /// <summary>
    /// Represents a generic parameter.
    /// </summary>
    public interface IGenericParameter : IGenericArgument, ICustomAttributeProvider
    {
        /// <summary>
        /// Gets or sets the parameter name.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the variance.
        /// </summary>
        GenericParameterVariance Variance { get; set; }

        /// <summary>
        /// Gets the constraints.
        /// </summary>
        ITypeCollection Constraints { get; }
    }
}
