/*
 * Pairs a label name with the statement it marks, which may be absent. Equality needs both the
 * name and the statement to match, hashing uses only the name, and the text form puts the label on
 * its own line before the statement.
 */
namespace Reflector.CodeModel.Memory
{
    using System;
    using System.Globalization;
    using System.IO;

    public class LabeledStatement : Statement, ILabeledStatement
    {
        #region Members
        private string name;
        private IStatement statement;
        #endregion

        #region ILabeledStatement Members
        public string Name
        {
            get { return this.name; }
            set
            {
                if (this.name != value)
                {
                    this.name = value;
                }
            }
        }

        public IStatement Statement
        {
            get { return this.statement; }
            set
            {
                if (!object.ReferenceEquals(this.statement, value))
                {
                    this.statement = value;
                }
            }
        }
        #endregion

        #region Object Overrides
        public override bool Equals(object obj)
        {
            if (this == obj) return true;

            ILabeledStatement stmt = obj as ILabeledStatement;
            if (stmt != null)
            {
                // Name is called directly and must be set. The statement may be null on either
                // side but matches only another null.
                if (!this.Name.Equals(stmt.Name))
                    return false;

                if (this.Statement != null)
                {
                    if (!this.Statement.Equals(stmt.Statement))
                        return false;
                }
                else if (stmt.Statement != null)
                    return false;

                return true;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Equal labeled statements share a name, so hashing on the name alone agrees with
            // Equals.
            return this.Name.GetHashCode();
        }

        public override string ToString()
        {
            using (StringWriter writer = new StringWriter(CultureInfo.InvariantCulture))
            {
                // With a statement, L: is followed by a line break and the statement's own text;
                // without one, it prints L:; so the label still stands as a complete statement.
                writer.Write(this.Name + ":");
                if (this.Statement != null)
                {
                    writer.WriteLine();
                    writer.Write(this.Statement);
                }
                else
                {
                    writer.Write(";");
                    writer.WriteLine();
                }
                return writer.ToString();
            }
        }
        #endregion
    }
}
