/*
 * Holds a type's definition in memory: its name, namespace, owner, base type, documentation,
 * member collections and generic arguments. Visibility and the boolean attributes share one int
 * flags field, each read and written through a bit mask, and every member collection is created
 * empty on first read. Resolve returns the object itself, equality and ordering go through
 * CodeModelComparison, and ToString renders the name followed by any generic arguments.
 */
using System;
using System.IO;
using System.Globalization;

namespace Reflector.CodeModel.Memory
{
	public class TypeDeclaration : ITypeDeclaration
	{
		/// <summary>
		/// Visibility takes the low three bits of flags; each of the other masks is a single bit
		/// owned by one boolean property.
		/// </summary>
		private const int VISIBILITY_MASK = 7;
		private const int INTERFACE_MASK = 32;
		private const int ABSTRACT_MASK = 128;
		private const int SEALED_MASK = 256;
		private const int SPECIALNAME_MASK = 1024;
		private const int RUNTIMESPECIALNAME_MASK = 2048;
		private const int BEFOREFIELDINIT_MASK = 1048576;

		public ITypeDeclaration Resolve()
		{
			return this;
		}
		
        #region ITypeReference Members
        public object Owner 
		{
			get { return this.owner; }
			set { this.owner = value; }
		}
		public string Name
		{
			get { return this.name; }
			set	{ this.name = value; }
		}
		public string Namespace
		{
          get { return this.nameSpace; }
          set { nameSpace = value; }
        }
        #endregion

        #region ITypeDeclaration Members
        public ITypeReference BaseType
		{
			get { return this.baseType; }
			set { this.baseType = value; }
		}
		public IMethodDeclarationCollection Methods
		{
			get 
			{
				// Member collections are created on first read, so these getters never return
				// null, and a new declaration reads as having no members.
				if (this.methods == null)
				{
					this.methods = new MethodDeclarationCollection();
				}
				return this.methods;
			}
		}
		public IFieldDeclarationCollection Fields
		{
			get 
			{
				if (this.fields == null)
				{
					this.fields = new FieldDeclarationCollection();
				}
				return this.fields;
			}
		}
		public IPropertyDeclarationCollection Properties
		{
			get 
			{
				if (this.properties == null)
				{
					this.properties = new PropertyDeclarationCollection();
				}
				return this.properties;
			}
		}
		public IEventDeclarationCollection Events
		{
			get 
			{
				if (this.events == null)
				{
					this.events = new EventDeclarationCollection();
				}
				return this.events;
			}
		}
		public ITypeReferenceCollection Interfaces
		{
			get 
			{
				if (this.interfaces == null)
				{
					this.interfaces = new TypeReferenceCollection();
				}
				return this.interfaces;
			}
		}
		public ITypeDeclarationCollection NestedTypes
		{
			get 
			{
				if (this.nestedTypes == null)
				{
					this.nestedTypes = new TypeDeclarationCollection();
				}
				return this.nestedTypes;
			}
		}
		public ICustomAttributeCollection Attributes
		{
			get 
			{
				if (this.attributeCollection == null)
				{
					this.attributeCollection = new CustomAttributeCollection();
				}
				return this.attributeCollection;
			}
		}
		public ITypeReference GenericType
		{
		  // GenericType always reads null here and any attempt to set it throws
		  // NotSupportedException; the arguments that ToString shows come from GenericArguments.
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
		public TypeVisibility Visibility
		{
			get { return (TypeVisibility)(this.flags & VISIBILITY_MASK); }
			// Only the low three bits of value are kept and the other flags survive: flags 128
			// (Abstract) with value 1 becomes (128 & ~7) | 1 = 129.
			set { this.flags = (this.flags & ~VISIBILITY_MASK) | ((int)value & VISIBILITY_MASK); }
		}
		public bool Interface
		{
			get { return (this.flags & INTERFACE_MASK) != 0; }
			// Clears this flag's bit and sets it again only when value is true, leaving every
			// other bit as it was.
			set { this.flags = (this.flags & ~INTERFACE_MASK) | (value ? INTERFACE_MASK : 0); }
		}
		public bool Abstract
		{
			get { return (this.flags & ABSTRACT_MASK) != 0; }
			set { this.flags = (this.flags & ~ABSTRACT_MASK) | (value ? ABSTRACT_MASK : 0); }
		}
		public bool Sealed
		{
			get { return (this.flags & SEALED_MASK) != 0; }
			set { this.flags = (this.flags & ~SEALED_MASK) | (value ? SEALED_MASK : 0); }
		}
		public bool SpecialName
		{
			get { return (this.flags & SPECIALNAME_MASK) != 0; }
			set { this.flags = (this.flags & ~SPECIALNAME_MASK) | (value ? SPECIALNAME_MASK : 0); }
		}
		public bool RuntimeSpecialName
		{
			get { return (this.flags & RUNTIMESPECIALNAME_MASK) != 0; }
			set { this.flags = (this.flags & ~RUNTIMESPECIALNAME_MASK) | (value ? RUNTIMESPECIALNAME_MASK : 0); }
		}
		public bool BeforeFieldInit
		{
			get { return (this.flags & BEFOREFIELDINIT_MASK) != 0; }
			set { this.flags = (this.flags & ~BEFOREFIELDINIT_MASK) | (value ? BEFOREFIELDINIT_MASK : 0); }
		}
        #endregion
        
        public string Documentation {
          get { return this.documentation; }
          set { this.documentation = value; }
        }

        #region IComparable Members
        public int CompareTo(object obj)
		{
			ITypeReference typeRef = obj as ITypeReference;
			if (typeRef != null)
			{
				// Anything that is not a type reference, null included, sorts as -1 instead of
				// throwing.
				return CodeModelComparison.CompareTypes(this, typeRef);
			}
			return -1;
		}
        #endregion
        
        public override bool Equals(object obj)
		{
			IType type = obj as IType;
			// Accepts any IType, so a declaration can equal another kind of type if
			// CodeModelComparison.AreEqual says so.
			return (type != null) && CodeModelComparison.AreEqual(this, type);
		}
		public override int GetHashCode()
		{
			// Hashes on Name alone, so renaming a declaration while it sits in a hashed set
			// changes the bucket it would be looked up in.
			return this.Name.GetHashCode();
		}
		public override string ToString()
		{
			// Reading GenericArguments here creates the empty collection if it does not exist yet.
			ITypeCollection arguments = this.GenericArguments;
			if (arguments.Count > 0)
			{
				using (StringWriter writer = new StringWriter(CultureInfo.InvariantCulture))
				{
					for (int i = 0; i < arguments.Count; i++)
					{
						if (i != 0)
						{
							writer.Write(",");
						}
						writer.Write(arguments[i].ToString());
					}
					// Arguments are joined with a bare comma: a Name of Pair with arguments A and
					// B gives Pair<A,B>, and with no arguments just Pair.
					return this.Name + "<" + writer.ToString() + ">";
				}
			}
			return this.Name;
		}

		private object owner;
		private string name;
		private string nameSpace;
		private ICustomAttributeCollection attributeCollection;
		private string documentation;
		private int flags;
		private ITypeReference baseType;
		private IMethodDeclarationCollection methods;
		private IFieldDeclarationCollection fields;
		private IPropertyDeclarationCollection properties;
		private IEventDeclarationCollection events;
		private ITypeDeclarationCollection nestedTypes;
		private ITypeReferenceCollection interfaces;
		private ITypeCollection genericArguments;
	}
}
