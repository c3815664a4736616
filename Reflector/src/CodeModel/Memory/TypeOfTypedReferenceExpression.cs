/*
 * Models an expression that takes the type from a typed reference and holds only the inner
 * expression. Two such expressions are equal when their inner expressions are equal, and the hash
 * follows that inner expression.
 */
using System;

namespace Reflector.CodeModel.Memory
{
	public class TypeOfTypedReferenceExpression : Expression, ITypeOfTypedReferenceExpression
	{
		public IExpression Expression {
			get { return this.expression; }
			set { this.expression = value; }
		}

		public override bool Equals(object obj) {
			if (object.ReferenceEquals(this, obj))
				return true;
			ITypeOfTypedReferenceExpression that  = obj as ITypeOfTypedReferenceExpression;
			return (that != null) && this.Expression.Equals(that.Expression);
		}

		public override int GetHashCode() {
			return this.Expression.GetHashCode();
		}

		private IExpression expression;
	}
}
