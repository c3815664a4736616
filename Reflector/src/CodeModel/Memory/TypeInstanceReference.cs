/*
 * Represents a generic type applied to a list of type arguments. Owner, Namespace and Name are
 * read through the wrapped generic type, and setting them throws. Resolve builds a
 * TypeInstanceDeclaration from the resolved generic type and these arguments, then keeps it in a
 * weak reference. CompareTo and Equals go through the static Compare and AreEqual helpers, which
 * look first at the generic type, then at the argument count, then at each argument in turn.
 */
using System;
using System.IO;

namespace Reflector.CodeModel.Memory
{
	public class TypeInstanceReference : ITypeReference
	{
		public int CompareTo(object obj) {
			ITypeReference that = obj as ITypeReference;
			// Any object that is not an ITypeReference, null included, gives -1.
			return (that != null) ? Compare(this, that) : -1;
		}

		public override bool Equals(object obj) {
			ITypeReference that = obj as ITypeReference;
			return (that != null) && AreEqual(this, that);
		}

		public override int GetHashCode() {
			// Only the generic type's name feeds the hash, so two instances of one generic type
			// with different arguments share a hash; Equals still tells them apart because
			// AreEqual checks the arguments.
			return Name.GetHashCode();
		}

		public ITypeReference GenericType {
			get { return generic_type; }
			set { generic_type = value; }
		}

		public ITypeCollection GenericArguments {
			// The collection is created on first read, so this getter never returns null, and
			// reading it allocates an empty list.
			get {
				if (this.generic_arguments == null)
					this.generic_arguments = new TypeCollection();
				return this.generic_arguments;
			}
		}

		public object Owner {
			// GenericType must be set before Owner, Namespace or Name is read.
			get { return GenericType.Owner; }
			set { throw new NotSupportedException(); }
		}

		public string Namespace {
			get { return GenericType.Namespace; }
			set { throw new NotSupportedException(); }
		}

		public string Name {
			get { return GenericType.Name; }
			set { throw new NotSupportedException(); }
		}

		public ITypeDeclaration Resolve() {
			// The declaration is held in a local from the check to the return, so a collection in
			// between cannot take it.
			ITypeDeclaration declaration = (this.reference != null) ? (ITypeDeclaration) this.reference.Target : null;
			if (declaration == null) {
				// If the generic type does not resolve, null is returned and nothing is cached, so
				// the next call tries again.
				ITypeDeclaration type = this.GenericType.Resolve();
				if (type == null)
					return null;
				declaration = new TypeInstanceDeclaration();
				declaration.GenericType = type;
				declaration.GenericArguments.AddRange(this.GenericArguments);
				this.reference = new WeakReference(declaration);
			}
			return declaration;
		}

		public override string ToString() {
			StringWriter writer = new System.IO.StringWriter(System.Globalization.CultureInfo.InvariantCulture);
			// A generic type named N with two arguments printing as A and B gives "N<A, B>"; with
			// no arguments only N is written.
			writer.Write(this.GenericType.Name.ToString());
			ITypeCollection generic_arguments = this.GenericArguments;
			if (generic_arguments.Count > 0) {
				writer.Write("<");
				for (int index = 0; index < generic_arguments.Count; index++) {
					if (index != 0)
						writer.Write(", ");
					writer.Write(generic_arguments[index].ToString());
				}
				writer.Write(">");
			}
			return writer.ToString();
		}

		internal static int Compare(ITypeReference a, ITypeReference b) {
			int result = a.GenericType.CompareTo(b.GenericType);
			if (result != 0)
				return result;
			// A longer argument list sorts later: 2 arguments against 1 returns 1, and 1 against 2
			// returns -1.
			if (a.GenericArguments.Count != b.GenericArguments.Count) {
				if (a.GenericArguments.Count >= b.GenericArguments.Count)
					return 1;
				return -1;
			}
			for (int i = 0; i < a.GenericArguments.Count; i++) {
				// With equal counts, the first argument pair that differs decides the order.
				result = a.GenericArguments[i].CompareTo(b.GenericArguments[i]);
				if (result != 0)
					return result;
			}
			return 0;
		}

		internal static bool AreEqual(ITypeReference a, ITypeReference b) {
			// The types must first pass CodeModelComparison.AreEqual; after that, the argument
			// counts must match and each pair of arguments must be equal by Equals.
			if (!CodeModelComparison.AreEqual(a, b))
				return false;
			if (a.GenericArguments.Count != b.GenericArguments.Count)
				return false;
			for (int i = 0; i < a.GenericArguments.Count; i++) {
				if (!a.GenericArguments[i].Equals(b.GenericArguments[i]))
					return false;
			}
			return true;
		}

		private WeakReference reference;
		private ITypeReference generic_type;
		private ITypeCollection generic_arguments;
	}
}
