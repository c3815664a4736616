/*
 * Expression node that refers to one method parameter and prints as that parameter's name.
 * Equality accepts any IArgumentReferenceExpression and compares only the parameters, matching the
 * hash code; Parameter must be set first.
 */
namespace Reflector.CodeModel.Memory
{
	public class ArgumentReferenceExpression : Expression, IArgumentReferenceExpression, IExpression
	{
		private IParameterReference parameter;

		public IParameterReference Parameter
		{
			get { return this.parameter; }
			set { this.parameter = value; }
		}

		public override bool Equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			IArgumentReferenceExpression expression = obj as IArgumentReferenceExpression;
			return ((expression != null) && this.Parameter.Equals(expression.Parameter));
		}

		public override int GetHashCode()
		{
			return this.Parameter.GetHashCode();
		}

		public override string ToString()
		{
			return this.Parameter.Name;
		}
	}
}
