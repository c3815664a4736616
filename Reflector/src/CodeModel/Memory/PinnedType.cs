/*
 * A pinned type wrapping one element type, with comparison, equality, hashing and text all
 * delegated to that element type.
 */
namespace Reflector.CodeModel.Memory
{
	using System;

	public class PinnedType : IPinnedType
	{
		private IType elementType;

		public IType ElementType
		{
			get { return elementType; }
			set
			{
				if (this.elementType != value)
				{
					this.elementType = value;
				}
			}
		}

		/// <summary>
		/// Any object that is not an IPinnedType, including null, sorts as -1; otherwise the
		/// element types decide the order.
		/// </summary>
		public int CompareTo(object obj)
		{
			IPinnedType other = obj as IPinnedType;
			return (other != null) ? this.elementType.CompareTo(other.ElementType) : -1;
		}

		public override bool Equals(object obj)
		{
			IPinnedType other = obj as IPinnedType;
			return (other != null) && this.elementType.Equals(other.ElementType);
		}

		public override int GetHashCode()
		{
			return this.elementType.GetHashCode();
		}

		public override string ToString()
		{
			return this.elementType.ToString() + " pinned";
		}
	}
}
