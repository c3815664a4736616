/*
 * Wraps a variable declaration as an expression. Equals accepts either a variable reference
 * expression or another declaration expression, and compares the declarations reached through
 * their Variable properties, so a declaration and a use of the same variable can be equal.
 */
using System;

namespace Reflector.CodeModel.Memory
{
	public class VariableDeclarationExpression : Expression, IVariableDeclarationExpression
	{
		public IVariableDeclaration Variable {
			get { return this.variable; }
			set {
				if (this.variable != value)
					this.variable = value;
			}
		}

		public override bool Equals(object obj) {
			IVariableReferenceExpression that1 = obj as IVariableReferenceExpression;
			if (that1 != null)
				return this.Variable.Variable.Equals(that1.Variable.Variable);
			IVariableDeclarationExpression that2  = obj as IVariableDeclarationExpression;
			return (that2 != null) && this.Variable.Variable.Equals(that2.Variable.Variable);
		}

		public override int GetHashCode() {
			// A null variable hashes to 0.
			if (this.Variable == null)
				return 0;
			return this.Variable.GetHashCode();
		}

		public override string ToString() {
			return this.Variable.ToString();
		}

		private IVariableDeclaration variable;
	}
}
