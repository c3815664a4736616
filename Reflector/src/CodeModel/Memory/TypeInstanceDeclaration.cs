/*
 * Presents a generic type declaration together with a list of type arguments as a declaration of
 * its own. Name, namespace, owner, attributes, visibility and the other flags are read straight
 * from the wrapped declaration and cannot be set. Base type, interfaces, methods, fields,
 * properties and events are rebuilt on every read: each entry is copied from the wrapped
 * declaration, and every type it mentions is passed to GenericTypeResolver.Resolve with this
 * instance. GenericType must therefore be set before any of these are read, and comparison and
 * equality go through TypeInstanceReference.
 */
using System;
using System.IO;
using System.Globalization;

namespace Reflector.CodeModel.Memory
{
	public class TypeInstanceDeclaration : ITypeDeclaration
	{
		public int CompareTo(object obj)
		{
			ITypeReference typeRef = obj as ITypeReference;
			if (typeRef != null)
			{
				// Anything that is not a type reference, null included, sorts as -1; references
				// are ordered by TypeInstanceReference.Compare.
				return TypeInstanceReference.Compare(this, typeRef);
			}
			return -1;
		}
		public override bool Equals(object obj)
		{
			ITypeReference type = obj as ITypeReference;
			return (type != null) && TypeInstanceReference.AreEqual(this, type);
		}
		public override int GetHashCode()
		{
			// Name comes from the wrapped declaration, so instances of one generic type with
			// different arguments share a hash code.
			return this.Name.GetHashCode();
		}

		public ITypeReference GenericType
		{
			get { return this.genericType; }
			// The reference is resolved to its declaration before it is stored, so every
			// forwarding member reads a declaration rather than a bare reference.
			set { this.genericType = value.Resolve(); }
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

        #region ITypeReference Members
        public object Owner { 
          get { return this.genericType.Owner; } 
          // Owner, Namespace and Name belong to the wrapped generic declaration; setting any of
          // them throws NotSupportedException.
          set { throw new NotSupportedException(); }
        }
        public string Namespace {
          get { return this.genericType.Namespace; } 
          set { throw new NotSupportedException(); }
        }
        public string Name { 
          get { return this.genericType.Name; } 
          set { throw new NotSupportedException(); }
        }
        #endregion

        public ITypeDeclaration Resolve()
        {
            return this;
        }
        
      #region ITypeDeclaration Members
      public ICustomAttributeCollection Attributes { 
        // Returned directly from the wrapped declaration rather than rebuilt, unlike the member
        // collections below.
        get { return this.genericType.Attributes; }
      }
      public string Documentation { 
        // Documentation has no value for an instance: both reading and writing throw.
        get { throw new NotSupportedException(); }
        set { throw new NotSupportedException(); }
      }
      public ITypeReference BaseType { 
        get {
          ITypeReference reference = this.genericType.BaseType;
          // A null base type is passed back as null without calling the resolver.
          if (reference != null) {
            reference = (ITypeReference) GenericTypeResolver.Resolve(reference, this, null);
          }
          return reference;
        } 
        set { throw new NotSupportedException(); }
      }
      public ITypeReferenceCollection Interfaces { 
        get {
          ITypeReferenceCollection interfaces = this.genericType.Interfaces;
          // A fresh collection is built on every read, so adding to the result does not change the
          // wrapped declaration's interface list.
          ITypeReferenceCollection result = new TypeReferenceCollection();
          for (int i = 0; i < interfaces.Count; i++) {
            result.Add((ITypeReference) GenericTypeResolver.Resolve(interfaces[i], this, null));
          }
          return result;
        }
      }
      public ITypeDeclarationCollection NestedTypes { 
        // Nested types are not exposed for an instance, and reading them throws.
        get { throw new NotSupportedException(); }
      }
      public IMethodDeclarationCollection Methods { 
        get { 
          // Rebuilt on each read: two reads give different collections and different
          // MethodDeclaration objects, and anything added to the result is lost on the next read.
          IMethodDeclarationCollection result = new MethodDeclarationCollection();
          IMethodDeclarationCollection methods = this.genericType.Methods;
          for (int i = 0; i < methods.Count; i++) {
            IMethodDeclaration method = new MethodDeclaration();
            // Each copied method points back at this instance as its declaring type, not at the
            // wrapped declaration.
            method.DeclaringType = this;
            method.Name = methods[i].Name;
            method.CallingConvention = methods[i].CallingConvention;
            method.ExplicitThis = methods[i].ExplicitThis;
            method.HasThis = methods[i].HasThis;
            method.Visibility = methods[i].Visibility;
            method.Abstract = methods[i].Abstract;
            method.Final = methods[i].Final;
            method.HideBySignature = methods[i].HideBySignature;
            method.NewSlot = methods[i].NewSlot;
            method.RuntimeSpecialName = methods[i].RuntimeSpecialName;
            method.SpecialName = methods[i].SpecialName;
            method.Static = methods[i].Static;
            method.Virtual = methods[i].Virtual;
            method.ReturnType = new Reflector.CodeModel.Memory.MethodReturnType();
            // Only types go through the resolver: the return type, generic arguments and parameter
            // types; names, flags and default values are copied as they are.
            method.ReturnType.Type = GenericTypeResolver.Resolve(methods[i].ReturnType.Type, this, null);
            //attributes
            method.Attributes.AddRange( methods[i].Attributes );
            //generic params
            for (int j = 0; j < methods[i].GenericArguments.Count; j++) {
              method.GenericArguments.Add( GenericTypeResolver.Resolve(methods[i].GenericArguments[j], this, null) );
            }
            // parameters
            for (int j = 0; j < methods[i].Parameters.Count; j++) {
              IParameterDeclaration parameter = new Reflector.CodeModel.Memory.ParameterDeclaration();
              parameter.Name = methods[i].Parameters[j].Name;
              parameter.ParameterType = GenericTypeResolver.Resolve(methods[i].Parameters[j].ParameterType, this, null);
              parameter.DefaultValue = methods[i].Parameters[j].DefaultValue;
              parameter.Attributes.AddRange( methods[i].Parameters[j].Attributes );
              method.Parameters.Add(parameter);
            }
            result.Add(method);
          }
          return result;
        }
      }
      public IFieldDeclarationCollection Fields { 
        get { 
          IFieldDeclarationCollection result = new FieldDeclarationCollection();
          IFieldDeclarationCollection fields = this.genericType.Fields;
          for (int i = 0; i < fields.Count; i++) {
            IFieldDeclaration field = new FieldDeclaration();
            field.DeclaringType = this;
            field.FieldType = GenericTypeResolver.Resolve(fields[i].FieldType, this, null);
            field.Name = fields[i].Name;
            // The initializer is carried over unchanged; only FieldType goes through the resolver.
            field.Initializer = fields[i].Initializer;
            field.Visibility = fields[i].Visibility;
            field.Static = fields[i].Static;
            field.ReadOnly = fields[i].ReadOnly;
            field.Literal = fields[i].Literal;
            field.SpecialName = fields[i].SpecialName;
            field.RuntimeSpecialName = fields[i].RuntimeSpecialName;
            field.Attributes.AddRange( fields[i].Attributes );
            result.Add(field);
          }
          return result;
        }
      }
      public IPropertyDeclarationCollection Properties { 
        get { 
          IPropertyDeclarationCollection result = new PropertyDeclarationCollection();
          IPropertyDeclarationCollection properties = this.genericType.Properties;
          for (int i = 0; i < properties.Count; i++) {
            IPropertyDeclaration property = new PropertyDeclaration();
            property.DeclaringType = this;
            property.PropertyType = GenericTypeResolver.Resolve(properties[i].PropertyType, this, null);
            property.Name = properties[i].Name;
            // The accessor methods are assigned straight from the wrapped declaration, not rebuilt
            // the way the entries of Methods are.
            property.SetMethod = properties[i].SetMethod;
            property.GetMethod = properties[i].GetMethod;
            property.SpecialName = properties[i].SpecialName;
            property.RuntimeSpecialName = properties[i].RuntimeSpecialName;
            property.Attributes.AddRange( properties[i].Attributes );
            //parameters
            for (int j = 0; j < properties[i].Parameters.Count; j++) {
              IParameterDeclaration parameter = new Reflector.CodeModel.Memory.ParameterDeclaration();
              parameter.Name = properties[i].Parameters[j].Name;
              parameter.ParameterType = GenericTypeResolver.Resolve(properties[i].Parameters[j].ParameterType, this, null);
              parameter.DefaultValue = properties[i].Parameters[j].DefaultValue;
              parameter.Attributes.AddRange( properties[i].Parameters[j].Attributes );
              property.Parameters.Add(parameter);
            }
            result.Add(property);
          }
          return result;
        }
      }
      public IEventDeclarationCollection Events { 
        get { 
          IEventDeclarationCollection result = new EventDeclarationCollection();
          IEventDeclarationCollection events = this.genericType.Events;
          for (int i = 0; i < events.Count; i++) {
            IEventDeclaration e = new EventDeclaration();
            e.DeclaringType = this;
            e.Name = events[i].Name;
            // The resolved event type is cast to ITypeReference, so the resolver must return a
            // reference here; the add, remove and invoke methods are then assigned unchanged.
            e.EventType = (ITypeReference) GenericTypeResolver.Resolve(events[i].EventType, this, null);
            e.AddMethod = events[i].AddMethod;
            e.RemoveMethod = events[i].RemoveMethod;
            e.InvokeMethod = events[i].InvokeMethod;
            e.SpecialName = events[i].SpecialName;
            e.RuntimeSpecialName = events[i].RuntimeSpecialName;
            e.Attributes.AddRange( events[i].Attributes );
            result.Add(e);
          }
          return result;
        }
      }
      public TypeVisibility Visibility
      { 
        get { return this.genericType.Visibility; }
        // Visibility and the boolean flags mirror the wrapped declaration, and setting any of them
        // throws.
        set { throw new NotSupportedException(); }
      }
      public bool Interface
      { 
        get { return this.genericType.Interface; }
        set { throw new NotSupportedException(); }
      }
      public bool Abstract
      { 
        get { return this.genericType.Abstract; }
        set { throw new NotSupportedException(); }
      }
      public bool Sealed
      { 
        get { return this.genericType.Sealed; }
        set { throw new NotSupportedException(); }
      }
      public bool SpecialName
      { 
        get { return this.genericType.SpecialName; }
        set { throw new NotSupportedException(); }
      }
      public bool RuntimeSpecialName
      { 
        get { return this.genericType.RuntimeSpecialName; }
        set { throw new NotSupportedException(); }
      }
      public bool BeforeFieldInit
      { 
        get { return this.genericType.BeforeFieldInit; }
        set { throw new NotSupportedException(); }
      }
      #endregion
        
		public override string ToString()
		{
			using (StringWriter writer = new StringWriter(CultureInfo.InvariantCulture))
			{
				// Writes the wrapped type's name and then the arguments in angle brackets,
				// separated by commas without spaces: a generic type named Map with arguments K
				// and V prints Map<K,V>, and with no arguments just Map.
				writer.Write(this.GenericType.Name.ToString());
				ITypeCollection arguments = this.GenericArguments;
				if (arguments.Count > 0)
				{
					writer.Write("<");
					for (int i = 0; i < arguments.Count; i++)
					{
						if (i != 0)
						{
							writer.Write(",");
						}
						writer.Write(arguments[i].ToString());
					}
					writer.Write(">");
				}
				return writer.ToString();
			}
		}

		/// <summary>
		/// Set only through GenericType, always to a resolved declaration, and null until then; the
		/// forwarding members dereference it.
		/// </summary>
		private ITypeDeclaration genericType;
		/// <summary>
		/// Created empty on the first read of GenericArguments.
		/// </summary>
		private ITypeCollection genericArguments;
	}
}
