/*
 * Declares rendering of each code-model level, from assemblies, modules, references and resources
 * through namespaces, types and members down to statements and expressions, and
 * ILanguage.GetWriter builds one from an IFormatter and an ILanguageWriterConfiguration.
 */
namespace Reflector.CodeModel
{
	public interface ILanguageWriter
	{
		void WriteAssembly(IAssembly value);
		void WriteAssemblyReference(IAssemblyReference value);
		
		void WriteModule(IModule value);
		void WriteModuleReference(IModuleReference value);
		
		void WriteResource(IResource value);
		
		void WriteNamespace(INamespace value);
		
		void WriteTypeDeclaration(ITypeDeclaration value);
		
		void WriteFieldDeclaration(IFieldDeclaration value);
		void WriteMethodDeclaration(IMethodDeclaration value);
		void WritePropertyDeclaration(IPropertyDeclaration value);
		void WriteEventDeclaration(IEventDeclaration value);
		
		void WriteStatement(IStatement value);
		void WriteExpression(IExpression value);
	}
}
