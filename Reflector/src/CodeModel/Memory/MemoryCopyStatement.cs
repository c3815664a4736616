/*
 * Statement node for copying a block of memory, described by destination, source and length
 * expressions; all three define equality and the hash.
 */
namespace Reflector.CodeModel.Memory
{
    public class MemoryCopyStatement : Statement, IMemoryCopyStatement
    {
        #region Members
        private IExpression destination;
        private IExpression source;
        private IExpression length;
        #endregion

        #region IMemoryCopyStatement Members
        public IExpression Destination
        {
            get { return this.destination; }
            set { this.destination = value; }
        }

        public IExpression Source
        {
            get { return this.source; }
            set { this.source = value; }
        }

        public IExpression Length
        {
            get { return this.length; }
            set { this.length = value; }
        }
        #endregion

        #region Object Overrides
        public override bool Equals(object obj)
        {
            if (this == obj) return true;

            IMemoryCopyStatement stmt = obj as IMemoryCopyStatement;
            if (stmt != null)
            {
                // Each part is compared only with the part in the same slot, and all three must be
                // set on this instance; swapping Destination and Source gives a different
                // statement.
                if (!this.Destination.Equals(stmt.Destination))
                    return false;

                if (!this.Source.Equals(stmt.Source))
                    return false;

                if (!this.Length.Equals(stmt.Length))
                    return false;

                return true;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Addition ignores order, so the swapped case above hashes the same while comparing
            // unequal; in the unchecked context the sum wraps on overflow.
            return this.Destination.GetHashCode() + this.Source.GetHashCode() + this.Length.GetHashCode();
        }
        #endregion
    }
}
