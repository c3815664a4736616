/*
 * Expression node wrapping one inner expression, printed in the same square-bracket form as the
 * dereference node. Equality accepts any IAddressReferenceExpression and compares only inner
 * expressions; a non-null inner expression is needed.
 */
namespace Reflector.CodeModel.Memory
{
	public class AddressReferenceExpression : Expression, IAddressReferenceExpression, IExpression
	{
		private IExpression expression;

		public IExpression Expression
		{
			get { return this.expression; }
			set
			{
				if (this.expression != value)
				{
					this.expression = value;
				}
			}
		}

		public override bool Equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			IAddressReferenceExpression expression = obj as IAddressReferenceExpression;
			return ((expression != null) && this.Expression.Equals(expression.Expression));
		}

		public override int GetHashCode()
		{
			return this.Expression.GetHashCode();
		}

		public override string ToString()
		{
			return "[" + this.Expression.ToString() + "]";
		}
	}
}
