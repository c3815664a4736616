namespace Reflector.CodeModel
{
    /// <summary>
    /// Represents a field declaration.
    /// </summary>
    public interface IFieldDeclaration : IFieldReference, IMemberDeclaration
    {
        /// <summary>
        /// Gets or sets the visibility.
        /// </summary>
        FieldVisibility Visibility { get; set; }

        /// <summary>
        /// Gets or sets the field initializer.
        /// </summary>
        IExpression Initializer { get; set; }

        /// <summary>
        /// Gets or sets a value that indicates whether the member is static.
        /// </summary>
        bool Static { get; set; }

        /// <summary>
        /// Gets or sets a value that indicates whether the field is a literal constant.
        /// </summary>
        bool Literal { get; set; }

        /// <summary>
        /// Gets or sets a value that indicates whether the field value is assigned at runtime and cannot be modified after initialization.
        /// </summary>
        bool ReadOnly { get; set; }

        /// <summary>
        /// Gets or sets a value that indicates whether the field is special named.
        /// </summary>
        bool SpecialName { get; set; }

        /// <summary>
        /// Gets or sets a value that indicates whether the name of the field requires special handling.
        /// </summary>
        bool RuntimeSpecialName { get; set; }
    }
}
