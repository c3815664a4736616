/*
 * Models a field reference with its type, which resolves to a declaration.
 */
using System;

namespace Reflector.CodeModel
{
    public interface IFieldReference : IMemberReference, IComparable
    {
        IFieldDeclaration Resolve();
        IType FieldType { get; set; }
    }
}
