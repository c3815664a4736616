/*
 * Jump to a named label; equality, hashing and text all rest on the label name alone.
 */
namespace Reflector.CodeModel.Memory
{
    using System;
    using System.Globalization;
    using System.IO;

    public class GotoStatement : Statement, IGotoStatement
    {
        #region Members
        private string name;
        #endregion

        #region IGotoStatement Members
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
        #endregion

        #region Object Overrides
        public override bool Equals(object obj)
        {
            if (this == obj) return true;

            IGotoStatement stmt = obj as IGotoStatement;
            // The == operator on strings compares by value and accepts null, so two gotos without
            // names are equal; hashing, though, needs Name to be set.
            return (stmt != null) && (this.Name == stmt.Name);
        }

        public override int GetHashCode()
        {
            return this.Name.GetHashCode();
        }

        public override string ToString()
        {
            using (StringWriter writer = new StringWriter(CultureInfo.InvariantCulture))
            {
                // Written with the invariant culture; a name of L gives "goto L;" followed by a
                // line break.
                writer.Write("goto " + this.Name + ";");
                writer.WriteLine();
                return writer.ToString();
            }
        }
        #endregion
    }
}
