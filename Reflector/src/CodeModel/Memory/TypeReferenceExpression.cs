/*
 * Wraps a type reference used as an expression. Equality goes by the referenced type, and ToString
 * prints only that type's name, without namespace or arguments.
 */
using System;

namespace Reflector.CodeModel.Memory
{
	public class TypeReferenceExpression : Expression, ITypeReferenceExpression
	{
		public ITypeReference Type {
			get { return this.type; }
			set {
				if (this.type != value)
					this.type = value;
			}
		}

		public override bool Equals(object obj) {
			if (object.ReferenceEquals(this, obj))
				return true;
			ITypeReferenceExpression that  = obj as ITypeReferenceExpression;
			return (that != null) && this.Type.Equals(that.Type);
		}

		public override int GetHashCode() {
			// A null type hashes to 0.
			if (this.Type != null)
				return this.Type.GetHashCode();
			return 0;
		}

		public override string ToString() {
			return this.Type.Name;
		}

		private ITypeReference type;
	}
}
