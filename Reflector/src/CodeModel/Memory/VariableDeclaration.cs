/*
 * Declares a local variable by name, numeric identifier, type and pinned flag. The same object
 * also acts as a reference to itself: Resolve and Variable both return this instance, and setting
 * Variable throws. Equality needs all four fields to match, while the hash uses only the name.
 */
using System;

namespace Reflector.CodeModel.Memory
{
	public class VariableDeclaration : IVariableDeclaration, IVariableReference
	{
		public IVariableDeclaration Resolve() {
			return this;
		}

		public bool Pinned {
			get { return this.pinned; }
			set { this.pinned = value; }
		}

		public string Name {
			get { return this.name; }
			set { this.name = value; }
		}

		public int Identifier {
			get { return this.identifier; }
			set { this.identifier = value; }
		}

		public IType VariableType {
			get { return this.type; }
			set { this.type = value; }
		}

		public IVariableDeclaration Variable {
			get { return this; }
			set { throw new NotSupportedException(); }
		}

		public override bool Equals(object obj) {
			if (object.ReferenceEquals(this, obj))
				return true;
			IVariableDeclaration that = obj as IVariableDeclaration;
			if (that != null) {
				if (object.ReferenceEquals(this, that))
					return true;
				// Identifier, name, type and pinned flag are compared in that order, and the first
				// difference returns false; Name and VariableType must be non-null.
				if (!this.Identifier.Equals(that.Identifier))
					return false;
				if (!this.Name.Equals(that.Name))
					return false;
				if (!this.VariableType.Equals(that.VariableType))
					return false;
				if (!this.Pinned.Equals(that.Pinned))
					return false;
				return true;
			}
			return false;
		}

		public override int GetHashCode() {
			return this.Name.GetHashCode();
		}

		public override string ToString() {
			// A type printing as T and the name i give "T i".
			return this.VariableType.ToString() + " " + this.Name;
		}

		private string name;
		private int identifier;
		private IType type;
		private bool pinned;
	}
}
