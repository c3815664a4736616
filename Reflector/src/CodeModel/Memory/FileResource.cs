namespace Reflector.CodeModel.Memory
{
	/// <summary>
	/// Implementation of the IFileResource interface.
	/// </summary>
	public class FileResource : IFileResource
	{
		/// <summary>
		/// Gets and sets the module containing this file
		/// </summary>
		public IModule Module {
			get {
				return ( m_module );
			}
			set {
				m_module = value;
			}
		}

		/// <summary>
		/// Gets and sets the visibility for this file
		/// </summary>
		public ResourceVisibility Visibility {
			get {
				return ( m_visibility );
			}
			set {
				m_visibility = value;
			}
		}

		/// <summary>
		/// Gets and sets the file's name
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
		/// Gets and sets the file's location
		/// </summary>
		public string Location {
			get {
				return ( m_location );
			}
			set {
				m_location = value;
			}
		}

		/// <summary>
		/// Gets and sets the offset of the file in the module
		/// </summary>
		public int Offset {
			get {
				return ( m_offset );
			}
			set {
				m_offset = value;
			}
		}

		/// <summary>
		/// Gets and sets the hash value of the file
		/// </summary>
		public byte[] HashValue {
			get {
				return ( m_hashValue );
			}
			set {
				m_hashValue = value;
			}
		}

		/// <summary>
		/// Orders first by Name with string.CompareTo, which is culture-sensitive, then by Module.
		/// Any non-IResource argument, null included, throws ArgumentException.
		/// </summary>
		public int CompareTo ( object obj )
		{
			IResource resource = obj as IResource;
			if ( resource != null ) {
				int result;
				//
				// compare resources first on there names
				//
				result = this.Name.CompareTo ( resource.Name );
				if ( result != 0 ) {
					return ( result );
				}
				//
				// compare the modules if the file names match
				//
				result = this.Module.CompareTo ( resource.Module );
				if ( result != 0 ) {
					return ( result );
				}
				return ( 0 );
			}
			throw new System.ArgumentException ( "Value does not fall within the expected range" , "obj" );
		}

		public override bool Equals ( object obj )
		{
			// Any IResource with an equal name and module counts as equal. Location, Offset,
			// HashValue and Visibility are not compared.
			IResource resource = obj as IResource;
			if ( resource != null ) {
				//
				// compare the resource names first as there the fastest to compare
				//
				if ( !Name.Equals ( resource.Name ) ) {
					return ( false );
				}
				//
				// compare the associated modules
				//
				if ( !Module.Equals ( resource.Module ) ) {
					return ( false );
				}
				//
				// resource gaurenteed to match memberwise
				//
				return ( true );
			}
			return ( false );
		}

		public override int GetHashCode ()
		{
			// Hashing only Name agrees with Equals, which always requires equal names.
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

		private IModule m_module;
		private ResourceVisibility m_visibility;
		private string m_name;
		private string m_location;
		private int m_offset;
		private byte[] m_hashValue;
	}
}
