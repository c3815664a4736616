/*
 * Models a method's return type, which can also carry custom attributes.
 */
namespace Reflector.CodeModel 
{
    public interface IMethodReturnType : ICustomAttributeProvider
    {
        IType Type { get; set; }
    }
}
