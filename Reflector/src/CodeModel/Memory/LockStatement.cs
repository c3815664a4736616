/*
 * Lock statement made of an expression to lock on and a block to run, compared and hashed by both
 * parts.
 */
namespace Reflector.CodeModel.Memory
{
    public class LockStatement : Statement, ILockStatement
    {
        #region Members
        private IExpression expression;
        private IBlockStatement body;
        #endregion

        #region ILockStatement Members
        public IExpression Expression
        {
            get { return this.expression; }
            set { this.expression = value; }
        }

        public IBlockStatement Body
        {
            get { return this.body; }
            set { this.body = value; }
        }
        #endregion

        #region Object Overrides
        public override bool Equals(object obj)
        {
            if (this == obj) return true;

            ILockStatement lockStatement = obj as ILockStatement;
            if (lockStatement != null)
            {
                // Expression and Body are called directly, so both must be set here; the other
                // statement's parts are passed in and handled by their own Equals.
                if (!this.Expression.Equals(lockStatement.Expression))
                    return false;

                if (!this.Body.Equals(lockStatement.Body))
                    return false;

                return true;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Summing two hashes can go past the int range; in the default unchecked context the
            // sum wraps instead of throwing.
            return this.Expression.GetHashCode() + this.Body.GetHashCode();
        }
        #endregion
    }
}
