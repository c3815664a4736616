/*
 * Models a do-while loop: a body that runs first and a condition tested after it. Equality needs
 * both parts to match against any IDoStatement, and the hash adds the hashes of the two parts, so
 * both must be set.
 */
using System;
using System.IO;
using System.Globalization;

namespace Reflector.CodeModel.Memory
{
    public class DoStatement : Statement, IDoStatement
    {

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
            IDoStatement doObj = obj as IDoStatement;
            if (doObj != null)
            {
                if (!this.Condition.Equals(doObj.Condition)) return false;
                if (!this.Body.Equals(doObj.Body)) return false;
                return true;
            }
            return false;
        }
        
        public override int GetHashCode()
        {
            return this.Condition.GetHashCode() + this.Body.GetHashCode();
        }

        /// <summary>
        /// For a body printing as B and a condition printing as i &lt; 3, the text is "do", a line
        /// break, B, then "while (i &lt; 3);" and a final line break. The body's own text supplies
        /// whatever line breaks sit between B and "while".
        /// </summary>
        public override string ToString()
        {
            using (StringWriter writer = new StringWriter(CultureInfo.InvariantCulture))
            {
                writer.Write("do");
                writer.WriteLine();
                writer.Write(this.Body.ToString());
                writer.Write("while");
                writer.Write(" ");
                writer.Write("(");
                writer.Write(this.Condition.ToString());
                writer.Write(");");
                writer.WriteLine();
                return writer.ToString();
            }
        }
    }
}
