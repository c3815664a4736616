/*
 * Models a sizeof expression over a type; it equals any ISizeOfExpression with an equal Type and
 * prints as "sizeof(T)".
 */
namespace Reflector.CodeModel.Memory
{
	using System;

	public class SizeOfExpression :
		Expression,
		ISizeOfExpression
	{
		private IType type;
		public IType Type
		{
			get { return this.type; }
			set { this.type = value; }
		}

		/// <summary>
		/// Type must be non-null on this instance. A null argument, or an object of another kind,
		/// yields false.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (object.ReferenceEquals(this, obj)) return true;

            ISizeOfExpression expression = obj as ISizeOfExpression;
            return expression != null && this.type.Equals(expression.Type);
		}

		public override int GetHashCode()
		{
			return this.Type.GetHashCode();
		}

		public override string ToString()
		{
			return "sizeof(" + this.Type.ToString() + ")";
		}
	}
}
