/*
 * Represents the 'this' reference, and any IThisReferenceExpression counts as equal to any other.
 */
namespace Reflector.CodeModel.Memory
{
	using System;

	public class ThisReferenceExpression :
		Expression,
		IThisReferenceExpression
	{
		public override bool Equals(object obj)
		{
			if (object.ReferenceEquals(this, obj)) return true;
			if (obj is IThisReferenceExpression) return true;
			return false;
		}

		/// <summary>
		/// Returns a constant hash, matching Equals, which treats all such expressions as one.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override string ToString()
		{
			return "this";
		}
	}
}
