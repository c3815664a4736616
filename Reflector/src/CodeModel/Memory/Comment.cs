/*
 * Holds the text of a source comment. Equality against any IComment and the hash both use Text
 * with ordinary case-sensitive string comparison, so Text must be set before comparing or hashing.
 */
using System;

namespace Reflector.CodeModel.Memory
{
    public class Comment : IComment
    {
        private string m_text;
        public string Text
        {
            get { return m_text; }
            set { m_text = value; }
        }

        public override bool Equals(object obj)
        {
            if (this == obj) return true;
            IComment commentObj = obj as IComment;
            if (commentObj != null)
            { 
                if (!this.Text.Equals(commentObj.Text)) return false;
                return true;
            }
            return false;
        }
        
        public override int GetHashCode()
        {
            return this.Text.GetHashCode();
        }

        /// <summary>
        /// Prefixes the text with "// ", so Text "note" prints as "// note".
        /// </summary>
        public override string ToString()
        {
            return "// " + this.m_text;
        }
    }
}
