/*
 * Models a throw statement whose Expression may be null, with null-aware equality, hashing and
 * text output.
 */
namespace Reflector.CodeModel.Memory
{
	using System;
	using System.IO;

	public class ThrowExceptionStatement :
		Statement,
		IThrowExceptionStatement
	{
		private IExpression expression;
		public IExpression Expression
		{
			get { return this.expression; }
			set { this.expression = value; }
		}

		/// <summary>
		/// Two null expressions match each other; a null on one side only does not. When this
		/// instance has a non-null expression, the other expression's Equals decides.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (object.ReferenceEquals(this, obj)) return true;

            IThrowExceptionStatement statement = obj as IThrowExceptionStatement;
            if (statement != null)
			{
				if (this.Expression != null)
				{
					if (!this.Expression.Equals(statement.Expression)) return false;
				}
				else if (statement.Expression != null) return false;
				return true;
			}
			return false;
		}

		/// <summary>
		/// A null expression hashes to 0, so it agrees with the null-equals-null rule in Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return (this.Expression != null) ? this.Expression.GetHashCode() : 0;
		}

		/// <summary>
		/// With no expression, this writes "throw ;" and a line break; otherwise it writes "throw "
		/// followed by the expression's text.
		/// </summary>
		public override string ToString()
		{
			using (StringWriter writer = new StringWriter())
			{
				writer.Write("throw ");
				if (this.Expression != null) writer.Write(this.Expression.ToString());
				writer.Write(";");
				writer.WriteLine();

				return writer.ToString();
			}
		}
	}
}
