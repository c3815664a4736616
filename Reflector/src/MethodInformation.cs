/*
 * Formats method references for display and answers visibility and kind questions about them. Name
 * adds generic arguments in angle brackets. NameWithParameterList adds parameter types, a trailing
 * "..." for variable arguments and the return type. NameWithDeclaringType prefixes that with the
 * declaring type or array type. IsVisible gates on the declaring type before mapping the method's
 * own visibility to a configuration flag.
 */
namespace Reflector
{
	using Reflector.CodeModel;
	using System;
	using System.Globalization;

	public class MethodInformation
	{
		private IMethodReference methodReference;

		public MethodInformation(IMethodReference methodReference)
		{
			this.methodReference = methodReference;
		}

		public string Name
		{
			get
			{
				// For two generic arguments printing as A and B, a method Map becomes "Map<A, B>";
				// with no arguments the plain name is returned.
				ITypeCollection genericArguments = this.methodReference.GenericArguments;
				if (genericArguments.Count > 0)
				{
					System.IO.StringWriter arguments = new System.IO.StringWriter(CultureInfo.InvariantCulture);
					for (int i = 0; i < genericArguments.Count; i++)
					{
						if (i != 0)
						{
							arguments.Write(", ");
						}
						arguments.Write(genericArguments[i].ToString());
					}
					return this.methodReference.Name + "<" + arguments.ToString() + ">";
				}
				return this.methodReference.Name;
			}
		}

		public string NameWithParameterList
		{
			get
			{
				using (System.IO.StringWriter writer = new System.IO.StringWriter(CultureInfo.InvariantCulture))
				{
					writer.Write(this.Name);
					writer.Write("(");
					IParameterDeclarationCollection parameters = this.methodReference.Parameters;
					for (int i = 0; i < parameters.Count; i++)
					{
						if (i != 0)
						{
							writer.Write(", ");
						}
						writer.Write(parameters[i].ParameterType.ToString());
					}
					// Variable-argument methods get "..." after the fixed parameters, behind ", " when
					// there are any.
					if (this.methodReference.CallingConvention == MethodCallingConvention.VariableArguments)
					{
						writer.Write((parameters.Count > 0) ? ", ..." : "...");
					}
					writer.Write(")");
					// Constructors show no return type. Other methods end with " : " and the
					// return type, so Foo(A, B) returning C reads "Foo(A, B) : C".
					if (!this.IsConstructor)
					{
						writer.Write(" : ");
						writer.Write(this.methodReference.ReturnType.Type.ToString());
					}
					return writer.ToString();
				}
			}
		}

		public string NameWithDeclaringType
		{
			get
			{
				ITypeReference type = this.methodReference.DeclaringType as ITypeReference;
				if (type != null)
				{
					TypeInformation ti = new TypeInformation(type);
					return ti.NameWithResolutionScope + "." + this.NameWithParameterList;
				}

				// Methods declared on arrays have no type reference, so the array's own text
				// serves as the prefix; any other declaring kind throws NotSupportedException.
				IArrayType array = this.methodReference.DeclaringType as IArrayType;
				if (array != null)
				{
					return array.ToString() + "." + this.NameWithParameterList;
				}

				throw new NotSupportedException();
			}
		}

		public bool IsVisible(IVisibilityConfiguration visibility)
		{
			TypeInformation ti = new TypeInformation((this.methodReference.DeclaringType as ITypeReference).Resolve());
			if (ti.IsVisible(visibility))
			{
				IMethodDeclaration methodDeclaration = this.methodReference.Resolve();
				switch (methodDeclaration.Visibility)
				{
					case MethodVisibility.Public:
						return visibility.Public;
					case MethodVisibility.Assembly:
						return visibility.Assembly;
					case MethodVisibility.FamilyOrAssembly:
						return visibility.FamilyOrAssembly;
					case MethodVisibility.Family:
						return visibility.Family;
					// PrivateScope is treated as Private, and an unlisted visibility throws
					// NotSupportedException.
					case MethodVisibility.PrivateScope:
					case MethodVisibility.Private:
						return visibility.Private;
					case MethodVisibility.FamilyAndAssembly:
						return visibility.FamilyAndAssembly;
					default:
						throw new NotSupportedException();
				}
			}
			return false;
		}

		public bool IsConstructor
		{
			get
			{
				string name = this.methodReference.Name;
				// In CLI metadata, ".ctor" names instance constructors and ".cctor" names static
				// constructors.
				return (name == ".ctor" || name == ".cctor");
			}
		}

		public bool IsDllImport
		{
			get
			{
				IMethodDeclaration method = this.methodReference.Resolve();
				// Each attribute's declaring type is matched by name and namespace only, and the
				// first match ends the loop. The resolved method is dereferenced, so it must
				// resolve to a declaration.
				foreach (ICustomAttribute attribute in method.Attributes)
				{
					ITypeReference reference = attribute.Constructor.DeclaringType as ITypeReference;
					if ((reference.Name == "DllImportAttribute") && (reference.Namespace == "System.Runtime.InteropServices"))
					{
						return true;
					}
				}
				return false;
			}
		}
	}
}
