namespace Reflector.CodeModel
{
    /// <summary>
    /// Represents a declaration of an event's fields.
    /// </summary>
    public interface IEventDeclaration : IMemberDeclaration, IEventReference
    {
        /// <summary>
        /// Gets or sets a reference to the event method for hooking up delegates.
        /// </summary>
        IMethodReference AddMethod { get; set; }

        /// <summary>
        /// Gets or sets a reference to the event method for removing delegates.
        /// </summary>
        IMethodReference RemoveMethod { get; set; }

        /// <summary>
        /// Gets or sets a reference to the event method for firing the event.
        /// </summary>
        IMethodReference InvokeMethod { get; set; }

        /// <summary>
        /// Gets or sets a value that indicates whether the event is special named.
        /// </summary>
        bool SpecialName { get; set; }

        /// <summary>
        /// Gets or sets a value that indicates whether the name of the event requires special handling.
        /// </summary>
        bool RuntimeSpecialName { get; set; }
    }
}
