namespace Reflector.CodeModel.Memory
{
	/// <summary>
	/// Implementation of the IFieldReference interface.
	/// </summary>
	public class FieldReference : IFieldReference
	{
		/// <summary>
		/// Resolve a IFieldReference declaration to it's IFieldDeclaration
		/// </summary>
		/// <returns>Returns the IFieldDeclaration the IFieldReference resolves to</returns>
		public IFieldDeclaration Resolve ()
		{
			// The found declaration is cached weakly, so the cache does not keep it alive. Once it
			// is collected, the search below runs again.
			if ( m_declaration != null && m_declaration.IsAlive ) {
				return ( ( IFieldDeclaration ) m_declaration.Target );
			}
			// DeclaringType must be an ITypeReference that resolves to a declaration. Otherwise
			// the cast or the resolve yields null and this line or the next throws.
			ITypeDeclaration typeDeclaration = ( DeclaringType as ITypeReference ).Resolve ();
			IFieldDeclarationCollection fieldDeclarations = typeDeclaration.Fields;
			string name = Name;
			for ( int index = 0; index < fieldDeclarations.Count; index++ ) {
				// A field matches only on both name and field type, and the first match wins.
				// FieldType must be set.
				if ( name == fieldDeclarations[ index ].Name &&
					FieldType.Equals ( fieldDeclarations[ index ].FieldType ) ) {
					m_declaration = new System.WeakReference ( fieldDeclarations[ index ] );
					return ( ( IFieldDeclaration ) m_declaration.Target );
				}
			}
			// When no field matches, this returns null and caches nothing, so the next call
			// searches again.
			return ( null );
		}

		/// <summary>
		/// Gets and sets the type declaring this FieldReference.
		/// </summary>
		public IType DeclaringType {
			get {
				return ( m_declaringType );
			}
			set {
				m_declaringType = value;
			}
		}

		/// <summary>
		/// Gets and sets the name of this FieldReference.
		/// </summary>
		public string Name {
			get {
				return ( m_name );
			}
			set {
				m_name = value;
			}		
		}

		/// <summary>
		/// Gets and sets the field type of this FieldReference.
		/// </summary>
		public IType FieldType {
			get {
				return ( m_type );
			}
			set {
				m_type = value;
			}		
		}

		/// <summary>
		/// Ovverides base implementation
		/// </summary>
		/// <param name="obj"></param>
		/// <returns>True if obj is equal to this false otherwise</returns>
		public override bool Equals ( object obj )
		{	
			if ( this == obj ) {
				return ( true );
			}
			IFieldReference fieldReference = obj as IFieldReference;
			if ( fieldReference == null ) {
				return ( false );
			}
			return ( CodeModelComparison.AreEqual ( this, fieldReference ) );
		}

		/// <summary>
		/// Overrides base implementation
		/// </summary>
		/// <returns></returns>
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
			// Any non-IFieldReference argument, null included, throws NotSupportedException.
			IFieldReference fieldReference = obj as IFieldReference;
			if ( fieldReference != null ) {
				return ( CodeModelComparison.CompareFields ( this, fieldReference ) );
			}
			throw new System.NotSupportedException ();
		}

		private System.WeakReference m_declaration;
		private IType m_declaringType;
		private string m_name;
		private IType m_type;
	}
}
