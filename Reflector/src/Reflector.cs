/*
 * Defines the add-in, bookmark, documentation, formatting, language-writer, visibility and visitor
 * contracts, plus TypeInformation, which answers questions about a code-model type.
 * TypeInformation casts its wrapped IType to ITypeReference and calls Resolve to reach the
 * declaration, then reads names, base types, interfaces and members from it. Member listings
 * filter through IVisibilityConfiguration and, when the formatter configuration asks, sort with
 * ArrayList.Sort. Most members throw NotSupportedException for a type that is not a type
 * reference, while an unresolvable declaration yields false, true, null or an empty list depending
 * on the member.
 */
using System;
using System.Globalization;
using System.IO;
using System.ComponentModel;
using System.Collections;

namespace Reflector
{
	public interface IPackageCollection : ICollection
	{
		IPackage this[int index]	 { get; }
	}

	/// <summary>
	/// An add-in has a name, a location and the packages it contributes, and is disposable so
	/// unloading can release it.
	/// </summary>
	public interface IAddIn : IDisposable
	{
		string Name {get;}
		string Location {get;}
		IPackageCollection Packages { get; }
	}

	public interface IAddInCollection : ICollection
	{
		IAddIn this[int index] { get; }
	}

	/// <summary>
	/// Load accepts one location or several at once; Unload takes an add-in previously listed in
	/// AddIns.
	/// </summary>
	public interface IAddInManager
	{

		void Load(string location);
		void Load(string[] locations);
		void Unload(IAddIn addIn);
		IAddInCollection AddIns { get; }
	}

	/// <summary>
	/// Bookmarks are stored as documentation key strings rather than as code-model objects.
	/// </summary>
	public interface IBookmarkCollection : ICollection
	{
		void Add(string documentationKey);
		void Remove(string documentationKey);
		void RemoveAt(int index);
		bool Contains(string documentationKey);
		string this[int index]{ get; }
	}

	public interface IBookmarkManager
	{
		event EventHandler ItemAdded;
		event EventHandler ItemRemoved;
		IBookmarkCollection Bookmarks{ get; }
	}

	public interface IDocumentationLoader
	{
		void Refresh();
		string GetDocumentation(object target);
	}

	/// <summary>
	/// Each Write call classifies its text (keyword, literal, comment, declaration or reference) so
	/// an implementation can style it separately; WriteReference also carries the target object,
	/// and WriteIndent and WriteOutdent change indentation for the lines that follow.
	/// </summary>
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
		bool AllowProperties {get; set;}
	}

	public interface IFormatterConfiguration
	{
		bool ShowCustomAttributes { get; }
		bool SortAlphabetically	 { get; }
	}

	/// <summary>
	/// GetWriter binds a formatter and a configuration into an ILanguageWriter that renders
	/// code-model objects in this language.
	/// </summary>
	public interface ILanguage
	{
		ILanguageWriter GetWriter(IFormatter formatter, ILanguageConfiguration configuration);
		string Name	{ get; }
		string FileExtension	 { get; }
	}

	/// <summary>
	/// Extends IFormatterConfiguration, so one configuration object can be passed both to a
	/// language writer and to TypeInformation's listing methods.
	/// </summary>
	public interface ILanguageConfiguration
		: IFormatterConfiguration
	{
		IVisibilityConfiguration Visibility { get; }
		bool ShowTypeMembers { get; }
		bool ShowMethodBodies { get; }
		bool ShowNamespaceTypes { get; }
		bool ShowNamespaceImports { get; }
	}

	public interface ILanguageWriter
	{
		void WriteAssembly(Reflector.CodeModel.IAssembly value);
		void WriteAssemblyName(Reflector.CodeModel.IAssemblyName value);
		void WriteModule(Reflector.CodeModel.IModule value);
		void WriteModuleName(Reflector.CodeModel.IModuleName value);
		void WriteResource(Reflector.CodeModel.IResource value);

		void WriteNamespace(Reflector.CodeModel.INamespace value);
		void WriteTypeDeclaration(Reflector.CodeModel.ITypeDeclaration value);
		void WriteFieldDeclaration(Reflector.CodeModel.IFieldDeclaration value);
		void WriteMethodDeclaration(Reflector.CodeModel.IMethodDeclaration value);
		void WritePropertyDeclaration(Reflector.CodeModel.IPropertyDeclaration value);
		void WriteEventDeclaration(Reflector.CodeModel.IEventDeclaration value);
		void WriteStatement(Reflector.CodeModel.IStatement value);
		void WriteExpression(Reflector.CodeModel.IExpression value);
	}

	public interface IPropertyChange
	{
		event PropertyChangedEventHandler PropertyChanged;
	}

	/// <summary>
	/// Wraps one IType and answers naming, classification, visibility, assignability and
	/// member-listing questions about it, creating further TypeInformation instances to recurse
	/// through owners, base types and nested types.
	/// </summary>
	public class TypeInformation
	{
		/// <summary>
		/// May be any IType; the members handle only type references, and IsType additionally looks
		/// through required and optional modifiers.
		/// </summary>
		private CodeModel.IType type;
		public TypeInformation(CodeModel.IType type)
		{
			this.type = type;
		}

		/// <summary>
		/// Appends generic arguments in angle brackets, separated by commas, using each argument's
		/// ToString(); for a reference named Pair with arguments A and B this gives
		/// "Pair&lt;A,B&gt;". A null argument is skipped but its comma is still written, giving for
		/// example "Pair&lt;,B&gt;".
		/// </summary>
		public string Name
		{
			get
			{
				CodeModel.ITypeReference typeReference = this.type as CodeModel.ITypeReference;
				if (typeReference != null)
				{
					CodeModel.ITypeCollection generics = typeReference.GenericArguments;
					if (generics.Count > 0)
					{
						// The invariant culture keeps the generated name independent of the
						// current user's locale.
						StringWriter writer = new StringWriter(CultureInfo.InvariantCulture);

						for (int index = 0; index < generics.Count; index++)
						{
							if (index != 0)
							{
								writer.Write(",");
							}

							CodeModel.IType type = generics[index];
							if (type != null)
							{
								writer.Write(type.ToString());
							}
						}

						return typeReference.Name + "<" + writer.ToString() + ">";
					}

					return typeReference.Name;
				}

				throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Nested types join the owner chain with "+" and top-level types prefix their namespace
		/// with ".". For B nested in A in namespace N: B's owner A is a type reference, A has no
		/// type owner and namespace N giving "N.A", so the result is "N.A+B". An empty namespace
		/// adds no prefix.
		/// </summary>
		public string NameWithResolutionScope
		{
			get
			{
				CodeModel.ITypeReference typeReference = this.type as CodeModel.ITypeReference;
				if (typeReference != null)
				{
					CodeModel.ITypeReference owner = typeReference.Owner as CodeModel.ITypeReference;
					if (owner != null)
					{
						TypeInformation information = new TypeInformation(owner);
						return information.NameWithResolutionScope + "+" + this.Name;
					}

					string nspace = typeReference.Namespace;
					if (nspace.Length == 0)
					{
						return this.Name;
					}
					return nspace + "." + this.Name;
				}

				throw new NotSupportedException();
			}
		}

		/// <summary>
		/// When the owner is a module, the scope is the namespace; when it is a declaring type, the
		/// scope is that type's scope plus "+" plus its Name. For B nested in A in namespace N, A's
		/// scope is "N" and B's is "N+A". Any other owner kind throws.
		/// </summary>
		public string ResolutionScope
		{
			get
			{
				CodeModel.ITypeReference typeReference = this.type as CodeModel.ITypeReference;
				if (typeReference != null)
				{
					CodeModel.IModule owner = typeReference.Owner as CodeModel.IModule;
					if (owner != null)
					{
						return typeReference.Namespace;
					}

					CodeModel.ITypeDeclaration declaringType = typeReference.Owner as CodeModel.ITypeDeclaration;
					if (declaringType != null)
					{
						TypeInformation information = new TypeInformation(declaringType);
						return information.ResolutionScope + "+" + information.Name;
					}
				}

				throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Unlike most members, a non-reference type or an unresolvable declaration returns false
		/// instead of throwing.
		/// </summary>
		public bool IsInterface
		{
			get
			{
				CodeModel.ITypeReference typeReference = this.type as CodeModel.ITypeReference;
				if (typeReference != null)
				{
					CodeModel.ITypeDeclaration declaration = typeReference.Resolve();
					if (declaration == null)
					{
						return false;
					}

					return declaration.Interface;
				}
				return false;
			}
		}

		/// <summary>
		/// Recognized only by the resolved declaration's direct base type being System.Enum.
		/// </summary>
		public bool IsEnumeration
		{
			get
			{
				CodeModel.ITypeReference typeReference = this.type as CodeModel.ITypeReference;
				if (typeReference != null)
				{
					CodeModel.ITypeDeclaration declaration = typeReference.Resolve();
					if (declaration == null)
					{
						return false;
					}

					CodeModel.ITypeReference baseType = declaration.BaseType;
					return baseType != null && baseType.Name == "Enum" && baseType.Namespace == "System";
				}
				return false;
			}
		}

		/// <summary>
		/// System.MulticastDelegate itself is rejected before resolving; otherwise a type counts as
		/// a delegate when its direct base is System.MulticastDelegate or System.Delegate.
		/// </summary>
		public bool IsDelegate
		{
			get
			{
				CodeModel.ITypeReference typeReference = this.type as CodeModel.ITypeReference;
				if (typeReference != null)
				{
					if (typeReference.Name == "MulticastDelegate" && typeReference.Namespace == "System")
					{
						return false;
					}

					CodeModel.ITypeDeclaration declaration = typeReference.Resolve();
					if (declaration == null)
					{
						return false;
					}

					CodeModel.ITypeReference baseType = declaration.BaseType;
					if ((baseType != null) && (baseType.Namespace == "System"))
					{
						if (baseType.Name == "MulticastDelegate" || baseType.Name == "Delegate")
						{
							return (baseType.Namespace == "System");
						}
					}
					return false;
				}
				return false;
			}
		}

		/// <summary>
		/// A direct base of System.Enum also counts, so enumerations are treated as value types.
		/// </summary>
		public bool IsValueType
		{
			get
			{
				CodeModel.ITypeReference typeReference = this.type as CodeModel.ITypeReference;
				if (typeReference != null)
				{
					CodeModel.ITypeDeclaration declaration = typeReference.Resolve();
					if (declaration == null)
					{
						return false;
					}

					CodeModel.ITypeReference baseType = declaration.BaseType;
					if (baseType != null)
					{
						return (baseType.Name == "ValueType" || baseType.Name == "Enum") && baseType.Namespace == "System";
					}
					return false;
				}
				return false;
			}
		}

		public bool IsVoid
		{
			get
			{
				return this.IsType(this.type, "System", "Void");
			}
		}

		public bool IsObject
		{
			get
			{
				return this.IsType(this.type, "System", "Object");
			}
		}

		/// <summary>
		/// Peels required and optional modifiers recursively until a type reference is reached,
		/// then compares name and namespace; any other kind of type gives false.
		/// </summary>
		private bool IsType(CodeModel.IType type, string namespaceToCheck, string typeToCheck)
		{
			CodeModel.ITypeReference reference = type as CodeModel.ITypeReference;
			if (reference != null)
			{
				return (reference.Name == typeToCheck) && (reference.Namespace == namespaceToCheck);
			}

			CodeModel.IRequiredModifier requiredModifier = type as CodeModel.IRequiredModifier;
			if (requiredModifier != null)
			{
				return this.IsType(requiredModifier.ElementType, namespaceToCheck, typeToCheck);
			}

			CodeModel.IOptionalModifier optionalModifier = type as CodeModel.IOptionalModifier;
			return (optionalModifier != null) && this.IsType(optionalModifier.ElementType, namespaceToCheck, typeToCheck);
		}

		/// <summary>
		/// A nested type is visible only if every enclosing type is visible, which is checked first
		/// by recursing through the owner chain. An unresolvable declaration counts as visible.
		/// Public and NestedPublic share the Public flag, Private and NestedPrivate share Private,
		/// and a visibility outside the listed cases throws NotImplementedException. The visibility
		/// argument is dereferenced once a declaration resolves, so callers cannot pass null here
		/// to mean unfiltered.
		/// </summary>
		public bool IsVisible(IVisibilityConfiguration visibility)
		{
			CodeModel.ITypeReference typeReference = this.type as CodeModel.ITypeReference;
			if (typeReference != null)
			{
				CodeModel.ITypeReference owner = typeReference.Owner as CodeModel.ITypeReference;
				if (owner != null)
				{
					TypeInformation information = new TypeInformation(owner);
					if (!information.IsVisible(visibility))
					{
						return false;
					}
				}

				CodeModel.ITypeDeclaration declaration = typeReference.Resolve();
				if (declaration == null)
				{
					return true;
				}

				switch (declaration.Visibility)
				{
					case CodeModel.TypeVisibility.Public :
					case CodeModel.TypeVisibility.NestedPublic :
					{
						return visibility.Public;
					}
					case CodeModel.TypeVisibility.Private :
					case CodeModel.TypeVisibility.NestedPrivate :
					{
						return visibility.Private;
					}
					case CodeModel.TypeVisibility.NestedFamilyOrAssembly :
					{
						return visibility.FamilyOrAssembly;
					}
					case CodeModel.TypeVisibility.NestedFamily :
					{
						return visibility.Family;
					}
					case CodeModel.TypeVisibility.NestedFamilyAndAssembly :
					{
						return visibility.FamilyAndAssembly;
					}
					case CodeModel.TypeVisibility.NestedAssembly :
					{
						return visibility.Assembly;
					}
					default :
					{
						throw new NotImplementedException();
					}
				}
			}

			throw new NotSupportedException();
		}

		/// <summary>
		/// Returns the first method in declaration order whose name matches exactly, so only the
		/// first of several overloads is found; null when the type does not resolve or nothing
		/// matches.
		/// </summary>
		public CodeModel.IMethodDeclaration GetMethod(string methodName)
		{
			CodeModel.ITypeReference typeReference = this.type as CodeModel.ITypeReference;
			if (typeReference != null)
			{
				CodeModel.ITypeDeclaration declaration = typeReference.Resolve();
				if (declaration == null)
				{
					return null;
				}

				CodeModel.IMethodDeclarationCollection methods = declaration.Methods;
				for (int i = 0; i < methods.Count; i++)
				{
					if (methodName == methods[i].Name)
					{
						return methods[i];
					}
				}

				return null;
			}

			throw new NotSupportedException();
		}

		/// <summary>
		/// Walks up the owner chain: a nested type asks its owner, a module reference is resolved
		/// and its Assembly returned, and an assembly reference is returned as is. Any other owner
		/// throws.
		/// </summary>
		public CodeModel.IAssemblyReference AssemblyName
		{
			get
			{
				CodeModel.ITypeReference typeReference = this.type as CodeModel.ITypeReference;
				if (typeReference != null)
				{
					CodeModel.ITypeReference owner = typeReference.Owner as CodeModel.ITypeReference;
					if (owner != null)
					{
						TypeInformation information = new TypeInformation(owner);
						return information.AssemblyName;
					}

					CodeModel.IModuleReference moduleName = typeReference.Owner as CodeModel.IModuleReference;
					if (moduleName != null)
					{
						CodeModel.IModule module = moduleName.Resolve();
						return module.Assembly;
					}

					CodeModel.IAssemblyReference assemblyName = typeReference.Owner as CodeModel.IAssemblyReference;
					if (assemblyName != null)
					{
						return assemblyName;
					}
				}

				throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Checks in order: a target of System.Object accepts everything, including null; an equal
		/// type is accepted; an unresolvable source is accepted; then the source's base type and
		/// each declared interface are tried recursively, and the recursion ends when a base type
		/// is null. Last comes the implicit numeric widening table. For a target of Int64 and a
		/// source of Int32, the walk through Int32's bases finds no match, then the Int64 block
		/// accepts Int32. If Int32 could not be resolved, true would already be returned before the
		/// table.
		/// </summary>
		public bool IsAssignableFrom(CodeModel.IType type)
		{
			if (this.IsObject)
			{
				return true;
			}

			if (type != null)
			{
				if (type.Equals(this.type))
				{
					return true;
				}

				CodeModel.ITypeReference typeReference = type as CodeModel.ITypeReference;
				if (typeReference != null)
				{
					CodeModel.ITypeDeclaration declaration = typeReference.Resolve();
					if (declaration == null)
					{
						return true;
					}

					if (this.IsAssignableFrom(declaration.BaseType))
					{
						return true;
					}

					foreach (CodeModel.ITypeReference interfaceReference in declaration.Interfaces)
					{
						if (this.IsAssignableFrom(interfaceReference))
						{
							return true;
						}
					}
				}

				// Numeric widening table: each block lists the smaller primitive types, compared
				// by System namespace and name, that the target type accepts implicitly.
				if (this.IsType(this.type, "System", "Double"))
				{
					if (this.IsType(type, "System", "Single"))
					{
						return true;
					}
					if (this.IsType(type, "System", "Int64") || this.IsType(type, "System", "Int32") || this.IsType(type, "System", "Int16") || this.IsType(type, "System", "SByte"))
					{
						return true;
					}
					if (this.IsType(type, "System", "UInt64") || this.IsType(type, "System", "UInt32") || this.IsType(type, "System", "UInt16") || this.IsType(type, "System", "Byte"))
					{
						return true;
					}
				}

				if (this.IsType(this.type, "System", "Single"))
				{
					if (this.IsType(type, "System", "Int64") || this.IsType(type, "System", "Int32") || this.IsType(type, "System", "Int16") || this.IsType(type, "System", "SByte"))
					{
						return true;
					}
					if (this.IsType(type, "System", "UInt64") || this.IsType(type, "System", "UInt32") || this.IsType(type, "System", "UInt16") || this.IsType(type, "System", "Byte"))
					{
						return true;
					}
				}

				if (this.IsType(this.type, "System", "Int64"))
				{
					if (this.IsType(type, "System", "Int32") || this.IsType(type, "System", "Int16") || this.IsType(type, "System", "SByte"))
					{
						return true;
					}
					if (this.IsType(type, "System", "UInt32") || this.IsType(type, "System", "UInt16") || this.IsType(type, "System", "Byte"))
					{
						return true;
					}
				}

				if (this.IsType(this.type, "System", "Int32"))
				{
					if (this.IsType(type, "System", "Int16") || this.IsType(type, "System", "SByte"))
					{
						return true;
					}
					if (this.IsType(type, "System", "UInt16") || this.IsType(type, "System", "Byte"))
					{
						return true;
					}
					if (this.IsType(type, "System", "Char"))
					{
						return true;
					}
				}

				if (this.IsType(this.type, "System", "Int16"))
				{
					if (this.IsType(type, "System", "SByte"))
					{
						return true;
					}
					if (this.IsType(type, "System", "Byte"))
					{
						return true;
					}
				}

				if (this.IsType(this.type, "System", "UInt16"))
				{
					if (this.IsType(type, "System", "Byte"))
					{
						return true;
					}
					if (this.IsType(type, "System", "Char"))
					{
						return true;
					}
				}

				if (this.IsType(this.type, "System", "UInt32"))
				{
					if (this.IsType(type, "System", "UInt16") || this.IsType(type, "System", "Byte"))
					{
						return true;
					}
					if (this.IsType(type, "System", "Char"))
					{
						return true;
					}
				}

				if (this.IsType(this.type, "System", "UInt64"))
				{
					if (this.IsType(type, "System", "UInt32") || this.IsType(type, "System", "UInt16") || this.IsType(type, "System", "Byte"))
					{
						return true;
					}
					if (this.IsType(type, "System", "Char"))
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Computes the interfaces the type itself introduces. It starts from the declared list,
		/// drops those also declared on the direct base type, then drops those declared by any
		/// listed interface. For C declaring I, J and K, with base B declaring K and J declaring I,
		/// the steps give {I,J,K}, then {I,J}, then {J}. Only the direct base and one level of
		/// interface inheritance are checked, matching uses Equals, and an unresolvable type gives
		/// an empty array.
		/// </summary>
		private ICollection GetBaseInterfaces()
		{
			CodeModel.ITypeReference typeReference = this.type as CodeModel.ITypeReference;
			if (typeReference != null)
			{
				ArrayList interfaceList = new ArrayList(0);
				CodeModel.ITypeDeclaration typeDeclaration = typeReference.Resolve();
				if (typeDeclaration != null)
				{
					interfaceList.AddRange(typeDeclaration.Interfaces);

					if (typeDeclaration.BaseType != null)
					{
						CodeModel.ITypeDeclaration baseTypeDeclaration = typeDeclaration.BaseType.Resolve();
						if (baseTypeDeclaration != null)
						{
							foreach (CodeModel.ITypeReference iface in baseTypeDeclaration.Interfaces)
							{
								if (interfaceList.Contains(iface))
								{
									interfaceList.Remove(iface);
								}
							}
						}
					}

					foreach (CodeModel.ITypeReference iface in typeDeclaration.Interfaces)
					{
						CodeModel.ITypeDeclaration ifaceDeclaration = iface.Resolve();
						if (ifaceDeclaration == null)
						{
							continue;
						}

						foreach (CodeModel.ITypeReference iface2 in ifaceDeclaration.Interfaces)
						{
							if (interfaceList.Contains(iface2))
							{
								interfaceList.Remove(iface2);
							}
						}
					}
				}
				CodeModel.ITypeReference[] interfaces = new CodeModel.ITypeReference[interfaceList.Count];
				interfaceList.CopyTo(interfaces, 0);
				return interfaces;
			}
			throw new NotSupportedException();
		}

		/// <summary>
		/// Filters the base interfaces through IsVisible and optionally sorts them with the default
		/// comparer, so the element type's comparison defines the order; the formatter must not be
		/// null.
		/// </summary>
		public ICollection GetInterfaces(IVisibilityConfiguration visibility, IFormatterConfiguration formatter)
		{
			ArrayList interfaceList = new ArrayList(0);
			foreach (CodeModel.ITypeReference reference in this.GetBaseInterfaces())
			{
				TypeInformation information = new TypeInformation(reference);
				if (information.IsVisible(visibility))
				{
					interfaceList.Add(reference);
				}
			}

			if (formatter.SortAlphabetically)
			{
				interfaceList.Sort();
			}

			return interfaceList;
		}

		/// <summary>
		/// A null visibility disables filtering. The formatter is read only when the declaration
		/// has at least one field, and sorting uses the field declarations' own comparison.
		/// </summary>
		public ICollection GetFields(IVisibilityConfiguration visibility, IFormatterConfiguration formatter)
		{
			CodeModel.ITypeReference typeReference = this.type as CodeModel.ITypeReference;
			if (typeReference != null)
			{
				ArrayList fieldList = new ArrayList(0);
				CodeModel.ITypeDeclaration typeDeclaration = typeReference.Resolve();
				if (typeDeclaration != null)
				{
					CodeModel.IFieldDeclarationCollection fields = typeDeclaration.Fields;
					if (fields.Count > 0)
					{
						foreach (CodeModel.IFieldDeclaration field in fields)
						{
							FieldInformation information = new FieldInformation(field);
							if ((visibility == null) || information.IsVisible(visibility))
							{
								fieldList.Add(field);
							}
						}

						if (formatter.SortAlphabetically)
						{
							fieldList.Sort();
						}
					}
				}
				return fieldList;
			}
			throw new System.NotSupportedException();
		}

		/// <summary>
		/// Visibility filtering matches GetFields, but when sorting is on, the resolved property
		/// get and set accessors and the event add, remove and invoke methods are removed before
		/// sorting. With sorting off they stay in the list in declaration order.
		/// </summary>
		public ICollection GetMethods(IVisibilityConfiguration visibility, IFormatterConfiguration formatter)
		{
			CodeModel.ITypeReference typeReference = this.type as CodeModel.ITypeReference;
			if (typeReference != null)
			{
				ArrayList methodList = new ArrayList(0);
				CodeModel.ITypeDeclaration typeDeclaration = typeReference.Resolve();
				if (typeDeclaration != null)
				{
					CodeModel.IMethodDeclarationCollection methods = typeDeclaration.Methods;
					if (methods.Count > 0)
					{
						foreach (CodeModel.IMethodDeclaration method in methods)
						{
							MethodInformation information = new MethodInformation(method);
							if ((visibility == null) || information.IsVisible(visibility))
							{
								methodList.Add(method);
							}
						}

						if (formatter.SortAlphabetically)
						{
							foreach (CodeModel.IPropertyDeclaration property in typeDeclaration.Properties)
							{
								if (property.SetMethod != null)
								{
									methodList.Remove(property.SetMethod.Resolve());
								}
								if (property.GetMethod != null)
								{
									methodList.Remove(property.GetMethod.Resolve());
								}
							}

							foreach (CodeModel.IEventDeclaration evt in typeDeclaration.Events)
							{
								if (evt.AddMethod != null)
								{
									methodList.Remove(evt.AddMethod.Resolve());
								}
								if (evt.RemoveMethod != null)
								{
									methodList.Remove(evt.RemoveMethod.Resolve());
								}
								if (evt.InvokeMethod != null)
								{
									methodList.Remove(evt.InvokeMethod.Resolve());
								}
							}

							methodList.Sort();
						}
					}
				}
				return methodList;
			}
			throw new System.NotSupportedException();
		}

		/// <summary>
		/// Same filtering and optional sorting as GetFields, applied to property declarations.
		/// </summary>
		public ICollection GetProperties(IVisibilityConfiguration visibility, IFormatterConfiguration formatter)
		{
			CodeModel.ITypeReference typeReference = this.type as CodeModel.ITypeReference;
			if (typeReference != null)
			{
				ArrayList propertyList = new ArrayList(0);
				CodeModel.ITypeDeclaration typeDeclaration = typeReference.Resolve();
				if (typeDeclaration != null)
				{
					CodeModel.IPropertyDeclarationCollection properties = typeDeclaration.Properties;
					if (properties.Count > 0)
					{
						foreach (CodeModel.IPropertyDeclaration property in properties)
						{
							PropertyInformation information = new PropertyInformation(property);
							if ((visibility == null) || information.IsVisible(visibility))
							{
								propertyList.Add(property);
							}
						}

						if (formatter.SortAlphabetically)
						{
							propertyList.Sort();
						}
					}
				}
				return propertyList;
			}
			throw new NotSupportedException();
		}

		/// <summary>
		/// Same filtering and optional sorting as GetFields, applied to event declarations.
		/// </summary>
		public ICollection GetEvents(IVisibilityConfiguration visibility, IFormatterConfiguration formatter)
		{
			CodeModel.ITypeReference typeReference = this.type as CodeModel.ITypeReference;
			if (typeReference != null)
			{
				ArrayList eventList = new ArrayList(0);
				CodeModel.ITypeDeclaration typeDeclaration = typeReference.Resolve();
				if (typeDeclaration != null)
				{
					CodeModel.IEventDeclarationCollection events = typeDeclaration.Events;
					if (events.Count > 0)
					{
						foreach (CodeModel.IEventDeclaration evt in events)
						{
							EventInformation information = new EventInformation(evt);
							if ((visibility == null) || information.IsVisible(visibility))
							{
								eventList.Add(evt);
							}
						}

						if (formatter.SortAlphabetically)
						{
							eventList.Sort();
						}
					}
				}
				return eventList;
			}
			throw new NotSupportedException();
		}

		/// <summary>
		/// Visibility goes through TypeInformation.IsVisible, which also rechecks the enclosing
		/// types and does not treat a null configuration as unfiltered, unlike the other member
		/// listings.
		/// </summary>
		public ICollection GetNestedTypes(IVisibilityConfiguration visibility, IFormatterConfiguration formatter)
		{
			CodeModel.ITypeReference typeReference = this.type as CodeModel.ITypeReference;
			if (typeReference != null)
			{
				ArrayList nestedTypesList = new ArrayList(0);
				CodeModel.ITypeDeclaration typeDeclaration = typeReference.Resolve();
				if (typeDeclaration != null)
				{
					CodeModel.ITypeDeclarationCollection nestedTypes = typeDeclaration.NestedTypes;
					if (nestedTypes.Count > 0)
					{
						foreach (CodeModel.ITypeDeclaration nestedType in nestedTypes)
						{
							TypeInformation information = new TypeInformation(nestedType);
							if ((information.IsVisible(visibility)))
							{
								nestedTypesList.Add(nestedType);
							}
						}

						if (formatter.SortAlphabetically)
						{
							nestedTypesList.Sort();
						}
					}
				}
				return nestedTypesList;
			}
			throw new NotSupportedException();
		}
	}

	/// <summary>
	/// One flag per accessibility level; TypeInformation.IsVisible maps each TypeVisibility value
	/// onto one of these.
	/// </summary>
	public interface IVisibilityConfiguration
	{
		bool Public { get; }
		bool Private { get; }
		bool Family { get; }
		bool Assembly { get; }
		bool FamilyAndAssembly { get; }
		bool FamilyOrAssembly { get; }
	}

	/// <summary>
	/// Each Visit method returns a value of the same interface it receives, so a visitor can hand
	/// back the node or a substitute.
	/// </summary>
	public interface IVisitor
	{
		CodeModel.IAssembly VisitAssembly(CodeModel.IAssembly value);
		CodeModel.IModule VisitModule(CodeModel.IModule value);
		CodeModel.IAssemblyName VisitAssemblyName(CodeModel.IAssemblyName value);
		CodeModel.IModuleName VisitModuleName(CodeModel.IModuleName value);
		CodeModel.INamespace VisitNamespace(CodeModel.INamespace value);
		CodeModel.ITypeDeclaration VisitTypeDeclaration(CodeModel.ITypeDeclaration value);
		CodeModel.IFieldDeclaration VisitFieldDeclaration(CodeModel.IFieldDeclaration value);
		CodeModel.IMethodDeclaration VisitMethodDeclaration(CodeModel.IMethodDeclaration value);
		CodeModel.IPropertyDeclaration VisitPropertyDeclaration(CodeModel.IPropertyDeclaration value);
		CodeModel.IEventDeclaration VisitEventDeclaration(CodeModel.IEventDeclaration value);
	}

	/// <summary>
	/// Exposes a single settable active visitor together with an event for observers of changes to
	/// it.
	/// </summary>
	public interface IVisitorManager
	{
		event System.EventHandler ActiveVisitorChanged;
		IVisitor ActiveVisitor { get; set; }
	}
}
