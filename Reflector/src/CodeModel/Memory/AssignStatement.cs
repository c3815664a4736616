/*
 * An in-memory assignment statement that holds a target expression and a value expression. Both
 * are null until set, and ToString renders them as one line.
 */
namespace Reflector.CodeModel.Memory
{
	using System;

	public class AssignStatement : Statement, IAssignStatement
	{
		private IExpression target;
		private IExpression expression;

		public AssignStatement()
		{
			this.target = null;
			this.expression = null;
		}

		public IExpression Target
		{
			get { return target; }
			set
			{
				if (this.target != value)
				{
					this.target = value;
				}
			}
		}

		public IExpression Expression
		{
			get { return expression; }
			set
			{
				if (this.expression != value)
				{
					this.expression = value;
				}
			}
		}

		/// <summary>
		/// Formats as "target = expression" plus a line break, using the invariant culture. Both
		/// sides are dereferenced, so calling this before Target and Expression are set throws a
		/// NullReferenceException.
		/// </summary>
		public override string ToString()
		{
			using (System.IO.StringWriter writer = new System.IO.StringWriter(System.Globalization.CultureInfo.InvariantCulture))
			{
				writer.Write(this.Target.ToString());
				writer.Write(" = ");
				writer.Write(this.Expression.ToString());
				writer.WriteLine();
				return writer.ToString();
			}
		}
	}
}
