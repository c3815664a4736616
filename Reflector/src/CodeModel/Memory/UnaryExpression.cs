/*
 * Models an operator applied to one operand expression. Two unary expressions are equal only when
 * both operator and operand match. The hash uses only the operator, so every expression with the
 * same operator shares a hash.
 */
using System;

namespace Reflector.CodeModel.Memory
{
	public class UnaryExpression : Expression, IUnaryExpression
	{
		public IExpression Expression {
			get { return this.expression; }
			set { this.expression = value; }
		}

		public UnaryOperator Operator {
			get { return this.@operator; }
			set { this.@operator = value; }
		}

		public override bool Equals(object obj) {
			if (object.ReferenceEquals(this, obj))
				return true;
			IUnaryExpression that  = obj as IUnaryExpression;
			if (that != null) {
				if (!this.Operator.Equals(that.Operator))
					return false;
				if (!this.Expression.Equals(that.Expression))
					return false;
				return true;
			}
			return false;
		}

		public override int GetHashCode() {
			return this.Operator.GetHashCode();
		}

		public override string ToString() {
			// An operator that prints as N with operand x gives "N(x)".
			return this.Operator.ToString() + "(" + this.Expression.ToString() + ")";
		}

		private IExpression expression;
		private UnaryOperator @operator;
	}
}
