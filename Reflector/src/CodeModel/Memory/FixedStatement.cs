using System;
using System.IO;
using System.Globalization;

namespace Reflector.CodeModel.Memory
{
	/// <summary>
	/// Implementation of the IFixedStatement interface.
	/// </summary>
	public class FixedStatement : Statement, IFixedStatement
	{
		/// <summary>
		/// Gets and sets the statement's variable
		/// </summary>
		public IVariableDeclaration Variable {
			get {
				return ( m_variable );
			}
			set {
				if ( m_variable != value ) {
					m_variable = value;
				}
			}
		}

		/// <summary>
		/// Gets and sets the statement's expression
		/// </summary>
		public IExpression Expression {
			get {
				return ( m_expression );
			}
			set {
				if ( m_expression != value ) {
					m_expression = value;
				}
			}
		}

		/// <summary>
		/// Gets and sets the statement's body
		/// </summary>
		public IBlockStatement Body {
			get {
				return ( m_body );
			}
			set {
				if ( m_body != value ) {
					m_body = value;
				}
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
			IFixedStatement target = obj as IFixedStatement;
			if ( target != null ) {
				// Variable, Expression and Body must all be set on this instance. They are
				// compared in this order, and the first mismatch returns false.
				if ( !Variable.Equals ( target.Variable ) ) {
					return ( false );
				}
				if ( !Expression.Equals ( target.Expression ) ) {
					return ( false );
				}
				if ( !Body.Equals ( target.Body ) ) {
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
			// Sums the hashes of the same three parts Equals compares, so all three must be set.
			return Variable.GetHashCode () + Expression.GetHashCode () + Body.GetHashCode ();
		}

		/// <summary>
		/// Overrides base implementation
		/// </summary>
		/// <returns></returns>
		public override string ToString ()
		{
			// Renders as "fixed (" variable " = " expression ")", a newline, the body and a
			// trailing newline, e.g. "fixed (int* p = &a[0])" above the body.
			using ( StringWriter writer = new StringWriter ( CultureInfo.InvariantCulture ) ) {
				writer.Write ( "fixed (" );
				writer.Write ( this.Variable.ToString () );
				writer.Write ( " = " );
				writer.Write ( this.Expression.ToString () );
				writer.Write ( ")" );
				writer.WriteLine ();
				writer.Write ( this.Body.ToString () );
				writer.WriteLine ();
				return writer.ToString ();
			}
		}

		private IVariableDeclaration m_variable;
		private IExpression m_expression;
		private IBlockStatement m_body;
	}
}
