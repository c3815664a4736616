/*
 * Models a cast of an inner expression to a target type. Equality compares both parts against any
 * ICastExpression, and the hash uses only the inner expression, which equal casts share.
 */
using System;

namespace Reflector.CodeModel.Memory
{
    public class CastExpression : Expression, ICastExpression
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
            ICastExpression other = obj as ICastExpression;
            if (other != null)
            {
                if (!this.TargetType.Equals(other.TargetType)) return false;
                if (!this.Expression.Equals(other.Expression)) return false;
                return true;
            }
            return false;
        }
        
        public override int GetHashCode()
        {
            return this.Expression.GetHashCode();
        }

        /// <summary>
        /// The outer parentheses keep the cast unambiguous inside a larger expression: a type
        /// printing as T over an expression printing as x gives "((T)x)".
        /// </summary>
        public override string ToString()
        {
            return "((" + this.TargetType.ToString() + ")" + this.Expression.ToString() + ")";
        }
    }
}
