/*
 * Declares the code-model contracts for loading assemblies and describing their contents. An
 * assembly loader loads and unloads assemblies, raising paired events and exposing a swappable
 * resolver and comparer. Assembly and module names resolve to the objects they name, and each has
 * a typed list collection. Further interfaces add statement, expression and type nodes, including
 * references to generic instantiations, and the enum that classifies what operand an instruction
 * carries.
 */
using System.ComponentModel;

namespace Reflector.CodeModel
{
	/// <summary>
	/// Signature shared by the loader's AssemblyLoaded and AssemblyUnloaded events.
	/// </summary>
	public delegate void AssemblyEventHandler(object sender, AssemblyEventArgs e);

	public interface IAssemblyExceptionProvider
	{
		System.Exception Exception { get; }
	}

	/// <summary>
	/// Assemblies can be loaded either from a file path or from a name plus local path, and each
	/// load or unload is paired with an event. Resolver and Comparer have setters, so the lookup
	/// and comparison strategy can be replaced on an existing loader.
	/// </summary>
	public interface IAssemblyLoader
	{
		event AssemblyEventHandler AssemblyLoaded;
		event AssemblyEventHandler AssemblyUnloaded;
		IAssembly LoadFile(string location);
		IAssembly Load(IAssemblyName assemblyName, string localPath);
		void Unload(IAssembly assemblyDeclaration);
		IAssemblyCollection Assemblies { get; }
		IAssemblyResolver Resolver { get; set; }
		IAssemblyComparer Comparer { get; set; }
	}

	/// <summary>
	/// Names are IComparable so lists of them can be sorted, and Resolve turns the descriptive
	/// fields back into an IAssembly; Loader links a name to the loader it belongs to.
	/// </summary>
	public interface IAssemblyName : System.IComparable
	{
		IAssembly Resolve();
		string Name { get; set; }
		System.Version Version { get; set; }
		string Culture { get; set; }
		byte[] PublicKey { get; set; }
		byte[] PublicKeyToken { get; set; }
		byte[] HashValue { get; set; }
		IAssemblyLoader Loader { get; set; }
	}

	/// <summary>
	/// Typed list over IAssemblyName: the indexer is read-only, so positions change only through
	/// Insert, RemoveAt, Remove and Clear.
	/// </summary>
	public interface IAssemblyNameCollection : System.Collections.ICollection
	{
		void Clear();
		void Add(IAssemblyName value);
		void Remove(IAssemblyName value);
		void Insert(int index, IAssemblyName value);
		void RemoveAt(int index);
		bool Contains(IAssemblyName value);
		int IndexOf(IAssemblyName value);
		IAssemblyName this[int index] { get; }
	}

	public interface IAssignStatement : IStatement
	{
		IExpression Target { get; set; }
		IExpression Expression { get; set; }
	}

	/// <summary>
	/// Value and Name identify the instruction, and OperandType tells consumers which kind of
	/// operand follows it.
	/// </summary>
	public interface IInstructionCode
	{
		int Value { get; }
		string Name { get; }
		OperandType OperandType { get; }
	}

	/// <summary>
	/// Module counterpart of IAssemblyName, comparable and resolvable to an IModule.
	/// </summary>
	public interface IModuleName : System.IComparable
	{
		IModule Resolve();
		string Name { get; set; }
	}

	public interface IModuleNameCollection : System.Collections.ICollection
	{
		void Clear();
		void Add(IModuleName value);
		void Remove(IModuleName value);
		void Insert(int index, IModuleName value);
		void RemoveAt(int index);
		bool Contains(IModuleName value);
		int IndexOf(IModuleName value);
		IModuleName this[int index] { get; }
	}

	/// <summary>
	/// Statement form that pairs a target expression with the type it is initialized as.
	/// </summary>
	public interface IObjectInitializeStatement : IStatement
	{
		IExpression Target { get; set; }
		IType Type { get; set; }
	}

	public interface IPropertyChange
	{
		event PropertyChangedEventHandler PropertyChanged;
	}

	public interface IPinnedType : IType, System.IComparable
	{
		IType ElementType { get; set; }
	}

	public interface IStatementExpression : IExpression
	{
		IStatement Statement { get; set; }
	}

	/// <summary>
	/// Reference to a generic type instantiation: GenericType holds the reference being
	/// instantiated, while the argument list comes from IGenericArgumentProvider.
	/// </summary>
	public interface ITypeInstanceReference : CodeModel.ITypeReference, CodeModel.IType, CodeModel.IGenericArgumentProvider, System.IComparable
	{
		ITypeReference GenericType { get; set; }
	}

	/// <summary>
	/// Method counterpart of ITypeInstanceReference, where GenericMethod holds the method reference
	/// being instantiated.
	/// </summary>
	public interface IMethodInstanceReference : CodeModel.IMethodReference, CodeModel.IMemberReference, CodeModel.IMethodSignature, CodeModel.IGenericArgumentProvider, System.IComparable
	{
		IMethodReference GenericMethod { get; set; }
	}

	/// <summary>
	/// Every member carries an explicit value and the list is not in numeric order, so members can
	/// be reordered freely but any change to a number changes what stored or compared values mean.
	/// </summary>
	public enum OperandType
	{
		BranchTarget = 0,
		ShortBranchTarget = 15,
		Field = 1,
		Int32 = 2,
		Int64 = 3,
		Method = 4,
		None = 5,
		Phi = 6,
		Double = 7,
		Signature = 9,
		String = 10,
		Switch = 11,
		Token = 12,
		Type = 13,
		Variable = 14,
		SByte = 16,
		Single = 17,
		ShortVariable = 18
	}
}
