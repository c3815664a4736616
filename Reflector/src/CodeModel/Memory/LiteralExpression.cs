/*
 * Wraps a constant value of any type, compares it by value with null handled on both sides, and
 * prints it in a source-like form.
 */
namespace Reflector.CodeModel.Memory
{
    public class LiteralExpression : Expression, ILiteralExpression
    {
        #region Constructors
        public LiteralExpression()
        {
        }
        #endregion

        #region Members
        private object value;
        #endregion

        #region ILiteralExpression Members
        public object Value
        {
            get { return this.value; }
            set { this.value = value; }
        }
        #endregion

        #region Object Overrides
        public override bool Equals(object obj)
        {
            if (this == obj) return true;

            ILiteralExpression expression = obj as ILiteralExpression;
            if (expression != null)
            {
                object left = this.Value;
                object right = expression.Value;
                if ((left != null) && (right != null))
                    return left.Equals(right);
                // Two null values count as equal; a null against a non-null value is unequal.
                return ((left == null) && (right == null));
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Returning 0 for null agrees with Equals, where two nulls compare equal.
            return (this.value != null) ? this.value.GetHashCode() : 0;
        }

        public override string ToString()
        {
            if (this.value != null)
            {
                // Strings go in double quotes as they are. Chars go in single quotes with a quote
                // escaped, so ' prints as '\''. Other values use their own ToString.
                if (this.value is string)
                    return "\"" + this.value.ToString() + "\"";

                if (this.value is char)
                    return "\'" + this.value.ToString().Replace("'", "\\'") + "\'";

                return this.value.ToString();
            }

            return "null";
        }
        #endregion
    }
}
