/*
 * Models a conditional expression with a condition, a then-value and an else-value. Equals matches
 * any IConditionExpression on all three parts in order and stops at the first mismatch. Text
 * output prints "null" in place of a missing branch, but it reads the condition itself in every
 * case.
 */
using System;
using System.IO;
using System.Globalization;

namespace Reflector.CodeModel.Memory
{
    public class ConditionExpression : Expression, IConditionExpression
    {
        private IExpression m_condition;
        public IExpression Condition
        {
            get { return m_condition; }
            // The setter skips the store when the same reference is passed in; either way the
            // field ends up holding value.
            set
            {
                if (!object.ReferenceEquals(m_condition, value))
                {
                    m_condition = value;
                }
            }
        }

        private IExpression m_then;
        public IExpression Then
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

        private IExpression m_else;
        public IExpression Else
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
            IConditionExpression conditionObj = obj as IConditionExpression;
            if (conditionObj != null)
            {
                if (!this.Condition.Equals(conditionObj.Condition)) return false;
                if (!this.Then.Equals(conditionObj.Then)) return false;
                if (!this.Else.Equals(conditionObj.Else)) return false;
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Equal expressions have equal conditions, so hashing the condition alone keeps hash and
        /// equality consistent.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Condition.GetHashCode();
        }

        public override string ToString()
        {
            // The invariant culture keeps formatting independent of the current thread's culture.
            // With parts printing as c and a and no Else, the text is "(c ? a : null)".
            using (StringWriter writer = new StringWriter(CultureInfo.InvariantCulture))
            {
                writer.Write("(");
                writer.Write(this.Condition.ToString());
                writer.Write(" ? ");
                writer.Write(this.Then == null ? "null" : this.Then.ToString());
                writer.Write(" : ");
                writer.Write(this.Else == null ? "null" : this.Else.ToString());
                writer.Write(")");
                return writer.ToString();
            }
        }
    }
}
