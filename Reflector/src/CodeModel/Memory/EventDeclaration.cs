namespace Reflector.CodeModel.Memory
{
	/// <summary>
	/// Implementation of the IEventDeclaration interface.
	/// </summary>
	public class EventDeclaration : IEventDeclaration
	{
		/// <summary>
		/// A declaration is already its own resolved form, so this returns the same instance.
		/// </summary>
		public IEventDeclaration Resolve ()
		{
			return this;
		}

		/// <summary>
		/// Gets and sets the type declaring this EventDeclaration.
		/// </summary>
		public IType DeclaringType
		{
			get {
				return m_declaringType;
			}
			set {
				m_declaringType = value;
			}
		}

		/// <summary>
		/// Gets and sets the name of this EventDeclaration.
		/// </summary>
		public string Name {
			get {
				return m_name;
			}
			set {
				m_name = value;
			}
		}

		/// <summary>
		/// Gets and sets the type of this EventDeclaration.
		/// </summary>
		public ITypeReference EventType {
			get {
				return m_type;
			}
			set {
				m_type = value;
			}
		}

		/// <summary>
		/// Gets and sets whether this EventDeclaration is special name.
		/// </summary>
		public bool SpecialName {
			get {
				return ( m_attr & 0x200 ) != 0;
			}
			set {
				// Clears bit 0x200 before OR-ing in the new value, so setting false really turns
				// the flag off and the other bits in m_attr are kept. unchecked is needed because
				// ~0x200 is a negative int that does not fit a ushort.
				m_attr &= unchecked( ( ushort ) ~0x200 );
				m_attr |= value ? ( ushort ) 0x200 : ( ushort ) 0x000;
			}
		}

		/// <summary>
		/// Gets and sets whether this EventDeclaration is runtime special name.
		/// </summary>
		public bool RuntimeSpecialName {
			get {
				return ( m_attr & 0x400 ) != 0;
			}
			set {
				// Same clear-then-set pattern on bit 0x400. Both flags share m_attr but change
				// independently.
				m_attr &= unchecked( ( ushort ) ~0x400 );
				m_attr |= value ? ( ushort ) 0x400 : ( ushort ) 0x000;
			}
		}

		/// <summary>
		/// Gets and sets the event's add method.
		/// </summary>
		public IMethodReference AddMethod {
			get {
				return m_addMethod;
			}
			set {
				m_addMethod = value;
			}
		}

		/// <summary>
		/// Gets and sets the event's invoke method.
		/// </summary>
		public IMethodReference InvokeMethod {
			get {
				return m_invokeMethod;
			}
			set {
				m_invokeMethod = value;
			}
		}

		/// <summary>
		/// Gets and sets the event's remove method.
		/// </summary>
		public IMethodReference RemoveMethod {
			get {
				return m_removeMethod;
			}
			set {
				m_removeMethod = value;
			}
		}

		/// <summary>
		/// Gets the EventDeclaration's CustomAttributeCollection.
		/// </summary>
		public ICustomAttributeCollection Attributes {
			get {
				// Created on first access, so this property never returns null and events without
				// attributes allocate nothing.
				if ( m_attrs == null ) {
					m_attrs = new CustomAttributeCollection ();
				}
				return m_attrs;
			}
		}

		/// <summary>
		/// Gets and sets the EventDeclaration's documentation.
		/// </summary>
		public string Documentation {
			get {
				return m_documentation;
			}
			set {
				m_documentation = value;
			}
		}

		/// <summary>
		/// Overrides base implementation
		/// </summary>
		/// <param name="obj">the object to test for equality</param>
		/// <returns></returns>
		public override bool Equals ( object obj )
		{
			if ( this == obj ) {
				return ( true );
			}
			// Any IEventReference can compare equal, not only another EventDeclaration. The rules
			// live in CodeModelComparison.
			IEventReference eventReference = obj as IEventReference;
			if ( eventReference == null ) {
				return ( false );
			}
			return ( CodeModelComparison.AreEqual ( this, eventReference ) );
		}

		/// <summary>
		/// Overrides base implementation
		/// </summary>
		public override int GetHashCode ()
		{
			// Hashes only the name, so Name must be set or this throws.
			return ( Name.GetHashCode () );
		}

		/// <summary>
		/// Overrides base implementation
		/// </summary>
		/// <returns></returns>
		public override string ToString ()
		{
			return ( Name );
		}

		/// <summary>
		/// Compare this instance to another
		/// </summary>
		/// <param name="obj">object to compare this to</param>
		/// <returns></returns>
		public int CompareTo ( object obj )
		{
			if ( this == obj ) {
				return ( 0 );
			}
			IEventReference eventReference = obj as IEventReference;
			if ( eventReference != null ) {
				return ( CodeModelComparison.CompareEvents ( this, eventReference ) );
			}
			// Anything that is not an IEventReference, null included, throws instead of being
			// ordered.
			throw new System.NotSupportedException ();
		}

		private ICustomAttributeCollection m_attrs;
		private IType m_declaringType;
		private string m_name;
		private ITypeReference m_type;
		private ushort m_attr;
		private IMethodReference m_addMethod;
		private IMethodReference m_removeMethod;
		private IMethodReference m_invokeMethod;
		private string m_documentation;
	}
}
