/*
 * Wraps a variable reference as an expression. It equals another reference expression whose
 * reference is equal, or a declaration expression whose declaration equals the one this reference
 * points to. ToString prints only the variable name.
 */
using System;

namespace Reflector.CodeModel.Memory
{
	public class VariableReferenceExpression : Expression, IVariableReferenceExpression
	{
		public IVariableReference Variable {
			get { return this.variable; }
			set {
				if (this.variable != value)
					this.variable = value;
			}
		}

		public override bool Equals(object obj) {
			IVariableReferenceExpression that1 = obj as IVariableReferenceExpression;
			if (that1 != null)
				return this.Variable.Equals(that1.Variable);
			IVariableDeclarationExpression that2  = obj as IVariableDeclarationExpression;
			// The declaration this reference points to is compared with the other expression's
			// declaration, the same rule VariableDeclarationExpression uses when it meets a
			// reference expression.
			return (that2 != null) && this.Variable.Variable.Equals(that2.Variable);
		}

		public override int GetHashCode() {
			// A null reference hashes to 0.
			if (this.Variable == null)
				return 0;
			return this.Variable.GetHashCode();
		}

		public override string ToString() {
			return this.Variable.Name;
		}

		private IVariableReference variable;
	}
}
