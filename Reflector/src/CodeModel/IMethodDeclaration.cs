namespace Reflector.CodeModel
{
    /// <summary>
    /// Represents a method declaration with its signatura and body.
    /// </summary>
    public interface IMethodDeclaration : IMethodReference, IMemberDeclaration
    {
        /// <summary>
        /// Gets the methods overwriten by this method.
        /// </summary>
        IMethodReferenceCollection Overrides { get; }

        /// <summary>
        /// Gets or sets the method visibility.
        /// </summary>
        MethodVisibility Visibility { get; set; }

        /// <summary>
        /// Gets or sets a value that indicates whether the member is static.
        /// </summary>
        bool Static { get; set; }

        /// <summary>
        /// Gets or sets a value that indicates whether the method cannnot be overridden.
        /// </summary>
        bool Final { get; set; }

        /// <summary>
        /// Gets or sets a value that indicates whether the member can be overridden.
        /// </summary>
        bool Virtual { get; set; }

        /// <summary>
        /// Gets or sets a value that indicates whether the member should create a new slot in the various method tables.
        /// </summary>
        bool NewSlot { get; set; }

        /// <summary>
        /// Gets or sets a value that indicates whether the member has no implementation.
        /// </summary>
        bool Abstract { get; set; }

        /// <summary>
        /// Gets or sets a value that indicates whether the method is special named.
        /// </summary>
        bool SpecialName { get; set; }

        /// <summary>
        /// Gets or sets a value that indicates whether the name of the method requires special handling.
        /// </summary>
        bool RuntimeSpecialName { get; set; }

        /// <summary>
        /// Gets or sets a value that indicates whether only method with the same signature should hide this one.
        /// </summary>
        bool HideBySignature { get; set; }

        /// <summary>
        /// Gets or sets the method body.
        /// </summary>
        object Body { get; set; }
    }
}
