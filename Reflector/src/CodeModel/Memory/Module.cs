/*
 * Represents one module of an assembly in memory: its identifying values, the assembly it belongs
 * to, and the type declarations, references, unmanaged resources and custom attributes it carries.
 * Each collection property creates an empty collection on first read and returns that same
 * instance afterwards. As an IModuleReference, a module resolves to itself, and modules order by
 * Name.
 */
using System;
using Reflector.Text;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Reflector.CodeModel.Memory
{
	public class Module : IModule, IModuleReference, IComparable, ICustomAttributeProvider
	{
		private IAssembly assembly;
		private string location;
		private string name;
		private Guid version;
		private string targetRuntimeVersion;
		private ICustomAttributeCollection attributes;
		private ITypeDeclarationCollection types;
		private IAssemblyReferenceCollection assemblyReferences;
		private IModuleReferenceCollection moduleReferences;
		private IUnmanagedResourceCollection unmanagedResources;

		#region IComparable Members
		public int CompareTo(object obj)
		{
			IModuleReference moduleReference = obj as IModuleReference;
			if (moduleReference != null)
			{
				// Uses string.CompareTo, which compares with the current culture; a null Name on
				// this module throws.
				return this.Name.CompareTo(moduleReference.Name);
			}
			// Any argument that is not a module reference, including null, throws
			// ArgumentException.
			throw new ArgumentException(EncodedStrings.Decode("ᒪᓛᓐᓞᓖᓎᓗᓝᒉᓖᓞᓜᓝᒉᓋᓎᒉᓖᓘᓍᓞᓕᓎᒉᓗᓊᓖᓎ"), EncodedStrings.Decode("ᓘᓋᓓ"));
		}
		#endregion

		#region IModuleReference Members
		public IModule Resolve()
		{
			// A module is its own reference, so resolving needs no lookup.
			return this;
		}

		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				if (this.name != value)
				{
					this.name = value;
				}
			}
		}
		public string Location
		{
			get
			{
				return this.location;
			}
			set
			{
				if (this.location != value)
				{
					this.location = value;
				}
			}
		}
		public Guid Version
		{
			get
			{
				return this.version;
			}
			set
			{
				if (this.version != value)
				{
					this.version = value;
				}
			}
		}
		public string TargetRuntimeVersion
		{
			get
			{
				return this.targetRuntimeVersion;
			}
			set
			{
				this.targetRuntimeVersion = value;
			}
		}
		public IAssembly Assembly
		{
			get
			{
				return this.assembly;
			}
			set
			{
				if (!object.ReferenceEquals(this.assembly, value))
				{
					this.assembly = value;
				}
			}
		}
		public IModule Context
		{
			// A module has no context module; reads give null and writes throw.
			get { return null; }
			set { throw new NotSupportedException(); }
		}
		public ITypeDeclarationCollection Types
		{
			get
			{
				// Created on first read, so this property never returns null and always hands back
				// the same collection.
				if (this.types == null)
				{
					this.types = new TypeDeclarationCollection();
				}
				return this.types;
			}
		}
		public IAssemblyReferenceCollection AssemblyReferences
		{
			get
			{
				if (this.assemblyReferences == null)
				{
					this.assemblyReferences = new AssemblyReferenceCollection();
				}
				return this.assemblyReferences;
			}
		}
		public IModuleReferenceCollection ModuleReferences
		{
			get
			{
				if (this.moduleReferences == null)
				{
					this.moduleReferences = new ModuleReferenceCollection();
				}
				return this.moduleReferences;
			}
		}
		public IUnmanagedResourceCollection UnmanagedResources
		{
			get
			{
				if (this.unmanagedResources == null)
				{
					this.unmanagedResources = new UnmanagedResourceCollection();
				}
				return this.unmanagedResources;
			}
		}
		#endregion

		#region ICustomAttributeProvider Members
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
		#endregion
	}
}
