/*
 * Refers to a generic argument by its owner and index, and finds the actual type on demand by
 * looking it up in the owner's argument list. Equality is handed to the shared comparison helper,
 * while sorting and text both go through Resolve.
 */
namespace Reflector.CodeModel.Memory
{
    using System;

    public class GenericArgument : IGenericArgument
    {
        #region Members
        private IGenericArgumentProvider provider;
        private int position;
        #endregion

        #region IGenericArgument Members
        /// <summary>
        /// Owner must be set and Position must lie within the owner's GenericArguments; for a
        /// two-argument owner that means 0 or 1.
        /// </summary>
        public IType Resolve()
        {
            return this.provider.GenericArguments[this.position];
        }

        public IGenericArgumentProvider Owner
        {
            get { return this.provider; }
            set { this.provider = value; }
        }

        public int Position
        {
            get { return this.position; }
            set { this.position = value; }
        }
        #endregion

        #region Object Overrides
        public override bool Equals(object obj)
        {
            if (this == obj) return true;

            IType type = obj as IType;
            return (type != null) && CodeModelComparison.AreEqual(this, type);
        }

        public override int GetHashCode()
        {
            // Only the index is hashed, so arguments at the same position under different owners
            // share a hash.
            return this.position.GetHashCode();
        }

        public override string ToString()
        {
            IType type = this.Resolve();
            return (type != null) ? type.ToString() : "?";
        }
        #endregion

        #region IComparable Members
        public int CompareTo(object obj)
        {
            if (this == obj) return 0;

            IGenericArgument argument = obj as IGenericArgument;
            if (argument != null)
            {
                IType left = this.Resolve();
                IType right = argument.Resolve();
                // Arguments that resolve to nothing sort first, and two such arguments sort alike.
                if ((left == null) || (right == null))
                    return (left == right) ? 0 : ((left == null) ? -1 : 1);
                return left.CompareTo(right);
            }

            // Anything that is not a generic argument sorts after this one.
            return -1;
        }
        #endregion
    }
}
