/*
 * Models a using statement as a variable, the expression assigned to it, and a body block.
 * Equality compares expression, variable and body in that order, and the hash adds up all three
 * hashes, so all three must be set before Equals or GetHashCode is called. ToString writes the
 * header and the body on separate lines.
 */
using System;

using Reflector.CodeModel;

namespace Reflector.CodeModel.Memory
{
	using System.IO;

	public class UsingStatement : Statement, IUsingStatement
	{
		public IExpression Variable {
			get { return this.variable; }
			set {
				if (this.variable != value)
					this.variable = value;
			}
		}

		public IExpression Expression {
			get { return this.expression; }
			set {
				if (this.expression != value)
					this.expression = value;
			}
		}

		public IBlockStatement Body {
			get { return this.body; }
			set {
				if (this.body != value)
					this.body = value;
			}
		}

		public override bool Equals(object obj) {
			if (object.ReferenceEquals(this, obj))
				return true;
			IUsingStatement that  = obj as IUsingStatement;
			if (that != null) {
				if (!this.Expression.Equals(that.Expression))
					return false;
				if (!this.Variable.Equals(that.Variable))
					return false;
				if (!this.Body.Equals(that.Body))
					return false;
				return true;
			}
			return false;
		}

		public override int GetHashCode() {
			return Variable.GetHashCode() + Expression.GetHashCode() + Body.GetHashCode();
		}

		public override string ToString() {
			// Variable v and expression e give "using (v = e)", a line break, the body text, and
			// then a closing line break.
			using (StringWriter writer = new StringWriter(System.Globalization.CultureInfo.InvariantCulture)) {
				writer.Write("using (");
				writer.Write(this.Variable.ToString());
				writer.Write(" = ");
				writer.Write(this.Expression.ToString());
				writer.Write(")");
				writer.WriteLine();
				writer.Write(this.Body.ToString());
				writer.WriteLine();
				return writer.ToString();
			}
		}

		private IExpression variable;
		private IExpression expression;
		private IBlockStatement body;
	}
}
