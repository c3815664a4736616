/*
 * Declares a translator that maps each code-model declaration, from assembly down to event, to a
 * returned value of the same interface type, and a manager that holds one.
 */
using Reflector.CodeModel;

namespace Reflector
{
	public interface ITranslator
	{
		IAssembly TranslateAssembly(IAssembly value);
		IModule TranslateModule(IModule value);
		IAssemblyReference TranslateAssemblyReference(IAssemblyReference value);
		IModuleReference TranslateModuleReference(IModuleReference value);
		INamespace TranslateNamespace(INamespace value);
		ITypeDeclaration TranslateTypeDeclaration(ITypeDeclaration value);
		IFieldDeclaration TranslateFieldDeclaration(IFieldDeclaration value);
		IMethodDeclaration TranslateMethodDeclaration(IMethodDeclaration value);
		IPropertyDeclaration TranslatePropertyDeclaration(IPropertyDeclaration value);
		IEventDeclaration TranslateEventDeclaration(IEventDeclaration value);
	}
	
	/// <summary>
	/// Holds the translator instance exposed through its settable Disassembler property.
	/// </summary>
	public interface ITranslatorManager
	{
		ITranslator Disassembler { get; set; }
	}
}
