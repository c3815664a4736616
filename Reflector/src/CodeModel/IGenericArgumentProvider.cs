/*
 * Marks comparable items that expose their generic arguments as a type collection.
 */
using System;

namespace Reflector.CodeModel
{
	public interface IGenericArgumentProvider : IComparable
	{
		ITypeCollection GenericArguments { get; }
	}
}
