/*
 * Declares the output sink for rendered code: plain, keyword, literal, comment, declaration and
 * reference text, where a reference also carries a description and a target object, plus
 * indentation, line breaks and name-value properties.
 */
namespace Reflector.CodeModel
{
    public interface IFormatter
    {
        void Write(string value);
        void WriteKeyword(string value);
        void WriteLiteral(string value);
        void WriteComment(string value);
        void WriteDeclaration(string value);
        void WriteReference(string value, string description, object target);
        
        void WriteIndent();
        void WriteOutdent();
        void WriteLine();

        void WriteProperty(string name, string value);
    }
}
