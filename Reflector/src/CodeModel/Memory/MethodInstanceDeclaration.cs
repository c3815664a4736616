/*
 * Represents a generic method bound to concrete type arguments, built on an open method
 * declaration held in genericMethod. Signature and flag reads pass through to that declaration,
 * and their setters throw NotSupportedException. ReturnType and Parameters are rebuilt on each
 * read, running every type through GenericTypeResolver with the declaring type and this instance,
 * so open generic parameters map to entries of GenericArguments. MethodInstanceReference.Resolve
 * creates these objects by setting GenericMethod, GenericArguments and DeclaringType, and Resolve
 * here returns the object itself.
 */
using System;
using Reflector.Text;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Reflector.CodeModel.Memory
{
	public class MethodInstanceDeclaration : IMethodDeclaration, IMethodReference, IMethodSignature, IMemberDeclaration, IMemberReference, ICustomAttributeProvider, IDocumentationProvider, IGenericArgumentProvider, IComparable
	{
		private IType declaringType;
		/// <summary>
		/// The open declaration all pass-through members read; it must be set through GenericMethod
		/// before Name, the flags or the signature are read.
		/// </summary>
		private IMethodDeclaration genericMethod;
		private IMethodReferenceCollection overrides;
		private ITypeCollection genericArguments;

		#region IComparable Members
		/// <summary>
		/// Instances cannot be ordered; every call throws, so they cannot be sorted by anything
		/// relying on IComparable.
		/// </summary>
		public int CompareTo(object obj)
		{
			throw new NotSupportedException();
		}
		#endregion

		#region IMethodReference Members
		public IMethodReference GenericMethod
		{
			get { return this.genericMethod; }
			set
			{
				// Stores the resolved declaration, not the reference passed in, so the lookup
				// happens once here; a null value throws on the Resolve call.
				this.genericMethod = value.Resolve();
			}
		}
		#endregion

		/// <summary>
		/// Hashes by name only, so instances of one method bound to different arguments share a
		/// hash and Equals tells them apart.
		/// </summary>
		public override int GetHashCode()
		{
			return this.Name.GetHashCode();
		}
		public override bool Equals(object obj)
		{
			IMethodReference that = obj as IMethodReference;
			if (that != null)
			{
				// CodeModelComparison.AreEqual checks the member itself, then each of this
				// instance's generic arguments must equal the one at the same index in the other.
				if (!CodeModelComparison.AreEqual(this, that))
					return false;
				for (int i = 0; i < this.GenericArguments.Count; i++)
					if (!this.GenericArguments[i].Equals(that.GenericArguments[i]))
						return false;
				return true;
			}
			return false;
		}

		public IMethodReferenceCollection Overrides
		{
			get
			{
				// Created on first read and then kept, unlike ReturnType and Parameters, so
				// overrides added to it persist.
				if (this.overrides == null)
				{
					this.overrides = new MethodReferenceCollection();
				}
				return this.overrides;
			}
		}
		/// <summary>
		/// Created empty on first read; ReturnType and Parameters pass this instance to
		/// GenericTypeResolver, which substitutes from these entries.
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
		public IMethodReturnType ReturnType
		{
			get
			{
				IMethodReturnType returnType = new MethodReturnType();
				// The open method's return attributes are added to a fresh MethodReturnType, and
				// only the type is rewritten.
				returnType.Attributes.AddRange(this.genericMethod.ReturnType.Attributes);
				// The declaring type is handed on only when it is an ITypeReference; otherwise the
				// resolver receives null for it.
				returnType.Type = GenericTypeResolver.Resolve(this.genericMethod.ReturnType.Type, this.DeclaringType as ITypeReference, this);
				return returnType;
			}
			set { throw new NotSupportedException(); }
		}
		/// <summary>
		/// Rebuilt on every read, so edits to the returned collection are not kept. Each parameter
		/// type goes through GenericTypeResolver with the declaring type and this instance, so generic
		/// placeholders become the bound arguments.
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
					// Name, default value and attributes carry over from the open parameter
					// unchanged; only ParameterType is substituted.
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
		/// <summary>
		/// Already a declaration, so resolving returns the same object.
		/// </summary>
		public IMethodDeclaration Resolve()
		{
			return this;
		}
		#endregion

		#region IMethodDeclaration Members
		public object Body
		{
			// Has no body of its own; reads give null and writes throw.
			get { return null; }
			set { throw new NotSupportedException(); }
		}
		#endregion

		#region ICustomAttributeProvider Members
		public ICustomAttributeCollection Attributes
		{
			// Custom attributes and documentation are not available on a bound instance; reading
			// either throws.
			get { throw new NotSupportedException(); }
		}
		#endregion

		#region IDocumentationProvider Members
		public string Documentation
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}
		#endregion

		#region IMethodDeclaration Members
		public MethodVisibility Visibility
		{
			get { return this.genericMethod.Visibility; }
			set { throw new NotSupportedException(); }
		}
		public bool Static
		{
			get { return this.genericMethod.Static; }
			set { throw new NotSupportedException(); }
		}
		public bool Final
		{
			get { return this.genericMethod.Final; }
			set { throw new NotSupportedException(); }
		}
		public bool Virtual
		{
			get { return this.genericMethod.Virtual; }
			set { throw new NotSupportedException(); }
		}
		public bool NewSlot
		{
			get { return this.genericMethod.NewSlot; }
			set { throw new NotSupportedException(); }
		}
		public bool Abstract
		{
			get { return this.genericMethod.Abstract; }
			set { throw new NotSupportedException(); }
		}
		public bool SpecialName
		{
			get { return this.genericMethod.SpecialName; }
			set { throw new NotSupportedException(); }
		}
		public bool RuntimeSpecialName
		{
			get { return this.genericMethod.RuntimeSpecialName; }
			set { throw new NotSupportedException(); }
		}
		public bool HideBySignature
		{
			get { return this.genericMethod.HideBySignature; }
			set { throw new NotSupportedException(); }
		}
		#endregion

		/// <summary>
		/// Writes the declaring type and name, the generic arguments between decoded delimiter
		/// strings when there are any, the resolved parameter types, a decoded varargs marker for
		/// VariableArguments, and the resolved return type.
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
				// Parameter types come from the rebuilt Parameters, so the text shows the bound
				// arguments rather than the open placeholders.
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
					writer.Write(EncodedStrings.Decode("ᒕᒉᒗᒗᒗ"));
				}
				writer.Write(EncodedStrings.Decode("ᒒ"));
				writer.Write(EncodedStrings.Decode("ᒉᒣᒉ"));
				// Passes the IType object itself, so its own ToString formats the return type.
				writer.Write(this.ReturnType.Type);
				return writer.ToString();
			}
		}
	}
}
