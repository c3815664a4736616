/*
 * Refers to a generic method bound to type arguments without holding a declaration: GenericMethod
 * points at the open method's reference, and GenericArguments lists the bound types. Signature
 * reads forward to that reference, while ReturnType and Parameters are rebuilt on each read
 * through GenericTypeResolver. Resolve turns the reference into a MethodInstanceDeclaration by
 * resolving the open method and the declaring type. It caches the result only through a weak
 * reference, so the collector may reclaim it and a later call builds a new one.
 */
using System;
using Reflector.Text;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace Reflector.CodeModel.Memory
{
	public class MethodInstanceReference : IMethodReference, IMemberReference, IMethodSignature, IGenericArgumentProvider, IComparable
	{
		/// <summary>
		/// Weak cache for Resolve; once its target is collected, the next Resolve builds a fresh
		/// declaration.
		/// </summary>
		private WeakReference resolvedMethod;
		private IType declaringType;
		/// <summary>
		/// Stored exactly as given, not resolved on assignment, and it must be set before Name, the
		/// signature members or Resolve are used.
		/// </summary>
		private IMethodReference genericMethod;
		private ITypeCollection genericArguments;

		#region IMethodReference Members
		public IMethodReference GenericMethod
		{
			get { return this.genericMethod; }
			set
			{
				this.genericMethod = value;
			}
		}
		/// <summary>
		/// Created empty on first read; GenericTypeResolver receives this instance and substitutes
		/// from these entries.
		/// </summary>
		public ITypeCollection GenericArguments
		{
			get
			{
				if (this.genericArguments == null)
				{
					this.genericArguments = new TypeCollection();
				}
				return this.genericArguments;
			}
		}
		public IType DeclaringType
		{
			get
			{
				return this.declaringType;
			}
			set
			{
				this.declaringType = value;
			}
		}
		#endregion

		#region IMethodSignature Members
		public bool ExplicitThis
		{
			get { return this.genericMethod.ExplicitThis; }
			set { throw new NotSupportedException(); }
		}
		public bool HasThis
		{
			get { return this.genericMethod.HasThis; }
			set { throw new NotSupportedException(); }
		}
		public MethodCallingConvention CallingConvention
		{
			get { return this.genericMethod.CallingConvention; }
			set { throw new NotSupportedException(); }
		}
		/// <summary>
		/// Built fresh on each read. Return attributes are copied from the generic method, and the
		/// return type is mapped through GenericTypeResolver against this instance's arguments.
		/// </summary>
		public IMethodReturnType ReturnType
		{
			get
			{
				IMethodReturnType returnType = new MethodReturnType();
				// Each read builds a new MethodReturnType with the open method's return attributes
				// and a substituted type, so edits to it are not kept.
				returnType.Attributes.AddRange(this.genericMethod.ReturnType.Attributes);
				returnType.Type = GenericTypeResolver.Resolve(this.genericMethod.ReturnType.Type, this.DeclaringType as ITypeReference, this);
				return returnType;
			}
			set { throw new NotSupportedException(); }
		}
		/// <summary>
		/// Each read makes new ParameterDeclaration objects, copying name, default value and
		/// attributes and substituting only the parameter type.
		/// </summary>
		public IParameterDeclarationCollection Parameters
		{
			get
			{
				IParameterDeclarationCollection parameters = new ParameterDeclarationCollection();
				for (int i = 0; i < this.genericMethod.Parameters.Count; i++)
				{
					IParameterDeclaration parameter = new ParameterDeclaration();
					parameter.Name = this.genericMethod.Parameters[i].Name;
					parameter.ParameterType = GenericTypeResolver.Resolve(this.genericMethod.Parameters[i].ParameterType, this.DeclaringType as ITypeReference, this);
					parameter.DefaultValue = this.genericMethod.Parameters[i].DefaultValue;
					parameter.Attributes.AddRange(this.genericMethod.Parameters[i].Attributes);
					parameters.Add(parameter);
				}
				return parameters;
			}
		}
		#endregion

		#region IMemberReference Members
		public string Name
		{
			get { return this.genericMethod.Name; }
			set { throw new NotSupportedException(); }
		}
		#endregion

		#region IMethodReference Members
		public IMethodDeclaration Resolve()
		{
			// Rebuild when nothing has been built yet or when the collector has reclaimed the last
			// result. The result is held in a local from the check to the return, so a collection
			// in between cannot take it.
			IMethodDeclaration declaration = (this.resolvedMethod != null) ? (IMethodDeclaration)this.resolvedMethod.Target : null;
			if (declaration == null)
			{
				// A null from the open method's Resolve is returned as is, and nothing is cached,
				// so the next call tries again.
				IMethodDeclaration genericMethod = this.GenericMethod.Resolve();
				if (genericMethod == null)
					return null;
				declaration = new MethodInstanceDeclaration();
				declaration.GenericMethod = genericMethod;
				declaration.GenericArguments.AddRange(this.genericArguments);
				// When the declaring type is not an ITypeReference, the new declaration's
				// DeclaringType stays unset.
				ITypeReference declaringType = this.DeclaringType as ITypeReference;
				if (declaringType != null)
					declaration.DeclaringType = declaringType.Resolve();
				// Cached only after the declaration is fully set up, so a cached result always
				// carries its arguments and declaring type.
				this.resolvedMethod = new WeakReference(declaration);
			}
			return declaration;
		}
		#endregion

		/// <summary>
		/// CodeModelComparison.AreEqual decides first, then the generic arguments are compared
		/// pairwise by index.
		/// </summary>
		public override bool Equals(object obj)
		{
			IMethodReference that = obj as IMethodReference;
			if (that != null)
			{
				if (!CodeModelComparison.AreEqual(this, that))
					return false;
				for (int i = 0; i < this.GenericArguments.Count; i++)
					if (!this.GenericArguments[i].Equals(that.GenericArguments[i]))
						return false;
				return true;
			}
			return false;
		}
		/// <summary>
		/// Name comes from the open method, so all bindings of one generic method hash alike and
		/// Equals separates them.
		/// </summary>
		public override int GetHashCode()
		{
			return this.Name.GetHashCode();
		}

		/// <summary>
		/// Writes the declaring type and name, the generic arguments between decoded delimiters
		/// when present, the resolved parameter types, a varargs marker for VariableArguments, and
		/// the resolved return type.
		/// </summary>
		public override string ToString()
		{
			using (System.IO.StringWriter writer = new System.IO.StringWriter(CultureInfo.InvariantCulture))
			{
				writer.Write(this.DeclaringType.ToString() + EncodedStrings.Decode("ᒗ"));
				writer.Write(this.Name.ToString());
				ITypeCollection arguments = this.GenericArguments;
				if (arguments.Count > 0)
				{
					writer.Write(EncodedStrings.Decode("ᒥ"));
					for (int i = 0; i < arguments.Count; i++)
					{
						if (i != 0)
							writer.Write(EncodedStrings.Decode("ᒕᒉ"));
						writer.Write(arguments[i].ToString());
					}
					writer.Write(EncodedStrings.Decode("ᒧ"));
				}
				writer.Write(EncodedStrings.Decode("ᒑ"));
				IParameterDeclarationCollection parameters = this.Parameters;
				for (int i = 0; i < parameters.Count; i++)
				{
					if (i != 0)
						writer.Write(EncodedStrings.Decode("ᒕᒉ"));
					writer.Write(parameters[i].ParameterType.ToString());
				}
				if (this.CallingConvention == MethodCallingConvention.VariableArguments)
				{
					if (this.Parameters.Count > 0)
						writer.Write(EncodedStrings.Decode("ᒕᒉ"));
					writer.Write(EncodedStrings.Decode("ᒗᒗᒗ"));
				}
				writer.Write(EncodedStrings.Decode("ᒒ"));
				writer.Write(EncodedStrings.Decode("ᒉᒣᒉ"));
				writer.Write(this.ReturnType.Type);
				return writer.ToString();
			}
		}

		#region IComparable Members
		/// <summary>
		/// Bound references cannot be ordered; every call throws.
		/// </summary>
		public int CompareTo(object obj)
		{
			throw new NotSupportedException();
		}
		#endregion
	}
}
