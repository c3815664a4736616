/*
 * Statement node built from offset, value and length expressions; all three must match for
 * equality and are summed for the hash.
 */
namespace Reflector.CodeModel.Memory
{
    public class MemoryInitializeStatement : Statement, IMemoryInitializeStatement
    {
        #region Members
        private IExpression offset;
        private IExpression value;
        private IExpression length;
        #endregion

        #region IMemoryInitializeStatement Members
        public IExpression Offset
        {
            get { return this.offset; }
            set { this.offset = value; }
        }

        public IExpression Value
        {
            get { return this.value; }
            set { this.value = value; }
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

            IMemoryInitializeStatement stmt = obj as IMemoryInitializeStatement;
            if (stmt != null)
            {
                // All three parts must be set on this instance and must match slot for slot, so an
                // Offset equal to the other's Length does not count as a match.
                if (!this.Offset.Equals(stmt.Offset))
                    return false;

                if (!this.Value.Equals(stmt.Value))
                    return false;

                if (!this.Length.Equals(stmt.Length))
                    return false;

                return true;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // The sum ignores order, so swapping Offset and Length keeps the hash while Equals
            // fails; overflow wraps in the default unchecked context.
            return this.Offset.GetHashCode() + this.Value.GetHashCode() + this.Length.GetHashCode();
        }
        #endregion
    }
}
