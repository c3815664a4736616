/*
 * Holds a for loop as four separately settable parts (initializer, condition, increment, body),
 * with structural equality and a C-like text form. Equals compares the parts one by one and treats
 * Initializer and Increment as optional. GetHashCode uses Body alone, which stays consistent with
 * Equals because equal loops always have equal bodies.
 */
using System.IO;

namespace Reflector.CodeModel.Memory
{
    public class ForStatement : Statement, IForStatement
    {
        #region Members
        private IStatement initializer;
        private IExpression condition;
        private IStatement increment;
        private IBlockStatement body;
        #endregion

        #region IForStatement Members
        public IStatement Initializer
        {
            get { return this.initializer; }
            set { this.initializer = value; }
        }

        public IExpression Condition
        {
            get { return this.condition; }
            set { this.condition = value; }
        }

        public IStatement Increment
        {
            get { return this.increment; }
            set { this.increment = value; }
        }

        public IBlockStatement Body
        {
            get { return this.body; }
            set { this.body = value; }
        }
        #endregion

        #region Object Overrides
        /// <summary>
        /// Initializer and Increment may be null on either side, and a null matches only another
        /// null. Condition and Body are called directly, so both must be set on this instance
        /// before comparing.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (this == obj) return true;

            IForStatement fs = obj as IForStatement;
            if (fs != null)
            {
                if (this.Initializer != null)
                {
                    if (!this.Initializer.Equals(fs.Initializer))
                        return false;
                }
                else if (fs.Initializer != null)
                    return false;

                if (!this.Condition.Equals(fs.Condition))
                    return false;

                if (this.Increment != null)
                {
                    if (!this.Increment.Equals(fs.Increment))
                        return false;
                }
                else if (fs.Increment != null)
                    return false;

                if (!this.Body.Equals(fs.Body))
                    return false;

                return true;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Hashing only the body keeps equal loops on equal hashes, so loops that differ only
            // in their header share one hash.
            return this.Body.GetHashCode();
        }

        public override string ToString()
        {
            using (StringWriter writer = new StringWriter())
            {
                // TextWriter.Write(object) writes nothing for null, so a loop with no initializer
                // or increment prints as for(;cond;), then the body and a blank line.
                writer.Write("for(");
                writer.Write(this.Initializer);
                writer.Write(';');
                writer.Write(this.Condition);
                writer.Write(';');
                writer.Write(this.Increment);
                writer.Write(')');
                writer.WriteLine(this.Body);
                writer.WriteLine();
                return writer.ToString();
            }
        }
        #endregion
    }
}
