/*
 * Describes a type that carries a required modifier: an element type plus a modifier type
 * reference, printed in IL style as "T modreq(M)".
 */
namespace Reflector.CodeModel.Memory
{
	using System;

	public class RequiredModifier :
		IRequiredModifier
	{
		private ITypeReference modifier;
		public ITypeReference Modifier
		{
			get { return this.modifier; }
			set
			{
				if (this.modifier != value)
				{
					this.modifier = value;
				}
			}
		}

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
		/// Orders by element type alone, so two entries that differ only in Modifier compare as the
		/// same. Any object that is not an IRequiredModifier, including null, gets -1.
		/// </summary>
		public int CompareTo(object obj)
		{
			IRequiredModifier type = obj as IRequiredModifier;
			return (type != null) ? this.elementType.CompareTo(type.ElementType) : -1;
		}

		/// <summary>
		/// As with ReferenceType, equality for any IType is left to CodeModelComparison.
		/// </summary>
		public override bool Equals(object obj)
		{
			IType type = obj as IType;
			return type != null && CodeModelComparison.AreEqual(this, type);
		}

		/// <summary>
		/// Hashes the element type only, so entries that differ only by modifier share a hash.
		/// </summary>
		public override int GetHashCode()
		{
			return this.elementType.GetHashCode();
		}

		/// <summary>
		/// Modifier must be non-null here, because its ToString is called.
		/// </summary>
		public override string ToString()
		{
			return this.elementType.ToString() + " modreq(" + this.Modifier.ToString() + ")";
		}
	}
}
