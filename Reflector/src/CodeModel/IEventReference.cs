/*
 * Models a typed event reference that resolves to its event declaration.
 */
using System;

namespace Reflector.CodeModel
{
    public interface IEventReference : IMemberReference, IComparable
    {
        ITypeReference EventType { get; set; }
        IEventDeclaration Resolve();
    }
}
