/*
 * Models a resource whose content is held as a byte array.
 */
using System;

namespace Reflector.CodeModel
{
	public interface IEmbeddedResource : IResource, IComparable
	{
		byte[] Value { get; set; }
	}
}
