namespace Reflector.CodeModel.Memory
{
	/// <summary>
	/// Implementation of the IFieldDeclaration interface.
	/// </summary>
	public class FieldDeclaration : IFieldDeclaration
	{
		/// <summary>
		/// A declaration is already its own resolved form, so this returns the same instance.
		/// </summary>
		public IFieldDeclaration Resolve ()
		{
			return this;
		}

		public IType DeclaringType
		{
			get
			{
				return m_declaringType;
			}
			set
			{
				m_declaringType = value;
			}		
		}

		/// <summary>
		/// Gets and sets the name of this FieldDeclaration.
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
		/// Gets and sets the type of this FieldDeclaration.
		/// </summary>
		public IType FieldType {
			get {
				return m_type;
			}
			set {
				m_type = value;
			}		
		}

		/// <summary>
		/// Gets and sets the field visibility for this FieldDeclaration.
		/// </summary>
		public FieldVisibility Visibility {
			get {
				// Visibility occupies the low three bits (mask 0x0007), holding values 0 to 7. The
				// flags below sit above it in the same m_attr.
				return ( FieldVisibility ) ( m_attr & 0x0007 );
			}
			set {
				// The value must be within 0 to 7. A larger one would spill into the flag bits;
				// for example, 0x10 would also set Static.
				m_attr &= unchecked( ( ushort ) ~0x0007 );
				m_attr |= ( ushort ) value;
			}		
		}

		/// <summary>
		/// Gets and sets whether this FieldDeclaration is static.
		/// </summary>
		public bool Static {
			get {
				return ( m_attr & 0x0010 ) != 0;
			}
			set {
				// Each flag setter clears its bit before OR-ing, so false turns it off and other
				// bits stay. unchecked is needed because the complement of an int literal is
				// negative.
				m_attr &= unchecked( ( ushort ) ~0x0010 );
				m_attr |= value ? ( ushort ) 0x0010 : ( ushort ) 0x0000;
			}		
		}

		/// <summary>
		/// Gets and sets whether this FieldDeclaration is read only.
		/// </summary>
		public bool ReadOnly {
			get {
				return ( m_attr & 0x0020 ) != 0;
			}
			set {
				m_attr &= unchecked( ( ushort ) ~0x0020 );
				m_attr |= value ? ( ushort ) 0x0020 : ( ushort ) 0x0000;
			}		
		}

		/// <summary>
		/// Gets and sets whether this FieldDeclaration is literal.
		/// </summary>
		public bool Literal {
			get {
				return ( m_attr & 0x0040 ) != 0;
			}
			set {
				m_attr &= unchecked( ( ushort ) ~0x0040 );
				m_attr |= value ? ( ushort ) 0x0040 : ( ushort ) 0x0000;
			}		
		}
		
		/// <summary>
		/// Gets and sets whether this FieldDeclaration is special name.
		/// </summary>
		public bool SpecialName {
			get {
				return ( m_attr & 0x200 ) != 0;
			}
			set {
				m_attr &= unchecked( ( ushort ) ~0x200 );
				m_attr |= value ? ( ushort ) 0x200 : ( ushort ) 0x000;
			}		
		}

		/// <summary>
		/// Gets and sets whether this FieldDeclaration is runtime special name.
		/// </summary>
		public bool RuntimeSpecialName {
			get {
				return ( m_attr & 0x400 ) != 0;
			}
			set {
				m_attr &= unchecked( ( ushort ) ~0x400 );
				m_attr |= value ? ( ushort ) 0x400 : ( ushort ) 0x000;
			}		
		}

		/// <summary>
		/// Gets and set a field's initialize
		/// </summary>
		public IExpression Initializer {
			get {
				return m_initializer;
			}
			set {
				m_initializer = value;
			}
		}

		/// <summary>
		/// Gets the FieldDeclaration's CustomAttributeCollection.
		/// </summary>
		public ICustomAttributeCollection Attributes {
			get {
				// Created on first access, so this property never returns null and fields without
				// attributes allocate nothing.
				if ( m_attrs == null ) {
					m_attrs = new CustomAttributeCollection ();
				}
				return m_attrs;
			}
		}

		/// <summary>
		/// Gets and sets the FieldDeclaration's documentaion.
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
		/// Ovverides base implementation
		/// </summary>
		/// <param name="obj">the ReferenceObject to test for equality</param>
		/// <returns></returns>
		public override bool Equals ( object obj )
		{	
			if ( this == obj ) {
				return ( true );
			}
			// Any IFieldReference, such as a FieldReference, can compare equal to this declaration
			// through CodeModelComparison.
			IFieldReference fieldReference = obj as IFieldReference;
			if ( fieldReference == null ) {
				return ( false );
			}
			return ( CodeModelComparison.AreEqual ( this, fieldReference ) );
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
			// Unlike Equals, this has no same-instance shortcut. A non-IFieldReference argument,
			// null included, throws NotSupportedException.
			IFieldReference fieldReference = obj as IFieldReference;
			if ( fieldReference != null ) {
				return ( CodeModelComparison.CompareFields ( this, fieldReference ) );
			}
			throw new System.NotSupportedException ();
		}

		private ICustomAttributeCollection m_attrs;
		private IType m_declaringType;
		private string m_name;
		private IType m_type;
		private IExpression m_initializer;
		private ushort m_attr;
		private string m_documentation;
	}
}
