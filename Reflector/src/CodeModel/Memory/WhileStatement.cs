/*
 * Models a while loop as a condition expression and a body block. Equality needs both the
 * condition and the body to be equal, and the hash adds their two hashes, so both must be set.
 */
using System;

namespace Reflector.CodeModel.Memory
{
	using System.IO;

	public class WhileStatement : Statement, IWhileStatement
	{
		public IExpression Condition {
			get { return condition; }
			set { this.condition = value; }
		}

		public IBlockStatement Body {
			get { return body; }
			set { this.body = value; }
		}

		public override bool Equals(object obj) {
			if (object.ReferenceEquals(this, obj))
				return true;
			IWhileStatement that  = obj as IWhileStatement;
			if (that != null) {
				if (!this.Condition.Equals(that.Condition))
					return false;
				if (!this.Body.Equals(that.Body))
					return false;
				return true;
			}
			return false;
		}

		public override int GetHashCode() {
			return Condition.GetHashCode() + Body.GetHashCode();
		}

		public override string ToString() {
			// Condition c gives "while (c)", a line break, then the body text, with no closing
			// line break.
			using (StringWriter writer = new StringWriter()) {
				writer.Write("while (");
				writer.Write(this.Condition.ToString());
				writer.Write(")");
				writer.WriteLine();
				writer.Write(this.Body.ToString());
				return writer.ToString();
			}
		}

		private IExpression condition;
		private IBlockStatement body;
	}
}
