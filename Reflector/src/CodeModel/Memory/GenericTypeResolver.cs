namespace Reflector.CodeModel.Memory
{
	/// <summary>
	/// Binds generic arguments. A generic parameter or argument owned by a method takes the
	/// method's generic argument at its Position; any other takes the declaring type's. When that
	/// side is null or has no argument at the Position, the parameter comes back unbound. Arrays,
	/// pointers, references, modifiers and type references with generic arguments are rebuilt
	/// around their resolved parts; any other type comes back as it is.
	/// </summary>
	internal static class GenericTypeResolver
	{
		internal static IType Resolve(IType type, ITypeReference declaringType, IMethodReference method)
		{
			IGenericArgument argument = type as IGenericArgument;
			if (argument != null)
			{
				IGenericArgumentProvider provider = (argument.Owner is IMethodReference) ? (IGenericArgumentProvider)method : declaringType;
				if ((provider != null) && (argument.Position < provider.GenericArguments.Count))
				{
					return provider.GenericArguments[argument.Position];
				}
				return type;
			}

			IArrayType arrayType = type as IArrayType;
			if (arrayType != null)
			{
				ArrayType array = new ArrayType();
				array.ElementType = Resolve(arrayType.ElementType, declaringType, method);
				for (int i = 0; i < arrayType.Dimensions.Count; i++)
				{
					ArrayDimension dimension = new ArrayDimension();
					dimension.LowerBound = arrayType.Dimensions[i].LowerBound;
					dimension.UpperBound = arrayType.Dimensions[i].UpperBound;
					array.Dimensions.Add(dimension);
				}
				return array;
			}

			IPointerType pointerType = type as IPointerType;
			if (pointerType != null)
			{
				PointerType pointer = new PointerType();
				pointer.ElementType = Resolve(pointerType.ElementType, declaringType, method);
				return pointer;
			}

			IReferenceType referenceType = type as IReferenceType;
			if (referenceType != null)
			{
				ReferenceType reference = new ReferenceType();
				reference.ElementType = Resolve(referenceType.ElementType, declaringType, method);
				return reference;
			}

			IOptionalModifier optionalModifier = type as IOptionalModifier;
			if (optionalModifier != null)
			{
				OptionalModifier optional = new OptionalModifier();
				optional.Modifier = optionalModifier.Modifier;
				optional.ElementType = Resolve(optionalModifier.ElementType, declaringType, method);
				return optional;
			}

			IRequiredModifier requiredModifier = type as IRequiredModifier;
			if (requiredModifier != null)
			{
				RequiredModifier required = new RequiredModifier();
				required.Modifier = requiredModifier.Modifier;
				required.ElementType = Resolve(requiredModifier.ElementType, declaringType, method);
				return required;
			}

			// A generic instance keeps its generic type; a named type with arguments keeps its
			// owner, namespace and name.
			ITypeReference typeReference = type as ITypeReference;
			if ((typeReference != null) && (typeReference.GenericArguments.Count > 0))
			{
				ITypeCollection arguments;
				if (typeReference.GenericType != null)
				{
					TypeInstanceReference instance = new TypeInstanceReference();
					instance.GenericType = typeReference.GenericType;
					arguments = instance.GenericArguments;
					type = instance;
				}
				else
				{
					TypeReference named = new TypeReference();
					named.Owner = typeReference.Owner;
					named.Namespace = typeReference.Namespace;
					named.Name = typeReference.Name;
					arguments = named.GenericArguments;
					type = named;
				}
				for (int i = 0; i < typeReference.GenericArguments.Count; i++)
				{
					arguments.Add(Resolve(typeReference.GenericArguments[i], declaringType, method));
				}
			}
			return type;
		}
	}
}
