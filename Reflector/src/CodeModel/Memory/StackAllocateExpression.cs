/*
 * Models a stack allocation of a type, sized by an expression, compared by value on both parts.
 */
namespace Reflector.CodeModel.Memory
{
    using System;

    public class StackAllocateExpression :
        IStackAllocateExpression
    {
        private IType type;
        public IType Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        private IExpression expression;
        public IExpression Expression
        {
            get { return this.expression; }
            set { this.expression = value; }
        }

        /// <summary>
        /// Any IStackAllocateExpression matches when its Type and Expression are both equal to this
        /// one's. Both must be non-null on this instance, because Equals is called on each.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(this, obj)) return true;

            IStackAllocateExpression expression = obj as IStackAllocateExpression;
            if (expression != null)
            {
                if (!this.Type.Equals(expression.Type)) return false;
                if (!this.Expression.Equals(expression.Expression)) return false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Combines both parts' hashes by addition, which agrees with Equals because a match needs
        /// both parts equal.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Type.GetHashCode() + this.Expression.GetHashCode();
        }
    }
}
