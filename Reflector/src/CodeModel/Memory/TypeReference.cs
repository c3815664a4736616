/*
 * Names a type by namespace, name and owner, with an optional list of type arguments. Comparison,
 * equality and lookup are all handed to CodeModelComparison. Resolve keeps the declaration it
 * finds in a weak reference, so the declaration can be collected and looked up again later.
 * GenericType always reads as null here, and setting it throws.
 */
using System;
using System.IO;

namespace Reflector.CodeModel.Memory
{
	public class TypeReference : ITypeReference
	{
		/// <summary>
		/// Caches the declaration found by CodeModelComparison weakly and looks it up again after
		/// collection. When lookup fails it returns null and caches nothing.
		/// </summary>
		public ITypeDeclaration Resolve() {
			// A new lookup runs when nothing has been cached yet or when the cached target has
			// been collected.
			if ((this.reference == null) || !this.reference.IsAlive) {
				object declaration = CodeModelComparison.ResolveType(this);
				// A failed lookup leaves any earlier weak reference in place.
				if (declaration == null)
					return null;
				this.reference = new WeakReference(declaration);
			}
			return (ITypeDeclaration) this.reference.Target;
		}

		public object Owner {
			get { return this.owner; }
			set { this.owner = value; }
		}

		public ITypeReference GenericType {
			get { return null; }
			set { throw new NotSupportedException(); }
		}

		public ITypeCollection GenericArguments {
			get {
				if (this.generic_arguments == null)
					this.generic_arguments = new TypeCollection();
				return this.generic_arguments;
			}
		}

		public string Name {
			get { return this.name; }
			set { this.name = value; }
		}

		public string Namespace {
			get { return this.ns; }
			set { this.ns = value; }
		}

		public int CompareTo(object obj) {
			ITypeReference that = obj as ITypeReference;
			return (that != null) ? CodeModelComparison.CompareTypes(this, that) : -1;
		}

		public override bool Equals(object obj) {
			// Equals accepts any IType, while CompareTo needs an ITypeReference.
			IType that = obj as IType;
			return (that != null) && CodeModelComparison.AreEqual(this, that);
		}

		public override int GetHashCode() {
			// The hash uses only the name, so types with the same name in different namespaces
			// share a hash.
			return Name.GetHashCode();
		}

		public override string ToString() {
			ITypeCollection generic_arguments = this.GenericArguments;
			string type_name;
			// With no arguments the bare name is returned; with arguments printing as A and B it
			// gives "Name<A, B>". The namespace is never printed.
			if (generic_arguments.Count <= 0)
				return this.Name;
			using (StringWriter writer = new StringWriter(System.Globalization.CultureInfo.InvariantCulture)) {
				for (int index = 0; index < generic_arguments.Count; index++) {
					if (index != 0)
						writer.Write(", ");
					writer.Write(generic_arguments[index].ToString());
				}
				type_name = this.Name + "<" + writer.ToString() + ">";
			}
			return type_name;
		}

		private WeakReference reference;
		private string ns;
		private string name;
		private object owner;
		private ITypeCollection generic_arguments;
	}
}
