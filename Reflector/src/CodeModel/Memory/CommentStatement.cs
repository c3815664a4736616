/*
 * Wraps a comment as a statement node and passes equality, hashing and text output straight to
 * that comment. Two statements match when their comments match, whichever classes implement them.
 */
using System;

namespace Reflector.CodeModel.Memory
{
    public class CommentStatement : ICommentStatement
    {
        private IComment m_comment;
        public IComment Comment
        {
            get { return m_comment; }
            set { m_comment = value; }
        }

        public override bool Equals(object obj)
        {
            if (this == obj) return true;
            ICommentStatement commentStatementObj = obj as ICommentStatement;
            if (commentStatementObj != null)
            {
                if (!this.Comment.Equals(commentStatementObj.Comment)) return false;
                return true;
            }
            return false;
        }
        
        public override int GetHashCode()
        {
            // Comment must be set, since hash, equality and text all read through it.
            return this.Comment.GetHashCode();
        }

        public override string ToString()
        {
            return this.Comment.ToString();
        }

    }
}
