/*
 * Expression node wrapping one inner expression, printed inside square brackets. Equality accepts
 * any IAddressDereferenceExpression and compares only the inner expressions, matching the hash
 * code; both need a non-null inner expression.
 */
namespace Reflector.CodeModel.Memory
{
	public class AddressDereferenceExpression : Expression, IAddressDereferenceExpression, IExpression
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
			IAddressDereferenceExpression expression = obj as IAddressDereferenceExpression;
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
