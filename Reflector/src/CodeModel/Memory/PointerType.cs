/*
 * Models a pointer type as just the type it points to. Ordering, hashing and text are all derived
 * from that element type, while equality is handed to CodeModelComparison.AreEqual against any
 * IType.
 */
using System;

namespace Reflector.CodeModel.Memory
{
    public class PointerType : IPointerType
    {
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
            IPointerType other = obj as IPointerType;
            if (other != null)
            {
                // Two pointers order exactly as their element types do.
                return this.elementType.CompareTo(other.ElementType);
            }
            // Any object that is not an IPointerType, null included, makes this instance sort
            // first.
            return -1;
        }
        #endregion

        #region Equals
        public override bool Equals(object obj)
        {
            IType other = obj as IType;
            return (other != null) && CodeModelComparison.AreEqual(this, other);
        }
        #endregion

        #region GetHashCode
        public override int GetHashCode()
        {
            return this.elementType.GetHashCode();
        }
        #endregion

        #region ToString
        public override string ToString()
        {
            // Example: an element type whose text is int gives "int*".
            return this.elementType + "*";
        }
        #endregion
    }
}
