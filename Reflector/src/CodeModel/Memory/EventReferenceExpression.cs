namespace Reflector.CodeModel.Memory
{
	/// <summary>
	/// Implementation of the IEventReferenceExpression interface.
	/// </summary>
	public class EventReferenceExpression : Expression, IEventReferenceExpression
	{
		/// <summary>
		/// Gets and sets the IExpression target.
		/// </summary>
		public IExpression Target
		{
			get {
				return ( m_target );
			}
			set {
				// != on interface types compares references only, so an equal but distinct object
				// still replaces the stored one.
				if ( m_target != value ) {
					m_target = value;
				}
			}
		}

		/// <summary>
		/// Gets and sets the event to be referenced
		/// </summary>
		public IEventReference Event
		{
			get {
				return ( m_event );
			}
			set {
				if ( m_event != value ) {
					m_event = value;
				}
			}
		}

		/// <summary>
		/// Overrides base implementation
		/// </summary>
		/// <param name="obj">object to compare to</param>
		/// <returns></returns>
		public override bool Equals ( object obj )
		{
			if ( this == obj )
				return true;
			IEventReferenceExpression other = obj as IEventReferenceExpression;
			if ( other != null ) {
				// Event and Target are dereferenced without checks, so both must be set on this
				// instance before comparing.
				if ( !Event.Equals ( other.Event ) )
					return false;
				if ( !Target.Equals ( other.Target ) )
					return false;
				return true;
			}
			return false;
		}

		/// <summary>
		///  Overrides base implementation
		/// </summary>
		public override int GetHashCode ()
		{
			// Adds the hashes of the same two parts Equals compares. Both must be set here too.
			return ( Event.GetHashCode () + Target.GetHashCode () );
		}

		private IExpression m_target;
		private IEventReference m_event;
	}
}
