using System.IO;

namespace Reflector.CodeModel.Memory
{
	/// <summary>
	/// Implementation of the IExpressionStatement interface.
	/// </summary>
	public class ExpressionStatement : Statement, IExpressionStatement
	{
		/// <summary>
		/// Gets and sets the statements expression.
		/// </summary>
		public IExpression Expression
		{
			get {
				return ( m_expression );
			}
			set {
				m_expression = value;
			}		
		}

		/// <summary>
		/// Overrides base implementation
		/// </summary>
		/// <param name="obj">object to compare to</param>
		public override bool Equals ( object obj )
		{
			if ( this == obj ) {
				return ( true );
			}
			IExpressionStatement target = obj as IExpressionStatement;
			if ( target != null ) {
				// Only the expression is compared, and it must be set on this instance.
				if ( !this.Expression.Equals ( target.Expression ) ) {
					return ( false );
				}
				return ( true );
			}
			return ( false );
		}

		/// <summary>
		/// Overrides base implementation
		/// </summary>
		public override int GetHashCode ()
		{
			// Hashes the single part Equals compares.
			return this.Expression.GetHashCode ();
		}

		/// <summary>
		/// Overrides base implementation
		/// </summary>
		/// <returns></returns>
		public override string ToString ()
		{
			// Renders the expression, a semicolon and a line break, e.g. "x = 1;" followed by a
			// newline.
			using ( StringWriter writer = new StringWriter () ) {
				writer.Write ( Expression.ToString () );
				writer.Write ( ";" );
				writer.WriteLine ();
				return ( writer.ToString () );
			}
		}

		private IExpression m_expression;
	}
}
