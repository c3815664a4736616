/*
 * Provides structural equality, ordering and display text for code-model references: types,
 * fields, methods, events, properties, assemblies and array types. The AreEqual overloads and
 * Compare methods check a reference's identifying parts in a fixed order and stop at the first
 * difference, returning false or a nonzero sign. Member comparisons rely on the Equals and
 * CompareTo of declaring types, parameter types and return types, so their results depend on what
 * those objects implement. Type comparisons reduce a module owner to its assembly through Resolve,
 * and ResolveType looks up a declaration by where the reference's owner points. Every method is
 * static and the class holds no state.
 */
using System;
using System.IO;
using System.Globalization;

using Reflector.CodeModel;

internal class CodeModelComparison
{
	/// <summary>
	/// Dispatches on the runtime kinds of both values. A branch applies only when both sides are
	/// the same kind, and the first kind that matches decides the result. If no pair matches, a
	/// generic argument on one side is resolved and the comparison runs again with the resolved
	/// type; otherwise the result is false.
	/// </summary>
	internal static bool AreEqual(IType left, IType right)
	{
		ITypeReference leftTypeReference = left as ITypeReference;
		ITypeReference rightTypeReference = right as ITypeReference;
		if (leftTypeReference != null && rightTypeReference != null)
		{
			// Checked first, so two type references never reach the kind tests below.
			return AreEqual(leftTypeReference, rightTypeReference);
		}
		
		// Arrays match on element type, rank and the bounds of each dimension, in that order,
		// stopping at the first difference.
		IArrayType leftArray = left as IArrayType;
		IArrayType rightArray = right as IArrayType;
		if (leftArray != null && rightArray != null)
		{
			if (!leftArray.ElementType.Equals(rightArray.ElementType))
			{
				return false;
			}
			
			// Rank is checked before the per-dimension loop, so the loop can use one index for
			// both collections.
			int dimensionCount = leftArray.Dimensions.Count;
			if (dimensionCount != rightArray.Dimensions.Count)
			{
				return false;
			}
			
			for (int index = 0; index < dimensionCount; index++)
			{
				if (leftArray.Dimensions[index].LowerBound != rightArray.Dimensions[index].LowerBound)
				{
					return false;
				}
				if (leftArray.Dimensions[index].UpperBound != rightArray.Dimensions[index].UpperBound)
				{
					return false;
				}
			}
			return true;
		}

		// Pointers, by-reference types and both modifier kinds compare their element types. The
		// two modifier kinds also compare the modifier type, so the same element type with
		// different modifiers is unequal.
		IPointerType leftPointer = left as IPointerType;
		IPointerType rightPointer = right as IPointerType;
		if (leftPointer != null && rightPointer != null)
		{
			return leftPointer.ElementType.Equals(rightPointer.ElementType);
		}

		IReferenceType leftReference = left as IReferenceType;
		IReferenceType rightReference = right as IReferenceType;
		if (leftReference != null && rightReference != null)
		{
			return leftReference.ElementType.Equals(rightReference.ElementType);
		}

		IOptionalModifier leftOptional = left as IOptionalModifier;
		IOptionalModifier rightOptional = right as IOptionalModifier;
		if (leftOptional != null && rightOptional != null)
		{
			return leftOptional.ElementType.Equals(rightOptional.ElementType) && leftOptional.Modifier.Equals(rightOptional.Modifier);
		}

		IRequiredModifier leftRequired = left as IRequiredModifier;
		IRequiredModifier rightRequired = right as IRequiredModifier;
		if (leftRequired != null && rightRequired != null)
		{
			return leftRequired.ElementType.Equals(rightRequired.ElementType) && leftRequired.Modifier.Equals(rightRequired.Modifier);
		}

		IFunctionPointer leftFunctionPointer = left as IFunctionPointer;
		IFunctionPointer rightFunctionPointer = right as IFunctionPointer;
		if (leftFunctionPointer != null && rightFunctionPointer != null)
		{
			// Function pointers go through SignatureEquals, the same check used for method
			// signatures.
			return SignatureEquals(leftFunctionPointer, rightFunctionPointer);
		}
		
		IGenericArgument leftArgument = left as IGenericArgument;
		IGenericArgument rightArgument = right as IGenericArgument;
		#region Generic Arguments and Type Equality
		// Both sides are generic arguments, so their positions must match first; positions 0 and 1
		// give false at once. The owner checks reject the pair only when both owner tests fail. If
		// both sides are generic parameters, their names must also match.
		if (leftArgument != null && rightArgument != null)
		{
			if (leftArgument.Position != rightArgument.Position)
			{
				return false;
			}
			
			IMethodReference leftOwnerMethod = leftArgument.Owner as IMethodReference;
			IMethodReference rightOwnerMethod = rightArgument.Owner as IMethodReference;
			// False only when both owners are method references whose GenericMethod is null.
			bool methodOwnersMatch = leftOwnerMethod == null || leftOwnerMethod.GenericMethod != null || rightOwnerMethod == null || rightOwnerMethod.GenericMethod != null;
			
			ITypeReference leftOwnerType = leftArgument.Owner as ITypeReference;
			ITypeReference rightOwnerType = rightArgument.Owner as ITypeReference;
			// False only when both owners are type references.
			bool typeOwnersMatch = leftOwnerType == null || rightOwnerType == null;
			
			if (!methodOwnersMatch && !typeOwnersMatch)
			{
				return false;
			}

			IGenericParameter leftParameter = leftArgument as IGenericParameter;
			IGenericParameter rightParameter = rightArgument as IGenericParameter;
			// If either side is not a generic parameter, the position and owner checks alone
			// decide equality.
			return leftParameter == null || rightParameter == null || leftParameter.Name.Equals(rightParameter.Name);
		}

		// Only the left side is a generic argument. An argument owned by a method reference whose
		// GenericMethod is null never matches. Otherwise it is resolved and AreEqual runs again
		// with the resolved type, so a bound argument can equal a concrete type. If Resolve
		// returns null, control falls through to the final false.
		if (leftArgument != null)
		{
			IMethodReference ownerMethod = leftArgument.Owner as IMethodReference;
			if (ownerMethod != null && ownerMethod.GenericMethod == null)
			{
				return false;
			}
			
			IType resolvedType = leftArgument.Resolve();
			if (resolvedType != null)
			{
				return AreEqual(resolvedType, right);
			}
		}

		// Reached with a right-side generic argument only when the left side is not one, because
		// the pair case returned above.
		if (rightArgument != null)
		{
			IMethodReference ownerMethod = rightArgument.Owner as IMethodReference;
			if (ownerMethod != null && ownerMethod.GenericMethod == null)
			{
				return false;
			}
			
			IType resolvedType = rightArgument.Resolve();
			if (resolvedType != null)
			{
				return AreEqual(left, resolvedType);
			}
		}
		#endregion

		// Mismatched kinds end here, for example a pointer compared against an array.
		return false;
	}

	/// <summary>
	/// Type references are equal when they are the same object, or when they match on name, on
	/// namespace and then on owner. When both owners reduce to an assembly, the generic argument
	/// counts must match and the assemblies must be equal. Otherwise the owners themselves are
	/// compared with Equals, which is the path nested types take through their declaring types.
	/// </summary>
	internal static bool AreEqual(ITypeReference left, ITypeReference right)
	{
		if (object.ReferenceEquals(left, right))
		{
			return true;
		}

		if (left.Name != right.Name)
		{
			return false;
		}
		if (left.Namespace != right.Namespace)
		{
			return false;
		}
		
		IAssemblyReference leftAssembly = left.Owner as IAssemblyReference;
		if (leftAssembly == null)
		{
			IModuleReference leftModule = left.Owner as IModuleReference;
			if (leftModule != null)
			{
				// Reducing a module owner to its assembly lets a type owned by a module compare
				// equal to the same type owned by that module's assembly reference.
				leftAssembly = leftModule.Resolve().Assembly;
			}
		}
		
		IAssemblyReference rightAssembly = right.Owner as IAssemblyReference;
		if (rightAssembly == null)
		{
			IModuleReference rightModule = right.Owner as IModuleReference;
			if (rightModule != null)
			{
				rightAssembly = rightModule.Resolve().Assembly;
			}
		}

		// Generic argument counts are compared only on this path, not when the owners are compared
		// directly.
		if (leftAssembly != null && rightAssembly != null)
		{
			if (left.GenericArguments.Count != right.GenericArguments.Count)
			{
				return false;
			}
			return leftAssembly.Equals(rightAssembly);
		}
		if (!left.Owner.Equals(right.Owner))
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Orders type references by full name first, as built by GetFullName, and then breaks ties by
	/// owner. Nested types compare declaring types, then short name, then generic argument count.
	/// Top-level types compare their assemblies when both resolve, then short name and count.
	/// Example: "A.B" sorts before "A.C" at the first step, so owners are never consulted.
	/// </summary>
	internal static int CompareTypes(ITypeReference left, ITypeReference right)
	{
		string leftName = GetFullName(left);
		string rightName = GetFullName(right);
		
		int nameResult = leftName.CompareTo(rightName);
		if (nameResult != 0)
		{
			return nameResult;
		}

		ITypeReference leftDeclaringType = left.Owner as ITypeReference;
		ITypeReference rightDeclaringType = right.Owner as ITypeReference;
		if (leftDeclaringType != null && rightDeclaringType != null)
		{
			int ownerResult = leftDeclaringType.CompareTo(rightDeclaringType);
			if (ownerResult != 0)
			{
				return ownerResult;
			}
			
			int shortNameResult = left.Name.CompareTo(right.Name);
			if (shortNameResult != 0)
			{
				return shortNameResult;
			}

			int argumentResult = left.GenericArguments.Count.CompareTo(right.GenericArguments.Count);
			if (argumentResult != 0)
			{
				return argumentResult;
			}
			return 0;
		}
		else
		{
			IAssemblyReference leftAssembly = left.Owner as IAssemblyReference;
			if (leftAssembly == null)
			{
				IModuleReference leftModule = left.Owner as IModuleReference;
				if (leftModule != null)
				{
					leftAssembly = leftModule.Resolve().Assembly;
				}
			}
        	
			IAssemblyReference rightAssembly = right.Owner as IAssemblyReference;
			if (rightAssembly == null)
			{
				IModuleReference rightModule = right.Owner as IModuleReference;
				if (rightModule != null)
				{
					rightAssembly = rightModule.Resolve().Assembly;
				}
			}

			// At least one owner reduced to an assembly. If only one side did, the assembly step
			// is skipped and the short name and argument count decide.
			if (leftAssembly != null || rightAssembly != null)
			{
				if (leftAssembly != null && rightAssembly != null)
				{
					int assemblyResult = leftAssembly.CompareTo(rightAssembly);
					if (assemblyResult != 0) 
					{
						return assemblyResult;
					}
				}
				
				int shortNameResult = left.Name.CompareTo(right.Name);
				if (shortNameResult != 0)
				{
					return shortNameResult;
				}
				
				int argumentResult = left.GenericArguments.Count.CompareTo(right.GenericArguments.Count);
				if (argumentResult != 0)
				{
					return argumentResult;
				}
				return 0;
			}
			// Reached when neither owner reduces to an assembly and the two are not both declaring
			// types.
			throw new NotSupportedException();
		}
	}

	/// <summary>
	/// Returns the first declaration that matches, searching according to the owner's kind, or null
	/// when none does. A nested type is looked up among its resolved declaring type's nested types.
	/// An assembly owner has the types of each module scanned for name, namespace and generic
	/// argument count. A module owner has its types matched on name and namespace only.
	/// </summary>
	internal static ITypeDeclaration ResolveType(ITypeReference value)
	{
		string name = value.Name;
		string namespaceName = value.Namespace;
		
		int genericArgumentCount = value.GenericArguments.Count;

		ITypeReference declaringType = value.Owner as ITypeReference;
		if (declaringType != null)
		{
			ITypeDeclaration declaringDeclaration = declaringType.Resolve();
			if (declaringDeclaration != null)
			{
				ITypeDeclarationCollection nestedTypes = declaringDeclaration.NestedTypes;
				for (int index = 0; index < nestedTypes.Count; index++)
				{
					ITypeDeclaration nestedType = nestedTypes[index];
					// Nested types are matched by name alone, so the first nested type with that
					// name wins whatever its generic argument count.
					if (name == nestedType.Name)
					{
						return nestedType;
					}
				}
			}
		}

		IAssemblyReference assemblyReference = value.Owner as IAssemblyReference;
		if (assemblyReference != null)
		{
			IAssembly assembly = assemblyReference.Resolve();
			if (assembly != null)
			{
				// Modules are searched in order, and the first module that holds a match wins.
				for (int moduleIndex = 0; moduleIndex < assembly.Modules.Count; moduleIndex++)
				{
					IModule module = assembly.Modules[moduleIndex];
					ITypeDeclarationCollection types = module.Types;
					for (int typeIndex = 0; typeIndex < types.Count; typeIndex++)
					{
						ITypeDeclaration type = types[typeIndex];
						if (name == type.Name && namespaceName == type.Namespace && genericArgumentCount == type.GenericArguments.Count)
						{
							return type;
						}
					}
				}
			}
		}

		IModuleReference moduleReference = value.Owner as IModuleReference;
		if (moduleReference != null)
		{
			IModule module = moduleReference.Resolve();
			if (module != null)
			{
				ITypeDeclarationCollection types = module.Types;
				for (int index = 0; index < types.Count; index++)
				{
					ITypeDeclaration type = types[index];
					// Unlike the assembly branch, this branch does not compare generic argument
					// counts.
					if (name == type.Name && namespaceName == type.Namespace)
					{
						return type;
					}
				}
			}
		}

		return null;
	}

	/// <summary>
	/// Builds the name recursively. A nested type joins its declaring type's full name with '+',
	/// and a top-level type is prefixed with its namespace and a dot unless the namespace is empty.
	/// Example: type C nested in B, with B in namespace N.M, gives "N.M.B+C"; a type T with an
	/// empty namespace gives "T".
	/// </summary>
	internal static string GetFullName(ITypeReference value)
	{
		ITypeReference declaringType = value.Owner as ITypeReference;
		if (declaringType != null)
		{
			return GetFullName(declaringType) + "+" + value.Name;
		}

		string namespaceName = value.Namespace;
		if (namespaceName.Length == 0)
		{
			return value.Name;
		}
		return namespaceName + "." + value.Name;
	}

	/// <summary>
	/// Fields match on name, field type and declaring type, in that order. Identical references
	/// return true without their members being read.
	/// </summary>
	internal static bool AreEqual(IFieldReference left, IFieldReference right)
	{
		if (object.ReferenceEquals(left, right))
		{
			return true;
		}

		if (left.Name != right.Name)
		{
			return false;
		}

		if (!left.FieldType.Equals(right.FieldType))
		{
			return false;
		}

		if (!left.DeclaringType.Equals(right.DeclaringType))
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// Orders fields by declaring type, then name, then field type, so fields of one type sort
	/// together.
	/// </summary>
	internal static int CompareFields(IFieldReference left, IFieldReference right)
	{
		int declaringTypeResult = left.DeclaringType.CompareTo(right.DeclaringType);
		if (declaringTypeResult != 0)
		{
			return declaringTypeResult;
		}
		
		int nameResult = left.Name.CompareTo(right.Name);
		if (nameResult != 0)
		{
			return nameResult;
		}

		int fieldTypeResult = left.FieldType.CompareTo(right.FieldType);
		if (fieldTypeResult != 0)
		{
			return fieldTypeResult;
		}

		return 0;
	}

	/// <summary>
	/// The same object is equal at once. Otherwise name, signature and generic argument count must
	/// match through MethodSignatureEquals, and then the declaring types must be equal.
	/// </summary>
	internal static bool AreEqual(IMethodReference left, IMethodReference right)
	{
		if (!object.ReferenceEquals(left, right))
		{
			if (!MethodSignatureEquals(left, right))
			{
				return false;
			}

			if (!left.DeclaringType.Equals(right.DeclaringType))
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Compares the name, then the shared signature, then the number of generic arguments. The
	/// declaring type is not looked at, so methods declared on different types can still match
	/// here.
	/// </summary>
	internal static bool MethodSignatureEquals(IMethodReference left, IMethodReference right)
	{
		if (!left.Name.Equals(right.Name))
		{
			return false;
		}

		if (!SignatureEquals(left, right))
		{
			return false;
		}

		if (left.GenericArguments.Count != right.GenericArguments.Count)
		{
			return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Used by method references and function pointers through IMethodSignature. It checks calling
	/// convention, the HasThis and ExplicitThis flags, parameter count, each parameter type in
	/// position order and finally the return type. Parameter names are never compared, so (int a)
	/// and (int b) with the same return type are equal.
	/// </summary>
	private static bool SignatureEquals(IMethodSignature left, IMethodSignature right)
	{
		if (left.CallingConvention != right.CallingConvention)
		{
			return false;
		}

		if (left.HasThis != right.HasThis || left.ExplicitThis != right.ExplicitThis)
		{
			return false;
		}

		IParameterDeclarationCollection leftParameters = left.Parameters;
		IParameterDeclarationCollection rightParameters = right.Parameters;
		if (leftParameters.Count != rightParameters.Count)
		{
			return false;
		}
		
		for (int index = 0; index < leftParameters.Count; index++)
		{
			if (!leftParameters[index].ParameterType.Equals(rightParameters[index].ParameterType))
			{
				return false;
			}
		}

		if (!left.ReturnType.Type.Equals(right.ReturnType.Type))
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// Orders by declaring type, name, parameter count, each parameter type in turn and then return
	/// type. Among same-named overloads, fewer parameters sort first, so M(x) comes before M(x, y)
	/// before any parameter type is read. Calling convention, the this flags and generic arguments
	/// are not compared, so methods that differ only in those return 0.
	/// </summary>
	internal static int CompareMethods(IMethodReference left, IMethodReference right)
	{
		int declaringTypeResult = left.DeclaringType.CompareTo(right.DeclaringType);
		if (declaringTypeResult != 0)
		{
			return declaringTypeResult;
		}
		
		int nameResult = left.Name.CompareTo(right.Name);
		if (nameResult != 0)
		{
			return nameResult;
		}

		int parameterCountResult = left.Parameters.Count.CompareTo(right.Parameters.Count);
		if (parameterCountResult != 0)
		{
			return parameterCountResult;
		}
		
		for (int index = 0; index < left.Parameters.Count; index++)
		{
			int parameterResult = left.Parameters[index].ParameterType.CompareTo(right.Parameters[index].ParameterType);
			if (parameterResult != 0)
			{
				return parameterResult;
			}
		}

		int returnTypeResult = left.ReturnType.Type.CompareTo(right.ReturnType.Type);
		if (returnTypeResult != 0)
		{
			return returnTypeResult;
		}

		return 0;
	}

	/// <summary>
	/// Produces text of the form Declaring.Name&lt;A,B&gt;(P1, P2) : R, with each part written as
	/// its ToString output. Generic arguments are joined by a bare comma and parameters by a comma
	/// and a space. The declaring type's text is prepended only after the writer's text is
	/// complete.
	/// </summary>
	internal static string GetMethodText(IMethodReference value)
	{
		using (StringWriter writer
			= new StringWriter(CultureInfo.InvariantCulture))
		{
			writer.Write(value.Name);
		
			ITypeCollection genericArguments = value.GenericArguments;
			int argumentIndex;
			if (genericArguments.Count != 0)
			{
				writer.Write("<");
				for (argumentIndex = 0; argumentIndex < genericArguments.Count; argumentIndex++)
				{
					if (argumentIndex != 0)
					{
						writer.Write(",");
					}
					writer.Write(genericArguments[argumentIndex].ToString());
				}
				writer.Write(">");
			}

			writer.Write("(");
		
			IParameterDeclarationCollection parameters = value.Parameters;
			for (int parameterIndex = 0; parameterIndex < parameters.Count; parameterIndex++)
			{
				if (parameterIndex != 0)
				{
					writer.Write(", ");
				}
				writer.Write(parameters[parameterIndex].ParameterType.ToString());
			}
			// The ellipsis gets a separator only when fixed parameters come before it, giving
			// "(...)" or "(P1, ...)".
			if (value.CallingConvention == MethodCallingConvention.VariableArguments)
			{
				if (value.Parameters.Count > 0)
				{
					writer.Write(", ");
				}
				writer.Write("...");
			}
			writer.Write(")");

			writer.Write(" : ");
			writer.Write(value.ReturnType.Type);

			return value.DeclaringType.ToString() + "." + writer.ToString();
		}
	}
	
	/// <summary>
	/// Events match on name, event type and declaring type, in that order. Unlike the field and
	/// method overloads, there is no same-object shortcut.
	/// </summary>
	internal static bool AreEqual(IEventReference left, IEventReference right)
	{
		if (!left.Name.Equals(right.Name))
		{
			return false;
		}

		if (!left.EventType.Equals(right.EventType))
		{
			return false;
		}

		if (!left.DeclaringType.Equals(right.DeclaringType))
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Orders by declaring type, then name, then event type, in the same pattern as CompareFields.
	/// </summary>
	internal static int CompareEvents(IEventReference left, IEventReference right)
	{
		int declaringTypeResult = left.DeclaringType.CompareTo(right.DeclaringType);
		if (declaringTypeResult != 0)
		{
			return declaringTypeResult;
		}
		
		int nameResult = left.Name.CompareTo(right.Name);
		if (nameResult != 0)
		{
			return nameResult;
		}
		
		int eventTypeResult = left.EventType.CompareTo(right.EventType);
		if (eventTypeResult != 0)
		{
			return eventTypeResult;
		}

		return 0;
	}
	
	/// <summary>
	/// Properties match on name and property type, then on parameters: the same count and the same
	/// parameter type at each position. The declaring type is checked last.
	/// </summary>
	internal static bool AreEqual(IPropertyReference left, IPropertyReference right)
	{
		if (!left.Name.Equals(right.Name))
		{
			return false;
		}

		if (!left.PropertyType.Equals(right.PropertyType))
		{
			return false;
		}

		IParameterDeclarationCollection leftParameters = left.Parameters;
		IParameterDeclarationCollection rightParameters = right.Parameters;
		if (leftParameters.Count != rightParameters.Count)
		{
			return false;
		}
		
		for (int index = 0; index < leftParameters.Count; index++)
		{
			if (!leftParameters[index].ParameterType.Equals(rightParameters[index].ParameterType))
			{
				return false;
			}
		}

		if (!left.DeclaringType.Equals(right.DeclaringType))
		{
			return false;
		}
		
		return true;
	}

	/// <summary>
	/// Orders by declaring type, name and property type only. Parameters are not read, so two
	/// indexers that differ only in parameter types compare as 0.
	/// </summary>
	internal static int CompareProperties(IPropertyReference left, IPropertyReference right)
	{
		int declaringTypeResult = left.DeclaringType.CompareTo(right.DeclaringType);
		if (declaringTypeResult != 0)
		{
			return declaringTypeResult;
		}
		
		int nameResult = left.Name.CompareTo(right.Name);
		if (nameResult != 0)
		{
			return nameResult;
		}

		int propertyTypeResult = left.PropertyType.CompareTo(right.PropertyType);
		if (propertyTypeResult != 0)
		{
			return propertyTypeResult;
		}

		return 0;
	}
	
	/// <summary>
	/// Requires a non-null name and equal name, version and culture, then matching public key
	/// tokens. The tokens match when both are null, or when both are present with equal length and
	/// identical bytes. Culture is compared as stored, so null and empty cultures differ here, and
	/// an empty token does not equal a null one, although CompareAssemblies treats both pairs as
	/// equal.
	/// </summary>
	internal static bool AreEqual(IAssemblyReference left, IAssemblyReference right)
	{
		if (left.Name != null && left.Name == right.Name && left.Version == right.Version && left.Culture == right.Culture)
		{
			byte[] leftToken = left.PublicKeyToken;
			byte[] rightToken = right.PublicKeyToken;
			if (leftToken == null && rightToken == null)
			{
				return true;
			}
			else if (leftToken != null && rightToken != null && leftToken.Length == rightToken.Length)
			{
				for (int index = 0; index < leftToken.Length; index++)
				{
					if (leftToken[index] != rightToken[index])
					{
						return false;
					}
				}
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Orders by name, version, culture and then public key token. A null or empty culture counts
	/// as "neutral", so it ties with an explicit neutral culture. Two empty tokens, null or
	/// zero-length, are equal, and an empty token sorts before a present one. Equal-length tokens
	/// compare byte by byte, so first differing bytes 0x0A and 0x0B give -1.
	/// </summary>
	internal static int CompareAssemblies(IAssemblyReference left, IAssemblyReference right)
	{
		int nameResult = left.Name.CompareTo(right.Name);
		if (nameResult != 0)
		{
			return nameResult;
		}

		int versionResult = left.Version.CompareTo(right.Version);
		if (versionResult != 0)
		{
			return versionResult;
		}
		
		string leftCulture = left.Culture == null || left.Culture.Length == 0 ? "neutral" : left.Culture;
		string rightCulture = right.Culture == null || right.Culture.Length == 0 ? "neutral" : right.Culture;
		int cultureResult = leftCulture.CompareTo(rightCulture);
		if (cultureResult != 0)
		{
			return cultureResult;
		}
		
		byte[] leftToken = left.PublicKeyToken;
		byte[] rightToken = right.PublicKeyToken;
		
		bool leftEmpty = leftToken == null || leftToken.Length == 0;
		bool rightEmpty = rightToken == null || rightToken.Length == 0;
		
		if (leftEmpty)
		{
			if (rightEmpty)
			{
				return 0;
			}
		}
		
		if (leftEmpty && !rightEmpty)
		{
			return -1;
		}

		if (!leftEmpty)
		{
			if (rightEmpty)
			{
				return 1;
			}
		}

		// Both tokens are non-empty here, because every empty case returned above.
		if (leftToken.Length == rightToken.Length)
		{
			for (int index = 0; index < leftToken.Length; index++)
			{
				if (leftToken[index] != rightToken[index])
				{
					// Bytes compare as unsigned values, so 0x80 sorts after 0x7F.
					if (leftToken[index] >= rightToken[index])
					{
						return 1;
					}
					else
					{
						return -1;
					}
				}
			}
		}
		else
		{
			// Tokens of different lengths compare by their hex text, so leading digits decide
			// before length. For example, "ab12" sorts before "ac".
			int tokenResult = FormatPublicKeyToken(left.PublicKeyToken).CompareTo(FormatPublicKeyToken(right.PublicKeyToken));
			if (tokenResult != 0)
			{
				return tokenResult;
			}
		}
		return 0;
	}

	/// <summary>
	/// Builds Name, Version=..., Culture=..., PublicKeyToken=... . A null or empty culture is
	/// written as neutral and a missing token as null. ", Retargetable=Yes" is appended only for
	/// retargetable references.
	/// </summary>
	internal static string GetAssemblyName(IAssemblyReference value)
	{
		return	value.Name
			+ ", Version=" + value.Version
			+ ", Culture=" + (value.Culture == null || value.Culture.Length == 0 ? "neutral" : value.Culture)
			+ ", PublicKeyToken=" + FormatPublicKeyToken(value.PublicKeyToken)
			+ (value.Retargetable ? ", Retargetable=Yes" : string.Empty);
	}

	/// <summary>
	/// Writes each byte as two lowercase hex digits with no separators, so bytes 0x0A and 0xFF give
	/// "0aff". A null or zero-length token yields the text "null".
	/// </summary>
	private static string FormatPublicKeyToken(byte[] token)
	{
		if (token != null && token.Length != 0)
		{
			string[] parts = new string[token.Length];
			for (int index = 0; index < token.Length; index++)
			{
				parts[index] = token[index].ToString("x2", CultureInfo.InvariantCulture.NumberFormat);
			}
			return string.Concat(parts);
		}
		return "null";
	}

	/// <summary>
	/// Orders by rank first, then for each dimension in turn by lower bound and then upper bound,
	/// and only when all shapes match by element type. AreEqual checks the element type first
	/// instead. Example: a rank-1 array sorts before any rank-2 array, whatever their element
	/// types.
	/// </summary>
	internal static int CompareArrayTypes(IArrayType left, IArrayType right)
	{
		int dimensionCount = left.Dimensions.Count;
		if (dimensionCount < right.Dimensions.Count)
		{
			return -1;
		}
		if (dimensionCount > right.Dimensions.Count)
		{
			return 1;
		}
		for (int index = 0; index < dimensionCount; index++)
		{
			if (left.Dimensions[index].LowerBound < right.Dimensions[index].LowerBound)
			{
				return -1;
			}
			if (left.Dimensions[index].LowerBound > right.Dimensions[index].LowerBound)
			{
				return 1;
			}
			if (left.Dimensions[index].UpperBound < right.Dimensions[index].UpperBound)
			{
				return -1;
			}
			if (left.Dimensions[index].UpperBound > right.Dimensions[index].UpperBound)
			{
				return 1;
			}
		}
		return left.ElementType.CompareTo(right.ElementType);
	}

	/// <summary>
	/// Writes the element type followed by brackets, with one comma for each extra dimension.
	/// Bounds are written as lower..upper only when the lower bound is not 0 and the upper bound is
	/// not -1, and a lower bound of -1 prints as ".". Example: bounds 1 and 5 give "T[1..5]";
	/// bounds 0 and 4 print nothing, so two such dimensions give "T[,]".
	/// </summary>
	internal static string GetArrayTypeText(IArrayType value)
	{
		using (StringWriter writer
			= new StringWriter(CultureInfo.InvariantCulture))
		{
			writer.Write(value.ElementType);
			writer.Write("[");

			IArrayDimensionCollection dimensions = value.Dimensions;
			for (int index = 0; index < dimensions.Count; index++)
			{
				if (index != 0)
				{
					writer.Write(",");
				}
				
				if (dimensions[index].LowerBound != 0 && dimensions[index].UpperBound != -1)
				{
					if (dimensions[index].LowerBound != -1 || dimensions[index].UpperBound != -1)
					{
						writer.Write(dimensions[index].LowerBound != -1 ? dimensions[index].LowerBound.ToString(CultureInfo.InvariantCulture) : ".");
						writer.Write("..");
						writer.Write(dimensions[index].UpperBound != -1 ? dimensions[index].UpperBound.ToString(CultureInfo.InvariantCulture) : ".");
					}
				}
			}
			writer.Write("]");

			return writer.ToString();
		}
	}
}
