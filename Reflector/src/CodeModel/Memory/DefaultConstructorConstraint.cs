/*
 * Represents a default-constructor constraint whose equality ignores identity: any
 * IDefaultConstructorConstraint counts as equal.
 */
using System;


namespace Reflector.CodeModel.Memory
{
	public class DefaultConstructorConstraint : IDefaultConstructorConstraint
	{
		public override bool Equals(object obj)
		{
			if (this == obj) return true;
			IDefaultConstructorConstraint constraint = obj as IDefaultConstructorConstraint;
			if (constraint != null) return true;
			return false;
		}

		public override int GetHashCode()
		{
			// A constant hash stays consistent with Equals, since every such constraint compares
			// equal.
			return 0;
		}

		public int CompareTo(object value)
		{
			return -1;
		}
	}
}
