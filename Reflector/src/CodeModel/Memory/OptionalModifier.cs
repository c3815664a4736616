/*
 * Models a type decorated with an optional modifier: an element type plus the modifier type
 * reference. Ordering compares the element type first and the modifier second, equality is handed
 * to CodeModelComparison.AreEqual against any IType, and the hash and text are built mainly from
 * the element type.
 */
using System;

namespace Reflector.CodeModel.Memory
{
    public class OptionalModifier : IOptionalModifier
    {
        #region Modifier
        private ITypeReference modifier;
        public ITypeReference Modifier
        {
            get { return this.modifier; }
            set { if (this.modifier != value) { this.modifier = value; } }
        }
        #endregion

        #region ElementType
        private IType elementType;
        public IType ElementType
        {
            get { return this.elementType; }
            set { if (this.elementType != value) { this.elementType = value; } }
        }
        #endregion

        #region CompareTo
        public int CompareTo(object obj)
        {
            IOptionalModifier other = obj as IOptionalModifier;
            if (other != null)
            {
                // The modifier is only consulted when the element types tie, so the element type
                // decides the order whenever they differ.
                int result = this.elementType.CompareTo(other.ElementType);
                if (result == 0)
                    return this.modifier.CompareTo(other.Modifier);
                else
                    return result;
            }
            // Any object that is not an IOptionalModifier, null included, makes this instance sort
            // first.
            return -1;
        }
        #endregion

        #region Equals
        public override bool Equals(object obj)
        {
            // Any IType is accepted, and the structural comparison is left to CodeModelComparison.AreEqual.
            IType other = obj as IType;
            return (other != null) && CodeModelComparison.AreEqual(this, other);
        }
        #endregion

        #region GetHashCode
        public override int GetHashCode()
        {
        	// Hashing only the element type means the same element type with different modifiers
        	// lands in the same bucket.
        	return this.elementType.GetHashCode();
        }
        #endregion

        #region ToString
        public override string ToString()
        {
            // Example: an element type whose text is int with a modifier whose text is M gives
            // "int modopt(M)".
            return this.elementType + " modopt(" + this.Modifier + ")";
        }
        #endregion
    }
}
