/*
 * Models a typeof expression over a single type. Equality and the hash both follow that type, and
 * ToString writes it as typeof(T).
 */
using System;

namespace Reflector.CodeModel.Memory
{
	public class TypeOfExpression : Expression, ITypeOfExpression
	{
		public IType Type {
			get { return this.type; }
			set { this.type = value; }
		}

		public override bool Equals(object obj) {
			if (object.ReferenceEquals(this, obj))
				return true;
			ITypeOfExpression that  = obj as ITypeOfExpression;
			if (that != null) {
				// Type must be set on this side, because the comparison calls its Equals.
				if (!this.Type.Equals(that.Type))
					return false;
				return true;
			}
			return false;
		}

		public override int GetHashCode() {
			return this.Type.GetHashCode();
		}

		public override string ToString() {
			return "typeof(" + this.Type.ToString() + ")";
		}

		private IType type;
	}
}
