/*
 * Describes a method by name, declaring type and signature without holding its declaration, and
 * finds that declaration on demand. Resolve searches the declaring type's methods and then each
 * base type in turn, matching candidates with CodeModelComparison.MethodSignatureEquals. A hit is
 * cached in a weak reference, so the search runs again after the collector reclaims it. Signature
 * values are stored here and can be set, while GenericMethod always reads null.
 */
using System;
using Reflector.Text;
using System.Runtime.CompilerServices;

namespace Reflector.CodeModel.Memory
{
	public class MethodReference : IMethodReference, IMemberReference, IMethodSignature, IGenericArgumentProvider, IComparable
	{
		private WeakReference resolvedMethod;
		private ICustomAttributeCollection attributes;
		private IType declaringType;
		private string name;
		private ITypeCollection genericArguments;
		private IMethodReturnType returnType;
		private IParameterDeclarationCollection parameters;
		private bool explicitThis;
		/// <summary>
		/// A new reference describes an instance method with the default calling convention until
		/// these are set.
		/// </summary>
		private bool hasThis = true;
		private MethodCallingConvention callingConvention = MethodCallingConvention.Default;

		#region IMethodReference Members
		public IMethodDeclaration Resolve()
		{
			// A live cached declaration is returned without searching again.
			if ((this.resolvedMethod != null) && this.resolvedMethod.IsAlive)
				return (IMethodDeclaration)this.resolvedMethod.Target;

			ITypeReference typeReference = this.DeclaringType as ITypeReference;
			// Only an ITypeReference declaring type can be searched; any other IType, or none,
			// gives null.
			if (typeReference == null)
				return null;

			// Walks from the declaring type up through its base types. The first candidate
			// CodeModelComparison.MethodSignatureEquals accepts wins, so a match on a derived type hides one on a base
			// type.
			do
			{
				ITypeDeclaration typeDeclaration = typeReference.Resolve();
				// A type in the chain that cannot be resolved ends the search with null instead of
				// moving on to its base type.
				if (typeDeclaration == null)
					return null;
				IMethodDeclarationCollection methodDeclarations = typeDeclaration.Methods;
				for (int i = 0; i < methodDeclarations.Count; i++)
				{
					IMethodDeclaration candidate = methodDeclarations[i];
					if (CodeModelComparison.MethodSignatureEquals(this, candidate))
					{
						// The match is cached weakly, so once it is collected the next Resolve
						// searches again.
						this.resolvedMethod = new WeakReference(candidate);
						return (IMethodDeclaration)this.resolvedMethod.Target;
					}
				}
				// Moves up to the base type; a null BaseType ends the loop and the method returns
				// null.
				typeReference = typeDeclaration.BaseType;
			} while (typeReference != null);

			return null;
		}
		public IMethodReference GenericMethod
		{
			// A plain reference has no open generic method behind it, so this reads null and
			// cannot be set.
			get { return null; }
			set { throw new NotSupportedException(); }
		}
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
		public IMethodReturnType ReturnType
		{
			get
			{
				// Not created on first read, unlike Parameters and Attributes; this stays null
				// until a value is set.
				return this.returnType;
			}
			set
			{
				this.returnType = value;
			}
		}
		public IParameterDeclarationCollection Parameters
		{
			get
			{
				if (this.parameters == null)
				{
					this.parameters = new ParameterDeclarationCollection();
				}
				return this.parameters;
			}
		}
		#endregion

		#region IMemberReference Members
		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}
		#endregion

		public MethodCallingConvention CallingConvention
		{
			get { return this.callingConvention; }
			set { this.callingConvention = value; }
		}
		public bool HasThis
		{
			get { return this.hasThis; }
			set { this.hasThis = value; }
		}
		public bool ExplicitThis
		{
			get
			{
				return this.explicitThis;
			}
			set
			{
				this.explicitThis = value;
			}
		}
		public ICustomAttributeCollection Attributes
		{
			get
			{
				if (this.attributes == null)
				{
					this.attributes = new CustomAttributeCollection();
				}
				return this.attributes;
			}
		}

		/// <summary>
		/// Equality is left entirely to CodeModelComparison.AreEqual; generic arguments are not compared
		/// here, unlike in the instance types.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (object.ReferenceEquals(this, obj))
				return true;
			IMethodReference that = obj as IMethodReference;
			if (that != null)
				return CodeModelComparison.AreEqual(this, that);
			return false;
		}
		public override int GetHashCode()
		{
			// Name must be set before hashing, since a null name throws here.
			return this.Name.GetHashCode();
		}

		/// <summary>
		/// Orders through CodeModelComparison.CompareMethods; any object that is not a method reference throws.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (object.ReferenceEquals(this, obj))
				return 0;

			IMethodReference that = obj as IMethodReference;
			if (that != null)
				return CodeModelComparison.CompareMethods(this, that);

			throw new NotSupportedException();
		}
	}
}
