/*
 * Describes a catch clause: a variable declaration, an optional condition and the block it runs.
 * Two clauses are equal when their variables and bodies match and their conditions are either both
 * absent or equal. The hash comes from the body alone.
 */
using System;

namespace Reflector.CodeModel.Memory
{
    public class CatchClause : ICatchClause
    {
        private IVariableDeclaration m_variable;
        public IVariableDeclaration Variable
        {
            get { return m_variable; }
            set { m_variable = value; }
        }

        private IExpression m_condition;
        public IExpression Condition
        {
            get { return m_condition; }
            set { m_condition = value; }
        }

        private IBlockStatement m_body;
        public IBlockStatement Body
        {
            get { return m_body; }
            set { m_body = value; }
        }

        public override bool Equals(object obj)
        {
            if (this == obj) return true;
            ICatchClause catchClauseObj = obj as ICatchClause;
            if (catchClauseObj != null)
            {
                if (!this.Variable.Equals(catchClauseObj.Variable)) return false;
                // A null Condition is allowed. This branch compares conditions only when this side
                // has one, and the else-if rejects the case where only the other side has one.
                if (this.Condition != null)
                {
                    if (!this.Condition.Equals(catchClauseObj.Condition))
                    {
                        return false;
                    }
                }
                else if (catchClauseObj.Condition != null)
                {
                    return false;
                }
                if (!this.Body.Equals(catchClauseObj.Body)) return false;
                return true;
            }
            return false;
        }
        
        public override int GetHashCode()
        {
            return this.Body.GetHashCode();
        }
    }
}
