/*
 * Holds an ordered list of expressions in an array sized exactly to Count. Every insert or removal
 * copies into a freshly allocated array and then replaces m_array. Contains, IndexOf and Remove
 * compare elements with Equals, so a distinct expression that compares equal counts as a match.
 */
using System;
using System.Collections;

namespace Reflector.CodeModel.Memory
{
	public class ExpressionCollection : IExpressionCollection
	{
		#region ICollection implementation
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

		public void CopyTo ( IExpression[] array, int index )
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

		/// <summary>
		/// Swaps in a new empty array instead of clearing the old one, so an enumerator taken
		/// earlier still walks the previous contents.
		/// </summary>
		public void Clear ()
		{
			m_array = new IExpression[ 0 ];
		}

		public void Add ( IExpression value )
		{
			int length = m_array.Length;
			IExpression[] temp = new IExpression[ length + 1 ];
			Array.Copy ( m_array, 0, temp, 0, length );
			temp[ length ] = value;
			m_array = temp;
		}

		/// <summary>
		/// Sizes the new array as Count plus value.Count, keeps the current items first, and lets
		/// value write its own elements from slot Count on. With 2 items and a 3-element value, the
		/// result has 5 slots, filled 0..1 and then 2..4.
		/// </summary>
		public void AddRange ( ICollection value )
		{
			int length = m_array.Length;
			IExpression[] temp = new IExpression[ length + value.Count ];
			Array.Copy ( m_array, 0, temp, 0, length );
			value.CopyTo ( temp, length );
			m_array = temp;
		}

		public void Remove ( IExpression value )
		{
			int index = Array.IndexOf ( m_array, value, 0, m_array.Length );
			if ( index >= 0 ) {
				RemoveAt ( index );
			}
		}

		public void RemoveAt ( int index )
		{
			IExpression[] temp = new IExpression[ m_array.Length - 1 ];
			Array.Copy ( m_array, 0, temp, 0, index );
			Array.Copy ( m_array, index + 1, temp, index, m_array.Length - index - 1 );
			m_array = temp;
		}

		/// <summary>
		/// Accepts index 0..Count. With 3 items and index 3, the first copy moves all 3, value
		/// lands in slot 3, and the second copy is skipped because 3 - 3 is 0.
		/// </summary>
		public void Insert ( int index, IExpression value )
		{
			IExpression[] temp = new IExpression[ m_array.Length + 1 ];
			if ( index > 0 ) {
				Array.Copy ( m_array, 0, temp, 0, index  );
			}
			temp[ index ] = value;
			if ( m_array.Length - index > 0 ) {
				Array.Copy ( m_array, index, temp, index + 1, m_array.Length - index  );
			}
			m_array = temp;
		}

		public bool Contains ( IExpression value )
		{
			return ( Array.IndexOf ( m_array, value, 0, m_array.Length ) != -1 );
		}

		public int IndexOf ( IExpression value )
		{
			return ( Array.IndexOf ( m_array, value, 0, m_array.Length ) );
		}

		public IExpression this[ int index ]
		{
			get {
				return m_array[ index ];
			}
			set {
				m_array[ index ] = value;
			}
		}

		private IExpression[] m_array = new IExpression[ 0 ];
		#endregion
	}
}
