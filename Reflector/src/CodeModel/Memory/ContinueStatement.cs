/*
 * Models a continue statement, which carries no data. Every IContinueStatement equals every other,
 * and all share hash code 0. The text form is the keyword followed by a line break, with no
 * semicolon.
 */
using System;
using System.IO;

namespace Reflector.CodeModel.Memory
{
	public class ContinueStatement : Statement, IContinueStatement
    {
        public override bool Equals(object obj)
        {
            if (this == obj) return true;
            IContinueStatement continueStatementObj = obj as IContinueStatement;
            if (continueStatementObj != null)
            {
                return true;
            }
            return false;
        }
        
        public override int GetHashCode()
        {
            return 0;
        }

        public override string ToString()
        {
            using (StringWriter writer = new StringWriter())
            {
                writer.Write("continue");
                writer.WriteLine();
                return writer.ToString();
            }
        }
    }
}
