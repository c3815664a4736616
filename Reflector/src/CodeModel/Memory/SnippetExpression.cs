/*
 * Holds a raw text snippet as an expression, compared by ordinal string equality of Value.
 */
namespace Reflector.CodeModel.Memory
{
	using System;

	public class SnippetExpression :
		Expression,
		ISnippetExpression
	{
		private string value;
		public string Value
		{
			get { return this.value; }
			set { this.value = value; }
		}

		public override bool Equals(object obj)
		{
			if (object.ReferenceEquals(this, obj)) return true;

			ISnippetExpression expression = obj as ISnippetExpression;
			return expression != null && this.Value.Equals(expression.Value);
		}

		/// <summary>
		/// Value must be non-null, because both Equals and this method call into it.
		/// </summary>
		public override int GetHashCode()
		{
			return this.Value.GetHashCode();
		}
	}
}
