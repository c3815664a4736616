namespace Reflector.CodeModel.Memory
{
	/// <summary>
	/// Implementation of the IFieldReferenceExpression interface.
	/// </summary>
	public class FieldReferenceExpression : Expression, IFieldReferenceExpression
	{
		/// <summary>
		/// Gets and sets the IFieldReference.
		/// </summary>
		public IFieldReference Field
		{
			get {
				return ( m_field );
			}
			set {
				if ( m_field != value ) {
					m_field = value;
				}
			}
		}

		/// <summary>
		/// Gets and sets the IExpression target.
		/// </summary>
		public IExpression Target
		{
			get {
				return ( m_target );
			}
			set {
				if ( m_target != value ) {
					m_target = value;
				}
			}
		}

		/// <summary>
		/// Overrides base implementation
		/// </summary>
		/// <param name="obj">object to compare this to</param>
		/// <returns>True if equal false othewise</returns>
		public override bool Equals ( object obj )
		{
			if ( this == obj )
				return ( true );
			IFieldReferenceExpression other = obj as IFieldReferenceExpression;
			// Field and Target must be set on this instance. && stops at the first mismatch.
			return ( other != null && Field.Equals ( other.Field ) && Target.Equals ( other.Target ) );
		}

		/// <summary>
		/// Overrides base implementation
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode ()
		{
			// Uses only Field and gives 0 when it is null, so this never throws where Equals
			// would. Expressions that differ only in Target share a hash.
			if ( Field == null ) {
				return ( 0 );
			}
			return ( Field.GetHashCode () );
		}

		/// <summary>
		/// Overrides base implementation
		/// </summary>
		/// <returns></returns>
		public override string ToString ()
		{
			// Renders as target, a dot, and the field name, e.g. "this.count". Both Target and
			// Field must be set.
			return ( Target.ToString () + "." + Field.Name );
		}

		private IFieldReference m_field;
		private IExpression m_target;
	}
}
