/*
 * Models one named argument as a member reference paired with the expression that supplies its
 * value. Equality needs both parts to be equal, hashing uses the member alone, and the text form
 * is the member name, an equals sign and the value's text.
 */
using System;

namespace Reflector.CodeModel.Memory
{
    public class NamedArgumentExpression : Expression, INamedArgumentExpression
    {
        #region Member
        private IMemberReference member;
        public IMemberReference Member
        {
            get { return this.member; }
            set { this.member = value; }
        }
        #endregion

        #region Value
        private IExpression value;
        public IExpression Value
        {
            get { return this.value; }
            set { this.value = value; }
        }
        #endregion

        #region Equals
        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(this, obj)) return true;
            INamedArgumentExpression expression = obj as INamedArgumentExpression;
            if (expression != null)
            {
                // The member is compared first and the value only if the members match.
                if (!this.Member.Equals(expression.Member))
                    return false;
                if (!this.Value.Equals(expression.Value))
                    return false;
                return true;
            }
            return false;
        }
        #endregion

        #region GetHashCode
        public override int GetHashCode()
        {
            // Only Member feeds the hash, so two objects that pass Equals also share a hash as
            // long as the member's own hash agrees with its Equals.
            return this.Member.GetHashCode();
        }
        #endregion

        #region ToString
        public override string ToString()
        {
            // Example: a member named Count with a value whose text is 3 gives "Count=3".
            return this.Member.Name + "=" + this.Value.ToString();
        }
        #endregion
    }
}
