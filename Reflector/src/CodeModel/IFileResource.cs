/*
 * Models a resource stored in a file, with its offset and hash value.
 */
using System;

namespace Reflector.CodeModel 
{
	public interface IFileResource : IResource, IComparable
	{
		string Location { get; set; }
		
		int Offset { get; set; }
		
		byte[] HashValue { get; set; }
	}
}
