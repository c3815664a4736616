/*
 * Wraps one expression; equality and hashing both come from that inner expression, so two wrappers
 * of equal expressions are equal.
 */
using System;

namespace Reflector.CodeModel.Memory
{
	public class TypedReferenceCreateExpression : Expression, ITypedReferenceCreateExpression
	{
		public IExpression Expression
		{
			get { return this.expression; }
			set { this.expression = value; }
		}
		public override bool Equals(object obj)
		{
			if (this == obj)
				return true;
			ITypedReferenceCreateExpression typedReference = obj as ITypedReferenceCreateExpression;
			// Any other ITypedReferenceCreateExpression implementation can match as well.
			return (typedReference != null) && this.Expression.Equals(typedReference.Expression);
		}
		public override int GetHashCode()
		{
			return this.Expression.GetHashCode();
		}
		private IExpression expression;
	}
}
