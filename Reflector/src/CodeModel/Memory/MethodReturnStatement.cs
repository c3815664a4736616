/*
 * Models a return statement whose expression is optional. Equals and GetHashCode treat a missing
 * expression as a value of its own, and ToString writes a decoded keyword, the expression when
 * present, a decoded terminator and a line break.
 */
using System;
using Reflector.Text;
using System.Runtime.CompilerServices;

namespace Reflector.CodeModel.Memory
{
	public class MethodReturnStatement : Statement, IMethodReturnStatement, IStatement
	{
		private IExpression expression;

		public IExpression Expression
		{
			get
			{
				return this.expression;
			}
			set
			{
				this.expression = value;
			}
		}

		public override bool Equals(object obj)
		{
			if (object.ReferenceEquals(this, obj))
				return true;
			IMethodReturnStatement that = obj as IMethodReturnStatement;
			if (that != null)
			{
				// Two statements without an expression are equal, while one with and one without
				// an expression are not.
				if (this.Expression != null)
				{
					if (!this.Expression.Equals(that.Expression))
						return false;
				}
				else if (that.Expression != null)
					return false;
				return true;
			}
			return false;
		}
		public override int GetHashCode()
		{
			// A missing expression hashes to 0, consistent with every such statement being equal.
			return (this.Expression != null) ? this.Expression.GetHashCode() : 0;
		}
		public override string ToString()
		{
			using (System.IO.StringWriter writer = new System.IO.StringWriter())
			{
				writer.Write(EncodedStrings.Decode("ᓛᓎᓝᓞᓛᓗ"));
				if (this.Expression != null)
				{
					// The decoded separator is written only when an expression follows the
					// keyword.
					writer.Write(EncodedStrings.Decode("ᒉ"));
					writer.Write(this.Expression.ToString());
				}
				writer.Write(EncodedStrings.Decode("ᒤ"));
                writer.WriteLine();
                return writer.ToString();
			}
		}
	}
}
