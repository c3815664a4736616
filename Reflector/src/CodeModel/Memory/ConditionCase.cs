/*
 * Models a labelled case: a condition to match and the block to run. Equality compares both parts
 * against any IConditionCase, while the hash uses only the body, which equal cases share.
 */
#region Using directives

using System;
using System.IO;

#endregion

namespace Reflector.CodeModel.Memory
{
    public class ConditionCase : IConditionCase
    {
        private IExpression condition;
        public IExpression Condition
        {
            get { return this.condition; }
            set { this.condition = value; }
        }

        private IBlockStatement body;
        public IBlockStatement Body
        {
            get { return this.body; }
            set { this.body = value; }
        }

        public override bool Equals(object obj)
        {
            if (this == obj) return true;
            IConditionCase other = obj as IConditionCase;
            if (other != null)
            {
                if (!this.Condition.Equals(other.Condition)) return false;
                if (!this.Body.Equals(other.Body)) return false;
                return true;
            }
            return false;
        }
        
        public override int GetHashCode()
        {
            return this.Body.GetHashCode();
        }

        public override string ToString()
        {
            // With a condition printing as 1, the result is "case 1:", a line break, then the
            // body's own text. The writer uses the environment's default newline.
            using (StringWriter writer = new StringWriter())
            {
                writer.Write("case "); 
                writer.Write(this.Condition.ToString());
                writer.Write(":");
                writer.WriteLine();
                writer.Write(this.Body.ToString());
                return writer.ToString();
            }
        }
    }
}
