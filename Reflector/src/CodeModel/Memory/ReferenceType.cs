namespace Reflector.CodeModel.Memory
{
	using System;

	public class ReferenceType :
		IReferenceType
	{
		private IType elementType;
		public IType ElementType
		{
			get { return this.elementType; }
			set
			{
				if (this.elementType != value)
				{
					this.elementType = value;
				}
			}
		}

		/// <summary>
		/// Equality for any IType is left to CodeModelComparison, so the comparison rules are kept there
		/// rather than here.
		/// </summary>
		public override bool Equals(object obj)
		{
			IType type = obj as IType;
			return type != null && CodeModelComparison.AreEqual(this, type);
		}

		public override int GetHashCode()
		{
			return this.elementType.GetHashCode();
		}

		public override string ToString()
		{
			return this.elementType.ToString() + "&";
		}

		/// <summary>
		/// Orders by element type; anything that is not an IReferenceType gets -1.
		/// </summary>
		public int CompareTo(object obj)
		{
			IReferenceType type = obj as IReferenceType;
			return (type != null) ? this.elementType.CompareTo(type.ElementType) : -1;
		}
	}
}
