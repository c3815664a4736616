/*
 * Expression node wrapping one inner expression, printed with a leading ampersand. Equality
 * accepts any IAddressOfExpression and compares only inner expressions, matching the hash code;
 * both need a non-null inner expression.
 */
namespace Reflector.CodeModel.Memory
{
	public class AddressOfExpression : Expression, IAddressOfExpression, IExpression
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
			IAddressOfExpression expression = obj as IAddressOfExpression;
			return ((expression != null) && this.Expression.Equals(expression.Expression));
		}

		public override int GetHashCode()
		{
			return this.Expression.GetHashCode();
		}

		public override string ToString()
		{
			return "&" + this.Expression.ToString() + "";
		}
	}
}
