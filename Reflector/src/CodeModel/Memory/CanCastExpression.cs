/*
 * Holds a target type and an inner expression for a can-cast test. It gives value equality over
 * both parts and a "CanCast(expr, type)" text form. Equals accepts any ICanCastExpression, not
 * only this class, so the same test built by another implementation compares equal.
 */
using System;

namespace Reflector.CodeModel.Memory
{
    public class CanCastExpression : Expression, ICanCastExpression
    {
        private IType m_targetType;
        public IType TargetType
        {
            get { return m_targetType; }
            set { m_targetType = value; }
        }

        private IExpression m_expression;
        public IExpression Expression
        {
            get { return m_expression; }
            set { m_expression = value; }
        }

        public override bool Equals(object obj)
        {
            if (this == obj) return true;
            ICanCastExpression other = obj as ICanCastExpression;
            if (other != null)
            {
                if (!this.TargetType.Equals(other.TargetType)) return false;
                if (!this.Expression.Equals(other.Expression)) return false;
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Hashes the inner expression alone; equal objects share that expression, so the hash
        /// agrees with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Expression.GetHashCode();
        }

        public override string ToString()
        {
            return "CanCast(" + this.Expression.ToString() + ", " + this.TargetType.ToString() + ")";
        }
    }
}
