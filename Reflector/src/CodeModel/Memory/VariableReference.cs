/*
 * Points to a variable declaration by name and identifier, and holds the declaration itself in
 * Variable.
 */
using System;

namespace Reflector.CodeModel.Memory
{
	public class VariableReference : IVariableReference
	{
		public string Name {
			get { return this.name; }
			set { this.name = value; }
		}

		public int Identifier {
			get { return this.identifier; }
			set { this.identifier = value; }
		}

		public IVariableDeclaration Variable {
			get { return this.variable; }
			set { this.variable = value; }
		}

		public override bool Equals(object obj) {
			if (object.ReferenceEquals(this, obj))
				return true;
			IVariableReference that = obj as IVariableReference;
			if (that != null)  {
				// Two references that point to equal declarations are equal at once, without
				// comparing identifier or name; Variable must be set on this side.
				if (this.Variable.Equals(that.Variable))
					return true;
				if (!this.Identifier.Equals(that.Identifier))
					return false;
				if (!this.Name.Equals(that.Name))
					return false;
				if (!this.Variable.Equals(that.Variable))
					return false;
				return true;
			}
			return false;
		}

		public override int GetHashCode() {
			// A null name hashes to 0.
			if (this.Name == null)
				return 0;
			return this.Name.GetHashCode();
		}

		private string name;
		private int identifier;
		private IVariableDeclaration variable;
	}
}
