/*
 * Stores field declarations in order in an array exactly Count long. Each Add, AddRange, Insert,
 * RemoveAt and Clear allocates a replacement array and assigns it to m_array, and so does Remove
 * when it finds a match. The indexer setter is the only write that modifies the existing array in
 * place. Searches rely on Array.IndexOf and therefore on Equals.
 */
using System;
using System.Collections;

namespace Reflector.CodeModel.Memory
{
	/// <summary>
	/// Implementation of the IFieldDeclarationCollection interface
	/// </summary>
	public class FieldDeclarationCollection : IFieldDeclarationCollection
	{
		/// <summary>
		/// Enumerates the array held at the time of this call. Because later changes replace
		/// m_array, an existing enumerator does not see them, except for writes made through the
		/// indexer.
		/// </summary>
		public IEnumerator GetEnumerator ()
		{
			return ( m_array.GetEnumerator () );
		}

		public int Count
		{
			get { 
				return ( m_array.Length );
			}
		}

		public void CopyTo ( Array array, int index )
		{
 			Array.Copy ( m_array, 0, array, index, m_array.Length );
		}

		public void CopyTo ( IFieldDeclaration[] array, int index )
		{
 			Array.Copy ( m_array, 0, array, index, m_array.Length );
		}

		public bool IsSynchronized
		{
			get { 
				return ( false );
			}
		}

		public object SyncRoot
		{
			get { 
				return ( this ); 
			}
		}
		public void Clear ()
		{
			m_array = new IFieldDeclaration[ 0 ];
		}

		public void Add ( IFieldDeclaration value )
		{
			int length = m_array.Length;
			IFieldDeclaration[] temp = new IFieldDeclaration[ length + 1 ];
			Array.Copy ( m_array, 0, temp, 0, length );
			temp[ length ] = value;
			m_array = temp;
		}

		/// <summary>
		/// value.CopyTo fills the slots after the existing items. An empty value still produces a
		/// new array of the same length.
		/// </summary>
		public void AddRange ( ICollection value )
		{
			int length = m_array.Length;
			IFieldDeclaration[] temp = new IFieldDeclaration[ length + value.Count ];
			Array.Copy ( m_array, 0, temp, 0, length );
			value.CopyTo ( temp, length );
			m_array = temp;
		}

		public void Remove ( IFieldDeclaration value )
		{
			int index = Array.IndexOf ( m_array, value, 0, m_array.Length );
			if ( index >= 0 ) {
				RemoveAt ( index );
			}
		}

		/// <summary>
		/// Valid indexes are 0..Count-1. With 5 items and index 4, the second copy moves 5 - 4 - 1
		/// = 0 elements, so only slots 0..3 are kept.
		/// </summary>
		public void RemoveAt ( int index )
		{
			IFieldDeclaration[] temp = new IFieldDeclaration[ m_array.Length - 1 ];
			Array.Copy ( m_array, 0, temp, 0, index );
			Array.Copy ( m_array, index + 1, temp, index, m_array.Length - index - 1 );
			m_array = temp;
		}

		public void Insert ( int index, IFieldDeclaration value )
		{
			IFieldDeclaration[] temp = new IFieldDeclaration[ m_array.Length + 1 ];
			if ( index > 0 ) {
				Array.Copy ( m_array, 0, temp, 0, index  );
			}
			temp[ index ] = value;
			if ( m_array.Length - index > 0 ) {
				Array.Copy ( m_array, index, temp, index + 1, m_array.Length - index  );
			}
			m_array = temp;
		}

		/// <summary>
		/// Returns true as soon as any element equals value under Equals, not only when the same
		/// instance is present.
		/// </summary>
		public bool Contains ( IFieldDeclaration value )
		{
			return ( Array.IndexOf ( m_array, value, 0, m_array.Length ) != -1 );
		}

		public int IndexOf ( IFieldDeclaration value )
		{
			return ( Array.IndexOf ( m_array, value, 0, m_array.Length ) );
		}

		public IFieldDeclaration this[ int index ]
		{
			get {
				return m_array[ index ];
			}
			set {
				m_array[ index ] = value;
			}
		}

		private IFieldDeclaration[] m_array = new IFieldDeclaration[ 0 ];
	}
}
