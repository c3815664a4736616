/*
 * Models the default branch of a case list and holds just its block. Equality against any
 * IDefaultCase and hashing both rest on that body. The text form is "default:", a line break, then
 * the body's text, so Body must be set before printing or comparing.
 */
#region Using directives

using System;
using System.IO;

#endregion

namespace Reflector.CodeModel.Memory
{
    public class DefaultCase : IDefaultCase 
    {
        private IBlockStatement body;
        public IBlockStatement Body
        {
            get { return this.body; }
            set { this.body = value; }
        }

        public override bool Equals(object obj)
        {
            if (this == obj) return true;
            IDefaultCase other = obj as IDefaultCase;
            if (other != null)
            {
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
            using (StringWriter writer = new StringWriter())
            {
                writer.Write("default:");
                writer.WriteLine();
                writer.Write(this.Body.ToString());
                return writer.ToString();
            }
        }
    }
}
