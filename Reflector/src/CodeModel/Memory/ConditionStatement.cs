/*
 * Models an if statement: a condition, a then-block and an optional else-block. Equality covers
 * all three against any IConditionStatement, with a missing Else handled by object.Equals, and the
 * hash comes from the condition. Text output writes the header, the then-block and, when the
 * else-block has statements, an "else" line followed by that block.
 */
using System;
using System.IO;
using System.Globalization;

namespace Reflector.CodeModel.Memory
{
    public class ConditionStatement : Statement, IConditionStatement
    {
        private IExpression m_condition;
        public IExpression Condition
        {
            get { return m_condition; }
            // The setter leaves the field alone when it is given the reference it already holds.
            set
            {
                if (!object.ReferenceEquals(m_condition, value))
                {
                    m_condition = value;
                }
            }
        }

        private IBlockStatement m_then;
        public IBlockStatement Then
        {
            get { return m_then; }
            set
            {
                if (!object.ReferenceEquals(m_then, value))
                {
                    m_then = value;
                }
            }
        }

        private IBlockStatement m_else;
        public IBlockStatement Else
        {
            get { return m_else; }
            set
            {
                if (!object.ReferenceEquals(m_else, value))
                {
                    m_else = value;
                }
            }
        }

        public override bool Equals(object obj)
        {
            if (this == obj) return true;
            IConditionStatement conditionObj = obj as IConditionStatement;
            if (conditionObj != null)
            {
                // Two missing Else blocks count as equal, but a missing one against a present one
                // does not.
                if (!this.Condition.Equals(conditionObj.Condition)) return false;
                if (!this.Then.Equals(conditionObj.Then)) return false;
                if (!object.Equals(this.Else, conditionObj.Else)) return false;
                return true;
            }
            return false;
        }
        
        public override int GetHashCode()
        {
            return this.Condition.GetHashCode();
        }

        public override string ToString()
        {
            using (StringWriter writer = new StringWriter(CultureInfo.InvariantCulture))
            {
                writer.Write("if (");
                // TextWriter.Write(object) prints the object's ToString, so the condition and the
                // blocks render through their own text forms.
                writer.Write(this.Condition);
                writer.Write(")");
                writer.WriteLine();
                writer.Write(this.Then);
                // An else-block with no statements prints nothing. An if with an empty else and
                // one with no else therefore print the same text, yet Equals finds them unequal.
                if (this.Else != null && this.Else.Statements.Count > 0)
                {
                    writer.Write("else");
                    writer.WriteLine();
                    writer.Write(this.Else);
                }
                return writer.ToString();
            }
        }
    }
}
